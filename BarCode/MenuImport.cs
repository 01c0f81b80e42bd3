using System;
using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// 资料导入菜单项：点击打开对应导入类型的导入窗体
    /// </summary>
    public class MenuImport : MenuItem
    {
        private readonly string _importAction;
        private readonly Form _owner;

        public MenuImport(string text, string value, Form owner)
            : base(text)
        {
            _importAction = value;
            _owner = owner;
            this.Click += new EventHandler(MenuImport_Click);
        }

        private void MenuImport_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_importAction))
            {
                return;
            }
            FrmImportBase frmImport = new FrmImportBase(this.Text, _importAction);
            if (_owner.IsMdiContainer)
            {
                frmImport.MdiParent = _owner;
            }
            frmImport.Show();
        }
    }
}
