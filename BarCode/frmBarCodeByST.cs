using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using XFrame.Util;
using XFrame.Json;
using XFrame.Win;
using XFrame.DataAccess;
using XFrame.Win.Forms;
using BarCode.Styles;

namespace BarCode
{
    public partial class frmBarCodeByST : BaseForm
    {
        BillType _bt;
        //单据排序字段索引
        int sortColumn = 0;

        SortOrder gvDirection = SortOrder.Ascending;
        private EventHandler styleIndexChanged;
        /// <summary>
        /// 是否联线版
        /// </summary>
        public bool IsOnline { get; set; }
        /// <summary>
        /// 当前单据的类型信息
        /// </summary>
        public BillType CurrentBillType
        {
            get
            {
                // Built from Parameter and Text on first read. A later set replaces it.
                if (_bt == null)
                {
                    _bt = new BillType();
                    _bt.Code = this.Parameter;
                    _bt.Title = this.Text;
                }
                return _bt;
            }
            set
            {
                _bt = value;
            }
        }
        /// <summary>
        ///合并打印
        /// </summary>
        public int IsMergePrint { get; set; }

        /// <summary>
        /// 退配件出库单传买单ID获取配件
        /// </summary>
        string returnProcessByHX = "";
        /// <summary>
        /// 退配件出库单是否从买单获取配件
        /// </summary>
        public bool ReturnProcessByHX
        {
            get
            {
                if (string.IsNullOrEmpty(returnProcessByHX))
                {
                    // This is fetched again only while the cached string is empty. The property is
                    // true only when the value converts to 1.
                    returnProcessByHX = AppUtil.GetSystemUerParamenters("ReturnProcessByHX");
                    return _c.ToInt(returnProcessByHX) == 1;
                }
                else
                    return _c.ToInt(returnProcessByHX) == 1;
            }
        }

        public frmBarCodeByST()
        {
            InitializeComponent();
        }

