using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XFrame.Win.Forms;
using XFrame.Win.Controls;
using System.Collections;
using XFrame.Util;
using BarCode.Styles;
using System.Text;

namespace BarCode
{
    public class frmKCBarCodeBill : BaseForm
    {
        #region 属性
        private BillType _bt;
        public BillType BillType
        {
            get
            {
                // Built lazily from Parameter and Text on first use. Its Code is the key for print
                // styles and the style editors.
                if(_bt == null)
                {
                    _bt = new BillType();
                    _bt.Code = this.Parameter;
                    _bt.Title = this.Text;
                }
                return _bt;
            }
            set { _bt = value; }
        }
        #endregion

        //排序列
        private int sortColumn = 0;
        private SortOrder gvDirection;
        private EventHandler styleIndexChanged;
        /// <summary>
        /// Last search conditions, reused by paging and sorting so they don't reread search boxes
        /// edited since the last search.
        /// </summary>
        string sqlDataWhere=string.Empty;

        public frmKCBarCodeBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        protected void InitializeData()
        {
            BindStyles();
            DataTable dt = new BLLBarCode().GetStore();
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow dr = dt.NewRow();//添加一个空值行，方便用户选择
                dt.Rows.InsertAt(dr,0);
                cbbwhname.DisplayMember = "Name";
                cbbwhname.ValueMember = "Id";
                cbbwhname.DataSource = dt;
            }

            this.cbCntField.Visible = true;
            this.cbCntField.DisplayMember = "Text";
            this.cbCntField.ValueMember = "Value";
            // The Values "pageqty" and "qty" are what cbCntField_SelectedIndexChanged switches on.
            this.cbCntField.DataSource = new List<ComboxItem>() { 
                                new ComboxItem("数量/包装数","pageqty"),
                                new ComboxItem("数量","qty")
                            };
        }

        /// <summary>
        /// 绑定打印样式
        /// </summary>
        private void BindStyles()
        {
            cbReportStyle.Items.Clear();
            Dictionary<int, string> styles = AppUtil.GetPrintStyles(this.BillType);
            foreach(int key in styles.Keys)
            {
                cbReportStyle.Items.Add(new ComboxItem() { Text = styles[key], Value = key.ToString()});
            }

            // The default selection is made before "编辑样式" is appended. That keeps the edit entry
            // last and never the default, which the handler below depends on.
            if(cbReportStyle.Items.Count>0)
                cbReportStyle.SelectedIndex = 0;
            cbReportStyle.Items.Add(new ComboxItem() { Text = "编辑样式", Value = "EDIT" });

            // Detach the previous handler before replacing it. BindStyles runs again after the
            // style editor closes, and without this each rebind would add another handler.
            cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
            styleIndexChanged = new EventHandler((s, e) =>
            {
                ComboxItem item = this.cbReportStyle.SelectedItem as ComboxItem;
                if (item == null) return;
                if(item.Value.Equals("EDIT",StringComparison.OrdinalIgnoreCase))
                {
                    if(this.gvStkDetail.DataSource==null)
                    {
                        MessageBox.Show("请先查询");
                        // Only reselect when at least one real style exists besides the edit
                        // entry.
                        if (this.cbReportStyle.Items.Count > 1)
                            this.cbReportStyle.SelectedIndex = 0;
                    }
                    else
                    {
                        // In the EDIT branch the index is normally the last one, so this falls
                        // through and reselects the first real style before the dialog opens. The
                        // nested SelectedIndexChanged then sees a normal style and returns.
                        int i = this.cbReportStyle.SelectedIndex;
                        if (this.cbReportStyle.Items.Count > 0 && i < this.cbReportStyle.Items.Count - 1)
                            this.cbReportStyle.SelectedIndex = i;
                        else
                            if (this.cbReportStyle.Items.Count > 1)
                                this.cbReportStyle.SelectedIndex = 0;
                        DataTable dtable = (DataTable)this.gvStkDetail.DataSource;
                        StyleCodeList eform = new StyleCodeList(this.BillType.Code, dtable);
                        eform.ShowDialog();
                    }
                }
            });
            cbReportStyle.SelectedIndexChanged += styleIndexChanged;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmKCBarCodeBill_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;
            //加载初始化数据
            InitializeData();
            cbxStkEx.SelectedIndex = 0;
            this.cbxName.SelectedIndex = 0;
            this.cbxAdress.SelectedIndex = 0;
            this.cbxZeroStk.SelectedIndex = 0;
            this.cbbProdCodeOpera.SelectedIndex = 0;
            this.cbxIsReplay.SelectedIndex = 0;
            // Index 1 is "启用", so by default the search adds v.isstop=0.
            this.cbxIsStop.SelectedIndex = 1;
            // A single-space format makes the pickers look blank. The date filter applies only
            // after ValueChanged switches the format to "yyyy-MM-dd".
            this.dateBegins.CustomFormat = " ";
            this.dateEnds.CustomFormat = " ";
            // Inserted at index 0 before any data is bound. The header-click and sort code treat
            // column 0 as this checkbox.
            AddCheckBoxColumn();
            // The edit-style button shows only when the first character of StylePopedom is '1'.
            this.btnEditStyle.Visible = !string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1';// 由权限控制
        }

        private void tlpSearch_DoubleClick(object sender, EventArgs e)
        {

        }

        private void tlpSearch2_DoubleClick(object sender, EventArgs e)
        {

        }

