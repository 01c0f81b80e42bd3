namespace BarCode
{
    using System;

    /// <summary>
    /// 页码改变事件
    /// </summary>
    public delegate void PageChangedEventHandler(object sender, EventArgs e);
}
