namespace BarCode
{
    /// <summary>
    /// 下拉框选项：显示文本与值
    /// </summary>
    public class ComboxItem
    {
        public ComboxItem()
        {
        }

        public ComboxItem(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; set; }

        public string Value { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
