using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using XFrame;
using XFrame.Util;
using XFrame.Win.Forms;

namespace BarCode
{
    public partial class frmBarCodeByTP : BaseForm
    {
        private BillType _bt;

        public bool IsOnline { get; set; }
        /// <summary>
        /// Built lazily from Parameter and the form caption on first read, so Parameter must be set
        /// before anything reads it. Assigning a value replaces it entirely.
        /// </summary>
        public BillType CurrentBillType
        {
            get
            {
                if (_bt == null)
                {
                    _bt = new BillType();
                    _bt.Code = Parameter;
                    _bt.Title = this.Text;
                }
                return _bt;
            }
            set { _bt = value; }
        }
        private int sortColumn = 0;
        private SortOrder gvDirection;
        private EventHandler styleIndexChanged;
        public frmBarCodeByTP()
        {
            InitializeComponent();
        }

        private void InitializeData()
        {
            lblBillName.Text = CurrentBillType.Title;

            #region 打印样式加载
            cbReportStyle.Items.Clear();
            BLLBarCode bll = new BLLBarCode();

            if (IsOnline)
            {
                DataTable dtReport = bll.GetReportStyle(CurrentBillType.Code);
                foreach (DataRow dr in dtReport.Rows)
                {
                    cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = _c.ToString(dr["reportname"]),
                        Value = _c.ToString(dr["id"])
                    });
                }
            }
            else
            {
                Dictionary<int, string> stylenames = AppUtil.GetPrintStyles(CurrentBillType);
                foreach (int key in stylenames.Keys)
                {
                    cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = stylenames[key],
                        Value = key.ToString()
                    });
                }

                // InitializeData runs again after style editing. Detaching the previous handler
                // first stops the dialog from opening once for every earlier call.
                cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                styleIndexChanged = new EventHandler((s, e) =>
                    {
                        ComboxItem ci = cbReportStyle.SelectedItem as ComboxItem;
                        if (ci == null)
                            return;
                        if (ci.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                        {
                            if (gvBill.DataSource == null)
                            {
                                MessageBox.Show("请先查询");
                                return;
                            }

                            //恢复上次选择

                            int selIndex = this.cbReportStyle.SelectedIndex;
                            // EDIT is always the last item, so this usually takes the else branch
                            // and moves the selection back to the first style. The handler then
                            // fires again, finds a normal style and returns before any dialog
                            // opens.
                            if ((this.cbReportStyle.Items.Count > 0) && (selIndex < (this.cbReportStyle.Items.Count - 1)))
                                this.cbReportStyle.SelectedIndex = selIndex;
                            else if (this.cbReportStyle.Items.Count > 1)
                                this.cbReportStyle.SelectedIndex = 0;


                            DataTable dtHead = (DataTable)gvBill.DataSource;
                            StyleCodeList lst = new StyleCodeList(CurrentBillType.Code, dtHead);
                            lst.ShowDialog();
                        }
                    });
                cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            }

            if (cbReportStyle.Items.Count > 0)
                cbReportStyle.SelectedIndex = 0;
            // The EDIT entry is added after index 0 is chosen, so it is never selected by default
            // and always sits last. The restore logic in the handler relies on that.
            if (!IsOnline)
                cbReportStyle.Items.Add(new ComboxItem() { Text = "编辑样式", Value = "EDIT" });

            #endregion

            if (CurrentBillType.Code == "TP")
            {
                DataTable store = new BLLBarCode().GetStore();
                // A blank first row lets the user leave the warehouse unchosen.
                DataRow dr1 = store.NewRow();
                store.Rows.InsertAt(dr1, 0);
                cbx_store.DisplayMember = "Name";
                cbx_store.ValueMember = "Id";
                cbx_store.DataSource = store;

                #region 打印张数统计类型
                cbCntField.Visible = true;
                cbCntField.DisplayMember = "Text";
                cbCntField.ValueMember = "Value";
                // Setting DataSource can raise SelectedIndexChanged. ResetDetailPrintNumber
                // returns at once while gvDetail has no table, but on later calls it recomputes
                // the loaded counts.
                cbCntField.DataSource = new List<ComboxItem>() { 
               new ComboxItem("数量/包装数","pageqty"),
               new ComboxItem("数量","qty"),
            };
                #endregion
            }
            else
            {
                lb_store.Visible = false;
                cbx_store.Visible = false;
            }
        }

        /// <summary>
        /// Initial load without date or sort filters; later searches go through btnSearch_Click_1.
        /// A non-empty Mid limits the list to that one bill. Tables[0] holds the page rows, and
        /// Tables[1] holds the total in row 0, column cn.
        /// </summary>
        private void OnRead()
        {
            #region 过滤条件
            StringBuilder sb = new StringBuilder("");
            if (txtBillCode.Text != "")
            {
                sb.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                sb.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                sb.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            if (!string.IsNullOrEmpty(CurrentBillType.Mid))
            {
                sb.Append(" and v.id=" + CurrentBillType.Mid);
            }
            #endregion
            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeMasterInFo(CurrentBillType.Code, sb.ToString(), "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, "");
            // Cleared first so a null result leaves the pager empty.
            winFormPager1.RecordCount = 0;
            if (ds == null)
            {
                gvBill.DataSource = null;
            }
            else
            {
                gvBill.DataSource = ds.Tables[0];
                DataTable dt = ds.Tables[1];
                winFormPager1.RecordCount = _c.ToInt(dt.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();

                if (gvBill.DataSource != null)
                {
                    gvBill.Columns[0].Visible = false;
                    foreach (DataGridViewColumn column in gvBill.Columns)
                    {
                        // Programmatic mode stops the grid from sorting only the current page
                        // locally; header clicks re-query instead.
                        column.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
            }

        }
        /// <summary>
        /// Recomputes 打印张数 for every row, overwriting counts edited by hand. In "qty" mode a row
        /// prints ceil(数量) labels. Any other mode prints ceil(数量 / bznumber), with a bznumber of 0
        /// or less treated as 1, so 25 at 10 per pack gives 3 and 7 with no pack size gives 7.
        /// </summary>
        private void ResetDetailPrintNumber()
        {
            DataTable dt = gvDetail.DataSource as DataTable;
            if (dt == null) return;
            string fieldName = _c.IfNull(cbCntField.SelectedValue);

            switch (CurrentBillType.Code)
            {
                case "TP":
                    if (dt.Columns.Contains("数量") && dt.Columns.Contains("bznumber"))
                    {
                        if (fieldName.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr["数量"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                decimal bz = _c.ToDecimal(dr["bznumber"]);
                                if (bz <= 0) bz = 1;
                                dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr["数量"]) / bz);
                            }
                        }

                    }
                    break;
                default:
                    break;
            }

            if (gvDetail.SelectedRows.Count > 0)
            {
                decimal zeros = Math.Ceiling(_c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
                // NumericUpDown throws for values below its Minimum of 0, so negative counts are
                // clamped first. Setting Value also raises nudPrintCnt_ValueChanged, which writes
                // the rounded count back into the row.
                if (zeros < 0) zeros = 0;
                nudPrintCnt.Value = zeros;
            }
        }

        /// <summary>
        /// Loads every detail line of the selected bill in one page of up to 99999 rows. The print
        /// columns are computed before binding so the grid shows them. Nothing happens when no bill
        /// row is selected or the query returns null.
        /// </summary>
        private void BindDetailData(string prodCode = "", string prodName = "", string barCode = "")
        {
            if (gvBill.SelectedRows.Count == 0)
                return;

            string id = gvBill.SelectedRows[0].Cells["ID"].Value.ToString();
            #region 过滤条件
            string where = " and v.mid='" + id + "'" + "and v.rentid='" + AppUtil.CurrentRentId + "'" + "and v.chainid='" + AppUtil.CurrentChainId + "' ";
            if (!string.IsNullOrEmpty(prodCode))
                where += " and v.配件编码 like '%" + prodCode.Replace("'", "''") + "%'";
            if (!string.IsNullOrEmpty(prodName))
                where += " and v.配件名称 like '%" + prodName.Replace("'", "''") + "%'";
            if (!string.IsNullOrEmpty(barCode))
                where += " and v.基本条码 like '%" + barCode.Replace("'", "''") + "%'";
            // Only an id that converts to a positive number narrows the details to one warehouse.
            if (_c.ToInt(cbx_store.SelectedValue) > 0 && CurrentBillType.Code == "TP")
            {
                where += " and v.wid=" + cbx_store.SelectedValue;

            }
            #endregion

            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeDetailInFo(CurrentBillType.Code, where, "", "", 1, 99999);
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            #region 列计算处理

            string fieldName = _c.IfNull(cbCntField.SelectedValue);
            switch (CurrentBillType.Code)
            {
                case "TP":
                    if (dt.Columns.Contains("数量") && dt.Columns.Contains("bznumber"))
                    {
                        if (fieldName.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr["数量"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                decimal bz = _c.ToDecimal(dr["bznumber"]);
                                if (bz <= 0) bz = 1;
                                dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr["数量"]) / bz);
                            }
                        }

                        // 包装数 gets the same clamped pack size used for the division, so a missing
                        // or zero bznumber shows as 1.
                        foreach (DataRow dr in dt.Rows)
                        {
                            decimal bz = _c.ToDecimal(dr["bznumber"]);
                            if (bz <= 0) bz = 1;
                            dr["包装数"] = bz;
                        }
                    }
                    break;
                case "SE":
                case "SK":
                    // fieldName comes from cbCntField, which is only filled for TP bills.
                    if (dt.Columns.Contains(fieldName) && dt.Columns.Contains("bznumber"))
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            decimal bz = _c.ToDecimal(dr["bznumber"]);
                            if (bz <= 0) bz = 1;
                            dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr[fieldName]) / bz);
                        }
                    }
                    break;
                default:
                    break;
            }

            #endregion

            gvDetail.DataSource = dt;
            // ReadOnly can only be set once binding has generated the columns, so these steps
            // follow the DataSource assignment.
            if (gvDetail.Columns["仓位"] != null)
            {
                gvDetail.Columns["仓位"].ReadOnly = true;
            }
            if (gvDetail.Columns["基本条码"] != null)
            {
                gvDetail.Columns["基本条码"].ReadOnly = true;
            }
            if (gvDetail.Columns["条形码"] != null)
            {
                gvDetail.Columns["条形码"].ReadOnly = true;
            }
            // The layout key "TPD" must match the one btnSaveDisplay_Click saves under, and it is
            // the same for every bill type.
            AppUtil.SetDisplayConfig(gvDetail, "TPD");
        }

        private void frmBarCodeByTP_Load(object sender, EventArgs e)
        {
            ControlBox = true;
            // 明细表在第二页：先建好句柄，否则首次显示时会重新生成列，绑定后的列设置随之丢失
            IntPtr detailHandle = gvDetail.Handle;
            InitializeData();
            OnRead();

            // The edit button is shown only when the first character of AppUtil.StylePopedom is
            // '1'.
            btnEditRS.Visible = !string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1';
        }

        private void btnSearch_Click_1(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
                {
                    btnSearch.Enabled = false;
                }));
            #region 过滤条件
            StringBuilder sb = new StringBuilder("");
            if (!string.IsNullOrEmpty(txtCustomer.Text))
            {
                string customer = txtCustomer.Text.Replace("'", "''");
                string s = string.Format(" and ( v.客户名称 like '%{0}%'" +
                    "or lower(v.customerpycode) like '%{1}%')",
                    customer, customer.ToLower());
                sb.Append(s);
            }
            if (!string.IsNullOrEmpty(txtCreater.Text))
            {
                string enumitem = string.Format(" and v.建立人名称 like '%{0}%'", txtCreater.Text.Replace("'", "''"));
                sb.Append(enumitem);
            }
            string where = "";
            // Zero-padded yyyy-mm-dd text compares in the same order as the dates, and both bounds
            // include the whole day.
            sb.Append(" and to_char(v.开单日期,'yyyy-mm-dd')>= '" + dateBegins.Value.ToString("yyyy-MM-dd") + "'");
            sb.Append(" and to_char(v.开单日期,'yyyy-mm-dd')<= '" + dateEnds.Value.ToString("yyyy-MM-dd") + "'");
            if (txtBillCode.Text != "")
            {
                sb.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }

            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                sb.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                sb.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }


            where = sb.ToString();
            #endregion
            string orderField = string.Empty;

            if (sortColumn > 0)
            {
                // Sorting happens in the query, not in the grid. The column's Name goes into the
                // order expression, and nlssort with SCHINESE_PINYIN_M orders Chinese text by
                // pinyin.
                orderField = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", gvBill.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                    orderField += " desc ";
            }

            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeMasterInFo(CurrentBillType.Code, where, "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, orderField);
            winFormPager1.RecordCount = 0;
            this.btnSearch.Enabled = true;
            if (ds == null)
            {
                gvBill.DataSource = null;
            }
            else
            {
                gvBill.DataSource = ds.Tables[0];
                DataTable dt = ds.Tables[1];
                winFormPager1.RecordCount = _c.ToInt(dt.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();
                // The glyph is set again after rebinding because gvBill_ColumnHeaderMouseClick
                // reads it to pick the next direction. Without it, every click would restart at
                // ascending.
                if (sortColumn > 0)
                {
                    if (gvDirection == System.Windows.Forms.SortOrder.Descending)
                    {
                        gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                    }
                    else
                    {
                        gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                    }
                }
                if (gvBill.DataSource != null)
                {
                    if (gvBill.ColumnCount > 0)
                        gvBill.Columns[0].Visible = false;
                }
            }

        }

        #region 单据明细部分


        /// <summary>
        /// Switching tabs raises tabMain_Selected, which loads the details of the selected bill.
        /// </summary>
        private void gvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            tabMain.SelectTab(this.tabMain.TabPages[1]);
        }

        private void tabMain_Selected(object sender, TabControlEventArgs e)
        {
            // Runs for either tab, so returning to the bill list also reloads the details without
            // product filters.
            BindDetailData();
        }

        private void gvDetail_SelectionChanged(object sender, EventArgs e)
        {
            // Needs 包装数, 打印张数 and 基本条码 columns in the detail table. An empty 包装数 shows as "001".
            if (gvDetail.SelectedRows.Count <= 0)
                return;
            //包装数
            string packageNum = gvDetail.SelectedRows[0].Cells["包装数"].Value.ToString();
            txtBZ.Text = string.IsNullOrEmpty(packageNum) ? "001" : packageNum;
            //打印张数
            decimal prnCnt = Math.Ceiling(_c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
            if (prnCnt < 0) prnCnt = 0;
            nudPrintCnt.Value = prnCnt;
            txtBaseBarCode.Text = gvDetail.SelectedRows[0].Cells["基本条码"].Value.ToString();

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem ci = cbReportStyle.SelectedItem as ComboxItem;
            if (_v.IsNull(ci))
                return;
            if (ci.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }

            Invoke(new Action(() =>
                {
                    btnPrint.Enabled = false;
                }));
            ShowEditRS frm = new ShowEditRS(CurrentBillType);
            frm.DataSource = gvDetail.DataSource as DataTable;
            if (frm.DataSource == null)
            {
                MessageBox.Show("没有要打印的数据！");
                btnPrint.Enabled = true;
                return;
            }
            // Online styles are report ids from the database; offline ones are keys from
            // AppUtil.GetPrintStyles.
            if (IsOnline)
                frm.StyleId = ci.Value;
            else
                frm.StyleFileName = ci.Value;
            StringBuilder prodIds = new StringBuilder(256);
            foreach (DataRow dr in frm.DataSource.Rows)
            {
                // Sends every row as prodid_whid followed by a comma, e.g. "12_3,15_3,", whatever
                // its print count, before the print window opens.
                prodIds.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["whid"]));
            }

            new BLLBarCode().UpdateIsReplay(prodIds.ToString());
            btnPrint.Enabled = true;
            frm.ShowPrint();
        }

        private void btnEditRS_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)gvDetail.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }

            if (!dt.Columns.Contains("usercode"))
            {
                // The style editor receives usercode. The column is added only once, so repeat
                // edits reuse it.
                var _col = new DataColumn("usercode") { DefaultValue = AppUtil.CurrentUserCode };
                dt.Columns.Add(_col);
            }

            Styles.FrmStyles frm = new Styles.FrmStyles(CurrentBillType.Code, dt);
            frm.ShowDialog();
            // Reloads the style list so new or renamed styles appear.
            InitializeData();
            btnEditRS.Enabled = true;
        }

        private void gvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // User deletion of detail rows is always cancelled.
            e.Cancel = true;
        }

        private void btnSetEmpty_Click(object sender, EventArgs e)
        {
            DataGridViewCell current = this.gvDetail.CurrentCell;
            // Clearing CurrentCell ends any cell edit, so an open editor does not overwrite the
            // loop's writes. The previous cell is restored afterwards.
            this.gvDetail.CurrentCell = null;
            foreach (DataGridViewRow dr in gvDetail.Rows)
            {
                dr.Cells["打印张数"].Value = 0;
            }
            this.gvDetail.CurrentCell = current;
        }

        /// <summary>
        /// Keeps the package number three digits wide and writes it over the last three characters
        /// of 条形码. For example, 5 becomes "005", and a barcode ending in "012" then ends in "005".
        /// 条形码 needs at least three characters, and text that is not an integer is ignored. Values
        /// of four or more digits are not cut, so the barcode gets longer.
        /// </summary>
        private void txtBZ_KeyUp(object sender, KeyEventArgs e)
        {
            if (gvDetail.SelectedRows.Count <= 0)
                return;

            int bzValue;
            if (!int.TryParse(txtBZ.Text, out bzValue))
                return;
            string newValue = bzValue.ToString();
            if (newValue.Length != 3)
                newValue = newValue.PadLeft(3, '0');

            txtBZ.Text = newValue;
            //光标置于文本框末尾
            txtBZ.SelectionStart = txtBZ.Text.Length;

            string barCode = gvDetail.SelectedRows[0].Cells["条形码"].Value.ToString();
            barCode = barCode.Substring(0, barCode.Length - 3);


            gvDetail.SelectedRows[0].Cells["条形码"].Value = barCode + newValue;
            gvDetail.SelectedRows[0].Cells["包装数"].Value = newValue;
        }

        private void tbpDetail_DoubleClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Turns the package number into a print count. With 数量 25 and package 010, the row gets
        /// ceil(25/10) = 3, and a package of 0 gives 0. Without a 数量 column, the spin box value is
        /// divided instead.
        /// </summary>
        private void txtBZ_Leave(object sender, EventArgs e)
        {
            decimal bzNumber = _c.ToDecimal(txtBZ.Text);
            decimal pNumber = nudPrintCnt.Value;

            if (gvDetail.SelectedRows.Count > 0)
            {
                if (gvDetail.Columns.Contains("数量"))
                    pNumber = _c.ToDecimal(gvDetail.SelectedRows[0].Cells["数量"].Value);
                gvDetail.SelectedRows[0].Cells["打印张数"].Value = (bzNumber == 0 ? 0 : Math.Ceiling(pNumber / bzNumber));

            }
        }
        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string ch = e.Column.HeaderText;
            // Headers not matching AppUtil.REG_INCLUDE_CHN are hidden. Those columns stay in the
            // table, where printing still reads fields such as prodid and whid.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(ch))
            {
                e.Column.Visible = false;
            }

        }

        private void gvDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string ch = e.Column.HeaderText;
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(ch))
            {
                e.Column.Visible = false;
            }
        }


        private void nudPrintCnt_ValueChanged(object sender, EventArgs e)
        {
            if (gvDetail.SelectedRows.Count <= 0)
                return;
            gvDetail.SelectedRows[0].Cells["打印张数"].Value = Math.Ceiling(nudPrintCnt.Value);
        }

        /// <summary>
        /// Overwrites every row's 打印张数, including hand edits.
        /// </summary>
        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetDetailPrintNumber();
        }
        private void btnSearch_Det_Click(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                btnSearch_Det.Enabled = false;
            }));
            //先根据单据查询
            BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text);
            btnSearch_Det.Enabled = true;

        }

        #endregion

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // Re-runs the full search with the current filters and sort for the new page.
            btnSearch_Click_1(sender, e);
        }

        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 is hidden after each load, so index 0 also means "no sort" in sortColumn.
            // The first click on a column sorts ascending and the next descending, and the list
            // restarts at page 1.
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                if (gvBill.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
                {
                    gvDirection = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    gvDirection = System.Windows.Forms.SortOrder.Ascending;
                }
                winFormPager1.CurrentPage = 1;
                btnSearch_Click_1(sender, e);
            }
        }

        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            // Same key that BindDetailData loads with.
            bool res = AppUtil.SaveDisplayConfig(gvDetail, "TPD");
            if (res)
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
    }
}
