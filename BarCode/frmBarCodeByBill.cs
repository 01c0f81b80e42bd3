using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XFrame.Data;
using XFrame.Json;
using XFrame.Win.Forms;
using XFrame.Util;
using System.Text;
using Xparts.VCS_SAAS.Common;
using XFrame;
using System.Drawing.Design;
using BarCode.Styles;
using System.Data.OleDb;
//获取某个进程

namespace BarCode
{
    /// <summary>
    /// 单据打印条码窗体
    /// </summary>
    public partial class frmBarCodeByBill : BaseForm
    {
        /// <summary>
        /// 当前窗体单据类型
        /// </summary>
        public BillType CurrentBillType
        {
            // This is built from Parameter and Text the first time it is read. Later changes to
            // either are not seen unless the setter replaces it.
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
            set
            {
                this._bt = value;
            }
        }

        /// <summary>
        /// 需要排序的单据类型
        /// </summary>
        ArrayList orderByArr = new ArrayList() { "SE实盘数", "SE账面数" };

        public frmBarCodeByBill()
        {
            InitializeComponent();
        }

        private void InitializeData()
        {
            this.lblBillName.Text = this.CurrentBillType.Title;
            // The Value strings set here decide which column the print count is taken from in
            // ResetDetailPrintNumber and BindDetailData. A code not listed leaves cbCntField as
            // designed.
            switch (CurrentBillType.Code)
            { 
                case ConstDefine.PP:
                    this.txtVendor.Visible = true;
                    this.lblVendor.Visible = true;
                    this.cbCntField.Visible = true;
                    this.cbCntField.DisplayMember = "Text";
                    this.cbCntField.ValueMember = "Value";
                    this.cbCntField.DataSource = new List<ComboxItem>() {  new ComboxItem("数量/包装数", "pageqty"), new ComboxItem("数量", "qty") };
                    // PP also shows the vendor box, so the search button moves to x 839 to clear
                    // it.
                    btnSearch.Location = new Point(839, btnSearch.Location.Y);
                    break;
                case ConstDefine.SK:
                case ConstDefine.SE:
                    this.cbCntField.Visible = true;
                    this.cbCntField.DisplayMember = "Text";
                    this.cbCntField.ValueMember = "Value";
                    // SK and SE also offer the stock columns. Here "qty" is the gain or loss
                    // count, and "printnumber" is the plain quantity.
                    this.cbCntField.DataSource = new List<ComboxItem>() {
                    new ComboxItem("盈亏数", "qty"),
                    new ComboxItem("实盘数", "realqty"),
                    new ComboxItem("账面数", "paperqty"),
                    new ComboxItem("数量/包装数", "pageqty"),
                    new ComboxItem("数量", "printnumber") };
                    break;
                case ConstDefine.SQ:
                case ConstDefine.SO:
                case ConstDefine.SS:
                case ConstDefine.OI:
                case ConstDefine.OO:
                case ConstDefine.PD:
                case ConstDefine.PK:
                    this.cbCntField.Visible = true;
                    this.cbCntField.DisplayMember = "Text";
                    this.cbCntField.ValueMember = "Value";
                    this.cbCntField.DataSource = new List<ComboxItem>() {  new ComboxItem("数量/包装数", "pageqty"), new ComboxItem("数量", "qty") };
                    break;
                case ConstDefine.SM:
                case ConstDefine.SL:
                    this.cbCntField.Visible = true;
                    this.cbCntField.DisplayMember = "Text";
                    this.cbCntField.ValueMember = "Value";
                    this.cbCntField.DataSource = new List<ComboxItem>() {
                    new ComboxItem("数量/包装数", "pageqty"),
                    new ComboxItem("数量", "qty") };
                    break;

            }

            // The list is cleared so that a second call after editing styles does not duplicate
            // entries.
            cbReportStyle.Items.Clear();

            //是否显示相关对象
            if (!CurrentBillType.Code.Equals(ConstDefine.OI, StringComparison.OrdinalIgnoreCase))
            {
                // This check ignores case, while the switch above matches codes exactly.
                lbChain.Visible = false;
                this.lbCustomer.Visible = false;
                this.txtRefchain.Visible = false;
                this.txtCustomer.Visible = false;
            }

            // Online, each item's Value is the server style id. Offline, it is the key from
            // GetPrintStyles, which btnPrint_Click uses as a file name.
            if (this.IsOnline) { 
                //填充打印样式
                DataTable stylesTable = new BLLBarCode().GetReportStyle(CurrentBillType.Code);
                foreach (DataRow r in stylesTable.Rows)
                {
                    cbReportStyle.Items.Add(new ComboxItem() { Text = _c.ToString(r["reportname"]), Value = _c.ToString(r["id"]) });
                }            
            
            }else{
            
                //填充打印样式
                Dictionary<int, string> dt = AppUtil.GetPrintStyles(this.CurrentBillType);
                foreach (int key in dt.Keys)
                {
                    cbReportStyle.Items.Add(new ComboxItem() { Text = dt[key], Value = key.ToString() });
                }
                // The previous handler is detached first. InitializeData runs again after style
                // editing and would otherwise attach a second one.
                this.cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                // This handler acts only on the trailing "EDIT" entry. Online it is never
                // attached, and no EDIT entry exists.
                styleIndexChanged = new EventHandler((s, e) =>
                {
                    ComboxItem item = this.cbReportStyle.SelectedItem as ComboxItem;
                    if (item == null)
                        return;
                    if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                    {
                        if (this.gvBill.DataSource == null)
                        {
                            MessageBox.Show("请先查询");
                        }
                        else
                        {
                            // EDIT is always last, so with other styles present the selection
                            // moves back to index 0 before the list opens. The nested event for
                            // that change returns at once.
                            int selectIndex = cbReportStyle.SelectedIndex;
                            if (cbReportStyle.Items.Count > 0 && selectIndex < cbReportStyle.Items.Count - 1)
                            {
                                cbReportStyle.SelectedIndex = selectIndex;
                            }
                            else if (cbReportStyle.Items.Count > 1)
                            {
                                cbReportStyle.SelectedIndex = 0;
                            }
                            DataTable dod = (DataTable)this.gvBill.DataSource;
                            StyleCodeList sclForm = new StyleCodeList(CurrentBillType.Code, dod);
                            sclForm.ShowDialog();
                        }
                    }
                });
                this.cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            }

            // Index 0 is selected before EDIT is appended, so a real style is preselected. With no
            // styles, nothing is selected.
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
            if (!this.IsOnline)
            {
                // This is appended last so that it always sits at the end and is never
                // preselected.
                cbReportStyle.Items.Add(new ComboxItem() { Text = "编辑样式", Value = "EDIT" });
            }

            
        }