        private void InitializeData()
        {
            lblBillName.Text = CurrentBillType.Title;
            this.cbReportStyle.Items.Clear();
            BLLBarCode bll = new BLLBarCode();
            if (this.IsOnline)
            {
                //联线版
                DataTable dt = bll.GetReportStyle(CurrentBillType.Code);
                foreach (DataRow row in dt.Rows)
                {
                    this.cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = _c.ToString(row["reportname"]),
                        Value = _c.ToString(row["id"])
                    });
                }
            }
            else
            {
                //单机版样式
                Dictionary<int, string> dicStyles = AppUtil.GetPrintStyles(CurrentBillType);
                foreach (int key in dicStyles.Keys)
                {
                    this.cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = dicStyles[key],
                        Value = key.ToString()
                    });
                }
                // InitializeData runs again after the style editor closes (btnEditRS_Click).
                // Unhooking the old delegate first keeps handlers from piling up on cbReportStyle.
                this.cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                styleIndexChanged = new EventHandler((s, e) =>
                {
                    ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
                    if (item == null) return;
                    if (!item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase)) return;
                    if (gvBill.DataSource == null)
                    {
                        MessageBox.Show("请先查询");
                    }
                    else
                    {
                        // EDIT is the last item, so normally the else branch runs and the
                        // selection moves to the first style before the dialog opens. That change
                        // fires this handler again, which returns at once because item 0 is not
                        // EDIT. With EDIT as the only item, the selection stays on it.
                        int sXIndex = cbReportStyle.SelectedIndex;
                        if (cbReportStyle.Items.Count > 0 && sXIndex < cbReportStyle.Items.Count - 1)
                        {
                            cbReportStyle.SelectedIndex = sXIndex;
                        }
                        else if (cbReportStyle.Items.Count > 1)
                        {
                            cbReportStyle.SelectedIndex = 0;
                        }
                        DataTable dt = (DataTable)this.gvBill.DataSource;
                        StyleCodeList frm = new StyleCodeList(CurrentBillType.Code, dt);
                        frm.ShowDialog();
                    }
                });
                this.cbReportStyle.SelectedIndexChanged += styleIndexChanged;
                
            }
            // The first style is selected before the EDIT entry is appended, and the handler above
            // is already attached. Reversing these steps could select EDIT at load and open the
            // style-code editor.
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
            if (!this.IsOnline)
            {
                // EDIT is always appended last. The handler above and btnPrint_Click both treat it
                // as a command, never as a print style.
                cbReportStyle.Items.Add(new ComboxItem() { Text = "编辑样式", Value = "EDIT" });
            }
            if (this.CurrentBillType.Code == "ST")
            {
                #region 加载仓库
                DataTable dt = new BLLBarCode().GetStore();
                // The blank first row gives a "no store" choice. BindDetailData adds the wid
                // filter only when the selected value converts above 0.
                DataRow row = dt.NewRow();
                dt.Rows.InsertAt(row, 0);
                cbx_store.DisplayMember = "Name";
                cbx_store.ValueMember = "Id";
                cbx_store.DataSource = dt;
                #endregion
                this.cbCntField.Visible = true;
                // DisplayMember and ValueMember are set before DataSource, so SelectedValue yields
                // "pageqty" or "qty", and "pageqty" is the default.
                this.cbCntField.DisplayMember = "Text";
                this.cbCntField.ValueMember = "Value";
                List<ComboxItem> lstItems = new List<ComboxItem>()
                {
                    new ComboxItem("数量/包装数","pageqty"),
                    new ComboxItem("数量","qty"),
                };
                this.cbCntField.DataSource = lstItems;
            }
            else
            {
                this.lb_store.Visible = false;
                this.cbx_store.Visible = false;
            }
            //查询支付方式和线路
            DataSet ds = bll.GetPaymentAndRoute();
            if (ds != null && ds.Tables.Count > 0)
            {
                foreach (DataTable dt in ds.Tables)
                {
                    // Every returned table gets a blank first row, so payment and route start
                    // empty. btnSearch_Click skips a filter when its combo text is empty.
                    DataRow row = dt.NewRow();
                    dt.Rows.InsertAt(row, 0);
                    if (dt.TableName.Equals("payment", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            this.ddlPayment.DataSource = dt;
                            this.ddlPayment.DisplayMember = "name";
                            this.ddlPayment.ValueMember = "id";
                        }
                    }
                    else if (dt.TableName.Equals("route", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            this.ddlRoute.DataSource = dt;
                            this.ddlRoute.DisplayMember = "name";
                            this.ddlRoute.ValueMember = "id";
                        }
                    }
                }
            }
            if (this.ReturnProcessByHX == true)
            {
                btnHXRefStkid.Visible = true;
            }
        }

        /// <summary>
        /// This is the initial load. It filters by bill number, inbound dates, rent, chain and an
        /// optional single master id. Unlike btnSearch_Click it applies no sort and no 开单日期 range.
        /// </summary>
        private void OnRead()
        {
            StringBuilder sbWhere = new StringBuilder();
            #region 查询条件组合

            if (this.txtBillCode.Text != "")
            {
                sbWhere.Append(" and upper(v.单号) like '%" + this.txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }

            DateTime dtBegin = dtpDateBegin.Value.Date;
            DateTime dtEnd = dtpDateEnd.Value.Date;
            // Dates are compared as 'yyyy-mm-dd' text, so both ends are whole days and inclusive.
            // Equal begin and end match everything on that day.
            sbWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + dtBegin.ToString("yyyy-MM-dd") + "'");
            sbWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + dtEnd.ToString("yyyy-MM-dd") + "'");

            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                sbWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                sbWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            //处理查询条件,单据信息过大，限制ID
            if (!string.IsNullOrEmpty(CurrentBillType.Mid))
            {
                sbWhere.Append(" and v.id=" + CurrentBillType.Mid);
            }
            #endregion
            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeMasterInFo(CurrentBillType.Code, sbWhere.ToString(), "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, "");
            // The count is reset first, so a null result leaves the pager at zero records.
            winFormPager1.RecordCount = 0;
            if (ds == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                this.gvBill.DataSource = ds.Tables[0];
                DataTable dtCount = ds.Tables[1];//统计记录总数
                // Table 1 must hold a row whose "cn" column is the total record count.
                winFormPager1.RecordCount = _c.ToInt(dtCount.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();
                if (this.gvBill.DataSource != null)
                {
                    // The check-box column sits at index 0. This is why sorting ignores column 0
                    // and GetMids reads "cb_check".
                    AddCheckBoxColumn();
                    foreach (DataGridViewColumn col in this.gvBill.Columns)
                    {
                        // Programmatic mode stops a header click from sorting only the rows of the
                        // current page. gvBill_ColumnHeaderMouseClick re-queries with an nlssort
                        // order instead.
                        col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
            }
        }

        /// <summary>
        /// 重设打印张数
        /// </summary>
        /// 
        private void ResetDetailPrintNumber()
        {
            // Only "ST" is recalculated here; BindDetailData also covers PST, SE and SK.
            DataTable dt = this.gvDetail.DataSource as DataTable;
            if (dt == null) return;
            string cntField = _c.IfNull(this.cbCntField.SelectedValue);
            //重设打印张数
            switch (CurrentBillType.Code)
            {
                case "ST":
                    if (dt.Columns.Contains("数量") && dt.Columns.Contains("bznumber"))
                    {
                        //仅采购入库单，按数量及包装数计算打印张数
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                // With "qty" chosen, sheets = ceiling of 数量, e.g. 2.5 gives 3.
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["数量"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                // A bznumber of 0 or below counts as 1, so the division always has
                                // a positive divisor. E.g. 数量 25, bznumber 10 gives ceiling(2.5) =
                                // 3 sheets.
                                decimal bz = _c.ToDecimal(row["bznumber"]);
                                if (bz <= 0) bz = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["数量"]) / bz);
                            }
                        }
                    }
                    break;
            }
            if (this.gvDetail.SelectedRows.Count > 0)
            {
                // The value must stay within 0..9999 (the designer's Minimum default and Maximum),
                // otherwise the setter throws. Setting it raises nudPrintCnt_ValueChanged, which
                // writes the same ceiling back into this row.
                decimal num = Math.Ceiling(_c.ToDecimal(this.gvDetail.SelectedRows[0].Cells["打印张数"].Value));
                if (num < 0) num = 0;
                this.nudPrintCnt.Value = num;
            }
        }
        private void BindDetailData(string prodCode = "", string prodName = "", string barCode = "")
        {
            if (this.gvBill.SelectedRows.Count == 0)
            {
                return;
            }
            #region 查询条件组合
            string sWhere = string.Empty;
            //根据ID合并关系查询条件
            List<int> lstMids = GetMids();
            // Merged loading needs merge mode from btnMerge_Click and at least two ticked bills.
            // With one tick it falls back to the selected row's ID.
            if (IsMergePrint == 1 && lstMids.Count > 1)
            {
                sWhere += " and v.mid in(" + string.Join(",", lstMids.ToArray()) + ")";
            }
            else
            {
                string mid = this.gvBill.SelectedRows[0].Cells["ID"].Value.ToString();
                sWhere += " and v.mid=" + mid;
            }
            sWhere += " and v.rentid=" + AppUtil.CurrentRentId + " and v.chainid=" + AppUtil.CurrentChainId.ToString() + " ";

            if (!string.IsNullOrEmpty(prodCode))
            {
                sWhere += " and v.配件编码 like '%" + prodCode.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodName))
            {
                sWhere += " and v.配件名称 like '%" + prodName.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(barCode))
            {
                sWhere += " and v.基本条码 like '%" + barCode.Replace("'", "''") + "%'";
            }
            if (_c.ToInt(cbx_store.SelectedValue) > 0 && (this.CurrentBillType.Code == "ST" || this.CurrentBillType.Code == "ST"))
            {
                sWhere += " and v.wid=" + _c.ToInt(cbx_store.SelectedValue);
            }
            #endregion

            BLLBarCode bll = new BLLBarCode();
            // Page 1 with size 99999 loads all detail rows at once; the pager is used only for
            // bills.
            DataSet ds = bll.GetBarCodeDetailInFo(CurrentBillType.Code, sWhere, "", "", 1, 99999);
            if (ds == null) return;
            DataTable dt = ds.Tables[0];
            string cntField = _c.IfNull(this.cbCntField.SelectedValue);
            //重设打印张数
            switch (CurrentBillType.Code)
            {
                case "ST":
                case "PST":
                    if (dt.Columns.Contains("数量") && dt.Columns.Contains("bznumber"))
                    {
                        //仅采购入库单，按数量及包装数计算打印张数
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["数量"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bz = _c.ToDecimal(row["bznumber"]);
                                if (bz <= 0) bz = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["数量"]) / bz);
                            }
                        }
                        //处理包装数为空时的异常
                        foreach (DataRow row in dt.Rows)
                        {
                            // 包装数 gets the same fallback, so every row shows at least 1, matching
                            // the divisor used above.
                            decimal bz = _c.ToDecimal(row["bznumber"]);
                            if (bz <= 0) bz = 1;
                            row["包装数"] = bz;
                        }
                    }

                    break;
                case "SE":
                case "SK":
                    if (dt.Columns.Contains(cntField) && dt.Columns.Contains("bznumber"))
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            decimal bz = _c.ToDecimal(row["bznumber"]);
                            if (bz <= 0) bz = 1;
                            // For SE/SK the quantity column is the one named by cbCntField's
                            // value.
                            row["打印张数"] = Math.Ceiling(_c.ToDecimal(row[cntField]) / bz);
                        }
                    }
                    break;
            }
            // Binding happens after the recalculation, so the grid shows the computed 打印张数.
            // gvDetail_ColumnAdded hides non-Chinese headers as the columns are created.
            this.gvDetail.DataSource = dt;
            //添加全选列
            if (this.CurrentBillType.Code == "ST" || this.CurrentBillType.Code == "PST")
            {
                gvDetailAddButton();
            }
            //设置视图显示格式
            if (this.gvDetail.Columns["仓位"] != null)
            {
                this.gvDetail.Columns["仓位"].ReadOnly = true;
            }
            if (this.gvDetail.Columns["基本条码"] != null)
            {
                this.gvDetail.Columns["基本条码"].ReadOnly = true;
            }
            if (this.gvDetail.Columns["条形码"] != null)
            {
                this.gvDetail.Columns["条形码"].ReadOnly = true;
            }
            if (this.gvDetail.Columns["配件资料供应商"] != null)
            {
                this.gvDetail.Columns["配件资料供应商"].Visible = false;
            }
            //来源连锁货架位存在时，隐藏
            if (this.gvDetail.Columns.Contains("来源连锁货架位"))
            {
                this.gvDetail.Columns["来源连锁货架位"].Visible = false;
            }
            //是否有权限显示供应商
            DataTable dtPara = AppUtil.UserParameters;
            if (dtPara != null && dtPara.Rows.Count > 0)
            {
                // Any row with key VendorSecret shows the supplier column, whatever its value.
                DataRow[] rows = dtPara.Select("key='VendorSecret'");
                if (rows.Length > 0)
                {
                    if (this.gvDetail.Columns["配件资料供应商"] != null)
                    {
                        this.gvDetail.Columns["配件资料供应商"].Visible = true;
                    }
                }
            }
            #region  设置列宽和顺序
            // Width and order are saved under the same key "STD" by btnSaveDisplay_Click.
            AppUtil.SetDisplayConfig(this.gvDetail, "STD");
            #endregion
        }

        private void frmBarCodeByBill_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;
            // 明细表在第二页：先建好句柄，否则首次显示时会重新生成列，绑定后的列设置随之丢失
            IntPtr detailHandle = this.gvDetail.Handle;
            // The default inbound range is the last 7 days up to dtpDateEnd's initial value.
            this.dtpDateBegin.Value = DateTime.Now.Date.AddDays(-7);
            InitializeData();
            OnRead();
            // The edit button is shown only when StylePopedom starts with '1'.
            btnEditRS.Visible = !string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1';
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                btnSearch.Enabled = false;
            }));
            // A new search ends merge mode; ticks from the old result are gone after rebinding.
            IsMergePrint = 0;
            StringBuilder sbWhere = new StringBuilder();
            #region 查询条件组合
            //客户
            if (!string.IsNullOrEmpty(this.txtCustomer.Text))
            {
                sbWhere.Append(String.Format(" and ( v.客户名称 like '%" + this.txtCustomer.Text.Replace("'", "''") + "%'" + "or lower(v.customerpycode) like '%" + this.txtCustomer.Text.ToLower().Replace("'", "''") + "%')"));
            }
            //结算方式
            if (!string.IsNullOrEmpty(this.ddlPayment.Text))
            {
                sbWhere.Append(String.Format(" and v.结算方式 = '" + this.ddlPayment.Text.Trim().Replace("'", "''") + "'"));
            }
            //线路
            if (!string.IsNullOrEmpty(this.ddlRoute.Text))
            {
                sbWhere.Append(String.Format(" and v.线路 = '" + this.ddlRoute.Text.Trim().Replace("'", "''") + "'"));
            }
            //建立人
            if (!string.IsNullOrEmpty(this.txtCreater.Text))
            {
                sbWhere.Append(String.Format(" and v.建立人名称 like '%" + this.txtCreater.Text.Replace("'", "''") + "%'"));
            }
            //开单日期
            DateTime dateBegin = this.dateBegin.Value;
            DateTime dateEnd = this.dateEnd.Value;
            sbWhere.Append(" and to_char(v.开单日期,'yyyy-mm-dd')>= '" + dateBegin.ToString("yyyy-MM-dd") + "'");
            sbWhere.Append(" and to_char(v.开单日期,'yyyy-mm-dd')<= '" + dateEnd.ToString("yyyy-MM-dd") + "'");
            //单号
            if (this.txtBillCode.Text != "")
            {
                sbWhere.Append(" and upper(v.单号) like '%" + this.txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }

            DateTime dtBegin = dtpDateBegin.Value.Date;
            DateTime dtEnd = dtpDateEnd.Value.Date;
            sbWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + dtBegin.ToString("yyyy-MM-dd") + "'");
            sbWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + dtEnd.ToString("yyyy-MM-dd") + "'");

            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                sbWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                sbWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            string sortString = string.Empty;
            // Column 0 is the check box, so 0 means no sort.
            if (sortColumn > 0)
            {
                // Sorts by the column's Name in pinyin order, with " desc " appended for
                // descending.
                sortString = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", gvBill.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                {
                    sortString += " desc ";
                }
            }
            #endregion
            BLLBarCode bll = new BLLBarCode();
            DataSet ds = bll.GetBarCodeMasterInFo(CurrentBillType.Code, sbWhere.ToString(), "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, sortString);
            winFormPager1.RecordCount = 0;
            btnSearch.Enabled = true;
            if (ds == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                this.gvBill.DataSource = ds.Tables[0];
                DataTable dtCount = ds.Tables[1];//统计记录总数
                winFormPager1.RecordCount = _c.ToInt(dtCount.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();

                //只要查询就持久化排序字段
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

                if (this.gvBill.DataSource != null && this.gvBill.ColumnCount > 0)
                {
                    AddCheckBoxColumn();
                    foreach (DataGridViewColumn col in this.gvBill.Columns)
                    {
                        col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
            }
        }
        /// <summary>
        /// header添加选择框
        /// </summary>
        private void AddCheckBoxColumn()
        {
            // The guard keeps a second check-box column from appearing when columns survive
            // rebinding.
            if (!this.gvBill.Columns.Contains("cb_check"))
            {
                DataGridViewCheckBoxColumn checkBoxCol = new DataGridViewCheckBoxColumn();
                checkBoxCol.HeaderText = "选择";
                checkBoxCol.Name = "cb_check";
                checkBoxCol.FalseValue = false;
                checkBoxCol.TrueValue = true;
                checkBoxCol.DataPropertyName = "ids";
                this.gvBill.Columns.Insert(0, checkBoxCol);
            }
        }

        /// <summary>
        /// header添加选择框
        /// </summary>
        private void gvDetailAddButton()
        {
            if (!this.gvDetail.Columns.Contains("cb_checks"))
            {
                DataGridViewCheckBoxColumn checkBoxCol = new DataGridViewCheckBoxColumn();
                checkBoxCol.HeaderText = "全选";
                checkBoxCol.Name = "cb_checks";
                checkBoxCol.FalseValue = false;
                checkBoxCol.TrueValue = true;
                checkBoxCol.DataPropertyName = "ids";
                this.gvDetail.Columns.Insert(0, checkBoxCol);
            }
        }

        private List<int> GetMids()
        {
            List<int> lstMids = new List<int>();
            DataTable dt = this.gvBill.DataSource as DataTable;
            if (dt != null && dt.Rows.Count > 0)
            {
                // Tick state lives in grid cells, not in the table, so grid rows are walked.
                // Column name lookup ignores case.
                for (int i = 0; i < this.gvBill.Rows.Count; i++)
                {
                    if (_c.ToBoolean(this.gvBill.Rows[i].Cells["cb_check"].Value))
                    {
                        lstMids.Add(_c.ToInt(this.gvBill.Rows[i].Cells["id"].Value));
                    }
                }
            }
            return lstMids;
        }

        private void gvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            tabMain.SelectTab(tabMain.TabPages[1]);
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            BindDetailData();
        }

        private void gvDetail_SelectionChanged(object sender, EventArgs e)
        {
            //更新文本显示值
            if (gvDetail.SelectedRows.Count > 0)
            {
                string packnum = this.gvDetail.SelectedRows[0].Cells["包装数"].Value.ToString();
                // An empty 包装数 shows as "001", the three-digit form txtBZ_KeyUp produces.
                this.txtBZ.Text = string.IsNullOrEmpty(packnum) ? "001" : packnum;
                decimal printnumber = Math.Ceiling(_c.ToDecimal(this.gvDetail.SelectedRows[0].Cells["打印张数"].Value));
                if (printnumber < 0) printnumber = 0;
                this.nudPrintCnt.Value = printnumber;
                this.txtBaseBarCode.Text = this.gvDetail.SelectedRows[0].Cells["基本条码"].Value.ToString();
            }
        }

        private void gvDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking the column 0 header toggles all rows based on the first row alone. If it is
            // ticked, all are cleared; otherwise all are ticked. EndEdit commits the values.
            if (e.ColumnIndex == 0)
            {
                if (this.gvDetail.Rows.Count > 0)
                {
                    this.gvDetail.CurrentCell.OwningColumn.Selected = false;
                    if (_c.ToBoolean(this.gvDetail.Rows[0].Cells["cb_checks"].Value))
                    {
                        foreach (DataGridViewRow row in this.gvDetail.Rows)
                        {
                            row.Cells["cb_checks"].Value = false;
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in this.gvDetail.Rows)
                        {
                            row.Cells["cb_checks"].Value = true;
                        }
                    }
                    this.gvDetail.EndEdit();
                }
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
            if (XFrame.Util._v.IsNull(item)) return;
            if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }
            this.Invoke(new Action(() =>
            {
                btnPrint.Enabled = false;
            }));
            HashSet<string> hashMgr = new HashSet<string>();
            //如果处理退配件出库(hashMgr：存已处理数据)
            if (this.ReturnProcessByHX == true)
            {
                this.Invoke(new Action(() =>
                {
                    btnHXRefStkid.Enabled = false;
                }));
                //先根据detailid，批次码获取来源连锁货架位
                DataTable dtDetail = this.gvDetail.DataSource as DataTable;
                if (dtDetail != null && dtDetail.Rows.Count > 0)
                {
                    // Ticks are remembered before BindDetailData, because rebinding replaces the
                    // table and loses every cb_checks value. They are restored below by the same
                    // key.
                    for (int i = 0; i < gvDetail.Rows.Count; i++)
                    {
                        if (this.gvDetail.Columns.Contains("cb_checks") && _c.ToBoolean(this.gvDetail.Rows[i].Cells["cb_checks"].Value))
                        {
                            // The key is detailId followed directly by 批次码, e.g. 12 and A01 give
                            // "12A01".
                            hashMgr.Add(_c.IfNull(this.gvDetail.Rows[i].Cells["detailId"].Value) + _c.IfNull(this.gvDetail.Rows[i].Cells["批次码"].Value));
                        }
                    }

                    // Every loaded detail row is sent, not only the ticked ones.
                    string detailids = string.Join(",", dtDetail.AsEnumerable().Select(row => _c.ToInt(row["detailid"])));
                    //获取买单重取货架位方法;
                    string str = new BLLBarCode().UpdateRefStkid(detailids);
                    btnHXRefStkid.Enabled = true;

                    this.Invoke(new Action(() =>
                    {
                        btnSearch_Det.Enabled = false;
                    }));
                    BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text);
                    this.gvDetail.Columns["来源连锁货架位"].Visible = true;
                    for (int i = 0; i < gvDetail.Rows.Count; i++)
                    {
                        if (hashMgr.Contains(_c.IfNull(this.gvDetail.Rows[i].Cells["detailId"].Value) + _c.IfNull(this.gvDetail.Rows[i].Cells["批次码"].Value)))
                        {
                            gvDetail.Rows[i].Cells["cb_checks"].Value = true;
                        }

                    }
                    btnSearch_Det.Enabled = true;
                }
            }


            ShowEditRS frm = new ShowEditRS(CurrentBillType);
            //采购入库单记录打印张数
            if (CurrentBillType.Code == "ST" || this.CurrentBillType.Code == "PST")
            {
                DataTable dt = this.gvDetail.DataSource as DataTable;
                if (dt == null)
                {
                    MessageBox.Show("没有要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }
                DataTable dt1 = new DataTable();
                DataRow newrow = dt.NewRow();
                DataRow[] drs = null;
                if (dt != null && dt.Rows.Count > 0)
                {
                    dt1 = dt.Clone();
                    // Only ticked rows are copied. Each tick copies the first table row with the
                    // same detailId and 批次码, so two rows sharing that pair yield one printed row.
                    // An empty 批次码 matches both '' and null.
                    for (int i = 0; i < gvDetail.Rows.Count; i++)
                    {
                        if (_c.ToBoolean(this.gvDetail.Rows[i].Cells["cb_checks"].Value))
                        {
                            if (!string.IsNullOrEmpty(_c.IfNull(this.gvDetail.Rows[i].Cells["批次码"].Value)))
                            {
                                drs = dt.Select(string.Format("detailId='{0}' and 批次码='{1}'",
                                    _c.IfNull(this.gvDetail.Rows[i].Cells["detailId"].Value), _c.IfNull(this.gvDetail.Rows[i].Cells["批次码"].Value)));
                            }
                            else
                            {
                                drs = dt.Select(string.Format("detailId='{0}' and (批次码='' or 批次码 is null)", _c.IfNull(this.gvDetail.Rows[i].Cells["detailId"].Value)));
                            }
                            if (drs != null && drs.Length > 0)
                            {
                                newrow = drs[0];
                                dt1.ImportRow(newrow);
                            }
                        }
                    }
                }
                // For ST/PST nothing is printed unless at least one row is ticked.
                if (dt1.Rows.Count <= 0)
                {
                    MessageBox.Show("请选择要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }
                frm.DataSource = dt1;
            }
            else
            {
                frm.DataSource = this.gvDetail.DataSource as DataTable;
            }
            if (this.IsOnline)
            {
                frm.StyleId = item.Value;
            }
            else
            {
                frm.StyleFileName = item.Value;
            }
            StringBuilder strdetailidbybatchCode = new StringBuilder(256);
            List<string> listprintnumber = new List<string>();
            //保存每条明细的打印张数
            foreach (DataRow row in frm.DataSource.Rows)
            {
                // Each entry is "detailId_打印张数,", e.g. detail 15 with 3 sheets gives "15_3,". The
                // trailing comma is kept.
                strdetailidbybatchCode.AppendFormat("{0}_{1},", _c.ToInt(row["detailId"]), _c.ToInt(row["打印张数"]));
            }
            string printnumberdata = JsonUtil.ObjectToJson(listprintnumber);
            BLLBarCode bll = new BLLBarCode();
            if (bll.UpdatePrintNumByST(strdetailidbybatchCode.ToString(), printnumberdata) == 1)
            {
                // Rebinding replaces the grid's table; frm keeps the rows it was given above.
                BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text);
            }

            //更新零件资料.是否回写基本条码
            StringBuilder strProdidWid = new StringBuilder(256);
            foreach (DataRow row in frm.DataSource.Rows)
            {
                // The same format as above with prodid and wid, e.g. "8_2,".
                strProdidWid.AppendFormat("{0}_{1},", _c.ToInt(row["prodid"]), _c.ToInt(row["wid"]));
            }
            bll.UpdateIsReplay(strProdidWid.ToString());
            btnPrint.Enabled = true;
            // The print preview opens only after both updates have run.
            frm.ShowPrint();
        }

        private void btnEditRS_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.gvDetail.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }
            // The usercode column, defaulting to the current user, is added only once.
            if (!dt.Columns.Contains("usercode"))
            {
                DataColumn dc = new DataColumn("usercode");
                dc.DefaultValue = AppUtil.CurrentUserCode;
                dt.Columns.Add(dc);
            }
            BarCode.Styles.FrmStyles frm = new Styles.FrmStyles(CurrentBillType.Code, dt);
            frm.ShowDialog();
            // Styles are reloaded after the editor closes.
            this.InitializeData();
            btnEditRS.Enabled = true;
        }
        private void gvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Both grids route here, so users can never delete rows.
            e.Cancel = true;
        }
        private void btnSetEmpty_Click(object sender, EventArgs e)
        {
            DataGridViewCell currentCell = gvDetail.CurrentCell;
            // Clearing the current cell ends editing, so the cell being edited is also set to 0.
            // The cell is restored afterwards.
            gvDetail.CurrentCell = null;
            foreach (DataGridViewRow row in this.gvDetail.Rows)
            {
                row.Cells["打印张数"].Value = 0;
            }
            gvDetail.CurrentCell = currentCell;
        }

        private void txtBZ_KeyUp(object sender, KeyEventArgs e)
        {
            //更新明细行
            if (gvDetail.SelectedRows.Count > 0)
            {
                int bzValue;
                // Non-integer text is ignored. 5 gives "005", 12 gives "012", and 1234 stays
                // "1234".
                if (!int.TryParse(txtBZ.Text, out bzValue)) return;
                string v = bzValue.ToString();
                if (v.Length != 3)
                {
                    v = v.PadLeft(3, '0');
                }
                txtBZ.Text = v;
                txtBZ.SelectionStart = txtBZ.Text.Length;
                string tempText = this.gvDetail.SelectedRows[0].Cells["条形码"].Value.ToString();
                // The last three characters of 条形码 are replaced, e.g. "ABC001" with 12 gives
                // "ABC012". 条形码 must hold at least three characters.
                tempText = tempText.Substring(0, tempText.Length - 3);
                this.gvDetail.SelectedRows[0].Cells["条形码"].Value = tempText + v;
                this.gvDetail.SelectedRows[0].Cells["包装数"].Value = v;
            }
        }
        private void tbpDetail_DoubleClick(object sender, EventArgs e)
        {
        }
        private void txtBZ_Leave(object sender, EventArgs e)
        {
            decimal bz = _c.ToDecimal(this.txtBZ.Text);
            decimal pcnt = this.nudPrintCnt.Value;
            if (gvDetail.SelectedRows.Count > 0)
            {
                // Sheets = ceiling(nudPrintCnt / packet count), e.g. 25 / 10 gives 3. A packet
                // count of 0 gives 0.
                this.gvDetail.SelectedRows[0].Cells["打印张数"].Value = bz == 0 ? 0 : Math.Ceiling(pcnt / bz);
            }
        }

        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string colName = e.Column.HeaderText;
            // Columns whose header has no Chinese character are hidden, so internal fields stay
            // out of view.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(colName))
            {
                e.Column.Visible = false;
            }
        }
        private void gvDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string colName = e.Column.HeaderText;
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(colName))
            {
                e.Column.Visible = false;
            }
        }

        private void nudPrintCnt_ValueChanged(object sender, EventArgs e)
        {
            //更新明细行
            if (gvDetail.SelectedRows.Count > 0)
            {
                // This also fires when SelectionChanged sets the value, writing the same number
                // back.
                gvDetail.SelectedRows[0].Cells["打印张数"].Value = Math.Ceiling(nudPrintCnt.Value);
            }
        }

        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetDetailPrintNumber();
        }

        private void btnSearch_Det_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                btnSearch_Det.Enabled = false;
            }));
            BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text);
            btnSearch_Det.Enabled = true;
        }

        private void btnMerge_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                btnMerge.Enabled = false;
            }));
            List<int> lstMids = GetMids();
            btnMerge.Enabled = true;
            // One tick is enough here, but BindDetailData merges only with two or more.
            if (lstMids.Count == 0)
            {
                MessageBox.Show("请选择要合并打印的单号");
            }
            else
            {
                IsMergePrint = 1;
                tabMain.SelectTab(tabMain.TabPages[1]);
            }
        }

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // A page change re-runs the full search with the current filters and sort.
            btnSearch_Click(sender, e);
        }

        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                // The direction flips from the current glyph; any glyph other than Ascending gives
                // ascending. Column 0 is excluded and the search restarts at page 1.
                if (this.gvBill.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    gvDirection = SortOrder.Descending;
                }
                else
                {
                    gvDirection = SortOrder.Ascending;
                }
                winFormPager1.CurrentPage = 1;
                btnSearch_Click(sender, e);
            }
        }

        #region 保存布局

        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            bool isSuccess = AppUtil.SaveDisplayConfig(this.gvDetail, "STD");
            if (isSuccess)
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
        #endregion

        private void btnHXRefStkid_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                btnHXRefStkid.Enabled = false;
            }));
            DataTable dtDetail = this.gvDetail.DataSource as DataTable;
            if (dtDetail != null && dtDetail.Rows.Count > 0)
            {
                // All loaded detail ids are sent comma-joined, e.g. "4,7,9".
                string detailids = string.Join(",", dtDetail.AsEnumerable().Select(row => _c.ToInt(row["detailid"])));
                //获取买单重取货架位方法;
                string str = new BLLBarCode().UpdateRefStkid(detailids);
                btnHXRefStkid.Enabled = true;

                this.Invoke(new Action(() =>
                {
                    btnSearch_Det.Enabled = false;
                }));
                BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text);
                btnSearch_Det.Enabled = true;
                // BindDetailData hides this column, so it is shown again after the refresh.
                this.gvDetail.Columns["来源连锁货架位"].Visible = true;

                MessageBox.Show(str);
            }

        }
    }
}