        private void tableLayoutPanel4_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 查询
        /// </summary>
        private void btnSerch_Click(object sender, EventArgs e)
        {
            bool isWhere = false;
            string strWhere = " and v.storeflag=1";//启用库存

            #region 设置查询条件
            // When this parameter is greater than 0, whitespace is removed from both the input and
            // the database columns before comparing.
            string paramRem = AppUtil.GetSystemUerParamenters("IsRemoveFieldSpace4Search");

            if (txtProdCode.Text != "")
            {
                string oldCode = _c.ConvertQuotation(txtProdCode.Text.ToUpper());
                if (_c.ToInt(paramRem) > 0)
                {
                    oldCode = _c.ConvertQuotation(txtProdCode.Text.Trim().Replace(" ", "").ToUpper());
                    // Match modes: 1 ends with the text, 2 starts with it, 3 equals it, anything
                    // else contains it.
                    switch (cbbProdCodeOpera.SelectedIndex)
                    {
                        case 1://右匹配
                            // The C# "\\s" becomes \s in SQL, so regexp_replace strips all
                            // whitespace before the LIKE.
                            strWhere += string.Format(" and (upper(regexp_replace(v.配件编码,'\\s','')) like '%{0}' or upper(regexp_replace(v.oldcode,'\\s','')) like '%{0}')", oldCode);
                            break;
                        case 2://左匹配
                            strWhere += string.Format(" and (upper(regexp_replace(v.配件编码,'\\s','')) like '{0}%' or upper(regexp_replace(v.oldcode,'\\s','')) like '{0}%')", oldCode);
                            break;
                        case 3://全匹配
                            strWhere += string.Format(" and (upper(regexp_replace(v.配件编码,'\\s','')) = '{0}' or upper(regexp_replace(v.oldcode,'\\s','')) = '{0}')", oldCode);
                            break;
                        default://全模糊匹配
                            strWhere += string.Format(" and (upper(regexp_replace(v.配件编码,'\\s','')) like '%{0}%' or upper(regexp_replace(v.oldcode,'\\s','')) like '%{0}%')", oldCode);
                            break;
                    }
                }
                else
                {
                    switch (cbbProdCodeOpera.SelectedIndex)
                    {
                        case 1://右匹配
                            strWhere += string.Format(" and (upper(v.配件编码) like '%{0}' or upper(v.oldcode) like '%{0}')", oldCode);
                            break;
                        case 2://左匹配
                            strWhere += string.Format(" and (upper(v.配件编码) like '{0}%' or upper(v.oldcode) like '{0}%')", oldCode);
                            break;
                        case 3://全匹配
                            strWhere += string.Format(" and (upper(v.配件编码) = '{0}' or upper(v.oldcode) = '{0}')", oldCode);
                            break;
                        default://全模糊匹配
                            strWhere += string.Format(" and (upper(v.配件编码) like '%{0}%' or upper(v.oldcode) like '%{0}%')", oldCode);
                            break;
                    }
                }
                isWhere = true;
            }

            if (txtProdName.Text != "")
            {
                string name = _c.ConvertQuotation(txtProdName.Text.ToUpper());
                switch (cbxName.SelectedIndex)
                {
                    case 1://右匹配
                        strWhere += " and upper(v.配件名称) like '%" + name + "'";
                        break;
                    case 2://左匹配
                        strWhere += " and upper(v.配件名称) like '" + name + "%'";
                        break;
                    case 3://全匹配
                        strWhere += " and upper(v.配件名称) = '" + name + "'";
                        break;
                    default://全模糊匹配
                        strWhere += " and upper(v.配件名称) like '%" + name + "%'";
                        break;
                }
                isWhere = true;
            }
            string specName = _c.ConvertQuotation(txtSpec.Text).ToUpper();
            if (!string.IsNullOrWhiteSpace(specName))
            {
                strWhere += " and upper(v.规格) like '%" + specName + "%'";
                isWhere = true;
            }
            string fno = _c.ConvertQuotation(txtDRAWINGNO.Text).ToUpper();
            if (_c.ToInt(paramRem) > 0)
            {
                fno = _c.ConvertQuotation(txtDRAWINGNO.Text.Trim().Replace(" ", "").ToUpper());
                if (!string.IsNullOrWhiteSpace(fno))
                {
                    strWhere += " and (upper(regexp_replace(v.图号,'\\s','')) like '%" + fno + "%' or upper(regexp_replace(v.drawingnumbers_,'\\s','')) like '%" + fno + "%')";
                    isWhere = true;
                }
            }
            else
            {
                if (!string.IsNullOrWhiteSpace(fno))
                {
                    strWhere += " and( upper(v.图号) like '%" + fno + "%' or upper(v.drawingnumbers_) like '%" + fno + "%' )";
                    isWhere = true;
                }
            }
            //产地
            if (txtadress.Text != "")
            {
                string adress = _c.ConvertQuotation(txtadress.Text);
                switch (cbxAdress.SelectedIndex)
                {
                    case 1://右匹配
                        strWhere += " and v.产地 like '%" + adress + "'";
                        break;
                    case 2://左匹配
                        strWhere += " and v.产地 like '" + adress + "%'";
                        break;
                    case 3://全匹配
                        strWhere += " and v.产地 = '" + adress + "'";
                        break;
                    default://全模糊匹配
                        strWhere += " and v.产地 like '%" + adress + "%'";
                        break;
                }
                isWhere = true;
            }
            //供应商
            if (txtSupplyName.Text != "") { strWhere += " and( v.供应商 like '%" + _c.ConvertQuotation(txtSupplyName.Text) + "%' or lower(v.customerpycode) like '%" + _c.ConvertQuotation(txtSupplyName.Text.ToLower()) + "%')"; isWhere = true; }
            if (txtFitcarName.Text != "") { strWhere += " and upper(v.适用车型) like '%" + _c.ConvertQuotation(txtFitcarName.Text.ToUpper()) + "%'"; isWhere = true; }
            if (txt_brand.Text.Trim() != "") { strWhere += " and upper(v.品牌) like '%" + _c.ConvertQuotation(txt_brand.Text.ToUpper()) + "%'"; isWhere = true; }
            if (txtFeaturecodes.Text != "") { strWhere += " and upper(v.featurecodes) like '%" + _c.ConvertQuotation(txtFeaturecodes.Text.ToUpper()) + "%'"; isWhere = true; }
            // Mode 4 "为空" filters for an empty shelf position even when the text box is empty.
            if (txtStkid.Text != "" || cbxStkEx.SelectedIndex == 4)
            {
                switch (cbxStkEx.SelectedIndex)
                {
                    case 1://右匹配
                        strWhere += " and upper(v.仓位) like '%" + _c.ConvertQuotation(txtStkid.Text.ToUpper()) + "'";
                        break;
                    case 2:
                        strWhere += " and upper(v.仓位) like '" + _c.ConvertQuotation(txtStkid.Text.ToUpper()) + "%'";
                        break;
                    case 3://全匹配
                        strWhere += " and upper(v.仓位) = '" + _c.ConvertQuotation(txtStkid.Text.ToUpper()) + "'";
                        break;
                    case 4:
                        strWhere += " and v.仓位 is null";
                        break;
                    default:
                        strWhere += " and upper(v.仓位) like '%" + _c.ConvertQuotation(txtStkid.Text.ToUpper()) + "%'";
                        break;
                }
                isWhere = true;
            }
            // Tenant scoping is always appended when set, whatever other filters are chosen.
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                strWhere += " and v.rentid=" + AppUtil.CurrentRentId;
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                strWhere += " and v.chainid=" + AppUtil.CurrentChainId.ToString();
            }

            if (!string.IsNullOrEmpty(cbbwhname.Text.Trim())) { strWhere += " and upper(v.仓库) like '%" + cbbwhname.Text.Trim().Replace("'", "''").ToUpper() + "%'"; isWhere = true; }
            // 0 is the blank entry and means no filter; 1 is stock equal to zero, 2 is stock not
            // equal to zero.
            if (this.cbxZeroStk.SelectedIndex != 0)
            {
                if (this.cbxZeroStk.SelectedIndex == 1)
                {
                    strWhere += " and qty=0";
                }
                else
                {
                    strWhere += " and qty<>0";
                }
            }
            //零件类型
            if (this.txtTypeName.Text != "") { strWhere += string.Format(" and (upper(v.类别) like '%{0}%')", _c.ConvertQuotation(this.txtTypeName.Text.ToUpper())); isWhere = true; }
            //厂家编码
            if (!string.IsNullOrEmpty(txtReferscode.Text.Trim())) { strWhere += string.Format(" and (upper(v.厂家编码) like '%{0}%')", _c.ConvertQuotation(txtReferscode.Text.Trim()).ToUpper()); isWhere = true; }
            //供货方
            if (!string.IsNullOrEmpty(this.txtsupply.Text.Trim())) { strWhere += string.Format(" and (v.供货方 like '%{0}%')", _c.ConvertQuotation(this.txtsupply.Text.Trim())); isWhere = true; }

            switch (cbxIsReplay.SelectedIndex)
            {
                case 1:
                    strWhere += " and v.isreplay=1 ";
                    isWhere = true;
                    break;
                case 2:
                    strWhere += " and v.isreplay=0 ";
                    isWhere = true;
                    break;
            }
            var selectBegins = dateBegins.Value;
            if (dateBegins.CustomFormat == "yyyy-MM-dd")
            {
                // Both sides are yyyy-mm-dd strings, so string order matches date order. Both
                // bounds are inclusive.
                strWhere += string.Format(" and to_char(v.匹配时间,'yyyy-mm-dd')>= '" + dateBegins.Value.ToString("yyyy-MM-dd") + "'");
                isWhere = true;
            }
            var selectEnds = dateEnds.Value;
            if (dateEnds.CustomFormat == "yyyy-MM-dd")
            {
                strWhere += string.Format(" and to_char(v.匹配时间,'yyyy-mm-dd')<= '" + dateEnds.Value.ToString("yyyy-MM-dd") + "'");
                isWhere = true;
            }

            //配件状态是否启用
            switch (cbxIsStop.SelectedIndex)
            {
                case 1:
                    strWhere += " and v.isstop=0 ";
                    isWhere = true;
                    break;
                case 2:
                    strWhere += " and v.isstop=1 ";
                    isWhere = true;
                    break;
            }
            #endregion

