using System;
using System.Windows.Forms;

using XFrame.Util;

namespace BarCode.Forms
{
    public partial class frmCompanys : Form
    {
        public int SelectXid { get; set; }

        public frmCompanys()
        {
            InitializeComponent();
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so no Close call is needed here;
            // SelectXid receives the companyid of the selected row.
            SelectXid = _c.ToInt(this.lbxCompanys.SelectedValue);
            this.DialogResult = DialogResult.OK;
        }

        private void frmCompanys_Load(object sender, EventArgs e)
        {
            lbxCompanys.Items.Clear();

            var dtMyCompanys = new BLLBarCode().GetMyCompanys();
            // With no companies the dialog cancels itself during Load, so callers see Cancel and
            // SelectXid is not set.
            if (dtMyCompanys != null && dtMyCompanys.Rows.Count > 0)
            {
                this.lbxCompanys.DisplayMember = "companyname";
                this.lbxCompanys.ValueMember = "companyid";
                lbxCompanys.DataSource = dtMyCompanys;
            }
            else
            {
                MessageBox.Show("未加入其他公司！");
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }
    }
}
