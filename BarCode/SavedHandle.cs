namespace BarCode
{
    using System.Data;

    /// <summary>
    /// 保存后回调
    /// </summary>
    public delegate void SavedHandle(DataRow dr);
}
