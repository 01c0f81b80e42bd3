using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using XFrame;
using XFrame.Win.Forms;

namespace BarCode
{
    public partial class frmBarCodeByPL : XFrame.Win.Forms.BaseForm
    {
        private BillType _bt;
        private SortOrder gvDirection;
        public bool IsOnline { get; set; }//是否联机模式
        public BillType CurrentBillType
        {
            get
            {
                if(_bt == null)
                {
                    _bt = new BillType();
                    _bt.Code = Parameter;
                    _bt.Title = this.Text;
                }
                return _bt;
            }
            set { _bt = value; }
        }

        public frmBarCodeByPL()
        {
            InitializeComponent();
        }
        private int sortColumn = 0;
        private EventHandler styleIndexChanged;
        private void InitializeData()
        {
            lblBillName.Text = CurrentBillType.Title;
            cbReportStyle.Items.Clear();
            BLLBarCode bll = new BLLBarCode();
            if (IsOnline)
            {
                DataTable dt = bll.GetReportStyle(CurrentBillType.Code);
                foreach (DataRow row in dt.Rows)
                {
                    cbReportStyle.Items.Add(new ComboxItem { Text = XFrame.Util._c.ToString(row["reportname"]), Value = XFrame.Util._c.ToString(row["id"]) });
                }
            }
            else
            {
                Dictionary<int, string> styleDic = AppUtil.GetPrintStyles(CurrentBillType);
                foreach (int id in styleDic.Keys)
                {
                    cbReportStyle.Items.Add(new ComboxItem { Text = styleDic[id], Value = id.ToString() });
                }
                // Detach the previous handler before building a new one. InitializeData runs again
                // after the style editor closes, and without this each call would stack another
                // handler on the combo box.
                cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                styleIndexChanged = delegate
                {
                    ComboxItem styleItem = cbReportStyle.SelectedItem as ComboxItem;
                    if (styleItem == null)
                        return;
                    // An item whose Value is "EDIT" opens the style editor instead of naming a
                    // printable style. btnPrint_Click refuses it for the same reason.
                    if (styleItem.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                    {
                        # region 打开样式编辑器

                        if (gvBill.DataSource == null)
                        {
                            MessageBox.Show("请先查询");
                            return;
                        }

                        #region 保持选中样式不变
                        int tempIndex = cbReportStyle.SelectedIndex;
                        // Reselect the current index unless it is the last item. With 3 items,
                        // index 1 stays at 1, while index 2 moves to 0. If there is only one item,
                        // nothing is reselected.
                        if (cbReportStyle.Items.Count > 0 && tempIndex < cbReportStyle.Items.Count - 1)
                        {
                            cbReportStyle.SelectedIndex = tempIndex;
                        }
                        else if (cbReportStyle.Items.Count > 1)
                        {
                            cbReportStyle.SelectedIndex = 0;
                        }
                        #endregion
                        DataTable dtMaster = (DataTable)gvBill.DataSource;
                        StyleCodeList frmStyleCode = new StyleCodeList(CurrentBillType.Code, dtMaster);
                        frmStyleCode.ShowDialog();
                        #endregion
                    }
                };
                cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            }
            // The handler is attached above, so in offline mode this first selection already goes
            // through it.
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
            // Only SD bills get the count-field selector. Assigning DataSource raises
            // SelectedIndexChanged, and ResetDetailPrintNumber returns early while gvDetail has no
            // table.
            if (CurrentBillType.Code == "SD")//销售提货单
            {
                cbCntField.Visible = true;
                cbCntField.DisplayMember = "Text";
                cbCntField.ValueMember = "Value";
                cbCntField.DataSource = new List<ComboxItem>
                {
                    new ComboxItem("件数","packages")
                };
            }
        }
        /// <summary>
        /// 查询单据信息
        /// </summary>
        private void OnRead()
        {
            StringBuilder strWhere = new StringBuilder();
            // Both ends are compared as yyyy-mm-dd text, so the time of day is ignored and both
            // boundary days are included. This text sorts in the same order as the dates.
            strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + this.dateBegins.Value.ToString("yyyy-MM-dd") + "'");
            strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + this.dateEnds.Value.ToString("yyyy-MM-dd") + "'");
            if (txtBillCode.Text != "")
            {
                // Single quotes are doubled and both sides are upper-cased, so the match is a
                // case-insensitive substring match.
                strWhere.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().Replace("'", "''").ToUpper() + "%'");
            }
            if (!string.IsNullOrEmpty(txtObjectName.Text.Trim()))
            {
                strWhere.Append(" and upper(v.对象) like '%" + txtObjectName.Text.Trim().Replace("'", "''").ToUpper() + "%'");
            }
            if (!string.IsNullOrEmpty(XFrame.Util._c.IfNull(AppUtil.CurrentRentId)))
            {
                strWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                strWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            // A non-empty Mid limits the query to that one bill.
            if (!string.IsNullOrEmpty(CurrentBillType.Mid))
                strWhere.Append(" and v.id=" + CurrentBillType.Mid);
            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeMasterInFo(CurrentBillType.Code, strWhere.ToString(), "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, "");
            // The count is reset before the null check, so a failed query leaves the pager at zero
            // records.
            winFormPager1.RecordCount = 0;
            if (ds == null)
            {
                gvBill.DataSource = null;
                return;
            }
            gvBill.DataSource = ds.Tables[0];
            DataTable dtCnt = ds.Tables[1];
            // The second table is expected to hold one row whose "cn" column is the total record
            // count.
            winFormPager1.RecordCount = XFrame.Util._c.ToInt(dtCnt.Rows[0]["cn"]);
            winFormPager1.InitPageInfo();
            if (this.gvBill.DataSource != null)
            {
                // Column 0 is hidden, and header clicks on it are ignored. Programmatic sort mode
                // stops local sorting, so a header click re-queries the server in the chosen
                // order.
                this.gvBill.Columns[0].Visible = false;
                foreach (DataGridViewColumn col in gvBill.Columns)
                {
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
            }
        }
        /// <summary>
        /// 销售：根据提货单明细的件数重新调整打印张数
        /// </summary>
        private void ResetDetailPrintNumber()
        {
            DataTable dtDetail = gvDetail.DataSource as DataTable;
            if (dtDetail == null)
                return;
            string strValue = XFrame.Util._c.IfNull(cbCntField.SelectedValue);
            switch (CurrentBillType.Code)
            {
                case "SD":
                    if (dtDetail.Columns.Contains("件数") && dtDetail.Columns.Contains("packages"))
                    {
                        if (strValue.Equals("packages", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (var item in dtDetail.Rows)
                            {
                                DataRow dr = (DataRow)item;
                                // With "packages" selected, the print count is 件数 rounded up.
                                // Otherwise it is 件数 divided by packages, rounded up, where
                                // packages of 0 or less counts as 1. For example, 10 / 4 gives 3,
                                // and 10 with packages 0 gives 10.
                                dr["打印张数"] = Math.Ceiling(XFrame.Util._c.ToDecimal(dr["件数"]));
                            }
                        }
                        else
                        {
                            foreach (var item in dtDetail.Rows)
                            {
                                DataRow dr = (DataRow)item;
                                decimal packages = XFrame.Util._c.ToDecimal(dr["packages"]);
                                if (packages <= 0)
                                {
                                    packages = 1;
                                }
                                dr["打印张数"] = Math.Ceiling(XFrame.Util._c.ToDecimal(dr["件数"]) / packages);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            if (gvDetail.SelectedRows.Count > 0)
            {
                // Negative counts are clamped to 0 because the NumericUpDown minimum is 0, and a
                // value below it throws.
                decimal cnt = Math.Ceiling(XFrame.Util._c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
                if (cnt < 0)
                    cnt = 0;
                nudPrintCnt.Value = cnt;
            }
        }

        /// <summary>
        /// 加载单据明细信息
        /// </summary>
        private void BindDetailData()
        {
            if(gvBill.SelectedRows.Count==0)
            {
                return;
            }
            // Details are fetched as page 1 with a page size of 99999, so a bill's lines normally
            // appear on a single page.
            string strID= gvBill.SelectedRows[0].Cells["ID"].Value.ToString();
            string strWhere = " and v.mid='" + strID + "'and v.rentid='" + AppUtil.CurrentRentId + "'and v.chainid='" + AppUtil.CurrentChainId.ToString() + "' ";
            
            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeDetailInFo(CurrentBillType.Code, strWhere, "", "", 1, 99999);
            if (ds == null)
            {
                return;
            }
            DataTable dt = ds.Tables[0];
            gvDetail.DataSource = dt;

            // The "PLD" layout is applied after binding. It is the same key that
            // btnSaveDisplay_Click saves under.
            AppUtil.SetDisplayConfig(gvDetail, "PLD");
        }

        private void frmBarCodeByPL_Load(object sender, EventArgs e)
        {
            ControlBox = true;
            // The default range is the last seven days. If today is the 10th, the search runs from
            // the 3rd to today.
            dateBegins.Value = DateTime.Now.Date.AddDays(-7);
            InitializeData();
            OnRead();
            // The style-edit button is shown only when the first character of StylePopedom is '1'.
            btnEditRS.Visible = (!string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1');
        }

        private void btnSearch_Click_1(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                btnSearch.Enabled = false;
            }));
            StringBuilder strWhere = new StringBuilder();
            strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + this.dateBegins.Value.ToString("yyyy-MM-dd") + "'");
            strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + this.dateEnds.Value.ToString("yyyy-MM-dd") + "'");
            if (txtBillCode.Text != "")
            {
                strWhere.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().Replace("'", "''").ToUpper() + "%'");
            }
            if (!string.IsNullOrEmpty(txtObjectName.Text.Trim()))
            {
                strWhere.Append(" and upper(v.对象) like '%" + txtObjectName.Text.Trim().Replace("'", "''").ToUpper() + "%'");
            }
            if (!string.IsNullOrEmpty(XFrame.Util._c.IfNull(AppUtil.CurrentRentId)))
            {
                strWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                strWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            string strOrder = string.Empty;
            if (sortColumn > 0)
            {
                // nlssort with SCHINESE_PINYIN_M orders Chinese text by pinyin. The grid column's
                // Name is used as the database column name.
                strOrder = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", gvBill.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                    strOrder += " desc ";
            }
            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeMasterInFo(CurrentBillType.Code, strWhere.ToString(), "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, strOrder);
            winFormPager1.RecordCount = 0;
            // Re-enabled before the null check, so the button comes back even when the query
            // returns nothing.
            btnSearch.Enabled = true;
            if (ds == null)
            {
                gvBill.DataSource = null;
                return;
            }
            gvBill.DataSource = ds.Tables[0];
            DataTable dtCnt = ds.Tables[1];
            winFormPager1.RecordCount = XFrame.Util._c.ToInt(dtCnt.Rows[0]["cn"]);
            winFormPager1.InitPageInfo();
            // Reapplying the glyph after rebinding matters because gvBill_ColumnHeaderMouseClick
            // reads it to decide the next direction.
            if (sortColumn > 0)
            {
                if (gvDirection == SortOrder.Descending)
                {
                    gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            if (this.gvBill.DataSource != null && gvBill.ColumnCount > 0)
            {
                this.gvBill.Columns[0].Visible = false;
            }
        }

        private void gvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Switching tabs raises tabMain_Selected, which loads the detail rows of the selected
            // bill.
            tabMain.SelectTab(tabMain.TabPages[1]);
        }

        /// <summary>
        /// 方便查看明细 双击显示明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabMain_Selected(object sender, TabControlEventArgs e)
        {
            // Runs on every tab selection, including a return to the header tab, and reloads
            // details each time.
            BindDetailData();
        }

        private void btnEditRS_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)gvDetail.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }
            // The style editor receives a usercode column whose default is the current user code.
            if (!dt.Columns.Contains("usercode"))
            {
                DataColumn usercodeCol = new DataColumn("usercode") { DefaultValue = AppUtil.CurrentUserCode };
                dt.Columns.Add(usercodeCol);
            }
            BarCode.Styles.FrmStyles frm = new BarCode.Styles.FrmStyles(CurrentBillType.Code, dt);
            frm.ShowDialog();
            // Reload the style list so styles changed in the editor appear.
            InitializeData();
        }

        private void tbpDetail_DoubleClick(object sender, EventArgs e)
        {

        }

        private void gvDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (gvDetail.SelectedRows.Count <= 0)
                return;
            decimal cnt = Math.Ceiling(XFrame.Util._c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
            if (cnt < 0)
                cnt = 0;
            nudPrintCnt.Value = cnt;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem styleItem = cbReportStyle.SelectedItem as ComboxItem;
            if(styleItem != null && styleItem.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }
            if (XFrame.Util._v.IsNull(styleItem))
                return;
            Invoke(new Action(() =>
            {
                btnPrint.Enabled = false;
            }));
            var showEditRS = new ShowEditRS(CurrentBillType);
            showEditRS.DataSource = gvDetail.DataSource as DataTable;
            // Online mode passes the item value as a style id. Offline mode passes it as a style
            // file name.
            if (IsOnline)
                showEditRS.StyleId = styleItem.Value;
            else
                showEditRS.StyleFileName = styleItem.Value;
            showEditRS.ShowPrint();
            btnPrint.Enabled = true;
        }

        private void gvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Users can never delete detail rows from the grid.
            e.Cancel = true;
        }

        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string name = e.Column.HeaderText;
            // Columns whose header text does not match REG_INCLUDE_CHN stay hidden.
            if(!AppUtil.REG_INCLUDE_CHN.IsMatch(name))
            {
                e.Column.Visible = false;
            }
        }

        private void gvDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string name = e.Column.HeaderText;
            if(!AppUtil.REG_INCLUDE_CHN.IsMatch(name))
            {
                e.Column.Visible = false;
            }
        }

        private void nudPrintCnt_ValueChanged(object sender, EventArgs e)
        {
            if (gvDetail.SelectedRows.Count == 0)
                return;
            // Writes the count back to the selected row. SelectionChanged sets this control, so
            // this handler then writes the same value back.
            gvDetail.SelectedRows[0].Cells["打印张数"].Value = Math.Ceiling(this.nudPrintCnt.Value);
        }

        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetDetailPrintNumber();
        } 

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // Paging reruns the search with the current filters and sort.
            btnSearch_Click_1(sender,e);
        }

        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The first click on a column sorts ascending; later clicks toggle by the current
            // glyph. The page returns to 1 so the new order starts from the top.
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                if (this.gvBill.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    gvDirection = SortOrder.Descending;
                }
                else
                {
                    gvDirection = SortOrder.Ascending;
                }
                winFormPager1.CurrentPage = 1;
                btnSearch_Click_1(sender, e);
            }
        }

        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            bool flag = AppUtil.SaveDisplayConfig(gvDetail, "PLD");
            if (flag)
                MessageBox.Show("保存成功");
            else
                MessageBox.Show("保存失败");
        }

    }
}
