/*
 * Lists purchase or stock-count bills, loads the part lines of one selected bill or of several
 * checked bills, and prints barcode labels for the checked lines. btnSearch_Click and OnRead build
 * a SQL filter fragment for the bill grid. Switching to the detail tab runs BindDetailData, which
 * computes each line's 打印张数 (copies) from quantity and package size. btnPrint_Click and the
 * per-row print button copy rows into a ShowEditRS report, write copy counts back for PP and PT
 * bills, reload on success, then show the report. CurrentBillType.Code decides the controls, date
 * column and count rule; IsOnline picks server styles or local style files.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using XFrame.Json;
using XFrame.Util;
using XFrame.Win.Controls;
using XFrame.Win.Forms;
using StringUtil = XFrame.Util;

namespace BarCode
{
    /// <summary>
    /// 配件条码打印
    /// </summary>
    public partial class frmBarCodeByPT : BaseForm
    {
        /// <summary>
        /// Backing field for CurrentBillType. It stays null until the getter first runs or a caller
        /// assigns a bill type.
        /// </summary>
        BillType _bt;
        /// <summary>
        /// 是否是在线打印，离线为本地报表
        /// </summary>
        public bool IsOnline { get; set; }
        /// <summary>
        /// On first use the getter builds a BillType from the form's Parameter (as Code) and its
        /// Text (as Title), then keeps returning that object. Later changes to Parameter or Text
        /// are therefore not picked up. Code drives every type-specific branch in this form.
        /// </summary>
        public BillType CurrentBillType
        {
            get
            {
                if (this._bt == null)
                {
                    this._bt = new BillType();
                    this._bt.Code = this.Parameter;
                    this._bt.Title = this.Text;
                }
                return this._bt;
            }
            set
            {
                this._bt = value;
            } }

        /// <summary>
        /// 是否合并打印零件 1是合并打印
        /// </summary>
        public int IsMergePrint { get; set; }
        /// <summary>
        /// Holds the offline style-combo handler so InitializeData can remove the previous instance
        /// before adding a new one. InitializeData runs again after btnEditRS_Click, and without
        /// the removal each run would add another handler that opens the style list dialog again.
        /// </summary>
        private EventHandler styleIndexChanged;
        public frmBarCodeByPT()
        {
            this.InitializeComponent();
        }

        #region 页面初始化
        /// <summary>
        /// 初始化页面数据
        /// </summary>
        private void InitializeData()
        {
            // InitializeData runs at load and again after the style editor closes, so every
            // setting here must tolerate being applied twice. It rebinds the combo data sources,
            // refills the report style list and selects its first item. The title label shows
            // CurrentBillType.Title, which defaults to the form's caption.
            this.lblBillName.Text = CurrentBillType.Title;
            #region 状态下拉框
            this.cbIsPrint.DisplayMember = "Text";
            this.cbIsPrint.ValueMember = "Value";
            // The values are strings. BindDetailData adds no condition for -1 (全部), restricts to
            // unprinted lines for 0, and restricts to lines printed at least once for 1.
            this.cbIsPrint.DataSource = new List<ComboxItem>() {
                 new ComboxItem() { Text="全部", Value="-1" }
                ,new ComboxItem() { Text="未打印", Value="0" }
                ,new ComboxItem() { Text="已打印", Value="1" }
            };
            #endregion
            #region MyRegion
            var type = CurrentBillType.Code;
            // Purchase types (PP, PO, PT) show the vendor filter and offer two copy-count rules.
            // Stock-count types (SK, SE) offer three quantity columns. Any other code leaves
            // cbCntField and the vendor controls as the designer set them.
            switch (type)
            {
                case "PP"://采购
                case "PO":
                case "PT":
                    #region 打印张数
                    this.txtVendor.Visible = true;//供应商
                    this.lblVendor.Visible = true;//供应商
                    this.cbCntField.Visible = true;//打印张数        
                    this.cbCntField.DisplayMember = "Text";
                    this.cbCntField.ValueMember = "Value";
                    // These Value strings are read back as cntField. "qty" uses the quantity
                    // itself, and any other value, here "pageqty", divides it by the package size
                    // bznumber. For purchase types they are rule keys, not column names.
                    this.cbCntField.DataSource = new List<ComboxItem>(){
                        new ComboxItem(){Text="数量/包装数",Value="pageqty"},
                        new ComboxItem(){Text="数量",Value="qty"}
                    };
                    #endregion
                    this.btnSearch.Location = new Point(839,btnSearch.Location.Y);
                    #region 类型下拉框
                    this.cbType.DisplayMember = "Text";
                    this.cbType.ValueMember = "Value";
                    // Choosing 批次码 (PPYC) makes BindDetailData query the batch-code details
                    // instead of the bill code's own. It also makes btnPrint_Click match batchcode
                    // as well as detailId.
                    this.cbType.DataSource = new List<ComboxItem>(){
                        new ComboxItem(){Text="条形码",Value="PP"},
                        new ComboxItem(){Text="批次码",Value="PPYC"}
                    };
                    #endregion
                    break;
                case "SK"://盘点
                case "SE":
                    #region 打印张数
                    this.cbCntField.Visible = true;//打印张数        
                    this.cbCntField.DisplayMember = "Text";
                    this.cbCntField.ValueMember = "Value";

                    // For stock-count types the Value is also the column name read from each
                    // detail row. A name missing from the detail table leaves the copy counts
                    // uncomputed.
                    this.cbCntField.DataSource = new List<ComboxItem>(){
                        new ComboxItem(){Text="盈亏数",Value="qty"},
                        new ComboxItem(){Text="实盘数",Value="realqty"},
                        new ComboxItem(){Text="账面数",Value="paperqty"}
                    };
                    #endregion 
                    break;
            }
            #endregion
            #region 报表样式
            // The list is cleared first because InitializeData can run more than once on the same
            // form.
            this.cbReportStyle.Items.Clear();//初始化格式            
            if (this.IsOnline)
            {
                // Online styles come from the server for the bill code. Each item's Value is later
                // assigned to ShowEditRS.StyleId.
                var tb = new BLLBarCode().GetReportStyle(CurrentBillType.Code);

                foreach (DataRow dr in tb.Rows)
                {
                    this.cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = StringUtil._c.ToString(dr["reportname"]),
                        Value = StringUtil._c.ToString(dr["id"])
                    });
                }
            }
            else
            {
                // Offline styles come from AppUtil.GetPrintStyles, keyed by id, and their Value is
                // later passed to ShowEditRS.StyleFileName. Only this offline list gets the EDIT
                // handler below.
                var dt = AppUtil.GetPrintStyles(this.CurrentBillType);
                foreach (int id in dt.Keys)
                {
                    this.cbReportStyle.Items.Add(new ComboxItem()
                    {
                        Text = dt[id],
                        Value = id.ToString()
                    });
                }
                this.cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                styleIndexChanged = new EventHandler((s, e) =>
                    {
                        var item = this.cbReportStyle.SelectedItem as ComboxItem;
                        if (item == null) return;
                        // An entry whose Value is EDIT, in any letter case, opens the style code
                        // list instead of acting as a print style. btnPrint_Click and
                        // gvDetail_Print refuse to print while it is selected.
                        if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))//编辑样式
                        {
                            // The style code list needs the current bill table, so nothing opens
                            // until a search has filled gvBill.
                            if (this.gvBill.DataSource == null)
                            {
                                MessageBox.Show("请先查询");
                                return;
                            }
                            var idex = this.cbReportStyle.SelectedIndex;
                            // When EDIT is the last of several items, the selection moves back to
                            // item 0 before the dialog opens, so a later print does not start on
                            // EDIT.
                            if (cbReportStyle.Items.Count > 0 && idex < cbReportStyle.Items.Count - 1)
                            {
                                this.cbReportStyle.SelectedIndex = idex;
                            }
                            else if (cbReportStyle.Items.Count > 1)
                            {
                                this.cbReportStyle.SelectedIndex = 0;
                            }
                            //显示
                            var table = (DataTable)this.gvBill.DataSource;
                            // StyleCodeList receives the bill (master) table bound to gvBill, not
                            // the detail lines.
                            var frmCodeList = new StyleCodeList(CurrentBillType.Code, table);
                            frmCodeList.ShowDialog();
                        }
                    });
                this.cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            }
            if (this.cbReportStyle.Items.Count > 0)
            {
                this.cbReportStyle.SelectedIndex = 0;
            }
            #endregion
        }
        /// <summary>
        /// 重置打印张数
        /// </summary>
        private void ResetDetailPrintNumber()
        {
            // Copy counts are recomputed in place on the bound table. With nothing bound yet, such
            // as when cbCntField changes during load, the method returns at once.
            var dt = this.gvDetail.DataSource as DataTable;
            if (dt == null) return;
            // cntField is the rule key from cbCntField. It is "qty" or "pageqty" for purchase
            // types, or a quantity column name for stock-count types.
            var cntField = StringUtil._c.IfNull(this.cbCntField.SelectedValue);
            switch (CurrentBillType.Code)
            {
                case "PP":
                case "PT":
                case "PO":
                    // Purchase-type rows are only recomputed when the table has both printNumber
                    // and bznumber. Otherwise their copy counts stay unchanged.
                    if (dt.Columns.Contains("printNumber") && dt.Columns.Contains("bznumber"))
                    {
                        #region
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Batch-controlled lines (isbatchcontrol_ = 1) take their quantity
                                // from printNumberBatch, and other lines from printNumber. The
                                // value is rounded up, so 2.1 gives 3 labels.
                                if (StringUtil._c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                                {
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumberBatch"]));//数量
                                }
                                else
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumber"]));//数量
                            }
                        }
                        else
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                // Package sizes of zero or less count as 1, which keeps the
                                // division defined. For example, printNumber 25 with bznumber 10
                                // gives Math.Ceiling(2.5) = 3 labels, and with bznumber 0 it gives
                                // 25.
                                decimal num = StringUtil._c.ToDecimal(dr["bznumber"]);
                                if (num <= 0)
                                {
                                    num = 1;
                                }
                                if (StringUtil._c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                                {
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumberBatch"]) / num);//数量/包装数                            
                                }
                                else
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumber"]) / num);//数量/包装数                            
                            }
                        }
                        #endregion
                    }
                    break;
                case "SE":
                case "SK":
                    #region
                    // Stock-count types divide the chosen quantity column by the package size.
                    // Batch-controlled lines are skipped and keep whatever count the row already
                    // held.
                    if (dt.Columns.Contains(cntField) && dt.Columns.Contains("bznumber"))
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            decimal num = StringUtil._c.ToDecimal(dr["bznumber"]);
                            if (num <= 0)
                            {
                                num = 1;
                            }
                            if (!StringUtil._c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                                dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr[cntField]) / num);//数量/包装数                            
                        }
                    }
                    #endregion
                    break;
            }
            if (this.gvDetail.SelectedRows.Count > 0)
            {
                decimal printNum = Math.Ceiling(StringUtil._c.ToDecimal(this.gvDetail.SelectedRows[0].Cells["打印张数"].Value));
                if (printNum < 0)
                    printNum = 0;
            }
            // Setting CurrentCell to null ends any edit in progress. The same cell is then
            // selected again so the user's position is kept.
            var cell = this.gvDetail.CurrentCell;
            this.gvDetail.CurrentCell = null;
            this.gvDetail.CurrentCell = cell;
        }
        /// <summary>
        /// 选择头查询明细
        /// </summary>
        private void BindDetailData(string prodCode = "", string prodName = "", string barCode = "", string prodAre = "", string prodCar = "", string orderBy = "", bool isSort = false)
        {
            // There is nothing to load without a selected bill. The method runs from tab switches,
            // searches, prints and header clicks, and applies the product filters only when the
            // caller passes them.
            if (gvBill.SelectedRows.Count == 0) return;
            //批量打印的
            List<int> mids = GetMids();

            // mid first holds the selected bill's ID cell text and is then replaced by a SQL
            // fragment.
            string mid = this.gvBill.SelectedRows[0].Cells["ID"].Value.ToString();
            // Tag records which type (PP or PPYC) these details were loaded with. btnPrint_Click
            // reads Tag rather than the live combo, so changing cbType without reloading does not
            // change how print rows are matched.
            cbType.Tag = cbType.SelectedValue;
            if (IsMergePrint == 1 && mids.Count > 0)
            {
                // With merge printing on and bills checked, the fragment covers every checked
                // bill: ids 12 and 15 give "and v.mid in(12,15)". Otherwise only the highlighted
                // bill is loaded, even if others are checked.
                mid = "and v.mid in(" + string.Join<int>(",", mids.ToArray()) + ")";
            }
            else
            {
                mid = " and v.mid=" + mid;
            }
            // Each fragment begins with "and" so the pieces can be concatenated. The rent and
            // chain ids restrict the lines to the current AppUtil context.
            string usql = mid
                        + " and v.rentid='" + AppUtil.CurrentRentId 
                        + "'and v.chainid='" + AppUtil.CurrentChainId.ToString() + "' ";//单位、门店
            // Single quotes in the user's text are doubled before it goes into the LIKE literal,
            // so A'B is sent as 'A''B'. The % on both sides matches the text anywhere in the
            // field.
            if (!string.IsNullOrEmpty(prodCode))
            {
                usql += " and v.配件编码 like '%" + prodCode.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodName))
            {
                usql += " and v.配件名称 like '%" + prodName.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(barCode))
            {
                usql += " and v.基本条码 like '%" + barCode.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodCar))
            {
                usql += " and v.适用车型 like '%" + prodCar.Replace("'", "''") + "%'";
            }
            if (!string.IsNullOrEmpty(prodAre))
            {
                usql += " and v.产地 like '%" + prodAre.Replace("'", "''") + "%'";
            }
            // A value of -1 (全部) adds no condition. A value of 0 restricts to lines with 已打印数 = 0,
            // and any other non-negative value restricts to lines printed at least once.
            if (StringUtil._c.ToInt(this.cbIsPrint.SelectedValue) >= 0)
                usql += this.cbIsPrint.SelectedValue.ToString() == "0" ? " and v.已打印数=0 " : " and v.已打印数>0 ";
            // Only PP and PT filter by warehouse, and only when the chosen warehouse value
            // converts to a positive number.
            if (StringUtil._c.ToInt(this.comboBox1.SelectedValue) > 0 && (this.CurrentBillType.Code == "PP" || this.CurrentBillType.Code == "PT"))
            {
                usql += " and v.whid=" + this.comboBox1.SelectedValue;
            }
            var dt1 = StringUtil._c.IfNull(this.cbType.SelectedValue) == "PPYC" ? "PPYC" : this.CurrentBillType.Code;
            // Requests page 1 with a size of 99999 instead of the pager's values.
            // tabControl1_Selected hides the pager while this tab is shown.
            var ds = new BLLBarCode().GetBarCodeDetailInFo(dt1, usql, orderBy, "", 1, 99999);
            if (ds == null)
                return;
            var detail = ds.Tables[0];
            //设置打印张数
            var cntField = StringUtil._c.IfNull(this.cbCntField.SelectedValue);
            // This block repeats the rule in ResetDetailPrintNumber for freshly loaded rows. A
            // change to how copies are counted has to be made in both places.
            switch (this.CurrentBillType.Code)
            {
                case "PP":
                case "PT":
                case "PO":
                    #region
                    if (detail.Columns.Contains("printNumber") && detail.Columns.Contains("bznumber"))
                    {
                        if (cntField.Equals("qty", StringComparison.CurrentCultureIgnoreCase))
                        {
                            foreach (DataRow dr in detail.Rows)
                            {
                                if (StringUtil._c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                                {
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumberBatch"]));//数量
                                }
                                else
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumber"]));//数量
                            }
                        }
                        else
                        {
                            foreach (DataRow dr in detail.Rows)
                            {
                                decimal num = StringUtil._c.ToDecimal(dr["bznumber"]);
                                if (num <= 0)
                                {
                                    num = 1;
                                }
                                if (StringUtil._c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                                {
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumberBatch"]) / num);//数量/包装数  
                                }
                                else
                                    dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr["printNumber"]) / num);//数量/包装数                                 
                            }
                        }
                    }
                    #endregion
                    break;
                case "SE":
                case "SK":
                    #region
                    if (detail.Columns.Contains(cntField) && detail.Columns.Contains("bznumber"))
                    {
                        foreach (DataRow dr in detail.Rows)
                        {
                            decimal num = StringUtil._c.ToDecimal(dr["bznumber"]);
                            if (num <= 0)
                            {
                                num = 1;
                            }
                            if (!StringUtil._c.ToInt(dr["isbatchcontrol_"]).Equals(1))
                                dr["打印张数"] = Math.Ceiling(StringUtil._c.ToDecimal(dr[cntField]) / num);//数量/包装数                            
                        }
                    }
                    #endregion
                    break;
            }
            // The sort column and direction are read before the new table is bound, because
            // binding a new DataSource replaces the grid's sort. When isSort is set they are
            // reapplied by column name after binding.
            var sortDirections = this.gvDetail.SortOrder;
            var sortColumn = this.gvDetail.SortedColumn;
            this.gvDetail.DataSource = ds.Tables[0];//绑定明细
            if (isSort)
            {
                if (sortColumn != null)
                {
                    if (sortDirections.ToString() == "Ascending")
                    {
                        this.gvDetail.Sort(this.gvDetail.Columns[sortColumn.Name], System.ComponentModel.ListSortDirection.Ascending);
                    }
                    else
                    {
                        this.gvDetail.Sort(this.gvDetail.Columns[sortColumn.Name], System.ComponentModel.ListSortDirection.Descending);

                    }


                }
            }
            // The check and button columns are unbound. The Contains checks in gvDetailAddButton
            // keep repeated rebinding from adding duplicates.
            this.gvDetailAddButton();
            //样式设置
            if (this.gvDetail.Columns["仓位"] != null)
                this.gvDetail.Columns["仓位"].ReadOnly = true;
            if (this.gvDetail.Columns["基本条码"] != null)
                this.gvDetail.Columns["基本条码"].ReadOnly = true;
            if (this.gvDetail.Columns["条形码"] != null)
                this.gvDetail.Columns["条形码"].ReadOnly = true;
            // Price columns start hidden and are revealed only by the user parameters below.
            if (this.gvDetail.Columns["单价"] != null)
                this.gvDetail.Columns["单价"].Visible = false;
            if (this.gvDetail.Columns["金额"] != null)
                this.gvDetail.Columns["金额"].Visible = false;
            var dt = AppUtil.UserParameters;
            var isShowAmount = false;
            if (dt != null && dt.Rows.Count > 0)
            {
                // IsSelectPurPrice alone shows 单价, but isShowAmount stays false, so the loop below
                // hides every header containing 价 again. PurchaseShowPriceLevel alone leaves 单价
                // and 金额 hidden through the else branch and skips that loop. Both keys together
                // show 单价 and 金额. Without user parameters, every price column is hidden.
                var drPriceAuth = dt.Select("key='IsSelectPurPrice'");
                if (drPriceAuth.Length > 0)
                {
                    this.gvDetail.Columns["单价"].Visible = true;
                    this.gvDetail.Columns["金额"].Visible = true;
                }
                var drPriceLevel = dt.Select("key='PurchaseShowPriceLevel'");
                if (drPriceLevel.Length > 0)
                {
                    isShowAmount = true;
                    this.gvDetail.Columns["金额"].Visible = true;
                }
                if (drPriceAuth.Length > 0 && drPriceLevel.Length > 0)
                {
                    this.gvDetail.Columns["金额"].Visible = true;
                }
                else
                {
                    this.gvDetail.Columns["金额"].Visible = false;
                }
            }
            if (!isShowAmount)
            {
                for (var i = 0; i < this.gvDetail.Columns.Count; i++)
                {
                    if (this.gvDetail.Columns[i].HeaderText.Contains("价"))
                    {
                        this.gvDetail.Columns[i].Visible = isShowAmount;//舍出其它单价
                    }
                }
            }
            // Applies the saved column layout stored under the bill code plus "D", such as "PPD".
            // btnSaveDisplay_Click writes the same key.
            AppUtil.SetDisplayConfig(this.gvDetail, CurrentBillType.Code + "D");
        }
        /// <summary>
        /// 获取批量打印的订货单号
        /// </summary>
        /// <returns></returns>
        private List<int> GetMids()
        {
            // Reads each bill row's cb_check cell and returns the ids of the checked rows. With no
            // bound table it returns an empty list, which BindDetailData and btnMergePrint_Click
            // treat as no selection.
            var mids = new List<int>();
            var dt = this.gvBill.DataSource as DataTable;
            if (dt != null && dt.Rows.Count > 0)
            {
                // Grid rows are read rather than table rows because the check column holds its
                // values in the grid unless the data has an ids column.
                for (var i = 0; i < this.gvBill.Rows.Count; i++)
                {
                    if (StringUtil._c.ToBoolean(this.gvBill.Rows[i].Cells["cb_check"].Value))
                    {
                        mids.Add(StringUtil._c.ToInt(this.gvBill.Rows[i].Cells["id"].Value));
                    }
                }
            }
            return mids;
        }
        /// <summary>
        /// 给明明细中插入全选按钮
        /// </summary>
        private void gvDetailAddButton()
        {
            // cb_checks is inserted at index 0. gvDetail_ColumnHeaderMouseClick relies on that
            // position to treat a click on the first header as select-all or clear-all.
            if (!this.gvDetail.Columns.Contains("cb_checks"))
            {
                var chk1 = new DataGridViewCheckBoxColumn();
                chk1.HeaderText = "全选";
                chk1.Name = "cb_checks";
                chk1.FalseValue = false;
                chk1.TrueValue = true;
                // DataPropertyName "ids" binds the box to an ids column when the detail table has
                // one. Otherwise the box is unbound and its values live only in the grid.
                chk1.DataPropertyName = "ids";
                this.gvDetail.Columns.Insert(0, chk1);
            }
            // 单行打印按钮（gvDetail_CellContentClick）
            if (!this.gvDetail.Columns.Contains("gvOption"))
            {
                // The button column is appended at the end. gvDetail_CellContentClick handles
                // clicks on it and prints only that line.
                var btn = new DataGridViewButtonColumn();
                btn.HeaderText = "打印";
                btn.Name = "gvOption";
                btn.Text = "打印";
                btn.UseColumnTextForButtonValue = true;
                this.gvDetail.Columns.Add(btn);
            }
        }
        /// <summary>
        /// 添加选择列
        /// </summary>
        private void AddCheckBoxColumn()
        {
            // Called once at load for PP, PT and PO. The column takes index 0 in gvBill, which is
            // why gvBill_ColumnHeaderMouseClick and btnSearch_Click ignore column 0 for sorting,
            // and GetMids reads its cb_check cells.
            var chk1 = new DataGridViewCheckBoxColumn();
            chk1.HeaderText = "选择";
            chk1.Name = "cb_check";
            chk1.FalseValue = false;
            chk1.TrueValue = true;
            chk1.DataPropertyName = "ids";
            this.gvBill.Columns.Insert(0, chk1);
        }
        #endregion

        #region 表单事件
        private void frmBarCodeByBill_Load(object sender, EventArgs e)
        {
            #region
            this.ControlBox = true;
            // The bill search starts from seven days before today.
            this.dtpDateBegin.Value = DateTime.Now.Date.AddDays(-7);
            InitializeData();
            // PO too: tabControl1_Selected resets the warehouse and GetMids reads cb_check for every bill type.
            if (this.CurrentBillType.Code == "PP" || this.CurrentBillType.Code == "PT" || this.CurrentBillType.Code == "PO")
            {
                // A blank row is inserted at the top of the warehouse list, so the first entry
                // carries no warehouse id. tabControl1_Selected returns to that entry on every tab
                // switch.
                var dt = new BLLBarCode().GetStore();
                var dr = dt.NewRow();
                dt.Rows.InsertAt(dr, 0);
                this.comboBox1.DisplayMember = "Name";
                this.comboBox1.ValueMember = "Id";
                this.comboBox1.DataSource = dt;
                #region 打印张数
                if (this.CurrentBillType.Code == "PT" || this.CurrentBillType.Code == "PP")
                {
                    // The index comes from the app setting CntField_Default, which
                    // btnSaveDisplay_Click writes. Setting it raises
                    // cbCntField_SelectedIndexChanged, which does nothing yet because no detail
                    // table is bound.
                    int index = StringUtil._c.ToInt(System.Configuration.ConfigurationManager.AppSettings["CntField_Default"]);
                    this.cbCntField.SelectedIndex = index;
                }
                #endregion
                this.AddCheckBoxColumn();
                // Bills are loaded right away only for these three types. SK and SE bills appear
                // only after a search.
                this.OnRead();//初始化加载一次      
            }
            else
            {
                this.label5.Visible = false;
                this.comboBox1.Visible = false;
            }            
            // The style editor button appears only when AppUtil.StylePopedom is non-empty and
            // starts with '1'.
            this.btnEditRS.Visible = !string.IsNullOrEmpty(AppUtil.StylePopedom) && (AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1');
            #endregion
        }
        private void OnRead()
        {
            // Builds the same filter as btnSearch_Click, without the vendor and sort order. It
            // adds CurrentBillType.Mid when set, so a bill type carrying a Mid opens on that
            // single bill.
            StringBuilder strSql = new StringBuilder();
            if (this.txtBillCode.Text != "")
            {
                strSql.Append(" and upper(v.单号) like '%" + this.txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }
            DateTime startDate = this.dtpDateBegin.Value.Date;

            DateTime endDate = this.dtpDateEnd.Value.Date;
            if (this.CurrentBillType.Code == "PT")
            {
                // Dates are compared as zero-padded year-month-day strings, whose text order
                // matches date order, and both ends are inclusive. PT bills filter on 单据日期, the
                // others on 入库日期.
                strSql.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + startDate.ToString("yyyy-MM-dd") + "'");
                strSql.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + endDate.ToString("yyyy-MM-dd") + "'");
            }
            else
            {
                strSql.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + startDate.ToString("yyyy-MM-dd") + "'");
                strSql.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + endDate.ToString("yyyy-MM-dd") + "'");
            }
            if (!string.IsNullOrEmpty(StringUtil._c.IfNull(AppUtil.CurrentRentId)))
            {
                strSql.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                strSql.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            if (!string.IsNullOrEmpty(CurrentBillType.Mid))
            {
                strSql.Append(" and v.id=" + CurrentBillType.Mid);
            }
            // Passes the pager's current page and page size with an empty order, whereas
            // btnSearch_Click passes its column order.
            var ds = new BLLBarCode().GetBarCodeMasterInFo(CurrentBillType.Code, strSql.ToString(), "",
                this.winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize, "");
            this.winFormPager1.RecordCount = 0;
            if (ds == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                this.gvBill.DataSource = ds.Tables[0];
                var table = ds.Tables[1];
                // The second result table holds the total row count in column cn of its first row.
                // The pager is then reinitialised from it.
                this.winFormPager1.RecordCount = StringUtil._c.ToInt(table.Rows[0]["cn"]);
                this.winFormPager1.InitPageInfo();
                foreach (DataGridViewColumn dgvc in this.gvBill.Columns)
                {
                    // Programmatic sort mode stops the grid from sorting its current page locally
                    // when a header is clicked. gvBill_ColumnHeaderMouseClick re-queries with a
                    // server-side order instead.
                    dgvc.SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                if (this.gvBill.Columns["订货金额"] != null)
                    this.gvBill.Columns["订货金额"].Visible = false;
                if (this.gvBill.Columns["总金额"] != null)
                    this.gvBill.Columns["总金额"].Visible = false;
                // Bill amount columns are shown only when the user parameters include the
                // IsSelectPurPrice key.
                var dt = AppUtil.UserParameters;
                if (dt != null && dt.Rows.Count > 0)
                {
                    var drPriceAuth = dt.Select("key='IsSelectPurPrice'");
                    if (drPriceAuth.Length > 0)
                    {
                        if (this.gvBill.Columns["订货金额"] != null)
                            this.gvBill.Columns["订货金额"].Visible = true;
                        if (this.gvBill.Columns["总金额"] != null)
                            this.gvBill.Columns["总金额"].Visible = true;
                    }
                }
            }
        }
        #endregion

        #region 表格事件
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A new search leaves merge mode, so the detail tab shows only the highlighted bill
            // until btnMergePrint_Click is used again.
            this.IsMergePrint = 0;
            Invoke(new Action(() => this.btnSearch.Enabled = false));
            StringBuilder strSql = new StringBuilder();
            if (!string.IsNullOrEmpty(this.txtVendor.Text))
            {
                var vendor = this.txtVendor.Text.Replace("'", "''");
                // The vendor text matches either the vendor name or the lower-cased customerpycode
                // column. Quotes are doubled first, and the same text is lower-cased for the code
                // match.
                strSql.Append(string.Format(" and ( v.供应商名称 like '%{0}%' or lower(v.customerpycode) like '%{1}%')", vendor, vendor.ToLower()));
            }
            if (txtBillCode.Text != "")
            {
                strSql.Append(" and upper(v.单号) like '%" + txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }
            DateTime startDate = this.dtpDateBegin.Value.Date;
            DateTime endDate = this.dtpDateEnd.Value.Date;
            if (this.CurrentBillType.Code == "PT")
            {
                strSql.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + startDate.ToString("yyyy-MM-dd") + "'");
                strSql.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + endDate.ToString("yyyy-MM-dd") + "'");
            }
            else
            {
                strSql.Append(" and to_char(v.入库日期,'yyyy-mm-dd')>= '" + startDate.ToString("yyyy-MM-dd") + "'");
                strSql.Append(" and to_char(v.入库日期,'yyyy-mm-dd')<= '" + endDate.ToString("yyyy-MM-dd") + "'");
            }
            if (!string.IsNullOrEmpty(StringUtil._c.IfNull(AppUtil.CurrentRentId)))
            {
                strSql.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                strSql.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            string order = string.Empty;
            // sortColumn stays 0 until a header other than the check column is clicked. The order
            // clause sorts that column's name with NLS_SORT=SCHINESE_PINYIN_M, an Oracle Chinese
            // pinyin collation, and appends desc for a descending click.
            if (sortColumn>0)
            {
                order = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')",gvBill.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                {
                    order += " desc ";
                }
            }
            var ds = new BLLBarCode().GetBarCodeMasterInFo(CurrentBillType.Code, strSql.ToString(), "",
                this.winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize,order);
            Invoke(new Action(() => this.btnSearch.Enabled = true));
            this.winFormPager1.RecordCount = 0;
            if (ds == null)
            {
                this.gvBill.DataSource = null;
            }
            else
            {
                this.gvBill.DataSource = ds.Tables[0];
                var table = ds.Tables[1];
                this.winFormPager1.RecordCount = StringUtil._c.ToInt(table.Rows[0]["cn"]);
                this.winFormPager1.InitPageInfo();
                // The glyph is set after binding so the header shows the order the query used.
                if (sortColumn > 0)
                {
                    if (gvDirection == SortOrder.Descending)
                    {
                        this.gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                    }
                    else
                    {
                        this.gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                    }
                }
            }
        }
        private void gvBill_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a bill leaves merge mode and opens the detail tab, whose Selected
            // event loads that bill's lines.
            this.IsMergePrint = 0;
            this.tabMain.SelectTab(1);
        }
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Returning to the bill list clears merge mode. The pager is shown only on that tab
            // because details load as a single page.
            if (e.TabPageIndex == 0)
            {
                this.IsMergePrint = 0;
                this.winFormPager1.Visible = true;
            }
            else
            {
                this.winFormPager1.Visible = false;
            }
            // Every tab switch resets the print-status filter to 全部 and the warehouse to the first
            // entry. It then reloads the details without product filters, since none are passed.
            cbIsPrint.SelectedIndex = 0;
            if (comboBox1.Items.Count > 0)
                comboBox1.SelectedIndex = 0;
            BindDetailData();
        }
        private void gvDetail_SelectionChanged(object sender, EventArgs e)
        {
            if (this.gvDetail.SelectedRows.Count <= 0)
                return;

            // Shows the selected line's package size in txtBZ. An empty cell shows "001", the
            // three-digit form that txtBZ_KeyUp keeps.
            string BZ = this.gvDetail.SelectedRows[0].Cells["包装数"].Value.ToString();
            this.txtBZ.Text = string.IsNullOrEmpty(BZ) ? "001" : BZ;

            decimal printNum = Math.Ceiling(StringUtil._c.ToDecimal(this.gvDetail.SelectedRows[0].Cells["打印张数"].Value));
            if (printNum < 0) printNum = 0;
            this.txtBaseBarCode.Text = this.gvDetail.SelectedRows[0].Cells["基本条码"].Value.ToString();
        }
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Printing needs a real style; the EDIT entry only opens the style list.
            var rtStyle = this.cbReportStyle.SelectedItem as ComboxItem;
            if (StringUtil._v.IsNull(rtStyle)) return;
            if (rtStyle.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }
            Invoke(new Action(() => this.btnPrint.Enabled = false));
            var rs = new ShowEditRS(CurrentBillType);
            var detail = this.gvDetail.DataSource as DataTable;
            if (detail == null)
            {
                MessageBox.Show("没有要打印的数据！");
                Invoke(new Action(() => this.btnPrint.Enabled = true));
                return;
            }
            DataTable source = new DataTable();
            DataRow row = detail.NewRow();//控制打印条数
            if (detail != null && detail.Rows.Count > 0)
            {
                source = detail.Clone();
                for (int i = 0; i < gvDetail.Rows.Count; i++)
                {
                    // Only lines ticked in cb_checks are printed. Each ticked grid row is matched
                    // back to its DataTable row by detailId, so the table's values, including any
                    // edited 打印张数, are what print.
                    if (StringUtil._c.ToBoolean(this.gvDetail.Rows[i].Cells["cb_checks"].Value))
                    {
                        string id = StringUtil._c.IfNull(this.gvDetail.Rows[i].Cells["detailId"].Value);
                        string expr = string.Format("detailId='{0}'", id);
                        // Tag holds the type the details were loaded with. For batch-code details,
                        // rows sharing a detailId are told apart by batchcode when it is not
                        // blank.
                        if (StringUtil._c.IfNull(this.cbType.Tag) == "PPYC")//批次打印
                        {
                            string batchCode = StringUtil._c.IfNull(this.gvDetail.Rows[i].Cells["batchcode"].Value);
                            if (!string.IsNullOrWhiteSpace(batchCode))
                            {
                                expr += string.Format(" and batchcode='{0}'", batchCode);
                            }
                        }
                        DataRow[] rows = detail.Select(expr);
                        if (rows.Length > 0)
                        {
                            // When several rows still match, the one whose rowflagid equals the
                            // grid row's is used, otherwise the first match. With an empty
                            // rowflagid the first match is used.
                            row = rows[0];
                            string rowsid = StringUtil._c.ToString(gvDetail.Rows[i].Cells["rowflagid"].Value);
                            if (!string.IsNullOrEmpty(rowsid))
                            {
                                for (int j = 0; j < rows.Length; j++)
                                {
                                    if (rowsid.Equals(StringUtil._c.ToString(rows[j]["rowflagid"])))
                                    {
                                        row = rows[j];
                                    }
                                }
                            }
                            // ImportRow copies the row into source, so the reload further down
                            // does not change what is sent to the report.
                            source.ImportRow(row);
                        }
                    }
                }
            }
            if (source.Rows.Count > 0)
            {
                rs.DataSource = source;
                if (IsOnline) rs.StyleId = rtStyle.Value;
                else rs.StyleFileName = rtStyle.Value;
                StringBuilder sbId = new StringBuilder(256);
                List<string> listBatchcode = new List<string>();
                List<object> listBatch = new List<object>();
                foreach (DataRow dr in rs.DataSource.Rows)
                {
                    // Lines whose 打印张数 is zero are left out of the count update but stay in the
                    // report source. For example, detail 15 with 3 copies and detail 22 with 1
                    // give "15_3,22_1,", with a trailing comma.
                    if (StringUtil._c.ToInt(dr["打印张数"]) == 0)
                        continue;
                    sbId.AppendFormat("{0}_{1},", StringUtil._c.ToInt(dr["detailId"]), StringUtil._c.ToInt(dr["打印张数"]));
                    if (!string.IsNullOrEmpty(dr["batchcode"].ToString()))
                    {
                        listBatchcode.Add(dr["batchcode"].ToString());
                    }
                    // Lines with a 批次条码 also go into listBatch with their detail id, copy count,
                    // batch date and rowflagid. That list is sent as JSON only for PP, and only
                    // after the main update returns 1.
                    if (!string.IsNullOrEmpty(dr["批次条码"].ToString()))
                        listBatch.Add(new
                        {
                            prodtocod = StringUtil._c.ToInt(dr["detailId"]),
                            barcode = dr["批次条码"],
                            printnum = StringUtil._c.ToInt(dr["打印张数"]),
                            truetime = StringUtil._c.ToDate(dr["批次时间"], "yyyy-MM-dd"),
                            prodtorowid= StringUtil._c.ToInt(dr["rowflagid"])
                        });
                }
                var bll = new BLLBarCode();
                // Only PP and PT bills record printed counts; other bill types print without a
                // count update or reload. PP also sends the collected batchcode list as JSON.
                if (CurrentBillType.Code.Equals("PP", StringComparison.OrdinalIgnoreCase))
                {
                    var batchcodeJson = XFrame.Json.JsonUtil.ObjectToJson(listBatchcode);
                    if (bll.UpdatePrintNumByPP(sbId.ToString(), batchcodeJson) == 1)
                    {
                        if (listBatch != null && listBatch.Count > 0)
                        {
                            bll.UpdatePrintNumByPPProduct(sbId.ToString(), XFrame.Json.JsonUtil.ObjectToJson(listBatch));
                        }
                        // When the update returns 1, the details are reloaded with the current
                        // product filters and the grid sort is restored, so the grid picks up the
                        // stored counts.
                        BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, "", true);
                    }
                }
                else if (CurrentBillType.Code.Equals("PT", StringComparison.OrdinalIgnoreCase))
                {
                    if (bll.UpdatePrintNumFor(sbId.ToString(),CurrentBillType.Code) == 1)
                    {
                        BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, "", true);
                    }
                }
                // UpdateIsReplay receives one "prodid_whid," pair per row in the report source,
                // zero-count rows included, and runs for every bill type.
                StringBuilder strId = new StringBuilder(256);
                foreach (DataRow dr in rs.DataSource.Rows)
                {
                    strId.AppendFormat("{0}_{1},", StringUtil._c.ToInt(dr["prodid"]), StringUtil._c.ToInt(dr["whid"]));
                }
                bll.UpdateIsReplay(strId.ToString());
                Invoke(new Action(() => this.btnPrint.Enabled = true));
                rs.ShowPrint();
            }
            else
            {
                MessageBox.Show("请选择要打印的数据！");
                Invoke(new Action(() => this.btnPrint.Enabled = true));
            }
        }      
        private void btnEditRS_Click(object sender, EventArgs e)
        {
            var dt = (DataTable)this.gvDetail.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }            
            // A usercode column, defaulting to the current user, is added to the bound detail
            // table if missing, so the style editor's data includes it. Because it is added to the
            // bound table, it also reaches the grid as a column, subject to gvDetail_ColumnAdded.
            if (!dt.Columns.Contains("usercode"))
            {
                var dc = new DataColumn("usercode") { DefaultValue = AppUtil.CurrentUserCode };
                dt.Columns.Add(dc);//加入用户名
            }            
            #region 显示附属单据样式

            var frm = new BarCode.Styles.FrmStyles(CurrentBillType.Code, dt);
            frm.ShowDialog();
            // InitializeData reloads the style list after the editor closes, so added or changed
            // styles can be chosen. It also rebinds the other combos and selects the first style.
            this.InitializeData();            
            this.btnEditRS.Enabled = true;            
            #endregion
        }
        private void gvDetail_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            // Cancelling here keeps the user from removing lines from the bound table, which would
            // also drop them from printing and count updates.
            e.Cancel = true;
        }
        /// <summary>
        /// 全部打印归0
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetEmpty_Click(object sender, EventArgs e)
        {
            // The current cell is cleared first to end any edit, so every row is set to 0, the
            // edited one included. The same cell is selected again afterwards.
            var cell = this.gvDetail.CurrentCell;            
            this.gvDetail.CurrentCell = null;
            foreach (DataGridViewRow dr in this.gvDetail.Rows)
            {
                dr.Cells["打印张数"].Value = 0;
            }
            this.gvDetail.CurrentCell = cell;
        }
        /// <summary>
        /// 包装数补足三位并更新条形码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtBZ_KeyUp(object sender, KeyEventArgs e)
        {
            #region
            if (this.gvDetail.SelectedRows.Count <= 0 || string.IsNullOrEmpty(this.txtBZ.Text.Trim())) return;
            int bz;
            // Non-numeric input is ignored. A number is left-padded to three digits, so 5 becomes
            // "005", and the text box is rewritten with it.
            if (!int.TryParse(this.txtBZ.Text.Trim(), out bz)) return;
            string fz = bz.ToString();
            if (fz.Length != 3)
            {
                fz = fz.PadLeft(3, '0');
            }
            this.txtBZ.Text = fz;
            // Rewriting Text moves the caret, so it is put back at the end for further typing.
            this.txtBZ.SelectionStart = this.txtBZ.Text.Length;
            var txm = this.gvDetail.SelectedRows[0].Cells["条形码"].Value.ToString();
            // The last three characters of 条形码 are replaced by the padded package size, so
            // "6901234001" with 12 typed becomes "6901234012". The barcode must have at least
            // three characters.
            txm = txm.Substring(0, txm.Length - 3);
            this.gvDetail.SelectedRows[0].Cells["条形码"].Value = txm + fz;
            this.gvDetail.SelectedRows[0].Cells["包装数"].Value = fz;
            #endregion
        }
        private void tbpDetail_DoubleClick(object sender, EventArgs e)
        {
        }
        private void txtBZ_Leave(object sender, EventArgs e)
        {
            //当包装数和数量改变时更正打印张数
            if (string.IsNullOrEmpty(this.txtBZ.Text) || this.gvDetail.SelectedRows.Count <= 0) return;
            var num = StringUtil._c.ToDecimal(this.txtBZ.Text);
            var NUdnum = this.nudPrintCnt.Value;
            // Copies are nudPrintCnt divided by the package size, rounded up: 25 with a package
            // size of 10 gives 3. A package size that converts to 0 gives 0 copies. Only the
            // selected row changes.
            var printNum = (num == 0 ? 0 : Math.Ceiling(NUdnum / num));

            this.gvDetail.SelectedRows[0].Cells["打印张数"].Value = printNum;
        }
        private void tsbClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string headertext = e.Column.HeaderText;
            // Columns whose header text does not match AppUtil.REG_INCLUDE_CHN are hidden as soon
            // as they are added. They stay in the bound table, where the print code still reads
            // detailId, rowflagid and the count columns.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(headertext))
            {
                e.Column.Visible = false;
            }
        }
        private void gvDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string headertext = e.Column.HeaderText;
            // The same rule applies to the bill grid. The ID and id values read by BindDetailData
            // and GetMids stay available in hidden columns.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(headertext))
            {
                e.Column.Visible = false;
            }
        }
        private void nudPrintCnt_ValueChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dr in this.gvDetail.Rows)
            {
                // Changing the number box overwrites every row's 打印张数 with the value rounded up,
                // so 2.5 gives 3. Counts computed from quantity or package size are replaced until
                // the count rule is applied again.
                dr.Cells["打印张数"].Value = Math.Ceiling(this.nudPrintCnt.Value);
            }
        }
        private void cbCntField_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reapplies the count rule to the rows already shown, overwriting any manual edits of
            // 打印张数.
            ResetDetailPrintNumber();
        }
        private void btnSearch_Det_Click(object sender, EventArgs e)
        {
            Invoke(new Action(() => this.btnSearch_Det.Enabled = false));
            BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text);
            Invoke(new Action(() => this.btnSearch_Det.Enabled = true));
        }
        private void gvDetail_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Unprinted lines show their 状态 text in red. The column check keeps grids without a
            // status column from failing.
            if (this.gvDetail.Columns.Contains("状态") && StringUtil._c.IfNull(this.gvDetail.Rows[e.RowIndex].Cells["状态"].Value).Equals("未打印", StringComparison.CurrentCultureIgnoreCase))
            {
                this.gvDetail.Rows[e.RowIndex].Cells["状态"].Style.ForeColor = System.Drawing.Color.Red;
            }
        }
        private void gvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on the gvOption button column print. Header clicks have RowIndex -1 and
            // are ignored.
            if (e.RowIndex >= 0 && this.gvDetail.Columns[e.ColumnIndex].Name.Equals("gvOption"))
            {
                var dt = this.gvDetail.DataSource as DataTable;
                // Every table row with the clicked line's detailId is printed together. The check
                // boxes play no part here.
                gvDetail_Print(dt.Select(string.Format("detailId={0}", StringUtil._c.ToInt(this.gvDetail.Rows[e.RowIndex].Cells["detailId"].Value))).CopyToDataTable());
            }
        }
        private void gvDetail_Print(DataTable tb)
        {
            var rtStyle = cbReportStyle.SelectedItem as ComboxItem;
            if (StringUtil._v.IsNull(rtStyle) || tb == null || tb.Rows.Count == 0) return;
            if (rtStyle.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }
            ShowEditRS rs = new ShowEditRS(CurrentBillType);
            rs.DataSource = tb;
            if (IsOnline) rs.StyleId = rtStyle.Value;
            else rs.StyleFileName = rtStyle.Value;
            // Unlike btnPrint_Click, zero-count rows stay in the id list, no batch code JSON is
            // sent for PP, and UpdateIsReplay is not called.
            StringBuilder sbId = new StringBuilder(256);
            foreach (DataRow dr in rs.DataSource.Rows)
            {
                sbId.AppendFormat("{0}_{1},", StringUtil._c.ToInt(dr["detailId"]), StringUtil._c.ToInt(dr["打印张数"]));
            }
            var bll = new BLLBarCode();
            // PP and PT record counts. Other types give 0, which skips the reload. The report is
            // shown whatever the update returned.
            var updated = CurrentBillType.Code.Equals("PP", StringComparison.OrdinalIgnoreCase)
                ? bll.UpdatePrintNumByPP(sbId.ToString(), string.Empty)
                : CurrentBillType.Code.Equals("PT", StringComparison.OrdinalIgnoreCase)
                ? bll.UpdatePrintNumFor(sbId.ToString(), CurrentBillType.Code) : 0;
            if (updated == 1)
            {
                BindDetailData(txtProdCode.Text, txtProdName.Text, txtBarCode.Text, txtProdarea.Text, txtProdCar.Text, "", true);
            }
            rs.ShowPrint();
        }
        private void btnMergePrint_Click(object sender, EventArgs e)
        {
            Invoke(new Action(() => this.btnMergePrint.Enabled = false));
            // The checked bills are read from gvBill. With none checked, a message is shown and
            // merge mode stays off.
            var mids = GetMids();
            Invoke(new Action(() => this.btnMergePrint.Enabled = true));
            if (mids.Count == 0)
            {
                MessageBox.Show("请选择要合并打印的单号");
            }
            else
            {
                // Merge mode must be set before switching tabs, because the tab's Selected event
                // calls BindDetailData, which reads IsMergePrint.
                this.IsMergePrint = 1;
                this.tabMain.SelectTab(1);
            }
        }
        /// <summary>
        /// 表格列头排序
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvDetail_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            // Column 0 is the select-all check column added by gvDetailAddButton. A header click
            // there sets every row's box to the opposite of the first row's, then ends editing so
            // the new values are committed before printing reads them.
            if (e.ColumnIndex == 0)//第一列
            {
                if (gvDetail.Rows.Count > 0 && this.gvDetail.CurrentCell != null)
                {
                    this.gvDetail.CurrentCell.OwningColumn.Selected = false;
                    if (StringUtil._c.ToBoolean(this.gvDetail.Rows[0].Cells["cb_checks"].Value))
                    {
                        foreach (DataGridViewRow dr in this.gvDetail.Rows)
                        {
                            dr.Cells["cb_checks"].Value = false;
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow dr in this.gvDetail.Rows)
                        {
                            dr.Cells["cb_checks"].Value = true;
                        }
                    }
                    gvDetail.EndEdit();//结束编辑，结束编辑，这步很关键，否则取不到值
                }
                return;
            }
            else//表格列头排序
            {
                int i = e.ColumnIndex;
                // The 配件名称 column is switched to programmatic sorting, so clicks on it re-query
                // instead of sorting locally. Any other programmatic column reaches the same
                // branch.
                if ("配件名称".Equals((string)gvDetail.Columns[i].HeaderText))
                {
                    gvDetail.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                }
                if (gvDetail.Columns[i].SortMode == DataGridViewColumnSortMode.Programmatic)
                {
                    for (int j = 0; j < this.gvDetail.ColumnCount; j++)
                    {
                        if (j != i)
                        {
                            gvDetail.Columns[j].HeaderCell.SortGlyphDirection = SortOrder.None;
                        }
                    }
                    // The query is ordered by v.配件名称 whichever column was clicked. A column with
                    // no glyph or an ascending one reloads descending, and a descending one
                    // reloads ascending. The glyph is set after the reload.
                    switch (this.gvDetail.Columns[i].HeaderCell.SortGlyphDirection)
                    {
                        case SortOrder.None:
                        case SortOrder.Ascending:
                            this.BindDetailData(this.txtProdCode.Text, this.txtProdName.Text, this.txtBarCode.Text, this.txtProdarea.Text, this.txtProdCar.Text, " v.配件名称 desc", true);
                            gvDetail.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                            break;
                        case SortOrder.Descending:
                            this.BindDetailData(this.txtProdCode.Text, this.txtProdName.Text, this.txtBarCode.Text, this.txtProdarea.Text, this.txtProdCar.Text, " v.配件名称 asc", true);
                            gvDetail.Columns[i].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                            break;
                    }
                }
            }
        }
        private void tbpDetail_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void cbType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        #endregion

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // A page change reruns the full bill search, so the vendor, date and sort filters
            // carry over to the new page.
            btnSearch_Click(sender, e);
        }
        /// <summary>
        /// A sortColumn of 0 means no sort, since column 0 of gvBill is the check column.
        /// gvDirection holds the direction used with it.
        /// </summary>
        private int sortColumn = 0;
        private SortOrder gvDirection = SortOrder.None;
        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex>0)
            {
                sortColumn = e.ColumnIndex;
                // The direction flips from the header's current glyph: ascending becomes
                // descending, while no glyph or descending becomes ascending, so the first click
                // sorts ascending. Paging restarts at page 1.
                if (gvBill.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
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

        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            // Saves the detail grid layout under the bill code plus "D", which BindDetailData
            // applies after each load. On success, the cbCntField index is saved as
            // CntField_Default, which the form reads at load for PP and PT.
            var flag=AppUtil.SaveDisplayConfig(this.gvDetail,  CurrentBillType.Code + "D");
            if (flag)
            {
                MessageBox.Show("保存成功");
                //记录打印张数的默认配置
                AppUtil.SaveConfig("CntField_Default", this.cbCntField.SelectedIndex.ToString());
            }
            else
            {
                MessageBox.Show("保存失败");
            }
        }
    }
}