        /// <summary>
        /// 绑定单据表主数据
        /// </summary>
        private void OnRead()
        {
            // This builds the same filter as btnSearch_Click, minus vendor, customer, source chain
            // and sort. It runs only at load.
            StringBuilder condition = new StringBuilder();
            if (this.txtBillCode.Text != "")
            {
                condition.Append(" and upper(v.单号) like '%" + this.txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");//单号
            }

            //盘点查询单据日期，其他单据查询入库日期
            DateTime dt_from = this.dtpDateBegin.Value.Date;
            DateTime dt_to = this.dtpDateEnd.Value.Date;
            // Both ends compare whole days as yyyy-mm-dd text, so the end date is inclusive.
            if (CurrentBillType.Code.Equals(ConstDefine.PD, StringComparison.OrdinalIgnoreCase) || CurrentBillType.Code.Equals(ConstDefine.PK, StringComparison.OrdinalIgnoreCase))
            {
                condition.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + (dt_from.ToString("yyyy-MM-dd")) + "'");//日期从
                condition.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + (dt_to.ToString("yyyy-MM-dd")) + "'");//日期至
            }
            else
            {
                condition.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + (dt_from.ToString("yyyy-MM-dd")) + "'");//日期从
                condition.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + (dt_to.ToString("yyyy-MM-dd")) + "'");//日期至
            }

            //门店号
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                condition.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            //连锁代码
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                condition.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            if (!string.IsNullOrEmpty(CurrentBillType.Mid))
            {
                // When Mid is set, the list is limited to that one bill.
                condition.Append(" and v.id=" + CurrentBillType.Mid);
            }
            //声明主数据集（带扫码打印数量统计表）            
            DataSet ds = new BLLBarCode().GetBarCodeMasterInFo(CurrentBillType.Code, condition.ToString(),
                "", this.winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize, "");

            // The count is reset first, so a null result leaves the pager at zero.
            this.winFormPager1.RecordCount = 0;
            if (ds == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                this.gvBill.DataSource = ds.Tables[0];
                DataTable dt = ds.Tables[1];
                // Table 0 is only the current page. Table 1 has one row whose "cn" is the total
                // across all pages.
                this.winFormPager1.RecordCount = _c.ToInt(dt.Rows[0]["cn"]);
                this.winFormPager1.InitPageInfo();

                if (this.gvBill.DataSource != null)
                {
                    this.gvBill.Columns[0].Visible = false;

                    foreach (DataGridViewColumn clm in this.gvBill.Columns)
                    {
                        // Programmatic sorting makes a header click re-query the server instead of
                        // sorting the current page locally.
                        clm.SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }

                //单据类型，是否
                switch (CurrentBillType.Code)
                {
                    // Amount columns are hidden here and shown again below only when
                    // SaleViewFprice is present.
                    case ConstDefine.SM://连锁移货
                        //是否添加“总金额”属性
                        if (this.gvBill.Columns["移货总金额"] != null)
                        {
                            this.gvBill.Columns["移货总金额"].Visible = false;
                        }
                        break;
                    case ConstDefine.SE://验收
                    case ConstDefine.SK://入库
                    case ConstDefine.OI://其他入库单
                    case ConstDefine.OO://其他出库单
                        //是否添加“总金额”属性
                        if (this.gvBill.Columns["总金额"] != null)
                        {
                            this.gvBill.Columns["总金额"].Visible = false;
                        }
                        
                        break;
                    default:
                        break;
                }

                //判断是否显示总金额(单据类别)
                DataTable dtUser = AppUtil.UserParameters;
                if (dtUser != null && dtUser.Rows.Count > 0)
                {
                    // Only the key's presence is checked. Its value is never read.
                    DataRow[] drp = dtUser.Select("key='SaleViewFprice'", "");
                    if (drp.Length > 0)
                    {
                        switch (CurrentBillType.Code)
                        {
                            case ConstDefine.SM://连锁移货
                                if (this.gvBill.Columns["移货总金额"] != null)
                                {
                                    this.gvBill.Columns["移货总金额"].Visible = true;
                                }
                                break;
                            case ConstDefine.OI://其他入库单
                            case ConstDefine.SE://验收
                            case ConstDefine.SK://入库
                            case ConstDefine.OO://其他出库单
                                if (this.gvBill.Columns["总金额"] != null)
                                {
                                    this.gvBill.Columns["总金额"].Visible = true;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 单据类型、主数据选择变更，更新打印项，明细打印张数
        /// </summary>
        private void ResetDetailPrintNumber()
        {
            // 打印张数 is recomputed in place on the bound table, with no server call.
            DataTable dt = this.gvDetail.DataSource as DataTable;
            if (dt == null)
                return;
            // PP, OI, PD, PK and OO take the count from printNumber. "qty" prints it rounded up;
            // anything else divides by bznumber, e.g. 25 / 10 gives 3.
            string cntField = _c.IfNull(this.cbCntField.SelectedValue);
            //单据类型，是否
            switch (CurrentBillType.Code)
            {
                //传值反计算张数
                case ConstDefine.PP:
                case ConstDefine.OI:
                case ConstDefine.PD:
                case ConstDefine.PK:
                case ConstDefine.OO:
                    if (dt.Columns.Contains("printNumber") && dt.Columns.Contains("bznumber"))
                    {
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["printNumber"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["bznumber"]);
                                // A zero, negative or unreadable pack size counts as 1, so the
                                // division can never fail.
                                if (bznumber <= 0)
                                    bznumber = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["printNumber"]) / bznumber);
                            }
                        }
                    }
                    break;
                case ConstDefine.SE://验收
                case ConstDefine.SK://入库
                    // && binds tighter than ||, so "pageqty" passes without any column check. The
                    // other fields need their own column and bznumber.
                    if (cntField.Equals("pageqty", StringComparison.CurrentCultureIgnoreCase) || dt.Columns.Contains(cntField) && dt.Columns.Contains("bznumber"))
                    {
                        // These three divide their own column by the pack size, e.g. realqty 7
                        // with bznumber 3 gives 3.
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase)
                            || cntField.Equals("realqty", StringComparison.CurrentCultureIgnoreCase)
                            || cntField.Equals("paperqty", StringComparison.CurrentCultureIgnoreCase)
                            )
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["bznumber"]);
                                if (bznumber <= 0)
                                    bznumber = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row[cntField]) / bznumber);
                            }
                        }
                        else if (cntField.Equals("printnumber", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                // This takes the absolute value, so -4.2 gives 5 labels.
                                row["打印张数"] = Math.Ceiling(Math.Abs(_c.ToDecimal(row["printNumber"])));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["bznumber"]);
                                if (bznumber <= 0)
                                    bznumber = 1;
                                // pageqty and anything else divide printNumber, also as an
                                // absolute value: -25 / 10 gives 3.
                                row["打印张数"] = Math.Ceiling(Math.Abs(_c.ToDecimal(row["printNumber"]) / bznumber));
                            }
                        }
                    }
                    break;
                case ConstDefine.SS://首营采购单
                case ConstDefine.SO://首营采购入库
                case ConstDefine.SQ://采购退货出库
                    if (dt.Columns.Contains("lqty") && dt.Columns.Contains("bznumber"))
                    {
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                // SS, SO and SQ count from lqty.
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["lqty"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["bznumber"]);
                                if (bznumber <= 0)
                                    bznumber = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["lqty"]) / bznumber);
                            }
                        }
                    }

                    break;
                case ConstDefine.SM://连锁移货
                case ConstDefine.SL://连锁收货
                    // SM and SL use the Chinese-named 入库数 and 包装数 columns.
                    if (dt.Columns.Contains("入库数") && dt.Columns.Contains("包装数"))
                    {
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["入库数"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["包装数"]);
                                if (bznumber <= 0)
                                    bznumber = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["入库数"]) / bznumber);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            //更新明细表打印张数
            if (this.gvDetail.SelectedRows.Count > 0)
            {
                decimal printcount = Math.Ceiling(_c.ToDecimal(this.gvDetail.SelectedRows[0].Cells["打印张数"].Value));
                if (printcount < 0)
                    printcount = 0;
            }
        }

        /// <summary>
        /// 绑定明细表数据
        /// </summary>
        private void BindDetailData(string prodCode = "", string prodName = "", string barCode = "", string prodAre = "", string prodCar = "")
        {
            // A selected bill is required. Its ID, rent and chain are placed in the filter as
            // quoted text.
            if (this.gvBill.SelectedRows.Count == 0)
                return;
            string hid = this.gvBill.SelectedRows[0].Cells["ID"].Value.ToString();
            string append = " and v.mid='" + hid + "'" +
                             "and v.rentid='" + AppUtil.CurrentRentId + "'" +
                             "and v.chainid='" + AppUtil.CurrentChainId.ToString() + "' ";

            if (!string.IsNullOrEmpty(prodCode))
            {
                append += " and v.配件编码 like '%" + prodCode.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodName))
            {
                append += " and v.配件名称 like '%" + prodName.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(barCode))
            {
                append += " and v.基本条码 like '%" + barCode.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodCar))
            {
                append += " and v.适用车型 like '%" + prodCar.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodAre))
            {
                append += " and v.产地 like '%" + prodAre.Replace("'", "''") + "%'";
            }

            // sortingcolumn 0 means no sort, so column 0 is never used as a sort key.
            string orderBy=string.Empty;
            if (sortingcolumn > 0)
            {
                // Keys in orderByArr are bill code plus column name, e.g. "SE" + "实盘数". Those
                // columns sort as stored, and all others use pinyin collation.
                if (orderByArr.Contains(CurrentBillType.Code + gvDetail.Columns[sortingcolumn].Name))
                {
                    orderBy = gvDetail.Columns[sortingcolumn].Name;
                }
                else
                {
                    orderBy = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", gvDetail.Columns[sortingcolumn].Name);
                    if (gvDetail.Columns[sortingcolumn].Name.Equals("包装数", StringComparison.OrdinalIgnoreCase))
                    {
                        // 包装数 is cast to a number so that 10 sorts after 9; as text it would sort
                        // before.
                        orderBy = " cast(v.包装数 as number)";
                    }
                }                
                if (gvDetailDirection == SortOrder.Descending)
                {
                    orderBy += " desc ";
                }
            }

            //声明明细数据集
            DataSet ds = new BLLBarCode().GetBarCodeDetailInFo(CurrentBillType.Code, append,
                orderBy, "", 1, 99999);

            if (ds == null)
                return;
            DataTable dt = ds.Tables[0];

            // For SE and SK, every field, printnumber included, is divided by bznumber here.
            // ResetDetailPrintNumber treats printnumber and pageqty differently once the selection
            // changes.
            string cntField = _c.IfNull(this.cbCntField.SelectedValue);
            //单据类型，是否
            switch (CurrentBillType.Code)
            {
                case ConstDefine.SE://验收
                case ConstDefine.SK://入库
                    //汇总列计算
                    if (dt.Columns.Contains(cntField) && dt.Columns.Contains("bznumber"))
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            decimal bznumber = _c.ToDecimal(row["bznumber"]);
                            if (bznumber <= 0)
                                bznumber = 1;
                            row["打印张数"] = Math.Ceiling(_c.ToDecimal(row[cntField]) / bznumber);
                        }
                    }
                    break;
                case ConstDefine.SS://首营采购单
                case ConstDefine.SO://首营采购入库
                case ConstDefine.SQ://采购退货出库
                    //汇总列计算
                    if (dt.Columns.Contains("lqty") && dt.Columns.Contains("bznumber"))
                    {
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["lqty"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["bznumber"]);
                                if (bznumber <= 0)
                                    bznumber = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["lqty"]) / bznumber);
                            }
                        }

                        // The pack size is written back with the same floor of 1, so the grid
                        // shows 1 where the source had 0 or nothing.
                        foreach (DataRow row in dt.Rows)
                        {
                            decimal bznumber = _c.ToDecimal(row["bznumber"]);
                            if (bznumber <= 0)
                                bznumber = 1;
                            row["包装数"] = bznumber;
                        }
                    }
                    break;
                case ConstDefine.SM://连锁移货
                case ConstDefine.SL://连锁收货
                    //连锁移货
                    if (dt.Columns.Contains("入库数") && dt.Columns.Contains("包装数"))
                    {
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["入库数"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["包装数"]);
                                if (bznumber <= 0)
                                    bznumber = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["入库数"]) / bznumber);
                            }
                        }
                        //包装数
                        foreach (DataRow row in dt.Rows)
                        {
                            decimal bznumber = _c.ToDecimal(row["包装数"]);
                            if (bznumber <= 0)
                                bznumber = 1;
                            row["包装数"] = bznumber;
                        }
                    }
                    break;
                case ConstDefine.OI://其他入库单
                case ConstDefine.OO://其他出库单
                    //传值反计算张数
                    if (dt.Columns.Contains("printnumber") && dt.Columns.Contains("bznumber"))
                    {
                        // "printnumber" is lowercase here and "printNumber" in
                        // ResetDetailPrintNumber. DataTable column lookups ignore case unless two
                        // columns differ only by case.
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["printnumber"]));
                            }
                        }
                        else
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                decimal bznumber = _c.ToDecimal(row["bznumber"]);
                                if (bznumber <= 0)
                                    bznumber = 1;
                                row["打印张数"] = Math.Ceiling(_c.ToDecimal(row["printnumber"]) / bznumber);
                            }
                        }
                        foreach (DataRow row in dt.Rows)
                        {
                            decimal bznumber = _c.ToDecimal(row["bznumber"]);
                            if (bznumber <= 0)
                                bznumber = 1;
                            row["包装数"] = bznumber;
                        }
                    }
                    break;
                default:
                    break;

            }

            //其他入库单，首营采购单，盘点单等添加复选列
            if (CurrentBillType.Code == ConstDefine.OI || CurrentBillType.Code == ConstDefine.SS || CurrentBillType.Code == ConstDefine.SO 
                || CurrentBillType.Code == ConstDefine.SQ || CurrentBillType.Code == ConstDefine.PD || CurrentBillType.Code == ConstDefine.PK
                )
            {                
                // The checkbox column is inserted only once, at index 0, and bound to "ids".
                // btnPrint_Click reads it by name to choose the rows to print.
                this.gvDetailAddButton();
            }

            // The table is bound after 打印张数 is filled, so the grid shows the computed counts at
            // once.
            this.gvDetail.DataSource = dt;
            

            //设置部分列只读
            if (gvDetail.Columns["仓位"] != null)
                gvDetail.Columns["仓位"].ReadOnly = true;

            if (gvDetail.Columns["基本条码"] != null)
                gvDetail.Columns["基本条码"].ReadOnly = true;

            if (gvDetail.Columns["条形码"] != null)
            {
                // Only SS lets the barcode be edited in the grid.
                if (this.CurrentBillType.Code == ConstDefine.SS)
                {
                    gvDetail.Columns["条形码"].ReadOnly = false;
                }
                else
                {
                    gvDetail.Columns["条形码"].ReadOnly = true;
                }
            }

            if (gvDetail.Columns["移入仓位"] != null)
                gvDetail.Columns["移入仓位"].ReadOnly = true;
            if (gvDetail.Columns["移出仓位"] != null)
                gvDetail.Columns["移出仓位"].ReadOnly = true;

            //判断是否显示明细表 单价  金额 列
            switch (CurrentBillType.Code)
            {
                case ConstDefine.SE://验收（主表数据是单据类型的）
                case ConstDefine.OI://其他入库单
                case ConstDefine.OO://其他出库单
                    if (this.gvDetail.Columns["单价"] != null)
                    {
                        this.gvDetail.Columns["单价"].Visible = false;
                    }
                    if (this.gvDetail.Columns["金额"] != null)
                    {
                        this.gvDetail.Columns["金额"].Visible = false;
                    }
                    break;
                case ConstDefine.SM://连锁移货
                    if (this.gvDetail.Columns["单价"] != null)
                    {
                        this.gvDetail.Columns["单价"].Visible = false;
                    }
                    if (this.gvDetail.Columns["金额"] != null)
                    {
                        this.gvDetail.Columns["金额"].Visible = false;
                    }
                    if (this.gvDetail.Columns["供应商名称"] != null)
                    {
                        this.gvDetail.Columns["供应商名称"].Visible = false;
                    }
                    break;
                case ConstDefine.SK://入库
                    if (this.gvDetail.Columns["单价"] != null)
                    {
                        this.gvDetail.Columns["单价"].Visible = false;
                    }
                    if (this.gvDetail.Columns["金额"] != null)
                    {
                        this.gvDetail.Columns["金额"].Visible = false;
                    }
                    if (this.gvDetail.Columns["配件资料供应商"] != null)
                    {
                        this.gvDetail.Columns["配件资料供应商"].Visible = false;
                    }
                    break;
                case ConstDefine.SL://连锁收货
                    if (this.gvDetail.Columns["供应商名称"] != null)
                    {
                        this.gvDetail.Columns["供应商名称"].Visible = false;
                    }
                    break;
                default:
                    break;

            }

            //判断是否显示明细表 单价  金额 列
            DataTable dtUser = AppUtil.UserParameters;
            if (dtUser != null && dtUser.Rows.Count > 0)
            {
                DataRow[] drp = dtUser.Select("key='SaleViewFprice'", "");
                if (drp.Length > 0)
                {
                    switch (CurrentBillType.Code)
                    {
                        case ConstDefine.SE://验收（主表数据是单据类型的）
                        case ConstDefine.OI://其他入库单
                        case ConstDefine.OO://其他出库单
                        case ConstDefine.SM://连锁移货
                        case ConstDefine.SK://入库
                            if (this.gvDetail.Columns["单价"] != null)
                            {
                                this.gvDetail.Columns["单价"].Visible = true;
                            }
                            if (this.gvDetail.Columns["金额"] != null)
                            {
                                this.gvDetail.Columns["金额"].Visible = true;
                            }
                            break;
                        default:
                            break;

                    }
                }

                drp = dtUser.Select("key='VendorSecret'", "");
                if (drp.Length > 0)
                {
                    switch (CurrentBillType.Code)
                    {
                        case ConstDefine.SM://连锁移货
                            if (this.gvDetail.Columns["供应商名称"] != null)
                            {
                                this.gvDetail.Columns["供应商名称"].Visible = true;
                            }
                            break;
                        case ConstDefine.SL://连锁收货
                            if (this.gvDetail.Columns["供应商名称"] != null)
                            {
                                this.gvDetail.Columns["供应商名称"].Visible = true;
                            }
                            break;
                        case ConstDefine.SK://入库
                            if (this.gvDetail.Columns["配件资料供应商"] != null)
                            {
                                this.gvDetail.Columns["配件资料供应商"].Visible = true;
                            }
                            break;
                     
                        default:
                            break;
                    }
                }
            }

            // The glyph only mirrors the order the server already applied. The rows are not
            // re-sorted here.
            if (sortingcolumn > 0)
            {
                if (gvDetailDirection == SortOrder.Descending)
                {
                    gvDetail.Columns[sortingcolumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    gvDetail.Columns[sortingcolumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }

            // Programmatic sorting sends header clicks to gvDetail_ColumnHeaderMouseClick for a
            // server-side re-query.
            foreach (DataGridViewColumn clm in gvDetail.Columns)
            {
                clm.SortMode = DataGridViewColumnSortMode.Programmatic;
            }

            // This runs last, after every visibility rule above, under a key per bill code.
            AppUtil.SetDisplayConfig(gvDetail, "BillDetail_" + CurrentBillType.Code);
        }

        /// <summary>
        /// 更新相关单据明细表打印记录（其他入库单，其他出库单，移货，首营采购单，盘点）
        /// </summary>
        private void UpdateDetailPrintNum(List<Dictionary<string, object>> details)
        {
            // An empty or null list makes no server call.
            if (details == null || details.Count == 0)
                return;
            try
            {
                // Each entry carries id (detail), num (labels printed) and billid (master).
                string idnums = JsonUtil.ObjectToJson(details);
                BLLBarCode bll = new BLLBarCode();
                //根据单据明细打印表数据更新各主表对应的明细被打印张数
                int reCode = bll.UpdatePrintNumFor(idnums, CurrentBillType.Code);
                // Only return code 1 re-reads the details. The current product filters are reused,
                // so the user's search is kept.
                if (reCode == 1)
                {
                    BindDetailData(this.txtProdCode.Text, this.txtProdName.Text, this.txtBarCode.Text, this.txtProdarea.Text, this.txtProdCar.Text);
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged. The print that called this still goes ahead.
                JLogger.Current.Error("frmBarCodeByBill.UpdateOtherInOutPrintNum", ex.Message, ex);
            }
        }

        #region 窗体事件和按钮事件

        /// <summary>
        /// 窗体加载
        /// </summary>
        private void frmBarCodeByBill_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;//条码打印窗体
            // 明细表在第二页：先建好句柄，否则首次显示时会重新生成列，绑定后的列设置随之丢失
            IntPtr detailHandle = this.gvDetail.Handle;
            // Only the start date is set here, to seven days before today.
            this.dtpDateBegin.Value = DateTime.Now.Date.AddDays(-7);
            InitializeData();
            //数据查询
            OnRead();
            //是否具有编辑打印样式权限
            btnEditRS.Visible = !string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1';
        }

        /// <summary>
        /// 主数据查询按钮
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            //显示等待框
            frmLoading loading = new frmLoading();
            // DoEvents lets the loading box paint before the blocking query runs.
            this.Invoke(new EventHandler(delegate
            {
                loading.Show();
                this.btnSearch.Enabled = false;
                Application.DoEvents();
            }));                       

            StringBuilder condition = new StringBuilder();

            if (!string.IsNullOrEmpty(txtVendor.Text))
            {
                // The vendor text matches either the supplier name or the lowercased pinyin code.
                condition.Append(string.Format(" and ( v.供应商名称 like '%"+txtVendor.Text.Replace("'", "''")+"%' or lower(v.customerpycode) like '%"+txtVendor.Text.ToLower().Replace("'", "''")+"%')"));//供应商
            }
            if (this.txtBillCode.Text != "")
            {
                condition.Append(" and upper(v.单号) like '%" + this.txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");//单号
            }

            if (!string.IsNullOrEmpty(txtCustomer.Text))
            {
                // These two escape through _c.ConvertQuotation rather than doubling quotes inline.
                condition.Append(" and v.相关对象 like '%" + _c.ConvertQuotation(txtCustomer.Text.Trim()) + "%'");//相关对象
            }
            if (!string.IsNullOrEmpty(txtRefchain.Text))
            {
                condition.Append(" and v.来源连锁店 like '%" + _c.ConvertQuotation(txtRefchain.Text.Trim()) + "%'");//来源连锁店
            }

            //盘点查询单据日期，其他单据查询入库日期
            DateTime dt_from = this.dtpDateBegin.Value.Date;
            DateTime dt_to = this.dtpDateEnd.Value.Date;
            if (CurrentBillType.Code.Equals(ConstDefine.PD, StringComparison.OrdinalIgnoreCase) || CurrentBillType.Code.Equals(ConstDefine.PK, StringComparison.OrdinalIgnoreCase))
            {
                condition.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + (dt_from.ToString("yyyy-MM-dd")) + "'");//日期从
                condition.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + (dt_to.ToString("yyyy-MM-dd")) + "'");//日期至
            }
            else 
            {
                condition.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + (dt_from.ToString("yyyy-MM-dd")) + "'");//日期从
                condition.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + (dt_to.ToString("yyyy-MM-dd")) + "'");//日期至
            }

            //门店号
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                condition.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            //连锁代码
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                condition.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }

            string orderBy = string.Empty;
            // sortColumn 0 means unsorted. Column 0 is hidden and header clicks on it are ignored.
            if (sortColumn > 0)
            {
                orderBy = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", gvBill.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                {
                    orderBy += " desc ";
                }
            }

            //声明主数据集（带扫码打印数量统计表）
            DataSet ds = new BLLBarCode().GetBarCodeMasterInFo(CurrentBillType.Code, condition.ToString(),
                "", this.winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize, orderBy);

            // Search and the loading box are restored before the result is checked, so a null
            // result still re-enables the button.
            this.winFormPager1.RecordCount = 0;
            this.btnSearch.Enabled = true;
            loading.Hide();

            if (ds == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                this.gvBill.DataSource = ds.Tables[0];
                DataTable dt = ds.Tables[1];
                this.winFormPager1.RecordCount = _c.ToInt(dt.Rows[0]["cn"]);
                this.winFormPager1.InitPageInfo();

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
                    this.gvBill.Columns[0].Visible = false;

                }

                // Every search returns to the list tab, including searches triggered by a page
                // change or a sort.
                tabMain.SelectTab(tabMain.TabPages[0]);
            }
        }

        /// <summary>
        /// Bill 双击转到Details页
        /// </summary>
        private void gvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            tabMain.SelectTab(tabMain.TabPages[1]);
        }

        /// <summary>
        /// tab 切换事件
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // The pager pages only the bill list. Every tab switch, in either direction, re-reads
            // details without the product filters.
            if (e.TabPageIndex == 0)
            {
                this.winFormPager1.Visible = true;
            }
            else
            {
                this.winFormPager1.Visible = false;
            }   

            //加载子数据
            BindDetailData();
        }

        /// <summary>
        /// 选中行变更，更新包装数量和预计打印张数
        /// </summary>
        private void gvDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (gvDetail.SelectedRows.Count <= 0)
                return;

            // An empty 包装数 is shown as "001", the three-digit form that txtBZ_KeyUp writes.
            string bzText = gvDetail.SelectedRows[0].Cells["包装数"].Value.ToString();
            this.txtBZ.Text = string.IsNullOrEmpty(bzText) ? "001" : bzText;

            decimal printcount = Math.Ceiling(_c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
            if (printcount < 0)
                printcount = 0;

            //更新基本条码
            this.txtBaseBarCode.Text = gvDetail.SelectedRows[0].Cells["基本条码"].Value.ToString(); 

        }

        /// <summary>
        /// 打印事件
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem pstyle = this.cbReportStyle.SelectedItem as ComboxItem;
            if (_v.IsNull(pstyle))
                return;
            // Printing is disabled while it runs. Every early return below re-enables it.
            this.Invoke(new Action(() =>
            {
                btnPrint.Enabled = false;
            }));

            // For OI, SS, SO, SQ, PD and PK, only rows ticked in cb_checks are printed.
            ShowEditRS rsForm = new ShowEditRS(CurrentBillType);

            //处理特殊情况，其他入库单，其他出库单，移货：条形码序列重新序列或者传值反向计算张数
            if (CurrentBillType.Code == ConstDefine.OI || CurrentBillType.Code == ConstDefine.SS || CurrentBillType.Code == ConstDefine.SO 
                || CurrentBillType.Code == ConstDefine.SQ || CurrentBillType.Code == ConstDefine.PD || CurrentBillType.Code == ConstDefine.PK
                )
            {
                DataTable dtsource = this.gvDetail.DataSource as DataTable;
                if (dtsource == null)
                {
                    MessageBox.Show("没有要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }

                DataTable newdt = new DataTable();
                DataRow rownew = dtsource.NewRow();
                if (dtsource != null && dtsource.Rows.Count > 0)
                {
                    newdt = dtsource.Clone();
                    DataRow[] dr;
                    bool hasBatchCode = dtsource.Columns.Contains("batchcode");
                    // Grid rows are walked, so grid order and ticks decide what prints. Each
                    // ticked row is looked up in the table by detailId.
                    for (int i = 0; i < this.gvDetail.Rows.Count; i++)
                    {
                        if (_c.ToBoolean(this.gvDetail.Rows[i].Cells["cb_checks"].Value))
                        {
                            string batchCode = string.Empty;
                            if (hasBatchCode)
                            {
                                batchCode = _c.IfNull(this.gvDetail.Rows[i].Cells["batchcode"].Value);
                            }

                            // OI rows with a batch code match on detailId and batchcode together.
                            // All others match on detailId alone, and the first match is taken.
                            if (CurrentBillType.Code == ConstDefine.OI && !string.IsNullOrWhiteSpace(batchCode.ToString()	))
                            {
                                dr = dtsource.Select(string.Format("detailId='{0}' and batchcode='{1}'"
                                    , _c.IfNull(this.gvDetail.Rows[i].Cells["detailId"].Value), batchCode.ToString()));
                            }
                            else
                            {
                                dr = dtsource.Select(string.Format("detailId='{0}'", _c.IfNull(this.gvDetail.Rows[i].Cells["detailId"].Value)));
                            }
                            
                            if (dr.Length > 0)
                            {
                                rownew = dr[0];
                                // The row is copied into newdt, and the bound table is left as it
                                // is.
                                newdt.ImportRow(rownew);
                            }
                        }
                    }
                }
                if (!(newdt.Rows.Count > 0))
                {
                    MessageBox.Show("请选择要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }

                rsForm.DataSource = newdt;
            }
            else
            {
                rsForm.DataSource = this.gvDetail.DataSource as DataTable;
                if (rsForm.DataSource == null)
                {
                    MessageBox.Show("没有要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }
            }


            //处理数据问题
            if (pstyle.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                // This check comes after the data checks, so a missing-data message is shown
                // first.
                MessageBox.Show("请选择样式");
                btnPrint.Enabled = true;
                return;
            }

            //区分在线是否
            if (IsOnline)
            {
                // Online the value is a style id, offline a style file name, as filled in
                // InitializeData.
                rsForm.StyleId = pstyle.Value;
            }
            else
            {
                rsForm.StyleFileName = pstyle.Value;
            }

            //生成重印标记（面积比较大，只能用循环法，暂不考虑使用sql传值的方式）
            StringBuilder sbIds = new StringBuilder(256);
            //更新相关单据明细表被打印记录（其他入库单，其他出库单，移货）
            List<Dictionary<string, object>> updateData = new List<Dictionary<string, object>>();
            bool hasDetailId = false;
            if (rsForm.DataSource.Columns.Contains("detailId") && rsForm.DataSource.Columns.Contains("mid"))
            {
                hasDetailId = true;
            }
            foreach (DataRow dr in rsForm.DataSource.Rows)
            {
                switch (CurrentBillType.Code)
                {
                    case ConstDefine.SS://首营采购单(首营采购入库单明细应该也变化了，让两个收货事件可以增量打印)
                    case ConstDefine.SO://首营采购入库
                    case ConstDefine.SQ://采购退货出库
                        // Each printed row adds "prodid_whid,", e.g. prodid 12 with whid 3 adds
                        // "12_3,". The trailing comma stays and pairs may repeat.
                        sbIds.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["whid"]));
                        break;
                    case ConstDefine.SK://入库
                    case ConstDefine.SE://验收
                    case ConstDefine.OI://其他入库单
                    case ConstDefine.OO://其他出库单
                    case ConstDefine.PD://盘点
                    case ConstDefine.PK://盘点入库
                        sbIds.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["whid"]));
                        break;
                    case ConstDefine.SM://连锁移货（只要求入库库房相同）
                        // SM adds both the out and the in warehouse pairs. SL adds only the out
                        // pair.
                        sbIds.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["outwhid"]));
                        sbIds.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["inwhid"]));
                        break;
                    case ConstDefine.SL://连锁收货（只要求入库库房相同）
                        sbIds.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["outwhid"]));
                        break;
                }

                //更新相关单据明细表被打印记录（其他入库单，其他出库单，移货）
                int printCount = _c.ToInt(dr["打印张数"]);
                // Rows printing zero labels, or tables lacking detailId or mid, are not recorded.
                if (printCount <= 0 || !hasDetailId)
                    continue;

                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic["id"] = _c.ToInt(dr["detailId"]);//明细表ID
                dic["num"] = printCount;//打印张数
                dic["billid"] = _c.ToInt(dr["mid"]);//主表ID     
                updateData.Add(dic);
            }

            //将生成的重印Id组更新至表
            new BLLBarCode().UpdateIsReplay(sbIds.ToString());

            //根据单据明细打印表数据更新各主表对应的明细被打印张数(其他入库单，其他出库单，移货)
            UpdateDetailPrintNum(updateData);

            // Reprint flags and printed counts are sent before ShowPrint, so they are recorded
            // whether or not anything prints afterward.
            btnPrint.Enabled = true;

            //设置样式
            rsForm.ShowPrint();

        }

        /// <summary>
        /// 编辑样式事件
        /// </summary>
        private void btnEditRS_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)gvDetail.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }
            // The column is added to the bound table itself, defaulting to the current user code,
            // so later prints keep it.
            if (!dt.Columns.Contains("usercode"))
            {
                DataColumn dc = new DataColumn("usercode");
                dc.DefaultValue = AppUtil.CurrentUserCode;
                dt.Columns.Add(dc);
            }

            //打开编辑打印样式页面
            Styles.FrmStyles frm = new Styles.FrmStyles(CurrentBillType.Code, dt);
            // Afterwards InitializeData reloads the styles and also resets the count field
            // options.
            frm.ShowDialog();

            //重新加载数据
            InitializeData();
            this.btnEditRS.Enabled = true;
        }

        /// <summary>
        /// 重写明细表删除方法，屏蔽删除
        /// </summary>
        private void gvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // The user can never delete a detail row.
            e.Cancel = true;
        }

        private void btnSetEmpty_Click(object sender, EventArgs e)
        {
            // CurrentCell is cleared so that a cell in edit mode does not keep its old value, then
            // restored.
            DataGridViewCell dc = this.gvDetail.CurrentCell;
            this.gvDetail.CurrentCell = null;
            foreach (DataGridViewRow r in this.gvDetail.Rows)
            {
                r.Cells["打印张数"].Value = 0;
            }
            this.gvDetail.CurrentCell = dc;
        }

        private void txtBZ_KeyUp(object sender, KeyEventArgs e)
        {
            if (this.gvDetail.SelectedRows.Count > 0 && !string.IsNullOrEmpty(this.txtBZ.Text.Trim()))
            {
                int bzValue;
                if (!int.TryParse(this.txtBZ.Text, out bzValue))
                    return;
                // The value is padded to three digits, e.g. 5 becomes "005". Longer values stay as
                // typed.
                string pstr = bzValue.ToString();
                if (pstr.Length != 3)
                    pstr = pstr.PadLeft(3, '0');
                this.txtBZ.Text = pstr;
                this.txtBZ.SelectionStart = this.txtBZ.Text.Length;

                string barCode = this.gvDetail.SelectedRows[0].Cells["条形码"].Value.ToString();
                // The last three characters of the barcode are replaced by the padded pack size,
                // e.g. "A1010" with 5 becomes "A1005".
                barCode = barCode.Substring(0, barCode.Length - 3);
                this.gvDetail.SelectedRows[0].Cells["条形码"].Value = barCode + pstr;
                this.gvDetail.SelectedRows[0].Cells["包装数"].Value = pstr;
            }
        }


        private void tbpDetail_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 包装数验证，重新计算打印张数
        /// </summary>
        private void txtBZ_Leave(object sender, EventArgs e)
        {
            //重新计算张数
            if (string.IsNullOrEmpty(txtBZ.Text))
                return;
            if (this.gvDetail.SelectedRows.Count == 0)
                return;
            // Count is nudPrintCnt divided by pack size, rounded up: 25 with 10 gives 3. A pack
            // size of 0 gives 0.
            decimal bznumber = _c.ToDecimal(this.txtBZ.Text);
            decimal num=this.nudPrintCnt.Value;
            this.gvDetail.SelectedRows[0].Cells["打印张数"].Value = (bznumber == 0 ? 0 : Math.Ceiling(num / bznumber));
        }

        /// <summary>
        /// 窗体关闭
        /// </summary>
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 单据列表表头中文列显示
        /// </summary>
        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string headerText = e.Column.HeaderText;
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(headerText))
            {
                e.Column.Visible = false;
            }
        }

        /// <summary>
        /// 明细列表表头中文列显示
        /// </summary>
        private void gvDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string headerText = e.Column.HeaderText;
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(headerText))
            {
                e.Column.Visible = false;
            }
        }

        /// <summary>
        /// 批量修改打印张数
        /// </summary>
        private void nudPrintCnt_ValueChanged(object sender, EventArgs e)
        {
            // Every row is overwritten, ticked or not.
            foreach (DataGridViewRow r in this.gvDetail.Rows)
            {
                r.Cells["打印张数"].Value = Math.Ceiling(nudPrintCnt.Value);
            }
        }

        /// <summary>
        /// 打印张数方法变更
        /// </summary>
        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires while InitializeData sets DataSource. With no detail table bound
            // yet, ResetDetailPrintNumber returns at once.
            ResetDetailPrintNumber();
        }

        //明細查詢
        private void btnSearch_Det_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() =>
            {
                this.btnSearch_Det.Enabled = false;
            }));
            BindDetailData(this.txtProdCode.Text, this.txtProdName.Text, this.txtBarCode.Text, this.txtProdarea.Text, this.txtProdCar.Text);
            this.btnSearch_Det.Enabled = true;
        }

        /// <summary>
        /// 明细表添加复选按钮列
        /// </summary>
        private void gvDetailAddButton()
        {
            if (!this.gvDetail.Columns.Contains("cb_checks"))
            {
                DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
                col.HeaderText = "全选";
                col.Name = "cb_checks";
                col.FalseValue = false;
                col.TrueValue = true;
                col.DataPropertyName = "ids";
                this.gvDetail.Columns.Insert(0, col);
            }
        }

        /// <summary>
        /// 只有全选才使用外部被调用,明细表排序或全选
        /// </summary>
        private void gvDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 toggles every tick from the first row's state: if it is ticked, all are
            // cleared; otherwise all are set.
            if (e.ColumnIndex == 0)
            {
                if (this.gvDetail.Rows.Count > 0)
                {
                    if (this.gvDetail.CurrentCell != null)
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
            if (e.ColumnIndex > 0)
            {
                sortingcolumn = e.ColumnIndex;
                // Ascending turns into descending, and any other state turns into ascending.
                if (gvDetail.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    gvDetailDirection = SortOrder.Descending;
                }
                else
                {
                    gvDetailDirection = SortOrder.Ascending;
                }
                this.winFormPager1.CurrentPage = 1;
                btnSearch_Det_Click(sender, e);
            }
        }

        /// <summary>
        /// 分页事件(表头单据分页)
        /// </summary>
        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // A page change re-runs the full search, including filters and sort.
            this.btnSearch_Click(sender, e);
        }

        /// <summary>
        /// 单据列表排序
        /// </summary>
        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                if (gvBill.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    gvDirection = SortOrder.Descending;
                }
                else
                {
                    gvDirection = SortOrder.Ascending;
                }
                this.winFormPager1.CurrentPage = 1;
                btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// 保存明细显示列事件
        /// </summary>
        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            bool result = AppUtil.SaveDisplayConfig(gvDetail, "BillDetail_" + this.CurrentBillType.Code);
            if (result)
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }

        private void gvDetail_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            //首营采购单(状态未打印时体现红色)
            if (gvDetail.Columns.Contains("状态"))
            {
                // Only the status cell turns red. The check runs on every repaint.
                if (_c.IfNull(gvDetail.Rows[e.RowIndex].Cells["状态"].Value).Equals("未打印", StringComparison.CurrentCultureIgnoreCase))
                    gvDetail.Rows[e.RowIndex].Cells["状态"].Style.ForeColor = Color.Red;
            }

        }

        #endregion

        #region 私有属性

        /// <summary>
        /// 当前单据类型
        /// </summary>
        private BillType _bt;

        /// <summary>
        /// 排序字段
        /// </summary>
        private int sortColumn = 0; //列号
        /// <summary>
        /// sortingcolumn belongs to gvDetail and sortColumn to gvBill. 0 means no sort for either.
        /// </summary>
        private int sortingcolumn = 0; //列号
        private SortOrder gvDirection; //升序还是降序
        private SortOrder gvDetailDirection;
        /// <summary>
        /// This is kept so that InitializeData can detach the previous handler before attaching a
        /// new one.
        /// </summary>
        private EventHandler styleIndexChanged;

        #endregion

        private bool ar;
        /// <summary>
        /// It is read in InitializeData during Load and in btnPrint_Click, so it must be set before
        /// the form is shown.
        /// </summary>
        public bool IsOnline
        {
            get { return ar; }
            set { ar = value; }
        }
    }
}
