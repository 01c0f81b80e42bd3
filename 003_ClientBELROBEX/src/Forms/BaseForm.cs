namespace Client.BELROBEX.Forms
{
    /// <summary>
    /// 单据打印窗体基类：保存窗体启动参数
    /// </summary>
    public class BaseForm : XFrame.Win.Forms.BaseForm
    {
        public BaseForm(FrmArgs currentArgs)
        {
            CurrentFrmArgs = currentArgs;
        }

        /// <summary>
        /// 窗体启动参数
        /// </summary>
        public FrmArgs CurrentFrmArgs { get; private set; }

        /// <summary>
        /// PrintBill closes itself in Load (after a direct print or a message), which disposes it. Showing a
        /// maximized form then still goes on to its window under Mono: a form closed in Load has nothing to show.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            try
            {
                base.SetVisibleCore(value);
            }
            catch (System.ObjectDisposedException) when (IsDisposed)
            {
            }
        }
    }
}