            // A new search restarts at page 1 and stores its conditions for the pager and sort
            // handlers.
            this.winFormPager1.CurrentPage = 1;
            this.sqlDataWhere = strWhere;
            PageDataBinds(strWhere);
        }

        /// <summary>
        /// 分页数据绑定
        /// </summary>
        /// <param name="strWhere"></param>
        private void PageDataBinds(string strWhere)
        {
            this.Invoke((Action)(() => { BtnSerch.Enabled = false; }));
            string orderby = string.Empty;
            if (sortColumn > 0)
            {
                // sortColumn 0 is the checkbox column and never sorts. The grid column Name is
                // used as the ORDER BY expression, with pinyin collation so Chinese text sorts by
                // pronunciation.
                orderby = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", this.gvStkDetail.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                {
                    orderby += " desc ";
                }
            }
            // "KC" selects this bill's query. The first table holds the page rows; the second
            // holds the total count in column "cn".
            var dataSet = new BLLBarCode().GetBarCodeDetailInFo("KC", strWhere, orderby, "", this.winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize);
            // Reset before loading, so a null result leaves the pager showing no records.
            this.winFormPager1.RecordCount = 0;
            // Re-enabled before the null check so both the empty path and the data path restore
            // the button.
            BtnSerch.Enabled = true;
            if (dataSet == null)
            {
                this.gvStkDetail.DataSource = null;
                return;
            }
            this.gvStkDetail.DataSource = dataSet.Tables[0];
            var dt = dataSet.Tables[1];
            this.winFormPager1.RecordCount = _c.ToInt(dt.Rows[0]["cn"]);
            this.winFormPager1.InitPageInfo();
            this.gvStkDetail.Columns["包装数"].DefaultCellStyle.ForeColor = System.Drawing.Color.Blue;
            // When this changes the selection, cbCntField_SelectedIndexChanged recomputes 打印张数 per
            // package for the new page.
            cbCntField.SelectedValue = "pageqty";
            if (sortColumn > 0)
            {
                if (gvDirection == SortOrder.Descending)
                {
                    this.gvStkDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    this.gvStkDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            //禁用外围列表列排序功能
            foreach (DataGridViewColumn column in this.gvStkDetail.Columns)
                column.SortMode = DataGridViewColumnSortMode.Programmatic;

            if (this.gvStkDetail.Columns["仓位"] != null)
                this.gvStkDetail.Columns["仓位"].ReadOnly = true;
            if (this.gvStkDetail.Columns["基本条码"] != null)
                this.gvStkDetail.Columns["基本条码"].ReadOnly = true;
            if (this.gvStkDetail.Columns["条形码"] != null)
                this.gvStkDetail.Columns["条形码"].ReadOnly = true;

            // Vendor and price columns start hidden and are shown only by the user parameters
            // below.
            if (this.gvStkDetail.Columns["供应商"] != null)
                this.gvStkDetail.Columns["供应商"].Visible = false;
            if (this.gvStkDetail.Columns["金额"] != null)
                this.gvStkDetail.Columns["金额"].Visible = false;
            if (this.gvStkDetail.Columns["单价"] != null)
                this.gvStkDetail.Columns["单价"].Visible = false;
            DataTable parmDt = AppUtil.UserParameters;
            bool showPriceCol = false;
            if (parmDt != null && parmDt.Rows.Count > 0)
            {
                DataRow[] drs = parmDt.Select("key='VendorSecret'");
                if (drs.Length > 0)
                {
                    if (this.gvStkDetail.Columns["供应商"] != null)
                        this.gvStkDetail.Columns["供应商"].Visible = true;
                }
                DataRow[] drs1 = parmDt.Select("key='IsSelectPurPrice'");
                if (drs1.Length > 0)
                {
                    this.gvStkDetail.Columns["单价"].Visible = true;
                    this.gvStkDetail.Columns["金额"].Visible = true;
                }
                DataRow[] drs2 = parmDt.Select("key='PurchaseShowPriceLevel'");
                if (drs2.Length > 0)
                {
                    showPriceCol = true;
                }

                // 金额 is shown only when both IsSelectPurPrice and PurchaseShowPriceLevel are
                // present.
                if (drs1.Length > 0 && drs2.Length > 0)
                {
                    this.gvStkDetail.Columns["金额"].Visible = true;
                }
                else
                {
                    this.gvStkDetail.Columns["金额"].Visible = false;
                }
            }
            // Without PurchaseShowPriceLevel, every column whose header contains "价" is hidden,
            // including 单价 even when IsSelectPurPrice is set.
            if (!showPriceCol)
            {
                for (int i = 0; i < this.gvStkDetail.Columns.Count; i++)
                {
                    if (this.gvStkDetail.Columns[i].HeaderText.Contains("价"))
                        this.gvStkDetail.Columns[i].Visible = showPriceCol;
                }
            }
            AppUtil.SetDisplayConfig(this.gvStkDetail, "BarCode");
        }

        /// <summary>
        /// 在大表格第一列增加checkBox
        /// </summary>
        private void AddCheckBoxColumn()
        {
            DataGridViewCheckBoxColumn checkBoxColumn = new DataGridViewCheckBoxColumn();
            checkBoxColumn.HeaderText = "选择";
            checkBoxColumn.Name = "cb_check";
            checkBoxColumn.FalseValue = false;
            checkBoxColumn.TrueValue = true;
            this.gvStkDetail.Columns.Insert(0, checkBoxColumn);
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem item = this.cbReportStyle.SelectedItem as ComboxItem;
            if (item == null) return;
            if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }
            // Each early return below re-enables the print button.
            this.Invoke((Action)(() => { btnPrint.Enabled = false; }));
            ShowEditRS eform = new ShowEditRS(this.BillType);

            DataTable source = this.gvStkDetail.DataSource as DataTable;
            if (source == null)
            {
                MessageBox.Show("没有要打印的数据！");
                btnPrint.Enabled = true;
                return;
            }
            DataTable dt = new DataTable();
            DataRow drRowflagid = source.NewRow();
            if (source != null && source.Rows.Count > 0)
            {
                dt = source.Clone();
                DataRow dr;
                DataRow[] drs;
                // Only rows on the current grid page are considered, because the DataSource holds
                // a single page. Rows are printed in grid order.
                for (int i = 0; i < this.gvStkDetail.Rows.Count; i++)
                {
                    if (XFrame.Util._c.ToBoolean(this.gvStkDetail.Rows[i].Cells["cb_check"].Value))
                    {
                        string whprodid = XFrame.Util._c.IfNull(this.gvStkDetail.Rows[i].Cells["whprodid"].Value);
                        // Several rows can share a whprodid. Without a rowflagid the first match
                        // is printed; with one, the match whose rowflagid equals the grid row's is
                        // used.
                        drs = source.Select("whprodid='" + whprodid + "'");
                        if (drs.Length > 0)
                        {
                            dr = drs[0];
                            string rowflagid = _c.ToString(this.gvStkDetail.Rows[i].Cells["rowflagid"].Value);
                            //添加打印序号
                            if (!string.IsNullOrEmpty(rowflagid))
                            {
                                for (int j = 0; j < drs.Length; j++)
                                {
                                    if (rowflagid.Equals(_c.ToString(drs[j]["rowflagid"])))
                                    {
                                        dr = drs[j];
                                    }
                                }
                            }
                            dt.ImportRow(dr);
                            if (_c.ToInt(dt.Rows[dt.Rows.Count - 1][0]) != _c.ToInt(dr[0]))//ImportRow会忽略主键值，手动更改
                            {
                                dt.Rows[dt.Rows.Count - 1][0] = dr[0];
                            }
                        }
                    }
                }
            }

            if (dt.Rows.Count <= 0)
            {
                MessageBox.Show("请选择要打印的数据！");
                btnPrint.Enabled = true;
                return;
            }

            eform.DataSource = dt;
            eform.StyleFileName = item.Value;

            #region  更新重打次数
            StringBuilder sbProdIds = new StringBuilder(256);
            foreach (DataRow dr in eform.DataSource.Rows)
            {
                // Builds a "prodid_whid," list with a trailing comma, e.g. "12_3,45_3," for two
                // printed rows.
                sbProdIds.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["whid"]));
            }
            BLLBarCode bLLBarCode = new BLLBarCode();
            int val = bLLBarCode.UpdateIsReplay(sbProdIds.ToString());
            // After the replay flags change, a page filtered by 是否重打 may no longer match its rows,
            // so it is reloaded. Otherwise only the checkboxes are cleared.
            if (val == 1 && this.cbxIsReplay.SelectedIndex != 0)
            {
                this.PageDataBinds(this.sqlDataWhere);
            }
            else
            {
                foreach (DataGridViewRow dr in gvStkDetail.Rows)
                {
                    if (Convert.ToBoolean(dr.Cells["cb_check"].Value))
                    {
                        dr.Cells["cb_check"].Value = false;
                    }
                }
            }
            #endregion
            btnPrint.Enabled = true;
            eform.ShowPrint();
        }

        /// <summary>
        /// 清除数量
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvStkDetail.Rows)
            {
                // Zeroes every row's count and, through CellValueChanged, also unchecks every row.
                row.Cells["打印张数"].Value = 0;
            }
        }

        /// <summary>
        /// 清理选择
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvStkDetail.Rows)
            {
                if (Convert.ToBoolean(row.Cells["cb_check"].Value))
                {
                    row.Cells["打印张数"].Value = 0;
                    row.Cells["cb_check"].Value = false;
                }
            }
        }

        private void btnEditStyle_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.gvStkDetail.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }
            FrmStyles frm = new FrmStyles(this.BillType.Code, dt);
            frm.ShowDialog();
            // Rebinding picks up styles added in the editor and resets the selection to the first
            // style.
            BindStyles();
            this.btnEditStyle.Enabled = true;

        }

        /// <summary>
        /// 在显示数据前修改标题
        /// </summary>
        private void gvStkDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string headerText = e.Column.HeaderText;
            // Columns whose header fails AppUtil.REG_INCLUDE_CHN are hidden, except whprodid.
            // Hidden columns such as rowflagid are still read by the print code.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(headerText)
                 && headerText.ToLower()!="whprodid"
                )
            {
                e.Column.Visible = false;
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void btn_checkAll_Click(object sender, EventArgs e)
        {
            // Unlike the header click, this inverts each row separately, so a mixed selection
            // stays mixed.
            foreach (DataGridViewRow r in gvStkDetail.Rows)
            {
                object cv = r.Cells["cb_check"].Value;
                r.Cells["cb_check"].Value = !_c.ToBoolean(cv);
            }
        }

        private void gvStkDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            // Any edit to a 打印张数 cell unchecks every row, including the programmatic writes from
            // 全部清理, 打印一张 and nudPrintCnt. Set counts first, then check the rows to print.
            var b = this.gvStkDetail.Columns[e.ColumnIndex].DataPropertyName == "打印张数";
            if (b)
            {
                foreach (DataGridViewRow r in gvStkDetail.Rows)
                {
                    r.Cells["cb_check"].Value = false;
                }
            }

        }

        private void gvStkDetail_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            //选择列的当前单元格标记更改时，立即提交该单元格中的值
            if (this.gvStkDetail.IsCurrentCellDirty == true && this.gvStkDetail.CurrentCell.OwningColumn.Name == "cb_check")
                this.gvStkDetail.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dateBegins_ValueChanged(object sender, EventArgs e)
        {
            this.dateBegins.CustomFormat = "yyyy-MM-dd";
        }

        private void dateEnds_ValueChanged(object sender, EventArgs e)
        {
            this.dateEnds.CustomFormat = "yyyy-MM-dd";
        }

        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataTable dt = this.gvStkDetail.DataSource as DataTable;
            if (dt == null) return;
            string setcnt = XFrame.Util._c.IfNull(this.cbCntField.SelectedValue);
            // Counts are only recomputed when both source columns came back from the query.
            // Otherwise the existing 打印张数 values stay as they are.
            if (!dt.Columns.Contains("printNumber") || !dt.Columns.Contains("bznumber"))
            {
                return;
            }
            if (setcnt.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    // Batch-controlled rows (isbatchcontrol_ = 1) take their count from
                    // printNumberBatch; all other rows use printNumber.
                    if (_c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                    {
                        dr["打印张数"] = Math.Ceiling(XFrame.Util._c.ToDecimal(dr["printNumberBatch"]));//避免卡位小数打印不出
                    }
                    else
                        dr["打印张数"] = Math.Ceiling(XFrame.Util._c.ToDecimal(dr["printNumber"]));//避免卡位小数打印不出

                }
            }
            else
            {
                foreach (DataRow dr in dt.Rows)
                {
                    decimal bznum = _c.ToDecimal(dr["bznumber"]);
                    // A package count of zero or less is treated as 1, so the division below never
                    // fails. Example: printNumber 25 with bznumber 10 gives Math.Ceiling(2.5) = 3
                    // labels.
                    if (bznum <= 0) bznum = 1;

                    if (_c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                    {
                        dr["打印张数"] = Math.Ceiling(XFrame.Util._c.ToDecimal(dr["printNumberBatch"]) / bznum);//避免卡位小数打印不出
                    }
                    else
                        dr["打印张数"] = Math.Ceiling(XFrame.Util._c.ToDecimal(dr["printNumber"]) / bznum); //卡位
                }
            }

            if (this.gvStkDetail.SelectedRows.Count > 0)
            {
                decimal cnt = Math.Ceiling(XFrame.Util._c.ToDecimal(this.gvStkDetail.SelectedRows[0].Cells["打印张数"].Value));
                if (cnt < 0) cnt = 0;
                // Detach the handler while syncing the spinner to the selected row. Otherwise
                // nudPrintCnt_ValueChanged would copy this one row's count onto every row.
                this.nudPrintCnt.ValueChanged -= this.nudPrintCnt_ValueChanged;
                this.nudPrintCnt.Value = cnt;
                this.nudPrintCnt.ValueChanged += this.nudPrintCnt_ValueChanged;
            }

            // Clearing and restoring the current cell ends any pending cell edit while keeping the
            // user's position in the grid.
            var currentcell = this.gvStkDetail.CurrentCell;
            this.gvStkDetail.CurrentCell = null;
            this.gvStkDetail.CurrentCell = currentcell;


        }

        private void nudPrintCnt_ValueChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in gvStkDetail.Rows)
            {
                r.Cells["打印张数"].Value = Math.Ceiling(this.nudPrintCnt.Value);
            }
        }

        private void gvStkDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (this.gvStkDetail.SelectedRows.Count <= 0) return;
            string num = this.gvStkDetail.SelectedRows[0].Cells["包装数"].Value.ToString();
            decimal cnt = Math.Ceiling(XFrame.Util._c.ToDecimal(this.gvStkDetail.SelectedRows[0].Cells["打印张数"].Value));
            if (cnt < 0) cnt = 0;
        }

        /// <summary>
        /// 打印一张
        /// </summary>
        private void btnUpdateCb_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in gvStkDetail.Rows)
            {
                dr.Cells["打印张数"].Value = "1";
            }
        }

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            PageDataBinds(this.sqlDataWhere);
        }

        /// <summary>
        /// 排序事件
        /// </summary>
        private void gvStkDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 is the checkbox column inserted by AddCheckBoxColumn. If every row is
            // checked, all are unchecked; otherwise all are checked.
            if (e.ColumnIndex == 0)//checkbox列
            {
                //全选后，再次点击取消选项。判断当前标题列“√”，来选择。
                if (this.gvStkDetail.Rows.Count > 0)
                {
                    bool isCheck = true;
                    foreach (DataGridViewRow dr in this.gvStkDetail.Rows)
                    {
                        if (!XFrame.Util._c.ToBoolean(dr.Cells["cb_check"].Value))
                        {
                            isCheck = false;
                            break;
                        }
                    }
                    foreach (DataGridViewRow dr in this.gvStkDetail.Rows)
                    {
                        dr.Cells["cb_check"].Value = !isCheck;
                    }
                    this.gvStkDetail.EndEdit();
                }
            }
            else
            {
                sortColumn = e.ColumnIndex;
                // The first click on a column sorts ascending, and later clicks alternate. The
                // glyph read here was set by the previous PageDataBinds.
                if (this.gvStkDetail.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    gvDirection = SortOrder.Descending;
                }
                else
                {
                    gvDirection = SortOrder.Ascending;
                }
                // A new sort order starts again from the first page.
                this.winFormPager1.CurrentPage = 1;
                this.PageDataBinds(this.sqlDataWhere);
            }
        }

        /// <summary>
        /// 保存显示格式
        /// </summary>
        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            bool m = AppUtil.SaveDisplayConfig(this.gvStkDetail, "BarCode");
            if (m)
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            XFrame.Win.Controls.IOProperty ioProperty1 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty2 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty3 = new XFrame.Win.Controls.IOProperty();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKCBarCodeBill));
            XFrame.Win.Controls.IOProperty ioProperty4 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty5 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty6 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty7 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty8 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty9 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty10 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty11 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty12 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty13 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty14 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty15 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty16 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty17 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty18 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty19 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty20 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty21 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty22 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty23 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty24 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty25 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty26 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty27 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty28 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty29 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty30 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty31 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty32 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty33 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty34 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty35 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty36 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty37 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty38 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty39 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty40 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty41 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty42 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty43 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty44 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty45 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty46 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty47 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty48 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty49 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty50 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty51 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty52 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty53 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty54 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty55 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty56 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty57 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty58 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty59 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty60 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty61 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty62 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty63 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty64 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty65 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty66 = new XFrame.Win.Controls.IOProperty();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.txtsupply = new TextBoxExt();
            this.cbxIsReplay = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxStkEx = new System.Windows.Forms.ComboBox();
            this.cbxName = new System.Windows.Forms.ComboBox();
            this.txtSupplyName = new TextBoxExt();
            this.lblVendor = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.lblSpec = new System.Windows.Forms.Label();
            this.txtSpec = new System.Windows.Forms.TextBox();
            this.lblDrawingNo = new System.Windows.Forms.Label();
            this.txtDRAWINGNO = new TextBoxExt();
            this.lblFeaturecodes = new System.Windows.Forms.Label();
            this.txtFeaturecodes = new System.Windows.Forms.TextBox();
            this.lblFitCar = new System.Windows.Forms.Label();
            this.txtFitcarName = new TextBoxExt();
            this.lblStk = new System.Windows.Forms.Label();
            this.lblWhid = new System.Windows.Forms.Label();
            this.lblProdArea = new System.Windows.Forms.Label();
            this.txtStkid = new System.Windows.Forms.TextBox();
            this.txtadress = new TextBoxExt();
            this.txtProdName = new TextBoxExt();
            this.cbxAdress = new System.Windows.Forms.ComboBox();
            this.cbbwhname = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxZeroStk = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_brand = new TextBoxExt();
            this.txtTypeName = new TextBoxExt();
            this.tlpSearch2 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.dateBegins = new System.Windows.Forms.DateTimePicker();
            this.dateEnds = new System.Windows.Forms.DateTimePicker();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cbReportStyle = new System.Windows.Forms.ComboBox();
            this.BtnSerch = new System.Windows.Forms.Button();
            this.btn_checkAll = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEditStyle = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSaveDisplay = new System.Windows.Forms.Button();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnprintone = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cbCntField = new System.Windows.Forms.ComboBox();
            this.nudPrintCnt = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxIsStop = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtReferscode = new TextBoxExt();
            this.pnlProdCode = new System.Windows.Forms.Panel();
            this.txtProdCode = new TextBoxExt();
            this.cbbProdCodeOpera = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.gvStkDetail = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tlpSearch2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCnt)).BeginInit();
            this.pnlProdCode.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvStkDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.tlpSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.pnlSearch, ioProperty1);
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1437, 170);
            this.pnlSearch.TabIndex = 27;
            // 
            // tlpSearch
            // 
            this.tlpSearch.ColumnCount = 10;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 155F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tlpSearch.Controls.Add(this.tableLayoutPanel6, 3, 4);
            this.tlpSearch.Controls.Add(this.cbxIsReplay, 6, 3);
            this.tlpSearch.Controls.Add(this.label6, 5, 3);
            this.tlpSearch.Controls.Add(this.label4, 2, 3);
            this.tlpSearch.Controls.Add(this.cbxStkEx, 3, 2);
            this.tlpSearch.Controls.Add(this.cbxName, 3, 0);
            this.tlpSearch.Controls.Add(this.txtSupplyName, 6, 0);
            this.tlpSearch.Controls.Add(this.lblVendor, 5, 0);
            this.tlpSearch.Controls.Add(this.lblName, 2, 0);
            this.tlpSearch.Controls.Add(this.lblCode, 0, 0);
            this.tlpSearch.Controls.Add(this.lblSpec, 7, 0);
            this.tlpSearch.Controls.Add(this.txtSpec, 8, 0);
            this.tlpSearch.Controls.Add(this.lblDrawingNo, 0, 1);
            this.tlpSearch.Controls.Add(this.txtDRAWINGNO, 1, 1);
            this.tlpSearch.Controls.Add(this.lblFeaturecodes, 5, 1);
            this.tlpSearch.Controls.Add(this.txtFeaturecodes, 6, 1);
            this.tlpSearch.Controls.Add(this.lblFitCar, 7, 1);
            this.tlpSearch.Controls.Add(this.txtFitcarName, 8, 1);
            this.tlpSearch.Controls.Add(this.lblStk, 2, 2);
            this.tlpSearch.Controls.Add(this.lblWhid, 0, 2);
            this.tlpSearch.Controls.Add(this.lblProdArea, 2, 1);
            this.tlpSearch.Controls.Add(this.txtStkid, 4, 2);
            this.tlpSearch.Controls.Add(this.txtadress, 4, 1);
            this.tlpSearch.Controls.Add(this.txtProdName, 4, 0);
            this.tlpSearch.Controls.Add(this.cbxAdress, 3, 1);
            this.tlpSearch.Controls.Add(this.cbbwhname, 1, 2);
            this.tlpSearch.Controls.Add(this.label1, 5, 2);
            this.tlpSearch.Controls.Add(this.cbxZeroStk, 6, 2);
            this.tlpSearch.Controls.Add(this.label2, 7, 2);
            this.tlpSearch.Controls.Add(this.txt_brand, 8, 2);
            this.tlpSearch.Controls.Add(this.txtTypeName, 1, 3);
            this.tlpSearch.Controls.Add(this.tlpSearch2, 3, 3);
            this.tlpSearch.Controls.Add(this.panel1, 0, 5);
            this.tlpSearch.Controls.Add(this.tableLayoutPanel2, 4, 5);
            this.tlpSearch.Controls.Add(this.label7, 7, 5);
            this.tlpSearch.Controls.Add(this.tableLayoutPanel1, 8, 5);
            this.tlpSearch.Controls.Add(this.label8, 7, 3);
            this.tlpSearch.Controls.Add(this.cbxIsStop, 8, 3);
            this.tlpSearch.Controls.Add(this.label3, 0, 3);
            this.tlpSearch.Controls.Add(this.label9, 0, 4);
            this.tlpSearch.Controls.Add(this.txtReferscode, 1, 4);
            this.tlpSearch.Controls.Add(this.pnlProdCode, 1, 0);
            this.tlpSearch.Controls.Add(this.label10, 2, 4);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tlpSearch, ioProperty2);
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 7;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 9F));
            this.tlpSearch.Size = new System.Drawing.Size(1437, 170);
            this.tlpSearch.TabIndex = 34;
            this.tlpSearch.DoubleClick += new System.EventHandler(this.tlpSearch_DoubleClick);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tlpSearch.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tableLayoutPanel6.Controls.Add(this.txtsupply, 0, 0);
            this._iop.SetIOProperty(this.tableLayoutPanel6, ioProperty3);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(300, 112);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(220, 28);
            this.tableLayoutPanel6.TabIndex = 59;
            // 
            // txtsupply
            // 
            this.txtsupply.AllowSpace = true;
            this.txtsupply.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtsupply.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtsupply.ChoiceArray")));
            this.txtsupply.ChoicOnly = false;
            this.txtsupply.Filed = "";
            this._iop.SetIOProperty(this.txtsupply, ioProperty4);
            this.txtsupply.Location = new System.Drawing.Point(3, 3);
            this.txtsupply.Name = "txtsupply";
            this.txtsupply.OffsetY = 0;
            this.txtsupply.Size = new System.Drawing.Size(214, 21);
            this.txtsupply.TabIndex = 57;
            // 
            // cbxIsReplay
            // 
            this.cbxIsReplay.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxIsReplay.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbxIsReplay, ioProperty5);
            this.cbxIsReplay.Items.AddRange(new object[] {
            "全部",
            "是",
            "否"});
            this.cbxIsReplay.Location = new System.Drawing.Point(583, 88);
            this.cbxIsReplay.Name = "cbxIsReplay";
            this.cbxIsReplay.Size = new System.Drawing.Size(138, 20);
            this.cbxIsReplay.TabIndex = 47;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this._iop.SetIOProperty(this.label6, ioProperty6);
            this.label6.Location = new System.Drawing.Point(524, 92);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 46;
            this.label6.Text = "是否重打";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this._iop.SetIOProperty(this.label4, ioProperty7);
            this.label4.Location = new System.Drawing.Point(244, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 45;
            this.label4.Text = "匹配时间";
            // 
            // cbxStkEx
            // 
            this.cbxStkEx.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxStkEx.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbxStkEx, ioProperty8);
            this.cbxStkEx.Items.AddRange(new object[] {
            "全模糊",
            "右匹配",
            "左匹配",
            "全匹配",
            "为空"});
            this.cbxStkEx.Location = new System.Drawing.Point(303, 60);
            this.cbxStkEx.Name = "cbxStkEx";
            this.cbxStkEx.Size = new System.Drawing.Size(59, 20);
            this.cbxStkEx.TabIndex = 14;
            // 
            // cbxName
            // 
            this.cbxName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxName.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbxName, ioProperty9);
            this.cbxName.Items.AddRange(new object[] {
            "全模糊",
            "右匹配",
            "左匹配",
            "全匹配"});
            this.cbxName.Location = new System.Drawing.Point(303, 4);
            this.cbxName.Name = "cbxName";
            this.cbxName.Size = new System.Drawing.Size(59, 20);
            this.cbxName.TabIndex = 32;
            // 
            // txtSupplyName
            // 
            this.txtSupplyName.AllowSpace = false;
            this.txtSupplyName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSupplyName.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtSupplyName.ChoiceArray")));
            this.txtSupplyName.ChoicOnly = false;
            this.txtSupplyName.Filed = "SUGGESTSUPPLYNAME";
            this._iop.SetIOProperty(this.txtSupplyName, ioProperty10);
            this.txtSupplyName.Location = new System.Drawing.Point(583, 3);
            this.txtSupplyName.Name = "txtSupplyName";
            this.txtSupplyName.OffsetY = 0;
            this.txtSupplyName.Size = new System.Drawing.Size(138, 21);
            this.txtSupplyName.TabIndex = 5;
            // 
            // lblVendor
            // 
            this.lblVendor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVendor.AutoSize = true;
            this._iop.SetIOProperty(this.lblVendor, ioProperty11);
            this.lblVendor.Location = new System.Drawing.Point(524, 8);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(53, 12);
            this.lblVendor.TabIndex = 4;
            this.lblVendor.Text = "供 应 商";
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblName.AutoSize = true;
            this._iop.SetIOProperty(this.lblName, ioProperty12);
            this.lblName.Location = new System.Drawing.Point(244, 8);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(53, 12);
            this.lblName.TabIndex = 2;
            this.lblName.Text = "零件名称";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCode.AutoSize = true;
            this._iop.SetIOProperty(this.lblCode, ioProperty13);
            this.lblCode.Location = new System.Drawing.Point(4, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(53, 12);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "零件编码";
            // 
            // lblSpec
            // 
            this.lblSpec.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSpec.AutoSize = true;
            this._iop.SetIOProperty(this.lblSpec, ioProperty14);
            this.lblSpec.Location = new System.Drawing.Point(736, 8);
            this.lblSpec.Name = "lblSpec";
            this.lblSpec.Size = new System.Drawing.Size(53, 12);
            this.lblSpec.TabIndex = 6;
            this.lblSpec.Text = "规    格";
            // 
            // txtSpec
            // 
            this.txtSpec.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._iop.SetIOProperty(this.txtSpec, ioProperty15);
            this.txtSpec.Location = new System.Drawing.Point(795, 3);
            this.txtSpec.Name = "txtSpec";
            this.txtSpec.Size = new System.Drawing.Size(147, 21);
            this.txtSpec.TabIndex = 7;
            // 
            // lblDrawingNo
            // 
            this.lblDrawingNo.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDrawingNo.AutoSize = true;
            this._iop.SetIOProperty(this.lblDrawingNo, ioProperty16);
            this.lblDrawingNo.Location = new System.Drawing.Point(4, 36);
            this.lblDrawingNo.Name = "lblDrawingNo";
            this.lblDrawingNo.Size = new System.Drawing.Size(53, 12);
            this.lblDrawingNo.TabIndex = 10;
            this.lblDrawingNo.Text = "图    号";
            // 
            // txtDRAWINGNO
            // 
            this.txtDRAWINGNO.AllowSpace = false;
            this.txtDRAWINGNO.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtDRAWINGNO.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtDRAWINGNO.ChoiceArray")));
            this.txtDRAWINGNO.ChoicOnly = false;
            this.txtDRAWINGNO.Filed = "";
            this._iop.SetIOProperty(this.txtDRAWINGNO, ioProperty17);
            this.txtDRAWINGNO.Location = new System.Drawing.Point(63, 31);
            this.txtDRAWINGNO.Name = "txtDRAWINGNO";
            this.txtDRAWINGNO.OffsetY = 0;
            this.txtDRAWINGNO.Size = new System.Drawing.Size(174, 21);
            this.txtDRAWINGNO.TabIndex = 11;
            // 
            // lblFeaturecodes
            // 
            this.lblFeaturecodes.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFeaturecodes.AutoSize = true;
            this._iop.SetIOProperty(this.lblFeaturecodes, ioProperty18);
            this.lblFeaturecodes.Location = new System.Drawing.Point(524, 36);
            this.lblFeaturecodes.Name = "lblFeaturecodes";
            this.lblFeaturecodes.Size = new System.Drawing.Size(53, 12);
            this.lblFeaturecodes.TabIndex = 14;
            this.lblFeaturecodes.Text = "特 征 码";
            // 
            // txtFeaturecodes
            // 
            this.txtFeaturecodes.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._iop.SetIOProperty(this.txtFeaturecodes, ioProperty19);
            this.txtFeaturecodes.Location = new System.Drawing.Point(583, 31);
            this.txtFeaturecodes.Name = "txtFeaturecodes";
            this.txtFeaturecodes.Size = new System.Drawing.Size(138, 21);
            this.txtFeaturecodes.TabIndex = 15;
            // 
            // lblFitCar
            // 
            this.lblFitCar.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFitCar.AutoSize = true;
            this._iop.SetIOProperty(this.lblFitCar, ioProperty20);
            this.lblFitCar.Location = new System.Drawing.Point(736, 36);
            this.lblFitCar.Name = "lblFitCar";
            this.lblFitCar.Size = new System.Drawing.Size(53, 12);
            this.lblFitCar.TabIndex = 27;
            this.lblFitCar.Text = "适用车型";
            // 
            // txtFitcarName
            // 
            this.txtFitcarName.AllowSpace = false;
            this.txtFitcarName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtFitcarName.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtFitcarName.ChoiceArray")));
            this.txtFitcarName.ChoicOnly = false;
            this.txtFitcarName.Filed = "SUGGESTFITCARNAME";
            this._iop.SetIOProperty(this.txtFitcarName, ioProperty21);
            this.txtFitcarName.Location = new System.Drawing.Point(795, 31);
            this.txtFitcarName.Name = "txtFitcarName";
            this.txtFitcarName.OffsetY = 0;
            this.txtFitcarName.Size = new System.Drawing.Size(147, 21);
            this.txtFitcarName.TabIndex = 28;
            // 
            // lblStk
            // 
            this.lblStk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStk.AutoSize = true;
            this._iop.SetIOProperty(this.lblStk, ioProperty22);
            this.lblStk.Location = new System.Drawing.Point(244, 64);
            this.lblStk.Name = "lblStk";
            this.lblStk.Size = new System.Drawing.Size(53, 12);
            this.lblStk.TabIndex = 12;
            this.lblStk.Text = "货 架 位";
            // 
            // lblWhid
            // 
            this.lblWhid.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWhid.AutoSize = true;
            this._iop.SetIOProperty(this.lblWhid, ioProperty23);
            this.lblWhid.Location = new System.Drawing.Point(4, 64);
            this.lblWhid.Name = "lblWhid";
            this.lblWhid.Size = new System.Drawing.Size(53, 12);
            this.lblWhid.TabIndex = 32;
            this.lblWhid.Text = "仓    库";
            // 
            // lblProdArea
            // 
            this.lblProdArea.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProdArea.AutoSize = true;
            this._iop.SetIOProperty(this.lblProdArea, ioProperty24);
            this.lblProdArea.Location = new System.Drawing.Point(244, 36);
            this.lblProdArea.Name = "lblProdArea";
            this.lblProdArea.Size = new System.Drawing.Size(53, 12);
            this.lblProdArea.TabIndex = 8;
            this.lblProdArea.Text = "产    地";
            // 
            // txtStkid
            // 
            this.txtStkid.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._iop.SetIOProperty(this.txtStkid, ioProperty25);
            this.txtStkid.Location = new System.Drawing.Point(368, 59);
            this.txtStkid.Name = "txtStkid";
            this.txtStkid.Size = new System.Drawing.Size(149, 21);
            this.txtStkid.TabIndex = 13;
            // 
            // txtadress
            // 
            this.txtadress.AllowSpace = false;
            this.txtadress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtadress.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtadress.ChoiceArray")));
            this.txtadress.ChoicOnly = false;
            this.txtadress.Filed = "SUGGESTADDRESSNAME";
            this._iop.SetIOProperty(this.txtadress, ioProperty26);
            this.txtadress.Location = new System.Drawing.Point(368, 31);
            this.txtadress.Name = "txtadress";
            this.txtadress.OffsetY = 0;
            this.txtadress.Size = new System.Drawing.Size(149, 21);
            this.txtadress.TabIndex = 9;
            // 
            // txtProdName
            // 
            this.txtProdName.AllowSpace = false;
            this.txtProdName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.txtProdName.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtProdName.ChoiceArray")));
            this.txtProdName.ChoicOnly = false;
            this.txtProdName.Filed = "SUGGESTPRODUCTNAME";
            this._iop.SetIOProperty(this.txtProdName, ioProperty27);
            this.txtProdName.Location = new System.Drawing.Point(368, 3);
            this.txtProdName.Name = "txtProdName";
            this.txtProdName.OffsetY = 0;
            this.txtProdName.Size = new System.Drawing.Size(149, 21);
            this.txtProdName.TabIndex = 31;
            // 
            // cbxAdress
            // 
            this.cbxAdress.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxAdress.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbxAdress, ioProperty28);
            this.cbxAdress.Items.AddRange(new object[] {
            "全模糊",
            "右匹配",
            "左匹配",
            "全匹配"});
            this.cbxAdress.Location = new System.Drawing.Point(303, 32);
            this.cbxAdress.Name = "cbxAdress";
            this.cbxAdress.Size = new System.Drawing.Size(59, 20);
            this.cbxAdress.TabIndex = 34;
            // 
            // cbbwhname
            // 
            this.cbbwhname.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbbwhname.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbbwhname, ioProperty29);
            this.cbbwhname.Location = new System.Drawing.Point(63, 60);
            this.cbbwhname.Name = "cbbwhname";
            this.cbbwhname.Size = new System.Drawing.Size(174, 20);
            this.cbbwhname.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, ioProperty30);
            this.label1.Location = new System.Drawing.Point(524, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 37;
            this.label1.Text = "零 库 存";
            // 
            // cbxZeroStk
            // 
            this.cbxZeroStk.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxZeroStk.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbxZeroStk, ioProperty31);
            this.cbxZeroStk.Items.AddRange(new object[] {
            " ",
            "是",
            "否"});
            this.cbxZeroStk.Location = new System.Drawing.Point(583, 60);
            this.cbxZeroStk.Name = "cbxZeroStk";
            this.cbxZeroStk.Size = new System.Drawing.Size(138, 20);
            this.cbxZeroStk.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this._iop.SetIOProperty(this.label2, ioProperty32);
            this.label2.Location = new System.Drawing.Point(736, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 38;
            this.label2.Text = "品    牌";
            // 
            // txt_brand
            // 
            this.txt_brand.AllowSpace = true;
            this.txt_brand.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txt_brand.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txt_brand.ChoiceArray")));
            this.txt_brand.ChoicOnly = false;
            this.txt_brand.Filed = "MYBRANDS";
            this._iop.SetIOProperty(this.txt_brand, ioProperty33);
            this.txt_brand.Location = new System.Drawing.Point(795, 59);
            this.txt_brand.Name = "txt_brand";
            this.txt_brand.OffsetY = 0;
            this.txt_brand.Size = new System.Drawing.Size(147, 21);
            this.txt_brand.TabIndex = 39;
            // 
            // txtTypeName
            // 
            this.txtTypeName.AllowSpace = true;
            this.txtTypeName.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtTypeName.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtTypeName.ChoiceArray")));
            this.txtTypeName.ChoicOnly = false;
            this.txtTypeName.Filed = "";
            this._iop.SetIOProperty(this.txtTypeName, ioProperty34);
            this.txtTypeName.Location = new System.Drawing.Point(63, 87);
            this.txtTypeName.Name = "txtTypeName";
            this.txtTypeName.OffsetY = 0;
            this.txtTypeName.Size = new System.Drawing.Size(174, 21);
            this.txtTypeName.TabIndex = 42;
            // 
            // tlpSearch2
            // 
            this.tlpSearch2.ColumnCount = 3;
            this.tlpSearch.SetColumnSpan(this.tlpSearch2, 2);
            this.tlpSearch2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tlpSearch2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tlpSearch2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tlpSearch2.Controls.Add(this.label5, 0, 0);
            this.tlpSearch2.Controls.Add(this.dateBegins, 0, 0);
            this.tlpSearch2.Controls.Add(this.dateEnds, 2, 0);
            this._iop.SetIOProperty(this.tlpSearch2, ioProperty35);
            this.tlpSearch2.Location = new System.Drawing.Point(300, 84);
            this.tlpSearch2.Margin = new System.Windows.Forms.Padding(0);
            this.tlpSearch2.Name = "tlpSearch2";
            this.tlpSearch2.RowCount = 1;
            this.tlpSearch2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpSearch2.Size = new System.Drawing.Size(217, 28);
            this.tlpSearch2.TabIndex = 41;
            this.tlpSearch2.DoubleClick += new System.EventHandler(this.tlpSearch2_DoubleClick);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this._iop.SetIOProperty(this.label5, ioProperty36);
            this.label5.Location = new System.Drawing.Point(104, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(9, 12);
            this.label5.TabIndex = 39;
            this.label5.Text = "-";
            // 
            // dateBegins
            // 
            this.dateBegins.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateBegins.CustomFormat = "yyyy-MM-dd";
            this.dateBegins.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.dateBegins, ioProperty37);
            this.dateBegins.Location = new System.Drawing.Point(3, 3);
            this.dateBegins.Name = "dateBegins";
            this.dateBegins.Size = new System.Drawing.Size(95, 21);
            this.dateBegins.TabIndex = 23;
            this.dateBegins.ValueChanged += new System.EventHandler(this.dateBegins_ValueChanged);
            // 
            // dateEnds
            // 
            this.dateEnds.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dateEnds.CustomFormat = "yyyy-MM-dd";
            this.dateEnds.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.dateEnds, ioProperty38);
            this.dateEnds.Location = new System.Drawing.Point(119, 3);
            this.dateEnds.Name = "dateEnds";
            this.dateEnds.Size = new System.Drawing.Size(95, 21);
            this.dateEnds.TabIndex = 24;
            this.dateEnds.ValueChanged += new System.EventHandler(this.dateEnds_ValueChanged);
            // 
            // panel1
            // 
            this.tlpSearch.SetColumnSpan(this.panel1, 6);
            this.panel1.Controls.Add(this.tableLayoutPanel4);
            this._iop.SetIOProperty(this.panel1, ioProperty39);
            this.panel1.Location = new System.Drawing.Point(3, 143);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(514, 23);
            this.panel1.TabIndex = 48;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 9;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 125F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.09302F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 79F));
            this.tableLayoutPanel4.Controls.Add(this.cbReportStyle, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.BtnSerch, 3, 0);
            this.tableLayoutPanel4.Controls.Add(this.btn_checkAll, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnPrint, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnEditStyle, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnEdit, 7, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnSaveDisplay, 8, 0);
            this._iop.SetIOProperty(this.tableLayoutPanel4, ioProperty40);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(-3, -2);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(525, 30);
            this.tableLayoutPanel4.TabIndex = 46;
            this.tableLayoutPanel4.DoubleClick += new System.EventHandler(this.tableLayoutPanel4_DoubleClick);
            // 
            // cbReportStyle
            // 
            this.cbReportStyle.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportStyle.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbReportStyle, ioProperty41);
            this.cbReportStyle.Location = new System.Drawing.Point(3, 5);
            this.cbReportStyle.Name = "cbReportStyle";
            this.cbReportStyle.Size = new System.Drawing.Size(119, 20);
            this.cbReportStyle.TabIndex = 24;
            // 
            // BtnSerch
            // 
            this.BtnSerch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.BtnSerch, ioProperty42);
            this.BtnSerch.Location = new System.Drawing.Point(248, 3);
            this.BtnSerch.Name = "BtnSerch";
            this.BtnSerch.Size = new System.Drawing.Size(54, 23);
            this.BtnSerch.TabIndex = 16;
            this.BtnSerch.Text = "查询";
            this.BtnSerch.UseVisualStyleBackColor = true;
            this.BtnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // btn_checkAll
            // 
            this._iop.SetIOProperty(this.btn_checkAll, ioProperty43);
            this.btn_checkAll.Location = new System.Drawing.Point(189, 3);
            this.btn_checkAll.Name = "btn_checkAll";
            this.btn_checkAll.Size = new System.Drawing.Size(53, 23);
            this.btn_checkAll.TabIndex = 28;
            this.btn_checkAll.Text = "全选";
            this.btn_checkAll.UseVisualStyleBackColor = true;
            this.btn_checkAll.Click += new System.EventHandler(this.btn_checkAll_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnPrint, ioProperty44);
            this.btnPrint.Location = new System.Drawing.Point(128, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(54, 23);
            this.btnPrint.TabIndex = 47;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEditStyle
            // 
            this.btnEditStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnEditStyle, ioProperty45);
            this.btnEditStyle.Location = new System.Drawing.Point(313, 3);
            this.btnEditStyle.Name = "btnEditStyle";
            this.btnEditStyle.Size = new System.Drawing.Size(62, 23);
            this.btnEditStyle.TabIndex = 23;
            this.btnEditStyle.Text = "编辑样式";
            this.btnEditStyle.UseVisualStyleBackColor = true;
            this.btnEditStyle.Visible = false;
            this.btnEditStyle.Click += new System.EventHandler(this.btnEditStyle_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnEdit, ioProperty46);
            this.btnEdit.Location = new System.Drawing.Point(381, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(62, 23);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "全部清理";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSaveDisplay
            // 
            this.btnSaveDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnSaveDisplay, ioProperty47);
            this.btnSaveDisplay.Location = new System.Drawing.Point(449, 3);
            this.btnSaveDisplay.Name = "btnSaveDisplay";
            this.btnSaveDisplay.Size = new System.Drawing.Size(62, 23);
            this.btnSaveDisplay.TabIndex = 29;
            this.btnSaveDisplay.Text = "保存布局";
            this.btnSaveDisplay.UseVisualStyleBackColor = true;
            this.btnSaveDisplay.Click += new System.EventHandler(this.btnSaveDisplay_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.button1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnprintone, 1, 0);
            this._iop.SetIOProperty(this.tableLayoutPanel2, ioProperty48);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(580, 140);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(138, 29);
            this.tableLayoutPanel2.TabIndex = 50;
            // 
            // button1
            // 
            this.button1.AutoSize = true;
            this.button1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._iop.SetIOProperty(this.button1, ioProperty49);
            this.button1.Location = new System.Drawing.Point(3, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(63, 22);
            this.button1.TabIndex = 35;
            this.button1.TabStop = false;
            this.button1.Text = "清理选择";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnprintone
            // 
            this._iop.SetIOProperty(this.btnprintone, ioProperty50);
            this.btnprintone.Location = new System.Drawing.Point(72, 3);
            this.btnprintone.Name = "btnprintone";
            this.btnprintone.Size = new System.Drawing.Size(63, 23);
            this.btnprintone.TabIndex = 51;
            this.btnprintone.Text = "打印一张";
            this.btnprintone.UseVisualStyleBackColor = true;
            this.btnprintone.Click += new System.EventHandler(this.btnUpdateCb_Click);
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this._iop.SetIOProperty(this.label7, ioProperty51);
            this.label7.Location = new System.Drawing.Point(736, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 38;
            this.label7.Text = "打印张数";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 47F));
            this.tableLayoutPanel1.Controls.Add(this.cbCntField, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nudPrintCnt, 1, 0);
            this._iop.SetIOProperty(this.tableLayoutPanel1, ioProperty52);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(795, 143);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(147, 23);
            this.tableLayoutPanel1.TabIndex = 49;
            // 
            // cbCntField
            // 
            this.cbCntField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCntField.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbCntField, ioProperty53);
            this.cbCntField.Location = new System.Drawing.Point(3, 3);
            this.cbCntField.Name = "cbCntField";
            this.cbCntField.Size = new System.Drawing.Size(94, 20);
            this.cbCntField.TabIndex = 0;
            this.cbCntField.SelectedIndexChanged += new System.EventHandler(this.cbCntField_SelectedIndexChanged);
            // 
            // nudPrintCnt
            // 
            this.nudPrintCnt.InterceptArrowKeys = false;
            this._iop.SetIOProperty(this.nudPrintCnt, ioProperty54);
            this.nudPrintCnt.Location = new System.Drawing.Point(103, 3);
            this.nudPrintCnt.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.nudPrintCnt.Name = "nudPrintCnt";
            this.nudPrintCnt.Size = new System.Drawing.Size(41, 21);
            this.nudPrintCnt.TabIndex = 1;
            this.nudPrintCnt.ValueChanged += new System.EventHandler(this.nudPrintCnt_ValueChanged);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this._iop.SetIOProperty(this.label8, ioProperty55);
            this.label8.Location = new System.Drawing.Point(736, 92);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 12);
            this.label8.TabIndex = 51;
            this.label8.Text = "配件状态";
            // 
            // cbxIsStop
            // 
            this.cbxIsStop.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cbxIsStop.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbxIsStop, ioProperty56);
            this.cbxIsStop.Items.AddRange(new object[] {
            "全部",
            "启用",
            "停用"});
            this.cbxIsStop.Location = new System.Drawing.Point(795, 88);
            this.cbxIsStop.Name = "cbxIsStop";
            this.cbxIsStop.Size = new System.Drawing.Size(147, 20);
            this.cbxIsStop.TabIndex = 52;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this._iop.SetIOProperty(this.label3, ioProperty57);
            this.label3.Location = new System.Drawing.Point(4, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "类    别";
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this._iop.SetIOProperty(this.label9, ioProperty58);
            this.label9.Location = new System.Drawing.Point(4, 120);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 53;
            this.label9.Text = "厂家编码";
            // 
            // txtReferscode
            // 
            this.txtReferscode.AllowSpace = true;
            this.txtReferscode.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtReferscode.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtReferscode.ChoiceArray")));
            this.txtReferscode.ChoicOnly = false;
            this.txtReferscode.Filed = "";
            this._iop.SetIOProperty(this.txtReferscode, ioProperty59);
            this.txtReferscode.Location = new System.Drawing.Point(63, 115);
            this.txtReferscode.Name = "txtReferscode";
            this.txtReferscode.OffsetY = 0;
            this.txtReferscode.Size = new System.Drawing.Size(174, 21);
            this.txtReferscode.TabIndex = 54;
            // 
            // pnlProdCode
            // 
            this.pnlProdCode.Controls.Add(this.txtProdCode);
            this.pnlProdCode.Controls.Add(this.cbbProdCodeOpera);
            this._iop.SetIOProperty(this.pnlProdCode, ioProperty60);
            this.pnlProdCode.Location = new System.Drawing.Point(63, 3);
            this.pnlProdCode.Name = "pnlProdCode";
            this.pnlProdCode.Size = new System.Drawing.Size(174, 22);
            this.pnlProdCode.TabIndex = 55;
            // 
            // txtProdCode
            // 
            this.txtProdCode.AllowSpace = true;
            this.txtProdCode.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtProdCode.ChoiceArray")));
            this.txtProdCode.ChoicOnly = false;
            this.txtProdCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtProdCode.Filed = "";
            this._iop.SetIOProperty(this.txtProdCode, ioProperty61);
            this.txtProdCode.Location = new System.Drawing.Point(59, 0);
            this.txtProdCode.Name = "txtProdCode";
            this.txtProdCode.OffsetY = 0;
            this.txtProdCode.Size = new System.Drawing.Size(115, 21);
            this.txtProdCode.TabIndex = 30;
            // 
            // cbbProdCodeOpera
            // 
            this.cbbProdCodeOpera.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbbProdCodeOpera.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbProdCodeOpera.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbbProdCodeOpera, ioProperty62);
            this.cbbProdCodeOpera.Items.AddRange(new object[] {
            "全模糊",
            "右匹配",
            "左匹配",
            "全匹配"});
            this.cbbProdCodeOpera.Location = new System.Drawing.Point(0, 0);
            this.cbbProdCodeOpera.Name = "cbbProdCodeOpera";
            this.cbbProdCodeOpera.Size = new System.Drawing.Size(59, 20);
            this.cbbProdCodeOpera.TabIndex = 0;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this._iop.SetIOProperty(this.label10, ioProperty63);
            this.label10.Location = new System.Drawing.Point(244, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 56;
            this.label10.Text = "供 货 方";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.gvStkDetail, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.winFormPager1, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tableLayoutPanel3, ioProperty64);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 170);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1437, 341);
            this.tableLayoutPanel3.TabIndex = 28;
            // 
            // gvStkDetail
            // 
            this.gvStkDetail.AllowUserToAddRows = false;
            this.gvStkDetail.AllowUserToOrderColumns = true;
            this.gvStkDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvStkDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvStkDetail, ioProperty65);
            this.gvStkDetail.Location = new System.Drawing.Point(0, 0);
            this.gvStkDetail.Margin = new System.Windows.Forms.Padding(0);
            this.gvStkDetail.Name = "gvStkDetail";
            this.gvStkDetail.RowTemplate.Height = 23;
            this.gvStkDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvStkDetail.Size = new System.Drawing.Size(1437, 311);
            this.gvStkDetail.TabIndex = 17;
            this.gvStkDetail.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvStkDetail_CellValueChanged);
            this.gvStkDetail.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvStkDetail_ColumnAdded);
            this.gvStkDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvStkDetail_ColumnHeaderMouseClick);
            this.gvStkDetail.CurrentCellDirtyStateChanged += new System.EventHandler(this.gvStkDetail_CurrentCellDirtyStateChanged);
            this.gvStkDetail.SelectionChanged += new System.EventHandler(this.gvStkDetail_SelectionChanged);
            // 
            // winFormPager1
            // 
            this.winFormPager1.CurrentPage = 1;
            this.winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.winFormPager1, ioProperty66);
            this.winFormPager1.Location = new System.Drawing.Point(3, 314);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageSize = PageSizeRange.PageSize30;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1431, 24);
            this.winFormPager1.TabIndex = 18;
            this.winFormPager1.PageChanged += new PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // frmKCBarCodeBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1437, 511);
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.pnlSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmKCBarCodeBill";
            this.Text = "条码打印";
            this.Load += new System.EventHandler(this.frmKCBarCodeBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tlpSearch2.ResumeLayout(false);
            this.tlpSearch2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCnt)).EndInit();
            this.pnlProdCode.ResumeLayout(false);
            this.pnlProdCode.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvStkDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.ComboBox cbxIsReplay;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxStkEx;
        private System.Windows.Forms.ComboBox cbxName;
        private TextBoxExt txtSupplyName;
        private System.Windows.Forms.Label lblVendor;
        private TextBoxExt txtProdCode;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblSpec;
        private System.Windows.Forms.TextBox txtSpec;
        private System.Windows.Forms.Label lblDrawingNo;
        private TextBoxExt txtDRAWINGNO;
        private System.Windows.Forms.Label lblFeaturecodes;
        private System.Windows.Forms.TextBox txtFeaturecodes;
        private System.Windows.Forms.Label lblFitCar;
        private TextBoxExt txtFitcarName;
        private System.Windows.Forms.Label lblStk;
        private System.Windows.Forms.Label lblWhid;
        private System.Windows.Forms.Label lblProdArea;
        private System.Windows.Forms.TextBox txtStkid;
        private TextBoxExt txtadress;
        private TextBoxExt txtProdName;
        private System.Windows.Forms.ComboBox cbxAdress;
        private System.Windows.Forms.ComboBox cbbwhname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxZeroStk;
        private System.Windows.Forms.Label label2;
        private TextBoxExt txt_brand;
        private TextBoxExt txtTypeName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnEditStyle;
        private System.Windows.Forms.Button BtnSerch;
        private System.Windows.Forms.Button btn_checkAll;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btnprintone;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.ComboBox cbCntField;
        private System.Windows.Forms.NumericUpDown nudPrintCnt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxIsStop;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label9;
        private TextBoxExt txtReferscode;
        private WinFormPager winFormPager1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.DataGridView gvStkDetail;
        private System.Windows.Forms.Panel pnlProdCode;
        private System.Windows.Forms.ComboBox cbbProdCodeOpera;
        private System.Windows.Forms.Button btnSaveDisplay;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private TextBoxExt txtsupply;
        private System.Windows.Forms.TableLayoutPanel tlpSearch2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DateTimePicker dateBegins;
        private System.Windows.Forms.DateTimePicker dateEnds;
        private System.Windows.Forms.Label label10;
    }
}
