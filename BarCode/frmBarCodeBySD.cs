using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using XFrame.Util;
using XFrame.Win.Forms;

namespace BarCode
{
    public partial class frmBarCodeBySD : BaseForm
    {
        private bool gm;
        public bool IsOnline
        {
            get { return gm; }
            set { gm = value; }
        }

        private BillType _bt;
        /// <summary>
        /// 单据类型
        /// </summary>
        public BillType CurrentBillType
        {
            get
            {
                // Built on first read only, from the form's Parameter and Text. A CurrentBillType
                // assigned beforehand is kept as is, and later changes to Text do not reach Title.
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

        private System.ComponentModel.IContainer components = null;
        private EventHandler styleIndexChanged;

        #region 构造函数
        public frmBarCodeBySD()
        {
            InitializeComponent();
        }
        #endregion 构造函数

        #region 自定义方法

        /// <summary>
        /// 初始化相应的数据
        /// </summary>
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
                    cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = _c.ToString(row["reportname"]),
                        Value = _c.ToString(row["id"])
                    });
                }
            }
            else
            {
                Dictionary<int, String> dic = AppUtil.GetPrintStyles(CurrentBillType);
                foreach (int key in dic.Keys)
                {
                    cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = dic[key],
                        Value = key.ToString()
                    });
                }
                // InitializeData runs again after the style editor closes. Removing the previous
                // handler first stops the handlers from stacking. Removing a null handler does
                // nothing.
                this.cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                styleIndexChanged = new EventHandler((s, e) =>
                {
                    ComboxItem cbi = cbReportStyle.SelectedItem as ComboxItem;
                    if (cbi == null)
                    {
                        return;
                    }
                    else if (cbi.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                    {
                        if (gvBill.DataSource == null)
                        {
                            MessageBox.Show("请先查询");
                            return;
                        }
                        int selIndex = cbReportStyle.SelectedIndex;
                        // When the edit entry is the last item and there are other items, the
                        // selection moves back to the first entry.
                        if (cbReportStyle.Items.Count > 0 && selIndex < cbReportStyle.Items.Count - 1)
                        {
                            cbReportStyle.SelectedIndex = selIndex;
                        }
                        else if (cbReportStyle.Items.Count > 1)
                        {
                            cbReportStyle.SelectedIndex = 0;
                        }
                        DataTable dt = (DataTable)gvBill.DataSource;
                        StyleCodeList frm = new StyleCodeList(CurrentBillType.Code, dt);
                        frm.ShowDialog();
                    }
                });
                this.cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            }
            // In offline mode the handler is already attached, so this selection runs it at once.
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
            if (CurrentBillType.Code == "SD")
            {
                cbCntField.Visible = true;
                cbCntField.DisplayMember = "Text";
                cbCntField.ValueMember = "Value";
                // Binding the list can raise SelectedIndexChanged. ResetDetailPrintNumber returns
                // at once while gvDetail has no DataTable.
                cbCntField.DataSource = new List<ComboxItem>()
                {
                    new ComboxItem("件数","packages")
                };

                //状态
                ArrayList arrList = new ArrayList();
                // Keys are compared as integers in btnSearch_Click_1. "0" applies no state filter,
                // 1 to 3 map to their states, and any other key filters on 新增.
                DictionaryEntry de = new DictionaryEntry("0", "全部");
                arrList.Add(de);
                de = new DictionaryEntry("1", "已审核");
                arrList.Add(de);
                de = new DictionaryEntry("2", "发运中");
                arrList.Add(de);
                de = new DictionaryEntry("3", "已发运");
                arrList.Add(de);
                de = new DictionaryEntry("4", "新增");
                arrList.Add(de);
                ddlState.DataSource = arrList;
                ddlState.DisplayMember = "Value";
                ddlState.ValueMember = "Key";
            }
        }

        /// <summary>
        /// 查询
        /// </summary>
        private void OnRead()
        {
            StringBuilder sbWhere = new StringBuilder();
            // Whitespace-only text passes this check and trims to an empty pattern, so it matches
            // every bill number. Single quotes are doubled so the text stays inside the SQL
            // literal.
            if (txtBillCode.Text != "")
            {
                sbWhere.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                sbWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                sbWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            if (CurrentBillType.Code == "SD")
            {
                //创建日期 起
                sbWhere.Append(" and to_char(v.创建日期,'yyyy-mm-dd')>= '" + dateBegins.Value.ToString("yyyy-MM-dd") + "'");
                sbWhere.Append(" and to_char(v.创建日期,'yyyy-mm-dd')<= '" + dateEnds.Value.ToString("yyyy-MM-dd") + "'");
            }
            if (!string.IsNullOrEmpty(this.CurrentBillType.Mid))
            {
                sbWhere.Append(" and v.id=" + CurrentBillType.Mid);
            }
            BLLBarCode bll = new BLLBarCode();
            // Unlike btnSearch_Click_1, this passes no sort order and no receiver or state
            // filters. Table 0 holds the page rows and table 1 holds the total in column "cn".
            DataSet dsResult = bll.GetBarCodeMasterInFo(CurrentBillType.Code, sbWhere.ToString(), "", this.winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize, "");
            // Reset first so a null result leaves the pager with no records.
            winFormPager1.RecordCount = 0;
            if (dsResult == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                gvBill.DataSource = dsResult.Tables[0];
                DataTable dtCount = dsResult.Tables[1];
                winFormPager1.RecordCount = _c.ToInt(dtCount.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();
                if (gvBill.DataSource != null)
                {
                    this.gvBill.Columns[0].Visible = false;
                    foreach (DataGridViewColumn col in gvBill.Columns)
                    {
                        // Programmatic mode keeps header clicks from sorting only the loaded page.
                        // gvBill_ColumnHeaderMouseClick re-queries the server with an ORDER BY
                        // instead.
                        col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
            }
        }
        /// <summary>
        /// Recomputes 打印张数 for every detail row when the count field changes. With "packages"
        /// selected the count is the ceiling of 件数, so 2.3 gives 3. Otherwise it is 件数 divided by
        /// packages and rounded up: 7 / 3 gives 3. A packages value of zero or less is treated as
        /// 1.
        /// </summary>
        private void ResetDetailPrintNumber()
        {
            DataTable dt = this.gvDetail.DataSource as DataTable;
            if (dt == null)
            {
                return;
            }
            string fieldName = _c.IfNull(cbCntField.SelectedValue);
            switch (CurrentBillType.Code)
            {
                case "SD":
                    if (dt.Columns.Contains("件数") && dt.Columns.Contains("packages"))
                    {
                        if (fieldName.Equals("packages", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr["件数"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                decimal packages = _c.ToDecimal(dr["packages"]);
                                if (packages <= 0)
                                {
                                    packages = 1;
                                }
                                dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr["件数"]) / packages);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            if (gvDetail.SelectedRows.Count > 0)
            {
                decimal cnt = Math.Ceiling(_c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
                // NumericUpDown throws when Value is set below its Minimum, which is 0 here, so
                // negative counts are clamped.
                if (cnt < 0)
                {
                    cnt = 0;
                }
                // Setting Value raises nudPrintCnt_ValueChanged, which writes the same number back
                // to the selected row.
                nudPrintCnt.Value = cnt;
            }
        }
        private void BindDetailData()
        {
            if (gvBill.SelectedRows.Count == 0)
            {
                return;
            }
            string id = gvBill.SelectedRows[0].Cells["ID"].Value.ToString();
            string sbWhere = string.Format(" and v.mid='{0}'", id)
                + string.Format(@"and v.rentid='{0}'", AppUtil.CurrentRentId) + string.Format(@"and v.chainid='{0}' ", AppUtil.CurrentChainId);
            BLLBarCode bll = new BLLBarCode();
            // Page 1 with size 99999 loads the whole detail list in one call; gvDetail has no
            // pager.
            DataSet dsResult = bll.GetBarCodeDetailInFo(CurrentBillType.Code, sbWhere, "", "", 1, 99999);
            if (dsResult == null)
            {
                return;
            }
            DataTable dt = dsResult.Tables[0];
            string fieldName = _c.IfNull(cbCntField.SelectedValue);
            switch (CurrentBillType.Code)
            {
                case "SD":
                    // Rows are recomputed only when the table has both the selected column and
                    // packages. Otherwise 打印张数 keeps the value the query returned.
                    if (dt.Columns.Contains(fieldName) && dt.Columns.Contains("packages"))
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            decimal packages = _c.ToDecimal(dr["packages"]);
                            if (packages <= 0)
                            {
                                packages = 1;
                            }
                            dr["打印张数"] = Math.Ceiling(_c.ToDecimal(dr[fieldName]) / packages);
                        }
                    }
                    break;
                default:
                    break;
            }
            gvDetail.DataSource = dt;
            // "SDD" is the same key btnSaveDisplay_Click saves under, so the saved column layout
            // is restored on each bind.
            AppUtil.SetDisplayConfig(gvDetail, "SDD");
        }
        #endregion 自定义方法

        #region 控件事件
        /// <summary>
        /// FrmBarCode 页面初载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmBarCodeBySD_Load(object sender, EventArgs e)
        {
            base.ControlBox = true;
            // The default range is the last seven days up to dateEnds, which keeps its default of
            // the current date.
            dateBegins.Value = DateTime.Now.Date.AddDays(-7);
            // This must run before OnRead so the style list, count field and state list exist
            // before the first query.
            InitializeData();
            OnRead();
            // The edit-style button is shown only when the first character of StylePopedom is '1'.
            btnEditRS.Visible = !string.IsNullOrEmpty(AppUtil.StylePopedom)
                && AppUtil.StylePopedom.Length >= 1
                && AppUtil.StylePopedom[0] == '1';
        }

        /// <summary>
        /// 查询 按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click_1(object sender, EventArgs e)
        {
            // Invoke runs synchronously on the UI thread, so the button is disabled before the
            // query starts.
            this.Invoke(new Action(() =>
            {
                btnSearch.Enabled = false;
            }));
            StringBuilder sbWhere = new StringBuilder();
            if (CurrentBillType.Code == "SD")
            {
                if (!string.IsNullOrEmpty(this.txtCreater.Text))
                {
                    sbWhere.Append(" and v.收货单位 like '%" + this.txtCreater.Text.Replace("'", "''") + "%' ");
                }
                //状态
                if (!string.IsNullOrEmpty(this.ddlState.SelectedValue.ToString())
                    && _c.ToInt(this.ddlState.SelectedValue.ToString()) > 0)
                {
                    if (_c.ToInt(this.ddlState.SelectedValue.ToString()) == 1)
                    {
                        sbWhere.Append(" and v.状态='已审核' ");
                    }
                    else if (_c.ToInt(this.ddlState.SelectedValue.ToString()) == 2)
                    {
                        sbWhere.Append(" and v.状态='发运中' ");
                    }
                    else if (_c.ToInt(this.ddlState.SelectedValue.ToString()) == 3)
                    {
                        sbWhere.Append(" and v.状态='已发运' ");
                    }
                    else
                    {
                        sbWhere.Append(" and v.状态='新增' ");
                    }
                }
                //使用前台开始日期、结束日期
                sbWhere.Append(" and to_char(v.创建日期,'yyyy-mm-dd')>= '" + dateBegins.Value.ToString("yyyy-MM-dd") + "'");
                sbWhere.Append(" and to_char(v.创建日期,'yyyy-mm-dd')<= '" + dateEnds.Value.ToString("yyyy-MM-dd") + "'");
            }

            if (txtBillCode.Text != "")
            {
                sbWhere.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                sbWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                sbWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            BLLBarCode bll = new BLLBarCode();
            string orderWhere = string.Empty;
            // sortColumn 0 means no sort. Column 0 can never be chosen, because header clicks
            // below index 1 are ignored.
            if (sortColumn > 0)
            {
                // NLSSORT with SCHINESE_PINYIN_M orders Chinese text by pinyin rather than by its
                // binary codes. The column name comes from the grid.
                orderWhere = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')",gvBill.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                {
                    orderWhere += " desc ";
                }
            }
            DataSet dsResult = bll.GetBarCodeMasterInFo(CurrentBillType.Code, sbWhere.ToString(), "",this.winFormPager1.CurrentPage,(int)this.winFormPager1.PageSize,orderWhere);
            winFormPager1.RecordCount = 0;
            btnSearch.Enabled = true;
            if (dsResult == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                gvBill.DataSource = dsResult.Tables[0];
                DataTable dtCount = dsResult.Tables[1];
                winFormPager1.RecordCount = _c.ToInt(dtCount.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();
                // Rebinding rebuilds the columns, so the sort glyph is set again.
                // gvBill_ColumnHeaderMouseClick reads that glyph to choose the next direction.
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
                if (gvBill.DataSource != null&&gvBill.ColumnCount>0)
                {
                    this.gvBill.Columns[0].Visible = false;
                }
            }
        }

        /// <summary>
        /// 主单据GridView Double Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Selecting the tab raises tabMain_Selected, which loads the details of the selected
            // bill.
            tabMain.SelectTab(tabMain.TabPages[1]);
        }

        /// <summary>
        /// 选择切换tab页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabMain_Selected(object sender, TabControlEventArgs e)
        {
            // This runs for every tab selection, including a return to the bill tab.
            BindDetailData();
        }

        /// <summary>
        /// 编辑打印样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEditRS_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.gvDetail.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }
            // The column is added to the grid's own table, so every existing row takes the current
            // user code as its default.
            if (!dt.Columns.Contains("usercode"))
            {
                DataColumn dataColumn = new DataColumn("usercode");
                dataColumn.DefaultValue = AppUtil.CurrentUserCode;
                dt.Columns.Add(dataColumn);
            }
            BarCode.Styles.FrmStyles frmStyles = new BarCode.Styles.FrmStyles(CurrentBillType.Code, dt);
            frmStyles.ShowDialog();
            // Reloads the style list so styles added or changed in the editor appear.
            InitializeData();
        }

        private void tbpDetail_DoubleClick(object sender, EventArgs e)
        {

        }

        private void gvDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (gvDetail.SelectedRows.Count <= 0)
            {
                return;
            }
            decimal cnt = Math.Ceiling(_c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
            if (cnt < 0)
            {
                cnt = 0;
            }
            nudPrintCnt.Value = cnt;
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem cbi = cbReportStyle.SelectedItem as ComboxItem;
            if (_v.IsNull(cbi))
            {
                return;
            }
            else if (cbi.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }
            this.Invoke(new Action(() =>
            {
                btnPrint.Enabled = false;
            }));
            ShowEditRS srs = new ShowEditRS(CurrentBillType);
            srs.DataSource = gvDetail.DataSource as DataTable;
            if (IsOnline)
            {
                // Online, the value is a style id from GetReportStyle. Offline, it is the key from
                // GetPrintStyles, passed as a file name.
                srs.StyleId = cbi.Value;
            }
            else
            {
                srs.StyleFileName = cbi.Value;
            }
            srs.ShowPrint();
            btnPrint.Enabled = true;
        }

        private void gvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Detail rows can never be removed from the grid by the user.
            e.Cancel = true;
        }

        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string chn = e.Column.HeaderText;
            // Columns whose header does not match REG_INCLUDE_CHN are hidden, so only columns with
            // matching captions are shown.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(chn))
            {
                e.Column.Visible = false;
            }
        }

        private void gvDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string chn = e.Column.HeaderText;
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(chn))
            {
                e.Column.Visible = false;
            }
        }

        private void nudPrintCnt_ValueChanged(object sender, EventArgs e)
        {
            if (gvDetail.SelectedRows.Count <= 0)
            {
                return;
            }
            gvDetail.SelectedRows[0].Cells["打印张数"].Value = Math.Ceiling(nudPrintCnt.Value);
        }

        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetDetailPrintNumber();
        }

        /// <summary>
        /// 查询附表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Det_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                btnSearch_Det.Enabled = false;
            }));
            BindDetailData();
            btnSearch_Det.Enabled = true;
        }

        /// <summary>
        /// 分页控件页码改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // Paging reuses the full search so the filters and sort order stay applied across
            // pages.
            btnSearch_Click_1(sender,e);
        }

        int sortColumn = 0;
        SortOrder gvDirection;
        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 1)
            {
                return;
            }
            sortColumn = e.ColumnIndex;
            // The direction flips from ascending to descending. A column with no glyph, or a
            // descending one, becomes ascending.
            if (gvBill.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
            {
                gvDirection = SortOrder.Descending;
            }
            else
            {
                gvDirection = SortOrder.Ascending;
            }
            // A new sort order starts again from the first page.
            winFormPager1.CurrentPage = 1;
            btnSearch_Click_1(sender, e);
        }

        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            bool isOk = AppUtil.SaveDisplayConfig(gvDetail, "SDD");
            if (isOk)
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
        #endregion 控件事件
    }
}
