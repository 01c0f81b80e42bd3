/*
 * Lets the user filter part records, shows the matches in a grid and prints them with a chosen
 * report style. On load, InitializeData fills the style combo from AppUtil.GetPrintStyles for this
 * form's BillType. Search turns each non-empty filter box into an "and ... like" clause, adds
 * rentid and chainid scope clauses, and binds the first table returned by BLLBarCode to the grid.
 * Printing and both style editors read that bound DataTable, so they need a search first. Grid
 * columns whose headers fail AppUtil.REG_INCLUDE_CHN are hidden as they are added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.DirectoryServices;
using System.Windows.Forms;
using XFrame.Win.Forms;

namespace BarCode
{
    public partial class frmAccessoryByBill : XFrame.Win.Forms.BaseForm
    {
        private BillType _bt;
        private EventHandler styleIndexChanged;

        /// <summary>
        /// On first read, with nothing assigned, builds a BillType from Parameter and Text as they
        /// are at that moment; later changes to either are not picked up.
        /// </summary>
        public BillType BillType
        {
            get
            {
                if (_bt == null)
                {
                    _bt = new BillType();
                    _bt.Code = this.Parameter;
                    _bt.Title = this.Text;
                }
                return _bt;
            }
            set { _bt = value; }
        }

        public frmAccessoryByBill()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// Can run more than once, at load and after the style editor closes, so it rebuilds the
        /// items and swaps out its own handler.
        /// </summary>
        protected void InitializeData()
        {
            Dictionary<int, string> dicFiles = AppUtil.GetPrintStyles(this.BillType);
            cbReportStyle.Items.Clear();
            foreach (int code in dicFiles.Keys)
            {
                cbReportStyle.Items.Add(new ComboxItem { Text = dicFiles[code], Value = code.ToString() });
            }
            // Detaching the stored handler before replacing it keeps repeated calls from stacking
            // handlers; on the first call the field is null and this does nothing.
            this.cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
            styleIndexChanged = new EventHandler((s, e) =>
            {
                ComboxItem comboxItem = cbReportStyle.SelectedItem as ComboxItem;
                if (comboxItem == null) return;

                // The "EDIT" entry opens the StyleCodeList editor instead of naming a style file.
                if (comboxItem.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                {
                    if (this.dataGridView1.DataSource == null)
                    {
                        MessageBox.Show("请先查询");
                        return;
                    }
                    int index = this.cbReportStyle.SelectedIndex;
                    if (this.cbReportStyle.Items.Count > 0 && index < this.cbReportStyle.Items.Count - 1)
                    {
                        this.cbReportStyle.SelectedIndex = index;
                    }
                    else if (this.cbReportStyle.Items.Count > 1)
                    {
                        this.cbReportStyle.SelectedIndex = 0;
                    }

                    DataTable dt = (DataTable)dataGridView1.DataSource;
                    StyleCodeList codeList = new StyleCodeList(this.BillType.Code, dt);
                    codeList.ShowDialog();
                }
            });
            this.cbReportStyle.SelectedIndexChanged += styleIndexChanged;
        }

        /// <summary>
        /// Doubles single quotes so text stays inside a '...' literal, for example O'Ring becomes
        /// O''Ring; null gives "". A user's % or _ is left alone and still acts as a LIKE wildcard.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void BtnSerch_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                this.BtnSerch.Enabled = false;
            }));
            // bTag records whether any user filter was given; the rentid and chainid clauses below
            // do not count toward it.
            bool bTag = false;
            string strTable="";
            if (this.txtProdCode.Text != "")
            {
                strTable = strTable + " and v.配件编码 like '%" + EscapeSql(this.txtProdCode.Text) + "%'";
                bTag = true;
            }
            if (this.txtProdName.Text != "")
            {
                strTable = strTable + " and v.配件名称 like '%" + EscapeSql(this.txtProdName.Text) + "%'";
                bTag = true;
            }
            if (this.txtSpec.Text != "")
            {
                strTable = strTable + " and v.规格 like '%" + EscapeSql(this.txtSpec.Text) + "%'";
                bTag = true;
            }
            if (this.txtDRAWINGNO.Text != "")
            {
                strTable = strTable + " and v.图号 like '%" + EscapeSql(this.txtDRAWINGNO.Text) + "%'";
                bTag = true;
            }
            if (this.txtadress.Text != "")
            {
                strTable = strTable + " and v.产地 like '%" + EscapeSql(this.txtadress.Text) + "%'";
                bTag = true;
            }
            if (this.txtFitcarName.Text != "")
            {
                strTable = strTable + " and v.适用车型 like '%" + EscapeSql(this.txtFitcarName.Text) + "%'";
                bTag = true;
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentRentId.ToString()))
            {
                strTable = strTable + " and v.rentid=" + AppUtil.CurrentRentId.ToString();
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                strTable = strTable + " and v.chainid=" + AppUtil.CurrentChainId.ToString();
            }
            // With no user filter nothing is queried and the button is enabled again.
            if (!bTag)
            {
                MessageBox.Show("请输入条件！");
                this.BtnSerch.Enabled = true;
                return;
            }
            BLLBarCode bll = new BLLBarCode();
            // With a null result the grid is bound to null, and print and style editing then treat
            // the form as not yet searched.
            dataGridView1.DataSource = bll.GetBarCodeDetailInFo("PA", strTable, "", "", 1, 99999)?.Tables[0];
            this.BtnSerch.Enabled = true;
        }

        /// <summary>
        /// Sets the 打印张数 cell to 0 in every row; if the grid has no column with that name, the
        /// indexer throws.
        /// </summary>
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {                
                    row.Cells["打印张数"].Value = 0;                
            }
        }

        /// <summary>
        /// Shows or hides the otherwise hidden style-editor button.
        /// </summary>
        private void panel1_DoubleClick(object sender, EventArgs e)
        {
            this.BtnEditStyle.Visible = !this.BtnEditStyle.Visible;
        }

        private void BtnStkPrint_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                this.BtnStkPrint.Enabled = false;
            }));
            ComboxItem comboxItem = cbReportStyle.SelectedItem as ComboxItem;
            if (comboxItem == null)
            {
                this.BtnStkPrint.Enabled = true;
                return;
            }
            // The "EDIT" entry is not a style file, so it cannot be printed.
            if (comboxItem.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                this.BtnStkPrint.Enabled = true;
                return;
            }
            ShowEditRS showEditRS = new ShowEditRS(this.BillType);
            // Set to null if the grid's source is not a DataTable.
            showEditRS.DataSource = this.dataGridView1.DataSource as DataTable;
            showEditRS.StyleFileName = comboxItem.Value;
            showEditRS.ShowPrint();
            this.BtnStkPrint.Enabled = true;
        }

        private void BtnEditStyle_Click(object sender, EventArgs e)
        {
            DataTable dtist = (DataTable)this.dataGridView1.DataSource;
            if (dtist == null)
            {
                MessageBox.Show("请先查询");
                return;
            }
            Styles.FrmStyles frm = new Styles.FrmStyles(this.BillType.Code,dtist);
            frm.ShowDialog();
            // Reloads the combo so styles changed in the dialog show up.
            InitializeData();
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("信息有误！");
        }

        private void frmAccessoryByBill_Load(object sender, EventArgs e)
        {
            InitializeData();
        }

        private void dataGridView1_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string header = e.Column.HeaderText;
            // Columns whose header text fails the pattern stay bound but are hidden.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(header))
            {
                e.Column.Visible = false;

            }
        }
    }
}
