namespace Client.BELROBEX.Forms
{
    /// <summary>
    /// 单据打印窗体基类：保存窗体启动参数
    /// </summary>
    public class BaseForm : XFrame.Win.Forms.BaseForm
    {
        /// <summary>
        /// The args are kept as given; null is stored without a check.
        /// </summary>
        public BaseForm(FrmArgs currentArgs)
        {
            CurrentFrmArgs = currentArgs;
        }

        /// <summary>
        /// 窗体启动参数
        /// </summary>
        public FrmArgs CurrentFrmArgs { get; private set; }
    }
}
