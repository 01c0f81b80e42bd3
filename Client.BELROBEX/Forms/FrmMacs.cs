using System;
using System.Data;
using System.Windows.Forms;
using Client.BELROBEX.BLL;
using Client.BELROBEX.Common;
using XFrame.Util;

namespace Client.BELROBEX.Forms
{
    /// <summary>
    /// 远程打印：选择打印主机和打印份数（主机取自 BLLPrint.GetMacForPrint）
    /// </summary>
    public class FrmMacs : Form
    {
        private readonly TenantContext _ctx;
        private ComboBox cboMac;
        private NumericUpDown nudNum;
        private Button btnOk;
        private Button btnCancel;

        public FrmMacs(TenantContext ctx)
        {
            _ctx = ctx;
            InitializeComponent();
        }

        /// <summary>
        /// 选中的打印主机MAC
        /// </summary>
        public string MAC { get; private set; }

        /// <summary>
        /// 打印份数
        /// </summary>
        public int Pnum { get; private set; }

        /// <summary>
        /// Cancel needs no handler, because its DialogResult and CancelButton close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            Label lblMac = new Label() { Text = "打印主机", Left = 12, Top = 15, Width = 70 };
            Label lblNum = new Label() { Text = "打印份数", Left = 12, Top = 48, Width = 70 };
            this.cboMac = new ComboBox() { Name = "cboMac", Left = 85, Top = 12, Width = 200, DropDownStyle = ComboBoxStyle.DropDownList };
            this.nudNum = new NumericUpDown() { Name = "nudNum", Left = 85, Top = 45, Width = 80, Minimum = 1, Maximum = 999, Value = 1 };
            this.btnOk = new Button() { Name = "btnOk", Text = "确定", Left = 125, Top = 85, Width = 75 };
            this.btnCancel = new Button() { Name = "btnCancel", Text = "取消", Left = 210, Top = 85, Width = 75, DialogResult = DialogResult.Cancel };
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.Controls.AddRange(new Control[] { lblMac, this.cboMac, lblNum, this.nudNum, this.btnOk, this.btnCancel });
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 120);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FrmMacs";
            this.Text = "远程打印";
            this.Load += new EventHandler(this.FrmMacs_Load);
        }

        private void FrmMacs_Load(object sender, EventArgs e)
        {
            DataTable table = new BLLPrint().GetMacForPrint(_ctx);
            // With no hosts the list stays empty, and OK then refuses because SelectedValue is
            // null.
            if (table == null || table.Rows.Count == 0)
            {
                MessageBox.Show("没有可用的打印主机！");
                return;
            }
            // DisplayMember and ValueMember are set before DataSource, so binding uses them at
            // once; the table needs hostname and mac columns.
            this.cboMac.DisplayMember = "hostname";
            this.cboMac.ValueMember = "mac";
            this.cboMac.DataSource = table;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (this.cboMac.SelectedValue == null)
            {
                MessageBox.Show("请选择打印主机！");
                return;
            }
            this.MAC = _c.IfNull(this.cboMac.SelectedValue);
            // nudNum limits the count to 1..999.
            this.Pnum = _c.ToInt(this.nudNum.Value);
            // Setting DialogResult closes the modal dialog; MAC and Pnum are set only on this
            // path.
            this.DialogResult = DialogResult.OK;
        }
    }
}
