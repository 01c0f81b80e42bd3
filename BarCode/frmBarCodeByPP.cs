/*
 * Drives a two-tab label printing screen for bills of the codes PP, PO, SK and SE. The header tab
 * lists bills one page at a time from BLLBarCode, filtered by bill number, date range, tenant and
 * chain, and by vendor on searches. A double-click or a merge print switches to the detail tab,
 * whose Selected handler calls BindDetailData to load the lines and work out each line's label
 * count. Printing takes the checked detail rows, sends printed-count and printed-status updates,
 * reloads the lines and then opens the print form. The two grids share state through IsMergePrint,
 * the selected and ticked bill rows, cbType.Tag and the header sort fields, and the Load handler
 * fills the combos through InitializeData before the first bill load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ExcelDataReader;
using Zenberex.Common;
using Zenberex.Contract;
using Zenberex.Server.BELROBEX.BLL;
using XFrame;
using XFrame.Util;
using XFrame.Win.Forms;
using BarCode.Dialog;
using XFrame.Json;
using System.Configuration;
using BarCode.Styles;
using BelreMex.Client;

namespace BarCode {
    /// <summary>
    /// 采购入库单打印
    /// </summary>
    public class frmBarCodeByPP : BaseForm {
        /// <summary>
        /// Chooses where print styles come from: when true, styles are listed from the server and
        /// an item's Value is a style id; when false, they are bound locally and Value is a style
        /// file name, as btnPrint_Click uses it.
        /// </summary>
        public bool IsOnline { get; set; } = false;
        /// <summary>
        /// Stays null until the CurrentBillType getter first runs. Assigning null through the
        /// setter makes the next read build a fresh one from Parameter and Text.
        /// </summary>
        private BillType _bt = null;
        /// <summary>
        /// Built on first use from the form's Parameter (the bill code such as PP, PO, SK or SE)
        /// and its Text, unless a caller assigns one first.
        /// </summary>
        public BillType CurrentBillType {
            get {
                // Parameter and Text are read only on this first access, so a later change to the
                // form's Text does not reach Title.
                if (_bt == null) {
                    _bt = new BillType();
                    _bt.Code = this.Parameter;
                    _bt.Title = Text;
                }
                return _bt;
            }
            set {
                // A caller that sets its own BillType before Load decides the code that
                // InitializeData, the Load handler and every query use. A Mid set on it narrows
                // OnRead to that one bill.
                _bt = value;
            }
        }
        /// <summary>
        /// 1 while the detail tab shows lines for all checked bills on the header grid; 0 when it
        /// shows only the selected bill. Searching, double-clicking a bill and returning to the
        /// header tab all set it back to 0.
        /// </summary>
        public int IsMergePrint {
            get;
            set;
        } = 0;
        /// <summary>
        /// Read by btnSearch_Click, where only Descending adds desc. Its default, None, therefore
        /// gives an ascending order.
        /// </summary>
        SortOrder gvDirection;

        /// <summary>
        /// Only builds the controls and wires their events. Loading waits for the Load handler,
        /// which is where the bill code is first used.
        /// </summary>
        public frmBarCodeByPP() {
            InitializeComponent();
        }
        /// <summary>
        /// Index of the header column used for the server ORDER BY. It is never reset, so paging
        /// and later searches keep the last chosen order.
        /// </summary>
        int sortColumn = 0;
        /// <summary>
        /// Holds the lambda attached to cbReportStyle so that InitializeData can detach the
        /// previous one before attaching a new one. Without that, each rerun after style editing
        /// would add another handler, and picking EDIT would open the dialog once per handler.
        /// </summary>
        private EventHandler styleIndexChanged;
        /// <summary>
        /// Sets up the filter and style combos for the current bill code. It is called again after
        /// style editing, so it clears cbReportStyle before refilling it.
        /// </summary>
        private void InitializeData() {
            this.lblBillName.Text = CurrentBillType.Title;
            cbIsPrint.DisplayMember = "Text";
            cbIsPrint.ValueMember = "Value";
            // DisplayMember and ValueMember are set before DataSource, so the list binds with them
            // from the start.
            cbIsPrint.DataSource = new List<ComboxItem> {
                new ComboxItem("全部","-1"),
                new ComboxItem("未打印","0"),
                new ComboxItem("已打印","1")
            };
            // Only PP and PO show the vendor filter and fill cbType. SK and SE show only the count
            // field, and any other code leaves all of these hidden or empty.
            switch (CurrentBillType.Code) {
                case "PP":
                case "PO":
                    // 需要供应商条件
                    txtVendor.Visible = true;
                    lblVendor.Visible = true;
                    cbCntField.Visible = true;
                    cbCntField.DisplayMember = "Text";
                    cbCntField.ValueMember = "Value";
                    // Setting DataSource raises SelectedIndexChanged, which runs
                    // ResetDetailPrintNumber. Before the first detail load it returns at once
                    // because gvDetail has no table. Values are compared against "qty" there, so
                    // pageqty selects the divide-by-pack-size branch.
                    cbCntField.DataSource = new List<ComboxItem> {
                    new ComboxItem("数量/包装数","pageqty"),
                    new ComboxItem("数量","qty")
                };

                    // 受上一个查询框体影响
                    btnSearch.Location = new Point(839, btnSearch.Location.Y);

                    // PP 可打印条形码和批次条码
                    cbType.DisplayMember = "Text";
                    cbType.ValueMember = "Value";
                    // Each Value is a detail source code. PP keeps the bill's own detail source,
                    // and PPYC switches BindDetailData to the PPYC source.
                    cbType.DataSource = new List<ComboxItem> {
                    new ComboxItem("条形码","PP"),
                    new ComboxItem("批次码","PPYC")
                };
                    break;
                case "SK":
                case "SE":
                    cbCntField.Visible = true;
                    cbCntField.DisplayMember = "Text";
                    cbCntField.ValueMember = "Value";
                    // Each Value is a column name that ResetDetailPrintNumber and BindDetailData
                    // read directly as item[field].
                    cbCntField.DataSource = new List<ComboxItem> {
                    new ComboxItem("盈亏数","qty"),
                    new ComboxItem("实盘数","realqty"),
                    new ComboxItem("账面数","paperqty")
                };
                    break;
            }

            // Cleared first because InitializeData runs again after the style dialog closes.
            // Without this, the list would hold each style twice.
            cbReportStyle.Items.Clear();
            if (IsOnline) {
                // Online style rows supply reportname for the text and id for the value.
                DataTable dt = new BLLBarCode().GetReportStyle(CurrentBillType.Code);
                foreach (DataRow row in dt.Rows) {
                    cbReportStyle.Items.Add(new ComboxItem {
                        Text = _c.ToString(row["reportname"]),
                        Value = _c.ToString(row["id"])
                    });
                }
            }
            else {
                new BLLBarCode().BarCodeStyleBind(cbReportStyle, CurrentBillType.Code);
                // Local mode offers an "EDIT" entry in the style list. Picking it opens the
                // style-code dialog over the bill grid's data instead of choosing a style.
                cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                // The lambda reads SelectedItem each time it runs, so it always sees the entry
                // that was just chosen.
                styleIndexChanged = (s, e) => {
                    ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
                    if (item == null)
                        return;
                    if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase)) {
                        if (gvBill.DataSource == null) {
                            MessageBox.Show("请先查询");
                            return;
                        }
                        int selIdx = cbReportStyle.SelectedIndex;
                        // The selection is moved away from the EDIT entry so a later print does
                        // not run with EDIT selected. Printing also refuses EDIT on its own.
                        if (cbReportStyle.Items.Count > 0 && selIdx < cbReportStyle.Items.Count - 1) {
                            cbReportStyle.SelectedIndex = selIdx;
                        }
                        else if (cbReportStyle.Items.Count > 1) {
                            cbReportStyle.SelectedIndex = 0;
                        }
                        // Unlike btnEditRS_Click, which passes the detail table, this dialog gets
                        // the header grid's bill table.
                        DataTable dt = (DataTable)gvBill.DataSource;
                        StyleCodeList frmStyleCodeList = new StyleCodeList(CurrentBillType.Code, dt);
                        frmStyleCodeList.ShowDialog();
                    }
                };
                // Attached before the default selection below, so selecting index 0 already runs
                // it. It acts there only when the first entry is EDIT.
                cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            }
            if (cbReportStyle.Items.Count > 0) {
                cbReportStyle.SelectedIndex = 0;
            }

        }

        /// <summary>
        /// Recalculates 打印张数 for every detail row after the count field changes, without reloading
        /// from the server.
        /// </summary>
        private void ResetDetailPrintNumber() {
            // Null until BindDetailData has bound a table, for example when the count field is set
            // during Load.
            DataTable dt = this.gvDetail.DataSource as DataTable;
            if (dt == null)
                return;
            string field = _c.IfNull(cbCntField.SelectedValue);
            DataRow item;
            decimal dBzqty, bz;
            switch (CurrentBillType.Code) {
                case "PP":
                case "PO":
                    // Without both columns, the rows keep the counts they were loaded with.
                    if (dt.Columns.Contains("printNumber") && dt.Columns.Contains("bznumber")) {
                        // With qty, each unit gets one label: a printNumber of 7.2 gives
                        // Math.Ceiling 8.
                        if (field.Equals("qty", StringComparison.CurrentCultureIgnoreCase)) {
                            foreach (DataRow dr1 in dt.Rows) {
                                item = (DataRow)dr1;
                                // Batch-controlled rows take their quantity from printNumberBatch
                                // instead of printNumber.
                                if (_c.ToInt(item["isbatchcontrol_"]).Equals(1))
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumberBatch"]));
                                else
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumber"]));
                            }
                        }
                        else {
                            // Any other field value divides by the pack size: a printNumber of 25
                            // with bznumber 10 gives ceiling(2.5) = 3 labels.
                            foreach (DataRow dr1 in dt.Rows) {
                                item = (DataRow)dr1;
                                dBzqty = _c.ToDecimal(item["bznumber"]);
                                // A pack size of zero or less counts as 1, so the division never
                                // fails and the row falls back to one label per unit.
                                if (dBzqty <= 0) {
                                    dBzqty = 1;
                                }

                                if (_c.ToInt(item["isbatchcontrol_"]).Equals(1))
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumberBatch"]) / dBzqty);
                                else
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumber"]) / dBzqty);

                            }
                        }
                    }
                    break;
                case "SE":
                case "SK":
                    // For SK/SE, the count comes from the chosen column: the difference, the real
                    // count or the book count.
                    if (dt.Columns.Contains(field) && dt.Columns.Contains("bznumber")) {

                        foreach (DataRow dr1 in dt.Rows) {
                            item = (DataRow)dr1;
                            dBzqty = _c.ToDecimal(item["bznumber"]);
                            if (dBzqty <= 0) {
                                dBzqty = 1;
                            }

                            // Batch-controlled rows are left with the count they were loaded with.
                            if (_c.ToInt(item["isbatchcontrol_"]).Equals(1))   //原只针对PP入库单的批次管理 外的配件打印张数
                                continue;

                            item["打印张数"] = Math.Ceiling(_c.ToDecimal(item[field]) / dBzqty);
                        }

                    }
                    break;
            }
            if (gvDetail.SelectedRows.Count > 0) {
                bz = _c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value);
                bz = Math.Ceiling(bz);
                if (bz < 0)
                    bz = 0;
            }
            // Clearing CurrentCell and then restoring it ends any open cell edit, so the
            // recalculated values show and an editor does not write its old value back.
            var curCell = gvDetail.CurrentCell;
            this.gvDetail.CurrentCell = null;
            this.gvDetail.CurrentCell = curCell;
        }

        /// <summary>
        /// Loads detail lines with the header grid's filters and the product text filters, then
        /// works out label counts the same way ResetDetailPrintNumber does.
        /// </summary>
        private void BindDetailData(string prodCode = "", string prodName = "", string barCode = "", string prodAre = "", string prodCar = "", string orderBy = "", bool isSort = false) {
            // With no selected bill, nothing is loaded and the detail grid keeps whatever it
            // showed before.
            if (gvBill.SelectedRows.Count == 0)
                return;
            var mids = GetMids();
            // The selected bill's id is read here but only used when no bills are checked for a
            // merge print.
            string sql = gvBill.SelectedRows[0].Cells["ID"].Value.ToString();
            // Records the label type the lines were loaded with. Printing reads this Tag, so
            // changing cbType afterwards does not change which filter is applied to the rows that
            // are already loaded.
            cbType.Tag = cbType.SelectedValue;
            // In a merge print, all checked bill ids are loaded together.
            if (IsMergePrint == 1 && mids.Count > 0)
                sql = "and v.mid in(" + string.Join(",", mids.ToArray()) + ")";
            else
                sql = " and v.mid=" + sql;

            // Each added filter begins with "and", so the pieces chain onto the mid condition. The
            // product filters are substring LIKE matches with single quotes doubled, so text such
            // as AB'C stays one literal.
            string where = sql + " and v.rentid='" + AppUtil.CurrentRentId + "'and v.chainid='" + AppUtil.CurrentChainId.ToString() + "' ";
            if (!string.IsNullOrEmpty(prodCode)) {
                where += " and v.配件编码 like '%" + prodCode.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodName)) {
                where += " and v.配件名称 like '%" + prodName.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(barCode)) {
                where += " and v.基本条码 like '%" + barCode.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodCar)) {
                where += " and v.适用车型 like '%" + prodCar.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodAre)) {
                where += " and v.产地 like '%" + prodAre.Replace("'", "''") + "%'";
            }
            // The print status filter is -1 for all, 0 for unprinted (已打印数=0) and 1 for printed
            // (已打印数>0).
            if (_c.ToInt(cbIsPrint.SelectedValue) >= 0)
                where += cbIsPrint.SelectedValue.ToString() == "0" ? " and v.已打印数=0 " : " and v.已打印数>0 ";

            // The warehouse filter applies only to PP/PO. The blank first row added on load
            // converts to 0, which means all warehouses.
            if (_c.ToInt(comboBox1.SelectedValue) > 0 && (CurrentBillType.Code == "PP" || CurrentBillType.Code == "PO")) {
                where += " and v.whid=" + _c.ToInt(comboBox1.SelectedValue);
            }
            string billCode = string.Empty;
            // The batch-code type loads through the PPYC detail source; every other type uses the
            // bill's own code.
            if (cbType.SelectedValue.ToString() == "PPYC") {
                billCode = "PPYC";
            }
            else {
                billCode = CurrentBillType.Code;
            }
            // Page 1 with a size of 99999 loads every line of the bill or bills in one call. The
            // detail grid has no pager.
            DataSet ds = new BLLBarCode().GetBarCodeDetailInFo(billCode, where, orderBy, "", 1, 99999);
            // A null result returns before binding, so the grid keeps its earlier rows.
            if (ds == null)
                return;
            DataTable dt = ds.Tables[0];
            string field = _c.IfNull(cbCntField.SelectedValue);
            DataRow item;
            decimal dBzqty;
            // The counts are written into the table before it is bound, so the grid shows them
            // from the first paint.
            switch (CurrentBillType.Code) {
                case "PP":
                case "PO":
                    if (dt.Columns.Contains("printNumber") && dt.Columns.Contains("bznumber")) {
                        if (field.Equals("qty", StringComparison.CurrentCultureIgnoreCase)) {
                            foreach (DataRow dr1 in dt.Rows) {
                                item = (DataRow)dr1;
                                if (_c.ToInt(item["isbatchcontrol_"]).Equals(1))
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumberBatch"]));
                                else
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumber"]));
                            }
                        }
                        else {
                            foreach (DataRow dr1 in dt.Rows) {
                                item = (DataRow)dr1;
                                dBzqty = _c.ToDecimal(item["bznumber"]);
                                if (dBzqty <= 0) {
                                    dBzqty = 1;
                                }
                                if (_c.ToInt(item["isbatchcontrol_"]).Equals(1))
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumberBatch"]) / dBzqty);
                                else
                                    item["打印张数"] = Math.Ceiling(_c.ToDecimal(item["printNumber"]) / dBzqty);
                            }
                        }
                    }
                    break;
                case "SK":
                case "SE":
                    if (dt.Columns.Contains(field) || !dt.Columns.Contains("bznumber")) {
                        foreach (DataRow dr1 in dt.Rows) {
                            item = (DataRow)dr1;
                            dBzqty = _c.ToDecimal(item["bznumber"]);
                            if (dBzqty <= 0) {
                                dBzqty = 1;
                            }

                            if (_c.ToInt(item["isbatchcontrol_"]).Equals(1))   //原只针对PP入库单的批次管理 外的配件打印张数
                                continue;

                            item["打印张数"] = Math.Ceiling(_c.ToDecimal(item[field]) / dBzqty);
                        }
                    }
                    break;
            }

            // The sort is captured before the rebind because assigning DataSource drops the grid's
            // sort. It is reapplied below when isSort is true.
            var orderField = gvDetail.SortOrder;
            var columnSort = gvDetail.SortedColumn;
            // Rebinding raises ColumnAdded for new columns and then DataBindingComplete. These
            // hide columns without Chinese headers and apply the saved layout.
            this.gvDetail.DataSource = dt;
            //保存gv排序方式, 通过gv.sort实现
            if (isSort) {
                // SortedColumn is null when the grid was never sorted through Sort, and then the
                // rows stay in server order.
                if (columnSort != null) {
                    if (orderField.ToString() == "Ascending") {
                        gvDetail.Sort(gvDetail.Columns[columnSort.Name], ListSortDirection.Ascending);
                    }
                    else {
                        gvDetail.Sort(gvDetail.Columns[columnSort.Name], ListSortDirection.Descending);
                    }
                }
            }
            // The select-all checkbox column is added after binding so that it sits at index 0 in
            // front of the bound columns. The header click handler relies on that index.
            gvDetailAddButton();
            // Location and barcode columns are read-only in the grid. 条形码 is changed only through
            // the pack-size box.
            if (gvDetail.Columns["仓位"] != null)
                gvDetail.Columns["仓位"].ReadOnly = true;

            if (gvDetail.Columns["基本条码"] != null)
                gvDetail.Columns["基本条码"].ReadOnly = true;

            if (gvDetail.Columns["条形码"] != null)
                gvDetail.Columns["条形码"].ReadOnly = true;
            //初始隐藏单价,金额 列
            if (gvDetail.Columns["单价"] != null) {
                gvDetail.Columns["单价"].Visible = false;
            }
            if (gvDetail.Columns["金额"] != null) {
                gvDetail.Columns["金额"].Visible = false;
            }
            // Price columns start hidden. IsSelectPurPrice shows 单价. 金额 stays visible only when
            // both IsSelectPurPrice and PurchaseShowPriceLevel are present.
            var UserParameters = AppUtil.UserParameters;
            bool flag = false;
            if (UserParameters != null && UserParameters.Rows.Count > 0) {
                // Only the presence of a key row matters; its value is never read.
                var key1 = UserParameters.Select("key='IsSelectPurPrice'");
                if (key1.Length > 0) {
                    gvDetail.Columns["单价"].Visible = true;
                    gvDetail.Columns["金额"].Visible = true;
                }
                var key2 = UserParameters.Select("key='PurchaseShowPriceLevel'");
                if (key2.Length > 0) {
                    flag = true;
                    gvDetail.Columns["金额"].Visible = true;
                }

                if (key1.Length > 0 && key2.Length > 0) {
                    gvDetail.Columns["金额"].Visible = true;
                }
                else {
                    gvDetail.Columns["金额"].Visible = false;
                }
            }
            // Without PurchaseShowPriceLevel, every column whose header contains 价 is hidden,
            // including ones shown just above.
            if (!flag) {
                for (int i = 0; i < gvDetail.Columns.Count; i++) {
                    if (gvDetail.Columns[i].HeaderText.Contains("价")) {
                        gvDetail.Columns[i].Visible = flag;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the ids of bills ticked in the header grid's cb_check column. The list is empty
        /// when the grid has no data.
        /// </summary>
        private List<int> GetMids() {
            // Reads the grid rows of the current page, so a merge can only include bills from the
            // page that is shown.
            List<int> mids = new List<int>();
            DataTable dt = gvBill.DataSource as DataTable;
            if (dt != null && dt.Rows.Count > 0) {
                for (int i = 0; i < gvBill.Rows.Count; i++) {
                    if (_c.ToBoolean(gvBill.Rows[i].Cells["cb_check"].Value)) {
                        mids.Add(_c.ToInt(gvBill.Rows[i].Cells["id"].Value));
                    }
                }
            }

            return mids;
        }

        /// <summary>
        /// Added only once. Later rebinds keep the existing column.
        /// </summary>
        private void gvDetailAddButton() {
            // Checked by name, so rebinding after a print or a search reuses the existing columns.
            if (!gvDetail.Columns.Contains("cb_checks")) {
                DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
                chk.HeaderText = "全选";
                chk.Name = "cb_checks";
                chk.FalseValue = false;
                chk.TrueValue = true;
                // DataPropertyName ties the check state to an ids column whenever the bound table
                // has one.
                chk.DataPropertyName = "ids";
                gvDetail.Columns.Insert(0, chk);

            }
            // 单行打印按钮（gvDetail_CellContentClick）
            if (!gvDetail.Columns.Contains("gvOption")) {
                DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
                btn.HeaderText = "打印";
                btn.Name = "gvOption";
                btn.Text = "打印";
                btn.UseColumnTextForButtonValue = true;
                // Added at the end, after the bound columns, and named gvOption so that
                // gvDetail_CellContentClick can tell it apart.
                gvDetail.Columns.Add(btn);
            }
        }

        /// <summary>
        /// Called once, from the Load handler for PP and PO, before the first bill load, so the
        /// column lands at index 0.
        /// </summary>
        private void AddCheckBoxColumn() {
            DataGridViewCheckBoxColumn chk = new DataGridViewCheckBoxColumn();
            chk.HeaderText = "选择";
            chk.Name = "cb_check";
            chk.FalseValue = false;
            chk.TrueValue = true;
            chk.DataPropertyName = "ids";
            gvBill.Columns.Insert(0, chk);
        }

        /// <summary>
        /// The date range defaults to the last 7 days up to the end date.
        /// </summary>
        private void frmBarCodeByBill_Load(object sender, EventArgs e) {
            ControlBox = true;
            dtpDateBegin.Value = DateTime.Now.Date.AddDays(-7);
            InitializeData();
            if (CurrentBillType.Code == "PP" || CurrentBillType.Code == "PO") {
                // The store table must supply Name and Id columns, which the combo uses for its
                // text and value.
                DataTable dt = new BLLBarCode().GetStore();
                // A blank row is inserted at index 0 of the warehouse list to stand for no
                // warehouse filter.
                DataRow dr = dt.NewRow();
                dt.Rows.InsertAt(dr, 0);
                comboBox1.DisplayMember = "Name";
                comboBox1.ValueMember = "Id";
                comboBox1.DataSource = dt;
                // PO filters on 单据日期 in the queries, so its date label changes to match.
                if (CurrentBillType.Code == "PO") {
                    lblDateFrom.Text = "订货日期 从";
                }

                if (CurrentBillType.Code == "PO" || CurrentBillType.Code == "PP") {
                    // The count field defaults to the index saved by btnSaveDisplay_Click. When
                    // the setting is missing, it converts to 0, which is the first entry.
                    int idx = _c.ToInt(System.Configuration.ConfigurationManager.AppSettings["CntField_Default"]);
                    // Index 0 picks 数量/包装数 and 1 picks 数量. Setting it runs ResetDetailPrintNumber,
                    // which has no detail table yet and returns.
                    cbCntField.SelectedIndex = idx;
                }

                // The bill checkbox column is added before the first load so that it takes index
                // 0. Header sorting skips index 0 for this reason.
                AddCheckBoxColumn();
                // Only PP and PO load bills when the form opens. Other codes start with an empty
                // header grid until Search is pressed.
                OnRead();
            }
            else {
                // Other codes have no warehouse filter, so its label and combo are hidden.
                label5.Visible = false;
                comboBox1.Visible = false;
            }

            // The edit-style button is shown only when the first character of StylePopedom is '1'.
            btnEditRS.Visible = !string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1';
        }

        /// <summary>
        /// The first load of the bill list. It has no vendor filter or sort, and it narrows to a
        /// single bill when the bill type carries a Mid.
        /// </summary>
        private void OnRead() {
            StringBuilder strWhere = new StringBuilder();            
            if (txtBillCode.Text != "")
                strWhere.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            DateTime beginTime = this.dtpDateBegin.Value.Date;
            DateTime endTime = this.dtpDateEnd.Value.Date;
            if (CurrentBillType.Code == "PO") {
                // Dates are compared as zero-padded yyyy-mm-dd text, so text order matches date
                // order. Both ends are inclusive: 2024-01-01 to 2024-01-07 includes both of those
                // days.
                strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + beginTime.ToString("yyyy-MM-dd") + "'");
                strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + endTime.ToString("yyyy-MM-dd") + "'");
            }
            else {
                strWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + beginTime.ToString("yyyy-MM-dd") + "'");
                strWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + endTime.ToString("yyyy-MM-dd") + "'");
            }
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
                strWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);

            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
                strWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);

            if (!string.IsNullOrEmpty(CurrentBillType.Mid)) {
                strWhere.Append(" and v.id=" + CurrentBillType.Mid);
            }

            // An empty order clause leaves the order to the server. The page comes from the
            // pager's current state.
            DataSet ds = new BLLBarCode().GetBarCodeMasterInFo(CurrentBillType.Code, strWhere.ToString(), "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, "");
            // Reset first so that a failed load leaves the pager showing no records.
            winFormPager1.RecordCount = 0;
            if (ds == null)
                this.gvBill.DataSource = null;
            else {
                this.gvBill.DataSource = ds.Tables[0];
                DataTable dtCnt = ds.Tables[1];
                // The second table holds the total row count in column cn, which the pager uses to
                // work out the number of pages.
                winFormPager1.RecordCount = _c.ToInt(dtCnt.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();
                foreach (DataGridViewColumn col in gvBill.Columns) {
                    // Programmatic sort mode stops the grid from sorting only the current page.
                    // Header clicks reload from the server with an ORDER BY instead.
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                // Amount columns start hidden and are shown again only when the user parameters
                // hold an IsSelectPurPrice key.
                if (gvBill.Columns["订货金额"] != null) {
                    gvBill.Columns["订货金额"].Visible = false;
                }
                if (gvBill.Columns["总金额"] != null) {
                    gvBill.Columns["总金额"].Visible = false;
                }
                var UserParameters = AppUtil.UserParameters;
                if (UserParameters != null && UserParameters.Rows.Count > 0) {
                    var key1 = UserParameters.Select("key='IsSelectPurPrice'");
                    if (key1.Length > 0) {
                        if (gvBill.Columns["订货金额"] != null) {
                            gvBill.Columns["订货金额"].Visible = true;
                        }
                        if (gvBill.Columns["总金额"] != null) {
                            gvBill.Columns["总金额"].Visible = true;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Also called by the pager and by header clicks, so it reads the current page, sortColumn
        /// and gvDirection each time.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e) {
            // A new search leaves merge mode.
            IsMergePrint = 0;
            this.Invoke(new Action(() => {
                // The button is disabled while the query runs and enabled again once the result
                // returns.
                btnSearch.Enabled = false;
            }));
            StringBuilder strWhere = new StringBuilder();
            if (!string.IsNullOrEmpty(this.txtVendor.Text)) {
                string vendor = txtVendor.Text.Replace("'", "''");
                // Matches the vendor name as typed or its lower-cased pinyin code, so typing ABC
                // also finds codes containing abc.
                strWhere.Append($" and ( v.供应商名称 like '%{vendor}%' or lower(v.customerpycode) like '%{vendor.ToLower()}%')");
            }
            if (txtBillCode.Text != "")
                strWhere.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            DateTime beginTime = this.dtpDateBegin.Value.Date;
            DateTime endTime = this.dtpDateEnd.Value.Date;
            if (CurrentBillType.Code == "PO") {
                strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + beginTime.ToString("yyyy-MM-dd") + "'");
                strWhere.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + endTime.ToString("yyyy-MM-dd") + "'");
            }
            else {
                strWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + beginTime.ToString("yyyy-MM-dd") + "'");
                strWhere.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + endTime.ToString("yyyy-MM-dd") + "'");
            }
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
                strWhere.Append(" and v.rentid=" + AppUtil.CurrentRentId);

            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
                strWhere.Append(" and v.chainid=" + AppUtil.CurrentChainId);

            string orderBy = string.Empty;
            // Column 0 is the checkbox column and is never used for sorting. Sorting uses Chinese
            // pinyin collation on the clicked column's name.
            if (sortColumn > 0) {
                orderBy = $"nlssort({gvBill.Columns[sortColumn].Name},'NLS_SORT=SCHINESE_PINYIN_M')";
                if (gvDirection == SortOrder.Descending) {
                    orderBy += " desc ";
                }
            }
            // Unlike OnRead, this query carries no Mid filter, so a search lists all matching
            // bills.
            DataSet ds = new BLLBarCode().GetBarCodeMasterInFo(CurrentBillType.Code, strWhere.ToString(), "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, orderBy);
            btnSearch.Enabled = true;
            winFormPager1.RecordCount = 0;
            if (ds == null)
                this.gvBill.DataSource = null;
            else {
                this.gvBill.DataSource = ds.Tables[0];
                var dtCnt = ds.Tables[1];
                winFormPager1.RecordCount = _c.ToInt(dtCnt.Rows[0]["cn"]);
                winFormPager1.InitPageInfo();
                // The glyph is set after the rebind. gvBill_ColumnHeaderMouseClick reads it on the
                // next click to flip the direction.
                if (sortColumn > 0) {
                    if (gvDirection == SortOrder.Descending) {
                        gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    else {
                        gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                }
            }
        }

        

        /// <summary>
        /// The print count is reset to 0 before switching tabs. Switching tabs raises Selected,
        /// which loads the bill's lines.
        /// </summary>
        private void gvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            IsMergePrint = 0;
            // Setting nudPrintCnt to 0 raises ValueChanged when the value was not already 0, which
            // zeroes the current detail rows. The reload that follows replaces them.
            nudPrintCnt.Text = "0";
            nudPrintCnt.Value = 0;
            tabMain.SelectTab(tabMain.TabPages[1]);
        }

        /// <summary>
        /// Every tab change resets the status and warehouse filters to their first entries and
        /// reloads the detail lines. The pager applies only to the header tab.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e) {
            // Returning to the header tab ends merge mode. The detail reload below still runs and
            // loads the selected bill's lines.
            if (e.TabPageIndex == 0) {
                IsMergePrint = 0;
                winFormPager1.Visible = true;
            }
            else {
                winFormPager1.Visible = false;
            }
            // Index 0 is 全部 for status and the blank row for warehouse, so both filters are off
            // for the reload.
            cbIsPrint.SelectedIndex = 0;
            comboBox1.SelectedIndex = 0;
            // No product filters or order are passed, so text left in the detail filter boxes is
            // ignored until 查询 is pressed again.
            BindDetailData();
        }

        private void gvDetail_SelectionChanged(object sender, EventArgs e) {
            if (gvDetail.SelectedRows.Count == 0)
                return;

            // An empty pack size is shown as "001".
            string bz = gvDetail.SelectedRows[0].Cells["包装数"].Value.ToString();
            txtBZ.Text = string.IsNullOrEmpty(bz) ? "001" : bz;
            decimal printCnt = Math.Ceiling(_c.ToDecimal(gvDetail.SelectedRows[0].Cells["打印张数"].Value));
            if (printCnt < 0)
                printCnt = 0;
            // The selected line's 基本条码 is shown in the txtBaseBarCode label.
            this.txtBaseBarCode.Text = gvDetail.SelectedRows[0].Cells["基本条码"].Value.ToString();
        }

        /// <summary>
        /// Collects the checked detail rows, records the printed counts and the printed status, and
        /// only then opens the print preview.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
            if (item != null && item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase)) {
                MessageBox.Show("请选择样式");
                return;
            }

            // Returns before the button is disabled, so an empty style list leaves the button
            // usable.
            if (_v.IsNull(item))
                return;
            this.Invoke(new Action(() => {
                btnPrint.Enabled = false;
            }));
            // Created before the checks so that both the chosen rows and the style can be assigned
            // to it below.
            ShowEditRS editRS = new ShowEditRS(CurrentBillType);
            DataTable dt = this.gvDetail.DataSource as DataTable;
            if (dt == null) {
                MessageBox.Show("没有要打印的数据！");
                btnPrint.Enabled = true;
                return;
            }
            // Clone copies the columns only, so ImportRow can add the chosen rows with the same
            // schema.
            DataTable dt1 = new DataTable();
            // obj is only a placeholder. Each chosen row replaces it before ImportRow.
            var obj = dt.NewRow();
            if (dt != null && dt.Rows.Count > 0) {
                dt1 = dt.Clone();
                for (int i = 0; i < gvDetail.Rows.Count; i++) {
                    // Only ticked cb_checks cells count. The header toggle in
                    // gvDetail_ColumnHeaderMouseClick commits them with EndEdit.
                    if (_c.ToBoolean(gvDetail.Rows[i].Cells["cb_checks"].Value)) {
                        string billID = _c.IfNull(gvDetail.Rows[i].Cells["detailId"].Value);
                        // Lines are matched by detailId. For batch codes, batchcode is also
                        // matched, because one detail line can have several batch rows.
                        string strFilter = $"detailId='{billID.Replace("'", "''")}'";
                        if (cbType.Tag.ToString() == "PPYC") {
                            string batchcode = _c.IfNull(gvDetail.Rows[i].Cells["batchcode"].Value);
                            if (!string.IsNullOrWhiteSpace(batchcode))
                                strFilter += $" and batchcode='{batchcode.Replace("'", "''")}'";
                        }
                        // Select runs against the bound table, so the row found carries the
                        // current 打印张数, including counts edited in the grid.
                        var drs = dt.Select(strFilter);
                        if (drs.Length > 0) {
                            obj = drs[0];
                            string rowflagid = _c.ToString(gvDetail.Rows[i].Cells["rowflagid"].Value);
                            // When several rows share the key, the one whose rowflagid matches the
                            // grid row is used. Without a match, the first row is used.
                            if (!string.IsNullOrEmpty(rowflagid)) {//如果存在行标记
                                for (int j = 0; j < drs.Length; j++) {
                                    if (rowflagid.Equals(_c.ToString(drs[j]["rowflagid"]))) {
                                        obj = drs[j];
                                    }
                                }
                            }
                            // ImportRow copies the row, so dt1 stays intact when BindDetailData
                            // later rebinds the grid.
                            dt1.ImportRow(obj);
                        }
                    }
                }
            }

            if (dt1.Rows.Count <= 0) {
                MessageBox.Show("请选择要打印的数据！");
                btnPrint.Enabled = true;
                return;
            }
            editRS.DataSource = dt1;
            if (IsOnline)
                editRS.StyleId = item.Value;
            else
                editRS.StyleFileName = item.Value;
            // 更新已打印数
            StringBuilder sbPrintNum = new StringBuilder(256);
            List<string> orderNos = new List<string>();//采购单已打印订单号
            List<Object> productPrints = new List<object>();
            foreach (DataRow dr in editRS.DataSource.Rows) {
                // Rows with a count of 0 are printed but not added to the printed-count update.
                if (_c.ToInt(dr["打印张数"]) == 0)
                    continue;

                // The update string is a list of detailId_count pairs, each followed by a comma.
                // For example, "101_3,102_5," ends with a trailing comma.
                sbPrintNum.AppendFormat("{0}_{1},", _c.ToInt(dr["detailId"]), _c.ToInt(dr["打印张数"]));
                // Each non-empty batchcode goes into the list that is sent as JSON with the PP
                // update.
                if (!string.IsNullOrEmpty(dr["batchcode"].ToString()))
                {
                    orderNos.Add(dr["batchcode"].ToString());
                }

                // Rows with a 批次条码 also become product records that hold the count, the batch time
                // as yyyy-MM-dd and the row flag.
                if (!string.IsNullOrEmpty(dr["批次条码"].ToString())) {
                    productPrints.Add(new {
                        prodtocod = _c.ToInt(dr["detailId"]),
                        barcode = dr["批次条码"],
                        printnum = _c.ToInt(dr["打印张数"]),
                        truetime = _c.ToDate(dr["批次时间"], "yyyy-MM-dd"),
                        prodtorowid = _c.ToInt(dr["rowflagid"])
                    });
                }
                
            }

            BLLBarCode bll = new BLLBarCode();
            // PP also sends the batch codes. The per-batch product records are written only after
            // the main count update returns 1.
            if (CurrentBillType.Code.Equals("PP", StringComparison.OrdinalIgnoreCase)) {
                string orderNoJson = JsonUtil.ObjectToJson(orderNos);
                // Only a result of exactly 1 counts as success. Anything else skips both the
                // product records and the reload.
                if (bll.UpdatePrintNumByPP(sbPrintNum.ToString(), orderNoJson) == 1) {
                    if (productPrints != null && productPrints.Count > 0) {
                        bll.UpdatePrintNumByPPProduct(sbPrintNum.ToString(), JsonUtil.ObjectToJson(productPrints));
                    }
                    // The lines are reloaded with isSort so the user's column sort survives the
                    // refresh of printed counts.
                    BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, orderBy: "",isSort:true);
                }
            }
            else if (CurrentBillType.Code.Equals("PO", StringComparison.OrdinalIgnoreCase)) {
                // PO sends only the detail counts. SK and SE send no count update and go straight
                // to the status update below.
                if (bll.UpdatePrintNumFor(sbPrintNum.ToString(), CurrentBillType.Code) == 1)
                {
                    BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, orderBy: "", isSort: true);
                }
            }
            // 修改打印状态为已打印
            StringBuilder sbFlag = new StringBuilder(256);
            // Every chosen row is included here, even those with a count of 0. For example, prodid
            // 55 in warehouse 2 adds "55_2,".
            foreach (DataRow dr in editRS.DataSource.Rows) {
                sbFlag.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["whid"]));
            }
            bll.UpdateIsReplay(sbFlag.ToString());
            btnPrint.Enabled = true;
            editRS.ShowPrint();
        }

        // 编辑样式
        private void btnEditRS_Click(object sender, EventArgs e) {
            DataTable dt = (DataTable)this.gvDetail.DataSource;
            if (dt == null) {
                MessageBox.Show("请先查询");
                return;
            }
            // After the dialog closes, InitializeData rebuilds the style list so new or renamed
            // styles appear.
            FrmStyles frmStyles = new FrmStyles(CurrentBillType.Code, dt);
            frmStyles.ShowDialog();
            btnEditRS.Enabled = true;
            InitializeData();
        }

        /// <summary>
        /// Wired to UserDeletingRow on both gvBill and gvDetail.
        /// </summary>
        private void gvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e) {
            // Rows can never be deleted from either grid.
            e.Cancel = true;
        }

        // 全部清零
        private void btnSetEmpty_Click(object sender, EventArgs e) {
            // The current cell is cleared first so an open editor cannot write its value back over
            // the zeros.
            var curCell = gvDetail.CurrentCell;
            this.gvDetail.CurrentCell = null;
            // Writing the cell value goes through the binding, so the bound table's 打印张数 becomes
            // 0. btnPrint_Click then leaves these rows out of the count update.
            foreach (DataGridViewRow dr in gvDetail.Rows) {
                dr.Cells["打印张数"].Value = 0;
            }
            this.gvDetail.CurrentCell = curCell;
        }

        // 包装数小于3位时默认补零
        private void txtBZ_KeyUp(object sender, KeyEventArgs e) {
            // Needs a selected row and non-blank text; otherwise nothing is padded.
            if (gvDetail.SelectedRows.Count <= 0 || string.IsNullOrEmpty(txtBZ.Text.Trim()))
                return;

            int bzNum;
            // Text that is not a whole number is left as typed and the barcode is not changed.
            if (!int.TryParse(txtBZ.Text, out bzNum))
                return;
            string bz = bzNum.ToString();
            // Shorter numbers are left-padded, so 5 becomes 005 and 24 becomes 024. 1234 has four
            // digits and stays as it is.
            if (bz.Length != 3) {
                bz = bz.PadLeft(3, '0');
            }
            this.txtBZ.Text = bz;
            // The caret is moved to the end because rewriting Text would otherwise put it at the
            // start while the user is typing.
            txtBZ.SelectionStart = txtBZ.Text.Length;
            string code = gvDetail.SelectedRows[0].Cells["条形码"].Value.ToString();
            // The last three characters of 条形码 are replaced by the pack code, so ABC123010 with
            // 024 becomes ABC123024. A four-digit pack code makes the barcode one character
            // longer.
            code = code.Substring(0, code.Length - 3);
            gvDetail.SelectedRows[0].Cells["条形码"].Value = code + bz;
            gvDetail.SelectedRows[0].Cells["包装数"].Value = bz;
        }

        /// <summary>
        /// Empty handler wired to DoubleClick on both pnlDetailSearch and tbpDetail.
        /// </summary>
        private void tbpDetail_DoubleClick(object sender, EventArgs e) {
        }

        /// <summary>
        /// Sets the selected row's count to ceiling(nudPrintCnt / pack size). For example, 25 with
        /// a pack size of 10 gives 3. A pack size of 0 gives 0.
        /// </summary>
        private void txtBZ_Leave(object sender, EventArgs e) {
            if (string.IsNullOrEmpty(this.txtBZ.Text) || this.gvDetail.SelectedRows.Count == 0)
                return;
            // Padded text such as 010 reads as 10.
            decimal bz = _c.ToDecimal(this.txtBZ.Text);
            decimal printCnt = nudPrintCnt.Value;
            this.gvDetail.SelectedRows[0].Cells["打印张数"].Value = bz == 0 ? 0 : Math.Ceiling(printCnt / bz);
        }

        private void tsbClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Columns whose header has no Chinese characters are hidden, so only the labelled columns
        /// show. The checkbox headers 选择 and 全选 stay visible.
        /// </summary>
        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e) {
            string headText = e.Column.HeaderText;
            // Hidden columns stay bound, so code can still read cells such as ID and id from them.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(headText)) {
                e.Column.Visible = false;
            }
        }

        private void gvDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e) {
            string headText = e.Column.HeaderText;
            // Columns such as detailId, rowflagid, batchcode and isbatchcontrol_ stay readable to
            // the printing and count code while hidden.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(headText)) {
                e.Column.Visible = false;
            }
        }

        /// <summary>
        /// Overwrites every row's count, not only the selected row's.
        /// </summary>
        private void nudPrintCnt_ValueChanged(object sender, EventArgs e) {
            // Runs whenever the value actually changes, including the resets to 0 in
            // gvBill_CellDoubleClick and nudPrintCnt_Validating.
            foreach (DataGridViewRow dr in gvDetail.Rows) {
                dr.Cells["打印张数"].Value = Math.Ceiling(nudPrintCnt.Value);
            }
        }

        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e) {
            // Recalculates from the loaded columns only; nothing is fetched again.
            ResetDetailPrintNumber();
        }

        private void btnSearch_Det_Click(object sender, EventArgs e) {
            // A detail search keeps IsMergePrint, so a merged view stays merged under the new
            // filters.
            this.Invoke(new Action(() => {
                btnSearch_Det.Enabled = false;
            }));
            // No order is passed and isSort is false, so any column sort on the grid is dropped by
            // the rebind.
            BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text);
            btnSearch_Det.Enabled = true;
        }

        private void gvDetail_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            // Rows whose status is 未打印 are shown with red status text.
            if (gvDetail.Columns.Contains("状态") && _c.IfNull(gvDetail.Rows[e.RowIndex].Cells["状态"].Value).Equals("未打印", StringComparison.CurrentCultureIgnoreCase)) {
                gvDetail.Rows[e.RowIndex].Cells["状态"].Style.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// The gvOption column prints all rows of that line's detailId right away, without using
        /// the checkboxes.
        /// </summary>
        private void gvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex is -1 for the header row, which is skipped.
            if (e.RowIndex >= 0 && gvDetail.Columns[e.ColumnIndex].Name.Equals("gvOption")) {
                DataTable tb = gvDetail.DataSource as DataTable;
                // The rows are taken from the bound table by detailId alone, so every row of that
                // line is printed whatever its checkbox. For PPYC, this includes all of the line's
                // batch rows.
                gvDetail_Print(tb.Select(string.Format("detailId={0}", _c.ToInt(gvDetail.Rows[e.RowIndex].Cells["detailId"].Value))).CopyToDataTable());
            }
        }

        /// <summary>
        /// The single-line print records the counts before it opens the print dialog. Here the
        /// style's Value is read as a numeric style id.
        /// </summary>
        private void gvDetail_Print(DataTable tb) {
            ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
            if (item != null && item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase)) {
                MessageBox.Show("请选择样式");
                return;
            }

            if (_v.IsNull(item) || tb == null || tb.Rows.Count == 0)
                return;
            // 更新已打印数
            StringBuilder sbPrintNum = new StringBuilder(256);
            foreach (DataRow dr in tb.Rows) {
                // Unlike btnPrint_Click, rows with a count of 0 are included in the update string.
                sbPrintNum.AppendFormat("{0}_{1},", _c.ToInt(dr["detailId"]), _c.ToInt(dr["打印张数"]));
            }
            BLLBarCode bll = new BLLBarCode();
            // This path goes through UpdatePrintNumByPP with an empty batch list and reloads only
            // when it returns 1.
            if (bll.UpdatePrintNumByPP(sbPrintNum.ToString(), string.Empty) == 1) {
                BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, orderBy: "", isSort: true);
            }

            // tb is a separate table made by CopyToDataTable, so the reload above does not change
            // what is printed.
            StyleCodePrint styleCodePrint = new StyleCodePrint(_c.ToInt(item.Value), CurrentBillType.Code, tb);
            styleCodePrint.ShowDialog();
        }

        private void btnMergePrint_Click(object sender, EventArgs e) {
            this.Invoke(new Action(() => {
                btnMergePrint.Enabled = false;
            }));
            // GetMids reads the ticks on the current header page.
            List<int> mids = GetMids();
            btnMergePrint.Enabled = true;
            if (mids.Count == 0) {
                MessageBox.Show("请选择要合并打印的单号");
                return;
            }
            // The flag must be set before switching tabs, because the Selected handler calls
            // BindDetailData, which reads it.
            IsMergePrint = 1;
            tabMain.SelectTab(tabMain.TabPages[1]);
        }

        private void gvDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Clicking the first column header toggles all rows based on the first row's state: if
            // it is checked, all rows are cleared; otherwise all rows are checked.
            if (e.ColumnIndex == 0) {//选中所有行
                if (gvDetail.Rows.Count > 0) {
                    gvDetail.CurrentCell.OwningColumn.Selected = false;
                    if (_c.ToBoolean(gvDetail.Rows[0].Cells["cb_checks"].Value)) {
                        foreach (DataGridViewRow dr in gvDetail.Rows) {
                            dr.Cells["cb_checks"].Value = false;
                        }
                    }
                    else {
                        foreach (DataGridViewRow dr in gvDetail.Rows) {
                            dr.Cells["cb_checks"].Value = true;
                        }
                    }
                    // EndEdit commits the checkbox values so that printing reads them.
                    gvDetail.EndEdit();
                }
            }
            else {
                int col;
                col = e.ColumnIndex;

                // Only 配件名称 is switched to programmatic sorting here. Other columns reach the
                // server branch below only if their mode is already programmatic.
                if ("配件名称".Equals(gvDetail.Columns[col].HeaderText)) {
                    gvDetail.Columns[col].SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                if (gvDetail.Columns[col].SortMode == DataGridViewColumnSortMode.Programmatic) {
                    // Clears the glyph on every other column so that only the clicked one shows a
                    // direction.
                    for (int i = 0; i < gvDetail.ColumnCount; i++) {
                        if (i == col) {
                            continue;
                        }
                        gvDetail.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.None;
                    }
                    // No glyph or an ascending glyph reloads the lines in descending order; a
                    // descending glyph reloads them in ascending order. The glyph is set after the
                    // reload, so the next click reverses the order.
                    switch (gvDetail.Columns[col].HeaderCell.SortGlyphDirection) {
                        case SortOrder.None:
                        case SortOrder.Ascending:
                            // Whichever column was clicked, the reload orders by v.配件名称.
                            BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, " v.配件名称 desc", true);
                            gvDetail.Columns[col].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            break;
                        case SortOrder.Descending:
                            BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, " v.配件名称 asc", true);
                            gvDetail.Columns[col].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            break;
                    }
                }

            }
        }

        private void tbpDetail_Paint(object sender, PaintEventArgs e) {

        }

        private void label6_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// Nothing runs on change. A new cbType value applies at the next detail load, which copies
        /// it to Tag.
        /// </summary>
        private void cbType_SelectedIndexChanged(object sender, EventArgs e) {

        }

        private void winFormPager1_PageChanged(object sender, EventArgs e) {
            // Reruns the header search with the pager's new page and keeps the filters and sort.
            // It also ends merge mode.
            btnSearch_Click(sender, e);
        }

        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            // Index 0 is the checkbox column. Any other column toggles the server sort and goes
            // back to page 1, because the page boundaries change.
            if (e.ColumnIndex > 0) {
                sortColumn = e.ColumnIndex;
                // Ascending flips to Descending, and None or Descending becomes Ascending.
                if (gvBill.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending) {
                    gvDirection = SortOrder.Descending;
                }
                else {
                    gvDirection = SortOrder.Ascending;
                }
                winFormPager1.CurrentPage = 1;
                btnSearch_Click(sender, e);

            }
        }

        private void btnSaveDisplay_Click(object sender, EventArgs e) {
            // The layout is stored under the bill code plus "D", for example "PPD". The count
            // field choice is saved only if the layout save succeeds.
            bool rs = AppUtil.SaveDisplayConfig(gvDetail, $"{CurrentBillType.Code}D");
            if (rs) {
                MessageBox.Show("保存成功");
                // The count field is saved as its index, which the Load handler reads back into
                // cbCntField.
                AppUtil.SaveConfig("CntField_Default", cbCntField.SelectedIndex.ToString());
            }
            else {
                MessageBox.Show("保存失败");
            }
        }

        private void gvDetail_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e) {
            // Runs after every bind, including reloads after printing, so the saved layout for the
            // same key is applied each time.
            AppUtil.SetDisplayConfig(gvDetail, $"{CurrentBillType.Code}D");
        }

        private void nudPrintCnt_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // An empty box is set back to 0 so that the count never stays blank.
            if (string.IsNullOrEmpty(nudPrintCnt.Text.Trim())) {
                nudPrintCnt.Value = 0;
                nudPrintCnt.Text = "0";
            }
        }

        /// <summary>
        /// Designer container. Dispose releases it only when it was created.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places every control and wires the handlers used above. tabMain.Selected goes
        /// to tabControl1_Selected, both grids share one UserDeletingRow handler, the pager raises
        /// PageChanged with page size PageSize30, and the form's Load goes to
        /// frmBarCodeByBill_Load. cbCntField, lblVendor and btnEditRS start hidden until
        /// InitializeData or the Load handler shows them. nudPrintCnt accepts values up to 999999.
        /// </summary>
        private void InitializeComponent() {
            XFrame.Win.Controls.IOProperty ioProperty1 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty2 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty3 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty4 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty5 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty6 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty7 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty8 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty9 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty10 = new XFrame.Win.Controls.IOProperty();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarCodeByPP));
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
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblBillName = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.dtpDateBegin = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblDocno = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtVendor = new TextBoxExt();
            this.btnMergePrint = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tpgHeader = new System.Windows.Forms.TabPage();
            this.gvBill = new System.Windows.Forms.DataGridView();
            this.tpgDetails = new System.Windows.Forms.TabPage();
            this.gvDetail = new System.Windows.Forms.DataGridView();
            this.pnlDetailSearch = new System.Windows.Forms.Panel();
            this.tbpDetail = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbReportStyle = new System.Windows.Forms.ComboBox();
            this.btnSearch_Det = new System.Windows.Forms.Button();
            this.btnSetEmpty = new System.Windows.Forms.Button();
            this.lblProdCode = new System.Windows.Forms.Label();
            this.txtProdCode = new System.Windows.Forms.TextBox();
            this.txtBZ = new System.Windows.Forms.TextBox();
            this.lblPacketNum = new System.Windows.Forms.Label();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txtBaseBarCode = new System.Windows.Forms.Label();
            this.txtBarCode = new System.Windows.Forms.TextBox();
            this.lblBaseCode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPrintCnt = new System.Windows.Forms.Label();
            this.pnlPrintCnt = new System.Windows.Forms.Panel();
            this.nudPrintCnt = new System.Windows.Forms.NumericUpDown();
            this.cbCntField = new System.Windows.Forms.ComboBox();
            this.btnEditRS = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cbIsPrint = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.txtProdName = new TextBoxExt();
            this.txtProdCar = new TextBoxExt();
            this.txtProdarea = new TextBoxExt();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbType = new System.Windows.Forms.ComboBox();
            this.btnSaveDisplay = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.winFormPager1 = new WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.tlpSearch.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tpgHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvBill)).BeginInit();
            this.tpgDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.pnlDetailSearch.SuspendLayout();
            this.tbpDetail.SuspendLayout();
            this.pnlPrintCnt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCnt)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpSearch
            // 
            this.tlpSearch.ColumnCount = 11;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 61F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 499F));
            this.tlpSearch.Controls.Add(this.lblBillName, 0, 0);
            this.tlpSearch.Controls.Add(this.txtBillCode, 2, 0);
            this.tlpSearch.Controls.Add(this.lblDateFrom, 3, 0);
            this.tlpSearch.Controls.Add(this.dtpDateBegin, 4, 0);
            this.tlpSearch.Controls.Add(this.lblDateTo, 5, 0);
            this.tlpSearch.Controls.Add(this.dtpDateEnd, 6, 0);
            this.tlpSearch.Controls.Add(this.lblDocno, 1, 0);
            this.tlpSearch.Controls.Add(this.lblVendor, 7, 0);
            this.tlpSearch.Controls.Add(this.btnSearch, 9, 0);
            this.tlpSearch.Controls.Add(this.txtVendor, 8, 0);
            this.tlpSearch.Controls.Add(this.btnMergePrint, 10, 0);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.tlpSearch, ioProperty1);
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 1;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSearch.Size = new System.Drawing.Size(1350, 30);
            this.tlpSearch.TabIndex = 14;
            // 
            // lblBillName
            // 
            this.lblBillName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBillName.AutoSize = true;
            this.lblBillName.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBillName.ForeColor = System.Drawing.SystemColors.HotTrack;
            this._iop.SetIOProperty(this.lblBillName, ioProperty2);
            this.lblBillName.Location = new System.Drawing.Point(3, 7);
            this.lblBillName.Name = "lblBillName";
            this.lblBillName.Size = new System.Drawing.Size(97, 16);
            this.lblBillName.TabIndex = 11;
            this.lblBillName.Text = "单据名称";
            // 
            // txtBillCode
            // 
            this.txtBillCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtBillCode, ioProperty3);
            this.txtBillCode.Location = new System.Drawing.Point(151, 4);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(132, 21);
            this.txtBillCode.TabIndex = 2;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDateFrom.AutoSize = true;
            this._iop.SetIOProperty(this.lblDateFrom, ioProperty4);
            this.lblDateFrom.Location = new System.Drawing.Point(293, 9);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(71, 12);
            this.lblDateFrom.TabIndex = 9;
            this.lblDateFrom.Text = "入库日期 从";
            // 
            // dtpDateBegin
            // 
            this.dtpDateBegin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.dtpDateBegin, ioProperty5);
            this.dtpDateBegin.Location = new System.Drawing.Point(370, 4);
            this.dtpDateBegin.Name = "dtpDateBegin";
            this.dtpDateBegin.Size = new System.Drawing.Size(94, 21);
            this.dtpDateBegin.TabIndex = 6;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateTo.AutoSize = true;
            this._iop.SetIOProperty(this.lblDateTo, ioProperty6);
            this.lblDateTo.Location = new System.Drawing.Point(470, 9);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(19, 12);
            this.lblDateTo.TabIndex = 8;
            this.lblDateTo.Text = "到";
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.dtpDateEnd, ioProperty7);
            this.dtpDateEnd.Location = new System.Drawing.Point(495, 4);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Size = new System.Drawing.Size(94, 21);
            this.dtpDateEnd.TabIndex = 7;
            // 
            // lblDocno
            // 
            this.lblDocno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDocno.AutoSize = true;
            this._iop.SetIOProperty(this.lblDocno, ioProperty8);
            this.lblDocno.Location = new System.Drawing.Point(116, 9);
            this.lblDocno.Name = "lblDocno";
            this.lblDocno.Size = new System.Drawing.Size(29, 12);
            this.lblDocno.TabIndex = 3;
            this.lblDocno.Text = "单号";
            // 
            // lblVendor
            // 
            this.lblVendor.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblVendor.AutoSize = true;
            this._iop.SetIOProperty(this.lblVendor, ioProperty9);
            this.lblVendor.Location = new System.Drawing.Point(612, 9);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(41, 12);
            this.lblVendor.TabIndex = 13;
            this.lblVendor.Text = "供应商";
            this.lblVendor.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSearch, ioProperty10);
            this.btnSearch.Location = new System.Drawing.Point(793, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(55, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtVendor
            // 
            this.txtVendor.AllowSpace = false;
            this.txtVendor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVendor.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtVendor.ChoiceArray")));
            this.txtVendor.ChoicOnly = false;
            this.txtVendor.Filed = "SUGGESTSUPPLYNAME";
            this._iop.SetIOProperty(this.txtVendor, ioProperty11);
            this.txtVendor.Location = new System.Drawing.Point(659, 4);
            this.txtVendor.Name = "txtVendor";
            this.txtVendor.OffsetY = 0;
            this.txtVendor.Size = new System.Drawing.Size(128, 21);
            this.txtVendor.TabIndex = 12;
            // 
            // btnMergePrint
            // 
            this._iop.SetIOProperty(this.btnMergePrint, ioProperty12);
            this.btnMergePrint.Location = new System.Drawing.Point(854, 3);
            this.btnMergePrint.Name = "btnMergePrint";
            this.btnMergePrint.Size = new System.Drawing.Size(75, 24);
            this.btnMergePrint.TabIndex = 14;
            this.btnMergePrint.Text = "合并打印";
            this.btnMergePrint.UseVisualStyleBackColor = true;
            this.btnMergePrint.Click += new System.EventHandler(this.btnMergePrint_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpgHeader);
            this.tabMain.Controls.Add(this.tpgDetails);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tabMain, ioProperty13);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.Padding = new System.Drawing.Point(0, 0);
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1349, 513);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabMain.TabIndex = 2;
            this.tabMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tpgHeader
            // 
            this.tpgHeader.Controls.Add(this.gvBill);
            this._iop.SetIOProperty(this.tpgHeader, ioProperty14);
            this.tpgHeader.Location = new System.Drawing.Point(4, 22);
            this.tpgHeader.Name = "tpgHeader";
            this.tpgHeader.Padding = new System.Windows.Forms.Padding(3);
            this.tpgHeader.Size = new System.Drawing.Size(1341, 487);
            this.tpgHeader.TabIndex = 0;
            this.tpgHeader.Text = "单据";
            this.tpgHeader.UseVisualStyleBackColor = true;
            // 
            // gvBill
            // 
            this.gvBill.AllowUserToAddRows = false;
            this.gvBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvBill, ioProperty15);
            this.gvBill.Location = new System.Drawing.Point(3, 3);
            this.gvBill.MultiSelect = false;
            this.gvBill.Name = "gvBill";
            this.gvBill.RowTemplate.Height = 23;
            this.gvBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvBill.Size = new System.Drawing.Size(1335, 481);
            this.gvBill.TabIndex = 0;
            this.gvBill.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvBill_CellDoubleClick);
            this.gvBill.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvBill_ColumnAdded);
            this.gvBill.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvBill_ColumnHeaderMouseClick);
            this.gvBill.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.gvDetail_UserDeletingRow);
            // 
            // tpgDetails
            // 
            this.tpgDetails.Controls.Add(this.gvDetail);
            this.tpgDetails.Controls.Add(this.pnlDetailSearch);
            this._iop.SetIOProperty(this.tpgDetails, ioProperty16);
            this.tpgDetails.Location = new System.Drawing.Point(4, 22);
            this.tpgDetails.Name = "tpgDetails";
            this.tpgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDetails.Size = new System.Drawing.Size(1341, 487);
            this.tpgDetails.TabIndex = 1;
            this.tpgDetails.Text = "明细";
            this.tpgDetails.UseVisualStyleBackColor = true;
            // 
            // gvDetail
            // 
            this.gvDetail.AllowUserToAddRows = false;
            this.gvDetail.AllowUserToOrderColumns = true;
            this.gvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvDetail, ioProperty17);
            this.gvDetail.Location = new System.Drawing.Point(3, 61);
            this.gvDetail.MultiSelect = false;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.RowTemplate.Height = 23;
            this.gvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDetail.Size = new System.Drawing.Size(1335, 423);
            this.gvDetail.TabIndex = 0;
            this.gvDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDetail_CellContentClick);
            this.gvDetail.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvDetail_ColumnAdded);
            this.gvDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvDetail_ColumnHeaderMouseClick);
            this.gvDetail.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.gvDetail_DataBindingComplete);
            this.gvDetail.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gvDetail_RowPrePaint);
            this.gvDetail.SelectionChanged += new System.EventHandler(this.gvDetail_SelectionChanged);
            this.gvDetail.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.gvDetail_UserDeletingRow);
            // 
            // pnlDetailSearch
            // 
            this.pnlDetailSearch.Controls.Add(this.tbpDetail);
            this.pnlDetailSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.pnlDetailSearch, ioProperty18);
            this.pnlDetailSearch.Location = new System.Drawing.Point(3, 3);
            this.pnlDetailSearch.Name = "pnlDetailSearch";
            this.pnlDetailSearch.Size = new System.Drawing.Size(1335, 58);
            this.pnlDetailSearch.TabIndex = 6;
            this.pnlDetailSearch.DoubleClick += new System.EventHandler(this.tbpDetail_DoubleClick);
            // 
            // tbpDetail
            // 
            this.tbpDetail.ColumnCount = 15;
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.997085F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.34208F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.997085F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.14772F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.997085F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.76598F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.621436F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10.12783F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 9.090909F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.272727F));
            this.tbpDetail.Controls.Add(this.label3, 6, 1);
            this.tbpDetail.Controls.Add(this.label2, 6, 0);
            this.tbpDetail.Controls.Add(this.cbReportStyle, 13, 1);
            this.tbpDetail.Controls.Add(this.btnSearch_Det, 12, 0);
            this.tbpDetail.Controls.Add(this.btnSetEmpty, 13, 0);
            this.tbpDetail.Controls.Add(this.lblProdCode, 0, 0);
            this.tbpDetail.Controls.Add(this.txtProdCode, 1, 0);
            this.tbpDetail.Controls.Add(this.txtBZ, 3, 1);
            this.tbpDetail.Controls.Add(this.lblPacketNum, 2, 1);
            this.tbpDetail.Controls.Add(this.lblBarCode, 0, 1);
            this.tbpDetail.Controls.Add(this.txtBaseBarCode, 1, 1);
            this.tbpDetail.Controls.Add(this.txtBarCode, 5, 0);
            this.tbpDetail.Controls.Add(this.lblBaseCode, 4, 0);
            this.tbpDetail.Controls.Add(this.label1, 2, 0);
            this.tbpDetail.Controls.Add(this.lblPrintCnt, 4, 1);
            this.tbpDetail.Controls.Add(this.pnlPrintCnt, 5, 1);
            this.tbpDetail.Controls.Add(this.btnEditRS, 14, 0);
            this.tbpDetail.Controls.Add(this.btnPrint, 14, 1);
            this.tbpDetail.Controls.Add(this.lblStyle, 12, 1);
            this.tbpDetail.Controls.Add(this.cbIsPrint, 9, 0);
            this.tbpDetail.Controls.Add(this.label4, 8, 0);
            this.tbpDetail.Controls.Add(this.comboBox1, 9, 1);
            this.tbpDetail.Controls.Add(this.txtProdName, 3, 0);
            this.tbpDetail.Controls.Add(this.txtProdCar, 7, 0);
            this.tbpDetail.Controls.Add(this.txtProdarea, 7, 1);
            this.tbpDetail.Controls.Add(this.label5, 8, 1);
            this.tbpDetail.Controls.Add(this.label6, 10, 1);
            this.tbpDetail.Controls.Add(this.cbType, 11, 1);
            this.tbpDetail.Controls.Add(this.btnSaveDisplay, 11, 0);
            this.tbpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tbpDetail, ioProperty19);
            this.tbpDetail.Location = new System.Drawing.Point(0, 0);
            this.tbpDetail.Name = "tbpDetail";
            this.tbpDetail.RowCount = 2;
            this.tbpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpDetail.Size = new System.Drawing.Size(1335, 58);
            this.tbpDetail.TabIndex = 16;
            this.tbpDetail.Paint += new System.Windows.Forms.PaintEventHandler(this.tbpDetail_Paint);
            this.tbpDetail.DoubleClick += new System.EventHandler(this.tbpDetail_DoubleClick);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this._iop.SetIOProperty(this.label3, ioProperty20);
            this.label3.Location = new System.Drawing.Point(645, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "产地：";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this._iop.SetIOProperty(this.label2, ioProperty21);
            this.label2.Location = new System.Drawing.Point(645, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 21;
            this.label2.Text = "车型：";
            // 
            // cbReportStyle
            // 
            this.cbReportStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportStyle.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbReportStyle, ioProperty22);
            this.cbReportStyle.Location = new System.Drawing.Point(1154, 32);
            this.cbReportStyle.Name = "cbReportStyle";
            this.cbReportStyle.Size = new System.Drawing.Size(92, 20);
            this.cbReportStyle.TabIndex = 12;
            // 
            // btnSearch_Det
            // 
            this.btnSearch_Det.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSearch_Det, ioProperty23);
            this.btnSearch_Det.Location = new System.Drawing.Point(1056, 3);
            this.btnSearch_Det.Name = "btnSearch_Det";
            this.btnSearch_Det.Size = new System.Drawing.Size(92, 23);
            this.btnSearch_Det.TabIndex = 10;
            this.btnSearch_Det.Text = "查询";
            this.btnSearch_Det.UseVisualStyleBackColor = true;
            this.btnSearch_Det.Click += new System.EventHandler(this.btnSearch_Det_Click);
            // 
            // btnSetEmpty
            // 
            this.btnSetEmpty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSetEmpty, ioProperty24);
            this.btnSetEmpty.Location = new System.Drawing.Point(1154, 3);
            this.btnSetEmpty.Name = "btnSetEmpty";
            this.btnSetEmpty.Size = new System.Drawing.Size(92, 23);
            this.btnSetEmpty.TabIndex = 15;
            this.btnSetEmpty.Text = "全部清零";
            this.btnSetEmpty.UseVisualStyleBackColor = true;
            this.btnSetEmpty.Click += new System.EventHandler(this.btnSetEmpty_Click);
            // 
            // lblProdCode
            // 
            this.lblProdCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblProdCode.AutoSize = true;
            this._iop.SetIOProperty(this.lblProdCode, ioProperty25);
            this.lblProdCode.Location = new System.Drawing.Point(7, 8);
            this.lblProdCode.Name = "lblProdCode";
            this.lblProdCode.Size = new System.Drawing.Size(65, 12);
            this.lblProdCode.TabIndex = 0;
            this.lblProdCode.Text = "零件编码：";
            // 
            // txtProdCode
            // 
            this.txtProdCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtProdCode, ioProperty26);
            this.txtProdCode.Location = new System.Drawing.Point(78, 3);
            this.txtProdCode.Name = "txtProdCode";
            this.txtProdCode.Size = new System.Drawing.Size(128, 21);
            this.txtProdCode.TabIndex = 4;
            // 
            // txtBZ
            // 
            this.txtBZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtBZ, ioProperty27);
            this.txtBZ.Location = new System.Drawing.Point(287, 32);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Size = new System.Drawing.Size(125, 21);
            this.txtBZ.TabIndex = 5;
            this.txtBZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBZ_KeyUp);
            this.txtBZ.Leave += new System.EventHandler(this.txtBZ_Leave);
            // 
            // lblPacketNum
            // 
            this.lblPacketNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPacketNum.AutoSize = true;
            this._iop.SetIOProperty(this.lblPacketNum, ioProperty28);
            this.lblPacketNum.Location = new System.Drawing.Point(216, 37);
            this.lblPacketNum.Name = "lblPacketNum";
            this.lblPacketNum.Size = new System.Drawing.Size(65, 12);
            this.lblPacketNum.TabIndex = 1;
            this.lblPacketNum.Text = "包 装 数：";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBarCode.AutoSize = true;
            this._iop.SetIOProperty(this.lblBarCode, ioProperty29);
            this.lblBarCode.Location = new System.Drawing.Point(19, 37);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(53, 12);
            this.lblBarCode.TabIndex = 8;
            this.lblBarCode.Text = "条形码：";
            // 
            // txtBaseBarCode
            // 
            this.txtBaseBarCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBaseBarCode.AutoSize = true;
            this._iop.SetIOProperty(this.txtBaseBarCode, ioProperty30);
            this.txtBaseBarCode.Location = new System.Drawing.Point(78, 37);
            this.txtBaseBarCode.Name = "txtBaseBarCode";
            this.txtBaseBarCode.Size = new System.Drawing.Size(53, 12);
            this.txtBaseBarCode.TabIndex = 9;
            this.txtBaseBarCode.Text = "85412563";
            // 
            // txtBarCode
            // 
            this.txtBarCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtBarCode, ioProperty31);
            this.txtBarCode.Location = new System.Drawing.Point(493, 3);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(143, 21);
            this.txtBarCode.TabIndex = 6;
            // 
            // lblBaseCode
            // 
            this.lblBaseCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBaseCode.AutoSize = true;
            this._iop.SetIOProperty(this.lblBaseCode, ioProperty32);
            this.lblBaseCode.Location = new System.Drawing.Point(422, 8);
            this.lblBaseCode.Name = "lblBaseCode";
            this.lblBaseCode.Size = new System.Drawing.Size(65, 12);
            this.lblBaseCode.TabIndex = 2;
            this.lblBaseCode.Text = "基本条码：";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, ioProperty33);
            this.label1.Location = new System.Drawing.Point(216, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "零件名称：";
            // 
            // lblPrintCnt
            // 
            this.lblPrintCnt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrintCnt.AutoSize = true;
            this._iop.SetIOProperty(this.lblPrintCnt, ioProperty34);
            this.lblPrintCnt.Location = new System.Drawing.Point(422, 37);
            this.lblPrintCnt.Name = "lblPrintCnt";
            this.lblPrintCnt.Size = new System.Drawing.Size(65, 12);
            this.lblPrintCnt.TabIndex = 3;
            this.lblPrintCnt.Text = "打印张数：";
            // 
            // pnlPrintCnt
            // 
            this.pnlPrintCnt.Controls.Add(this.nudPrintCnt);
            this.pnlPrintCnt.Controls.Add(this.cbCntField);
            this._iop.SetIOProperty(this.pnlPrintCnt, ioProperty35);
            this.pnlPrintCnt.Location = new System.Drawing.Point(493, 32);
            this.pnlPrintCnt.Name = "pnlPrintCnt";
            this.pnlPrintCnt.Size = new System.Drawing.Size(129, 23);
            this.pnlPrintCnt.TabIndex = 18;
            // 
            // nudPrintCnt
            // 
            this.nudPrintCnt.Dock = System.Windows.Forms.DockStyle.Right;
            this.nudPrintCnt.InterceptArrowKeys = false;
            this._iop.SetIOProperty(this.nudPrintCnt, ioProperty36);
            this.nudPrintCnt.Location = new System.Drawing.Point(83, 0);
            this.nudPrintCnt.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudPrintCnt.Name = "nudPrintCnt";
            this.nudPrintCnt.Size = new System.Drawing.Size(46, 21);
            this.nudPrintCnt.TabIndex = 17;
            this.nudPrintCnt.ValueChanged += new System.EventHandler(this.nudPrintCnt_ValueChanged);
            this.nudPrintCnt.Validating += new System.ComponentModel.CancelEventHandler(this.nudPrintCnt_Validating);
            // 
            // cbCntField
            // 
            this.cbCntField.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCntField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCntField.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbCntField, ioProperty37);
            this.cbCntField.Location = new System.Drawing.Point(0, 0);
            this.cbCntField.Name = "cbCntField";
            this.cbCntField.Size = new System.Drawing.Size(90, 20);
            this.cbCntField.TabIndex = 0;
            this.cbCntField.Visible = false;
            this.cbCntField.SelectedIndexChanged += new System.EventHandler(this.cbCntField_SelectedIndexChanged);
            // 
            // btnEditRS
            // 
            this.btnEditRS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnEditRS, ioProperty38);
            this.btnEditRS.Location = new System.Drawing.Point(1252, 3);
            this.btnEditRS.Name = "btnEditRS";
            this.btnEditRS.Size = new System.Drawing.Size(80, 23);
            this.btnEditRS.TabIndex = 11;
            this.btnEditRS.Text = "编辑样式";
            this.btnEditRS.UseVisualStyleBackColor = true;
            this.btnEditRS.Visible = false;
            this.btnEditRS.Click += new System.EventHandler(this.btnEditRS_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnPrint, ioProperty39);
            this.btnPrint.Location = new System.Drawing.Point(1252, 32);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 23);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblStyle
            // 
            this.lblStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStyle.AutoSize = true;
            this._ep.SetIconAlignment(this.lblStyle, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this._iop.SetIOProperty(this.lblStyle, ioProperty40);
            this.lblStyle.Location = new System.Drawing.Point(1083, 37);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(65, 12);
            this.lblStyle.TabIndex = 16;
            this.lblStyle.Text = "打印样式：";
            // 
            // cbIsPrint
            // 
            this.cbIsPrint.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbIsPrint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIsPrint.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbIsPrint, ioProperty41);
            this.cbIsPrint.Location = new System.Drawing.Point(850, 4);
            this.cbIsPrint.Name = "cbIsPrint";
            this.cbIsPrint.Size = new System.Drawing.Size(66, 20);
            this.cbIsPrint.TabIndex = 25;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this._iop.SetIOProperty(this.label4, ioProperty42);
            this.label4.Location = new System.Drawing.Point(803, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 26;
            this.label4.Text = "状态：";
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.comboBox1.FormattingEnabled = true;
            this._iop.SetIOProperty(this.comboBox1, ioProperty43);
            this.comboBox1.Location = new System.Drawing.Point(850, 33);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(66, 20);
            this.comboBox1.TabIndex = 28;
            // 
            // txtProdName
            // 
            this.txtProdName.AllowSpace = false;
            this.txtProdName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProdName.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtProdName.ChoiceArray")));
            this.txtProdName.ChoicOnly = false;
            this.txtProdName.Filed = "SUGGESTPRODUCTNAME";
            this._iop.SetIOProperty(this.txtProdName, ioProperty44);
            this.txtProdName.Location = new System.Drawing.Point(287, 3);
            this.txtProdName.Name = "txtProdName";
            this.txtProdName.OffsetY = 0;
            this.txtProdName.Size = new System.Drawing.Size(125, 21);
            this.txtProdName.TabIndex = 19;
            // 
            // txtProdCar
            // 
            this.txtProdCar.AllowSpace = false;
            this.txtProdCar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProdCar.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtProdCar.ChoiceArray")));
            this.txtProdCar.ChoicOnly = false;
            this.txtProdCar.Filed = "SUGGESTFITCARNAME";
            this._iop.SetIOProperty(this.txtProdCar, ioProperty45);
            this.txtProdCar.Location = new System.Drawing.Point(692, 3);
            this.txtProdCar.Name = "txtProdCar";
            this.txtProdCar.OffsetY = 0;
            this.txtProdCar.Size = new System.Drawing.Size(103, 21);
            this.txtProdCar.TabIndex = 22;
            // 
            // txtProdarea
            // 
            this.txtProdarea.AllowSpace = false;
            this.txtProdarea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProdarea.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtProdarea.ChoiceArray")));
            this.txtProdarea.ChoicOnly = false;
            this.txtProdarea.Filed = "SUGGESTADDRESSNAME";
            this._iop.SetIOProperty(this.txtProdarea, ioProperty46);
            this.txtProdarea.Location = new System.Drawing.Point(692, 32);
            this.txtProdarea.Name = "txtProdarea";
            this.txtProdarea.OffsetY = 0;
            this.txtProdarea.Size = new System.Drawing.Size(103, 21);
            this.txtProdarea.TabIndex = 24;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this._iop.SetIOProperty(this.label5, ioProperty47);
            this.label5.Location = new System.Drawing.Point(803, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 12);
            this.label5.TabIndex = 27;
            this.label5.Text = "仓库：";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this._iop.SetIOProperty(this.label6, ioProperty48);
            this.label6.Location = new System.Drawing.Point(924, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 27;
            this.label6.Text = "类型：";
            this.label6.Click += new System.EventHandler(this.label6_Click);
            // 
            // cbType
            // 
            this.cbType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cbType.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbType, ioProperty49);
            this.cbType.Location = new System.Drawing.Point(984, 33);
            this.cbType.Name = "cbType";
            this.cbType.Size = new System.Drawing.Size(66, 20);
            this.cbType.TabIndex = 29;
            this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
            // 
            // btnSaveDisplay
            // 
            this.btnSaveDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSaveDisplay, ioProperty50);
            this.btnSaveDisplay.Location = new System.Drawing.Point(971, 3);
            this.btnSaveDisplay.Name = "btnSaveDisplay";
            this.btnSaveDisplay.Size = new System.Drawing.Size(79, 23);
            this.btnSaveDisplay.TabIndex = 10;
            this.btnSaveDisplay.Text = "保存布局";
            this.btnSaveDisplay.UseVisualStyleBackColor = true;
            this.btnSaveDisplay.Click += new System.EventHandler(this.btnSaveDisplay_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.winFormPager1, 0, 1);
            this._iop.SetIOProperty(this.tableLayoutPanel1, ioProperty51);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 30);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1349, 543);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // winFormPager1
            // 
            this.winFormPager1.CurrentPage = 1;
            this.winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.winFormPager1, ioProperty52);
            this.winFormPager1.Location = new System.Drawing.Point(3, 516);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageSize = PageSizeRange.PageSize30;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1343, 24);
            this.winFormPager1.TabIndex = 1;
            this.winFormPager1.PageChanged += new PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // frmBarCodeByPP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1350, 573);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tlpSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBarCodeByPP";
            this.Text = "汽配云条码打印系统";
            this.Load += new System.EventHandler(this.frmBarCodeByBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tpgHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvBill)).EndInit();
            this.tpgDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.pnlDetailSearch.ResumeLayout(false);
            this.tbpDetail.ResumeLayout(false);
            this.tbpDetail.PerformLayout();
            this.pnlPrintCnt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPrintCnt)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpgHeader;
        private System.Windows.Forms.TabPage tpgDetails;
        private System.Windows.Forms.DataGridView gvBill;
        private System.Windows.Forms.DataGridView gvDetail;
        private System.Windows.Forms.Panel pnlDetailSearch;
        /// <summary>
        /// A Label despite its prefix. gvDetail_SelectionChanged writes the selected row's 基本条码
        /// into its Text.
        /// </summary>
        private System.Windows.Forms.Label txtBaseBarCode;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.TextBox txtBarCode;
        /// <summary>
        /// Pack size box. KeyUp pads it to three digits and rewrites 条形码, and Leave recomputes the
        /// selected row's count from nudPrintCnt.
        /// </summary>
        private System.Windows.Forms.TextBox txtBZ;
        private System.Windows.Forms.TextBox txtProdCode;
        private System.Windows.Forms.Label lblPrintCnt;
        private System.Windows.Forms.Label lblBaseCode;
        private System.Windows.Forms.Label lblDocno;
        private System.Windows.Forms.TextBox txtBillCode;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnEditRS;
        /// <summary>
        /// Style list. The selected item's Value is a style id online or a file name offline, and
        /// EDIT opens the style-code dialog in local mode.
        /// </summary>
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Button btnSetEmpty;
        private System.Windows.Forms.DateTimePicker dtpDateEnd;
        private System.Windows.Forms.DateTimePicker dtpDateBegin;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblBillName;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.TableLayoutPanel tbpDetail;
        private System.Windows.Forms.Label lblProdCode;
        private System.Windows.Forms.Label lblPacketNum;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Panel pnlPrintCnt;
        /// <summary>
        /// Shared count. Any change overwrites every detail row's 打印张数, and txtBZ_Leave divides it
        /// by the pack size.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudPrintCnt;
        /// <summary>
        /// Count field list. Its Value is qty, pageqty or a stock-count column name, and a change
        /// recalculates the counts.
        /// </summary>
        private System.Windows.Forms.ComboBox cbCntField;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch_Det;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Print status filter with values -1, 0 and 1. It goes back to 全部 on every tab change.
        /// </summary>
        private System.Windows.Forms.ComboBox cbIsPrint;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Warehouse filter for PP and PO, bound to the store table with a blank first row.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private TextBoxExt txtVendor;
        private TextBoxExt txtProdName;
        private TextBoxExt txtProdCar;
        private TextBoxExt txtProdarea;
        private System.Windows.Forms.Button btnMergePrint;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Label type. Its value is copied to Tag when the lines load.
        /// </summary>
        private System.Windows.Forms.ComboBox cbType;
        /// <summary>
        /// Holds CurrentPage, PageSize and RecordCount for the header queries. It is hidden on the
        /// detail tab.
        /// </summary>
        private WinFormPager winFormPager1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button btnSaveDisplay;
    }
}
