namespace BarCode
{
    /// <summary>
    /// 单据类型编码
    /// </summary>
    public static class ConstDefine
    {
        public const string PP = "PP";
        public const string SK = "SK";
        public const string SE = "SE";
        public const string SQ = "SQ";
        public const string SO = "SO";
        public const string SS = "SS";
        public const string OI = "OI";
        public const string OO = "OO";
        public const string PD = "PD";
        public const string PK = "PK";
        public const string SM = "SM";
        public const string SL = "SL";
    }
}
