/*
 * Runs the invoicing (开票) screen: it searches documents by many filters, shows them in a paged
 * grid sorted on the server, totals the checked rows, and turns the checked rows into invoice
 * records. On load, InitializeData fills the dropdowns. BtnSerch_Click builds the filter
 * dictionary and keeps it in a field, and DataBind, the pager and the header sort all read it
 * back. The grid's 开票 button opens a customer dialog and sets the shared FrmCustomer and
 * SelectCustomer fields before calling BtnAdd_Click. BtnAdd_Click reads those fields, loads each
 * row's details, saves the records locally and then reports the bills to the remote service.
 */
using BarCode.DAO;
using BarCode.Entity;
using BarCode.Forms;
using BarCode.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Xparts.QPYun.Contract.Data;
using XFrame;
using XFrame.Json;
using XFrame.Util;
using XFrame.Win.Forms;

namespace BarCode
{
    /// <summary>
    /// 开票
    /// </summary>
    public partial class EnsureTheDocking : BaseForm
    {
        /// <summary>
        /// Grid column index the server sort uses. DataBind sends a sort order only when this is
        /// above 1, so the starting value of 0 and column 1 both leave the server's default order.
        /// </summary>
        int sortColumn = 0;
        /// <summary>
        /// Wanted sort direction. DataBind adds " desc " only for Descending; Ascending sends the
        /// bare column name.
        /// </summary>
        private SortOrder gvDirection = SortOrder.Descending;
        public EnsureTheDocking()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Written by BtnSerch_Click and read by DataBind. It stays null until the first search,
        /// and winFormPager1_PageChanged checks for that.
        /// </summary>
        private Dictionary<string, string> condtions;//查询条件

        /// <summary>
        /// 初始化参数
        /// </summary>
        void InitializeData()
        {
            #region 页面初始化数据
            // Moves the date back to the first day of the current month and keeps the time of day.
            // On the 17th, AddDays(1 - 17) = AddDays(-16) gives the 1st.
            this.txtBeginDate.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day);
            var pay = new BLLBarCode().GetPaymentAndRoute();
            if (pay != null && pay.Tables.Count > 0)
            {
                foreach (DataTable dt in pay.Tables)
                {
                    // Each returned table gets an empty first row so its dropdown can offer a
                    // blank choice. This happens even to tables that are not bound here.
                    var dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, 0);
                    // Only the table named payment (in any letter case) is bound, and it goes to
                    // the payment dropdown.
                    if (dt.TableName.Equals("payment", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            this.ddlplayment.DataSource = dt;
                            this.ddlplayment.DisplayMember = "name";
                            this.ddlplayment.ValueMember = "id";
                        }

                    }
                }
            }
            DataTable diliver = new BLLBarCode().GetDiliverType();
            if (diliver != null)
            {
                // Same blank top row as above, so the list can start with no delivery type chosen.
                var dr = diliver.NewRow();
                diliver.Rows.InsertAt(dr, 0);
                this.ddlDeliver.DataSource = diliver;
                this.ddlDeliver.DisplayMember = "name";
                this.ddlDeliver.ValueMember = "id";
            }


            var ddt = new BLLBarCode().GetDepartment();
            if (ddt != null)
            {
                var dr = ddt.NewRow();
                ddt.Rows.InsertAt(dr, 0);
                this.ddlDepartment.DataSource = ddt;
                this.ddlDepartment.DisplayMember = "menuname";
                this.ddlDepartment.ValueMember = "menuid";
            }

            // Display and value members are set before DataSource, so the list binds with the
            // right fields straight away.
            ddlMakeinvoice.DisplayMember = "Text";
            ddlMakeinvoice.ValueMember = "Value";
            this.ddlMakeinvoice.DataSource = new List<ComboxItem>() { new ComboxItem("", ""), new ComboxItem("否", "0"), new ComboxItem("是", "1") };
            // Index 1 is 否 with Value "0", so a first search filters hastax=0 unless the user
            // changes it.
            this.ddlMakeinvoice.SelectedIndex = 1;
            ddlTransactiontype.DisplayMember = "Text";
            ddlTransactiontype.ValueMember = "Value";
            // BtnSerch_Click sends this list's SelectedIndex, not its Value, and the index is one
            // higher than the Value. For example, 销售退货单 sits at index 2 and sends "2", while its
            // Value is "1".
            this.ddlTransactiontype.DataSource = new List<ComboxItem>() { new ComboxItem("", ""), new ComboxItem("销售单", "0"), new ComboxItem("销售退货单", "1"), new ComboxItem("维修单", "2"), new ComboxItem("理赔订单", "3"), new ComboxItem("调拨出库","4") };
            #endregion
        }


        private void llSetting_Click(object sender, EventArgs e)
        {
            var frm = new EnsureThedockingIp();
            frm.ShowDialog();
        }

        private void BtnSerch_Click(object sender, EventArgs e)
        {
            // Invoke runs the disable on the UI thread before the search goes on. DataBind runs
            // in-line, so the button comes back on only after the grid has been rebound.
            this.Invoke(new Action(() =>
            {
                BtnSerch.Enabled = false;
            }));
            Dictionary<string, string> condtions = new Dictionary<string, string>();
            if (txtBeginDate.Text.Trim() != "")
                condtions["begin"] = txtBeginDate.Text.Trim();
            if (txtEndDate.Text.Trim() != "")
                condtions["endt"] = txtEndDate.Text.Trim();
            // Index 0 is the blank item, so picking it adds no type filter.
            if (ddlTransactiontype.SelectedIndex > 0)
                condtions["dnotype"] = ddlTransactiontype.SelectedIndex.ToString();//传索引 
            if (txtDocno.Text.Trim() != "")
                condtions["docno"] = txtDocno.Text.Trim();
            if (!string.IsNullOrEmpty(txtInvoiceunit.Text))
                condtions["invoiceunit"] = txtInvoiceunit.Text.Trim();
            if (!string.IsNullOrEmpty(txtEmp.Text))
                condtions["empname"] = txtEmp.Text.Trim();
            if (txtCustomer.Text.Trim() != "")
            {
                condtions["custname"] = txtCustomer.Text.Trim();
                // The exact-match flag goes to the server only together with a customer name.
                condtions["ischeck"] = ischeck.Checked ? "1" : "0";
            }
            // A dropdown filter is sent only when its selected value converts to a number above
            // zero.
            if (_c.ToInt(ddlDeliver.SelectedValue) > 0)
                condtions["deliverid"] = ddlDeliver.SelectedValue.ToString();
            if (_c.ToInt(ddlDepartment.SelectedValue) > 0)
                condtions["departmentid"] = ddlDepartment.SelectedValue.ToString();
            if (_c.ToInt(ddlplayment.SelectedValue) > 0)
                condtions["paymentid"] = ddlplayment.SelectedValue.ToString();
            // The blank item adds nothing here. 否 sends "0" and 是 sends "1".
            if (!string.IsNullOrEmpty(_c.IfNull(ddlMakeinvoice.SelectedValue)))
                condtions["hastax"] = _c.ToInt(ddlMakeinvoice.SelectedValue).ToString();
            if (txtRemarks.Text.Trim() != "")
                condtions["remarks"] = txtRemarks.Text.Trim();
            if (cbIshistory.Checked)
                condtions["ishistory"] = "1";
            // The dictionary is kept so that page changes can rebind with the same filters. A new
            // search always starts again at page 1.
            this.condtions = condtions;
            winFormPager1.CurrentPage = 1;
            DataBind();
            BtnSerch.Enabled = true;
        }

        private void DataBind()
        {
            this.gvDetail.AutoGenerateColumns = false;
            // The totals for checked rows are cleared because the rebind below replaces every row
            // and its check state.
            lb_selectamt.Text = "0";
            lb_selectdec.Text = "0";
            lb_selectfamt.Text = "0";
            string sortColumnOrder = string.Empty;
            if (sortColumn > 1)
            {
                // The grid column's Name is sent as the server's sort field, so column names must
                // match the query's field names. Example: a column named docno, sorted Descending,
                // sends "docno desc ".
                sortColumnOrder = gvDetail.Columns[sortColumn].Name;
                if (gvDirection == SortOrder.Descending)
                {
                    sortColumnOrder += " desc ";
                }
            }
            int count = 0;
            DataTable tab = null;
            // count comes back by ref as the total number of matching records and drives the
            // pager. The filters go as JSON, with the current page and page size.
            var ds = new BLLBarCode().GetEnsureTheDockingDnocno(ref count, this.condtions.ObjectToJson(), this.winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize, sortColumnOrder);
            // The summary totals in the second table are read only when the first table has rows.
            // If nothing matches, the grid gets null and the three total labels keep their old
            // values.
            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                tab = ds.Tables[0];
                DataTable dy = ds.Tables[1];
                this.labSaleAmt.Text = _c.ToDecimal(dy.Rows[0]["tlamt"]).ToString();
                this.lbFamt.Text = _c.ToDecimal(dy.Rows[0]["tlfamt"]).ToString();
                this.lbdecAmt.Text = _c.ToDecimal(dy.Rows[0]["autamt"]).ToString();
            }
            this.gvDetail.DataSource = tab;
            this.winFormPager1.RecordCount = count;
            this.winFormPager1.InitPageInfo();

            // Added after binding. Because the button column sits at index 0, every data column is
            // shifted one place to the right.
            gvDetailAddButton();

            // The sort arrow is set again after each rebind. gvDetail_ColumnHeaderMouseClick reads
            // this arrow to decide the next direction.
            if (sortColumn > 1)
            {
                if (gvDirection == SortOrder.Descending)
                {
                    gvDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    gvDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            // Programmatic mode stops the grid from sorting the page on its own. Header clicks
            // instead go through gvDetail_ColumnHeaderMouseClick to a server-side sort.
            foreach (DataGridViewColumn _c in gvDetail.Columns)
            {
                _c.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }
        /// <summary>
        /// 在数据列表里插入操作按钮
        /// </summary>
        private void gvDetailAddButton()
        {
            // DataBind calls this on every rebind. The Contains check keeps the column from being
            // added twice.
            if (!gvDetail.Columns.Contains("gvOption"))
            {
                DataGridViewButtonColumn dgvel = new DataGridViewButtonColumn();
                dgvel.Name = "gvOption";
                dgvel.HeaderText = "操作";
                dgvel.Text = "开票";
                // Every row's button shows the column text 开票 instead of a cell value.
                dgvel.UseColumnTextForButtonValue = true;
                gvDetail.Columns.Insert(0, dgvel);
            }
        }

        /// <summary>
        /// Shared with BtnAdd_Click. When SelectCustomer is true, BtnAdd_Click takes the customer
        /// and invoice fields from FrmCustomer instead of from the grid row. BtnAdd_Click sets it
        /// back to false when it aborts over a missing detail and after its row loop.
        /// </summary>
        private EnsureCustomer FrmCustomer = null;
        private bool SelectCustomer = false;
        private void gvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && gvDetail.Columns[e.ColumnIndex].Name.Equals("gvOption"))
            {
                // Clears every other check and checks only the clicked row, so BtnAdd_Click
                // invoices just this one document.
                for (int i = 0; i < gvDetail.Rows.Count; i++)
                {
                    gvDetail.Rows[i].Cells["colChecked"].Value = false;
                }
                gvDetail.Rows[e.RowIndex].Cells["colChecked"].Value = true;
                TotalSelectRows();

                SelectCustomer = false;
                FrmCustomer = new EnsureCustomer();
                DataGridViewRow row = gvDetail.Rows[e.RowIndex];
                if (row != null)
                {
                    // The dialog starts with the row's own customer and invoice details, which the
                    // user can change.
                    DataRow dr = (row.DataBoundItem as DataRowView).Row;
                    FrmCustomer.CustomerId = _c.ToInt(dr["customerid"]);
                    FrmCustomer.CustomerCode = _c.IfNull(dr["customercode"]);
                    FrmCustomer.CustomerName = _c.IfNull(dr["custname"]);
                    FrmCustomer.INVOICEUNIT = _c.IfNull(dr["invoiceunit"]);
                    FrmCustomer.TAXPAYERNO = _c.IfNull(dr["taxpayerno"]);
                    FrmCustomer.INVOICE_ADDR = _c.IfNull(dr["invoice_addr"]);
                    FrmCustomer.INVOICE_TEL = _c.IfNull(dr["invoice_tel"]);
                    FrmCustomer.FINANCE_TEL = _c.IfNull(dr["finance_tel"]);
                    FrmCustomer.INVOICE_BANK = _c.IfNull(dr["invoice_bank"]);
                    FrmCustomer.INVOICE_BANKNO = _c.IfNull(dr["invoice_bankno"]);
                    // Cancelling the dialog returns without invoicing and leaves SelectCustomer
                    // false.
                    DialogResult dialogresult = FrmCustomer.ShowDialog();
                    if (dialogresult == DialogResult.OK)
                    {
                        SelectCustomer = true;
                    }
                    else
                    {
                        SelectCustomer = false;
                        return;
                    }
                }
                // Called directly with SelectCustomer already true, so the dialog's values are
                // used for the one checked row.
                BtnAdd_Click(sender, e);
            }
            else if (gvDetail.Columns[e.ColumnIndex].Name.Equals("colChecked", StringComparison.CurrentCultureIgnoreCase))//点击选中框时
            {
                // Clicking a check box updates the selected totals at once; TotalSelectRows reads
                // the edited value so the change counts before it is committed.
                TotalSelectRows();
            }
        }

        /// <summary>
        /// 统计选中行的数量
        /// </summary>
        public void TotalSelectRows()
        {
            // Sums fixed cell positions 9, 12 and 11 into the amount, famt and dec labels. These
            // positions count the button column at index 0. Example: two checked rows whose cell 9
            // holds 100 and 50 show "150".
            decimal tlamt = 0;
            decimal famt = 0;
            decimal dec = 0;
            for (int i = 0; i < gvDetail.Rows.Count; i++)
            {
                //选中行的合计
                if (_c.ToBoolean(gvDetail.Rows[i].Cells["colChecked"].EditedFormattedValue))
                {
                    tlamt += _c.ToDecimal(gvDetail.Rows[i].Cells[9].Value);
                    famt += _c.ToDecimal(gvDetail.Rows[i].Cells[12].Value);
                    dec += _c.ToDecimal(gvDetail.Rows[i].Cells[11].Value);
                }
            }
            lb_selectamt.Text = tlamt.ToString();
            lb_selectdec.Text = dec.ToString();
            lb_selectfamt.Text = famt.ToString();
        }
        public void TotalRow()
        {
            // Sums tlamt, tlfamt and autamt over the rows of the bound page only, unlike DataBind,
            // which shows the server totals from the second table. With no table or no rows, all
            // three labels show 0.
            decimal tlamt = 0;
            decimal famt = 0;
            decimal decamt = 0;
            DataTable _dt = gvDetail.DataSource as DataTable;
            if (_dt != null && _dt.Rows.Count > 0)
            {
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    tlamt += _c.ToDecimal(_dt.Rows[i]["tlamt"]);
                    famt += _c.ToDecimal(_dt.Rows[i]["tlfamt"]);
                    decamt += _c.ToDecimal(_dt.Rows[i]["autamt"]);
                }
            }
            labSaleAmt.Text = tlamt.ToString();
            lbFamt.Text = famt.ToString();
            lbdecAmt.Text = decamt.ToString();
        }

        private void EnsureTheDocking_Load(object sender, EventArgs e)
        {
            InitializeData();
        }

        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            var ckb = sender as CheckBox;
            for (int i = 0; i < gvDetail.Rows.Count; i++)
            {
                // Every row, on any page, takes the select-all box's state, and then the selected
                // totals are worked out again.
                gvDetail.Rows[i].Cells["colChecked"].Value = cbAll.Checked;
            }
            TotalSelectRows();
        }



        /// <summary>
        /// 开票
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            // Invoicing needs a configured database with both a server and a database name. If
            // either is missing, the method stops before doing any work.
            var idbsetting = AppUtil.EnsuretheDBSetting;
            if (idbsetting == null || string.IsNullOrEmpty(idbsetting.Database) || string.IsNullOrEmpty(idbsetting.Server))
            {
                MessageBox.Show("请先完成配置数据库"); return;
            }

            // The loop below runs on the UI thread. DoEvents lets the loading form paint before
            // that work starts.
            frmLoading loading = new frmLoading();
            this.Invoke(new EventHandler((a, b) =>
            {
                loading.Show();
                BtnAdd.Enabled = false;
                Application.DoEvents();
            }));

            List<EnsureThe> list = new List<EnsureThe>();
            List<Dictionary<string, string>> bills = new List<Dictionary<string, string>>();
            int i = 0;
            // Taken from the check box as it is now, not from the stored search filters. It
            // chooses where GetEnsureTheDetail reads the details from.
            int isHistory = cbIshistory.Checked ? 1 : 0;
            foreach (DataGridViewRow row in gvDetail.Rows)
            {
                // i counts every grid row, including unchecked ones, because it is incremented
                // before the skip.
                i++;
                DataRowView dr = row.DataBoundItem as DataRowView;
                DataGridViewCheckBoxCell chk = row.Cells[colChecked.Name] as DataGridViewCheckBoxCell;
                // Skips rows that are unchecked or not bound to data.
                if (dr == null || chk == null || !_c.ToBoolean(chk.Value)) continue;
                var id = _c.ToInt(dr["Id"]);
                string dnoc = _c.IfNull(dr["docno"]);
                string cname = "";
                // With cbunity checked, the name is the row's invoice unit, or its customer name
                // when that is empty, and any dialog choice is ignored. All the other invoice
                // fields below still take the dialog values when SelectCustomer is true.
                if (cbunity.Checked)
                {
                    cname = string.IsNullOrEmpty(_c.IfNull(dr["invoiceunit"])) ? _c.IfNull(dr["custname"]) : _c.IfNull(dr["invoiceunit"]);
                }
                else
                {
                    cname = SelectCustomer ? _c.IfNull(FrmCustomer.CustomerName) : _c.IfNull(dr["custname"]);
                }
                string ccode = SelectCustomer ? _c.IfNull(FrmCustomer.CustomerCode) : _c.IfNull(dr["customercode"]);
                string remarks = _c.IfNull(dr["remarks"]);
                // A non-empty audit date is parsed under the current culture and written as
                // "yyyy-MM-dd HH:mm:ss". An empty one gives an empty DATE1.
                string date = _c.IfNull(dr["auditdate"]);
                decimal amt = _c.ToDecimal(dr["AUTAMT"]);
                string type = _c.IfNull(dr["dnotype"]);
                string taxpayerno = SelectCustomer ? _c.IfNull(FrmCustomer.TAXPAYERNO) : _c.IfNull(dr["taxpayerno"]);
                string invoice_addr = SelectCustomer ? _c.IfNull(FrmCustomer.INVOICE_ADDR) : _c.IfNull(dr["invoice_addr"]);
                string invoice_tel = SelectCustomer ? _c.IfNull(FrmCustomer.INVOICE_TEL) : _c.IfNull(dr["invoice_tel"]);
                string finance_tel = SelectCustomer ? _c.IfNull(FrmCustomer.FINANCE_TEL) : _c.IfNull(dr["finance_tel"]);
                string invoice_bank = SelectCustomer ? _c.IfNull(FrmCustomer.INVOICE_BANK) : _c.IfNull(dr["invoice_bank"]);
                string invoice_bankno = SelectCustomer ? _c.IfNull(FrmCustomer.INVOICE_BANKNO) : _c.IfNull(dr["invoice_bankno"]);
                string invoiceunit = SelectCustomer ? _c.IfNull(FrmCustomer.INVOICEUNIT) : _c.IfNull(dr["invoiceunit"]);
                EnsureThe ensureThe = new EnsureThe()
                {
                    XSDH = dnoc,
                    KHDM = ccode,
                    KHMC = cname,
                    BZ = string.Empty,
                    DATE1 = string.IsNullOrEmpty(date) ? string.Empty : DateTime.Parse(date).ToString("yyyy-MM-dd HH:mm:ss"),
                    AMT = amt,
                    taxpayerno = taxpayerno,
                    invoice_addr = invoice_addr,
                    invoice_tel = invoice_tel,
                    finance_tel = finance_tel,
                    invoice_bank = invoice_bank,
                    invoice_bankno = invoice_bankno,
                    invoiceunit = invoiceunit
                };
                // Each checked row's id and type are recorded for the remote update call made
                // after the save.
                bills.Add(new Dictionary<string, string>() { { "id", id.ToString() }, { "bt", type.ToString() } });

                var ds = new BLLBarCode().GetEnsureTheDetail(id, type, isHistory);
                // One document without detail lines stops the whole batch. Nothing is saved,
                // including rows already built, and the loading form and button are restored.
                if (ds == null || ds.Rows.Count == 0)
                {
                    SelectCustomer = false;
                    MessageBox.Show("无明细数据" + dnoc);
                    loading.Hide();
                    BtnAdd.Enabled = true;
                    return;
                }
                foreach (DataRow drd in ds.Rows)
                {
                    ensureThe.Items.Add(new EnsureTheItem()
                    {
                        CPDM = _c.IfNull(drd["prodcode"]),
                        cpmc = _c.IfNull(drd["prodname"]),
                        cpmc2 = _c.IfNull(drd["prodname"]),
                        cpdw = _c.ToDecimal(drd["cpy"]) == 1 ? "升" : _c.IfNull(drd["unitname"]),
                        cpsl = _c.ToDecimal(drd["qty"]),
                        cpdj = _c.ToDecimal(drd["ORPRICE"]),
                        hsdj = _c.ToDecimal(drd["taxPrice"]),
                        bhsje = _c.ToDecimal(drd["NotaxAmt"]),
                        se = _c.ToDecimal(drd["AmountofTax"]),
                        hsje = _c.ToDecimal(drd["taxAmt"]),
                        sl = _c.ToDecimal(drd["tax"]),
                        zkl = 1,
                        cpy = _c.ToDecimal(drd["cpy"]),
                        tax_categorycode = _c.IfNull(drd["tax_categorycode"]),//税收分类编码
                        packnumber = _c.IfNull(drd["packnumber"])//发货单号
                    });
                }
                list.Add(ensureThe);
                // The one-second pause happens only when a checked row falls at a grid position
                // that is a multiple of 30. If rows 1 to 60 are all checked, it pauses after rows
                // 30 and 60.
                if (i % 30 == 0)
                    Thread.Sleep(1000);
            }
            // Cleared so that a later direct click on the add button uses the grid's own customer
            // data.
            SelectCustomer = false;

            var ensureBLL = new BLLEnsurethe();
            loading.Hide();
            // The remote service is called only after the local save succeeds. If that call fails,
            // the saved records stay and only the service's message is shown.
            if (ensureBLL.Save(list))
            {
                QPYunERPServerCaller caller = new QPYunERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);

                // Sends the bills as JSON with the current rent and chain ids. A State of zero or
                // more counts as success.
                RequestPacket rp = new RequestPacket("BarCodeAction.UpdateEnsureThe");
                rp.SetParameter("bills", bills.ObjectToJson());
                rp.SetParameter("rentid", AppUtil.CurrentRentId);
                rp.SetParameter("chainid", AppUtil.CurrentChainId);
                var response = caller.Entrance(rp);
                BtnAdd.Enabled = true;
                if (response.State >= 0)
                {
                    MessageBox.Show("开票成功");
                    // Runs the search again with the current filters so the grid reflects the new
                    // state.
                    BtnSerch_Click(null, null);
                }
                else
                {
                    MessageBox.Show(response.Message);
                }
            }
            else
            {
                // When the save fails, the errors collected by the save logic are shown and no
                // remote call is made.
                MessageBox.Show(ensureBLL.Logger.EMessages.ToString());
            }
            BtnAdd.Enabled = true;
        }

        private void btn_sync_Click(object sender, EventArgs e)
        {
            // The button stays disabled while the modal sync dialog, owned by this form, is open.
            this.Invoke(new Action(() =>
            {
                btn_sync.Enabled = false;
            }));
            var frm = new EnsureSyncTicketno();
            frm.Owner = this;
            frm.ShowDialog();
            btn_sync.Enabled = true;
        }

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // Before any search there are no stored filters, so a full search runs and goes back
            // to page 1. After that, only the page changes and the stored filters are reused.
            if (condtions == null)
            {
                BtnSerch_Click(sender, e);
            }
            else
                DataBind();
        }

        private void gvDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Column 0 is the button column and cannot be sorted.
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                // An Ascending arrow flips to Descending, and any other arrow state gives
                // Ascending. The first click on a new column therefore sorts ascending.
                if (gvDetail.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    gvDirection = SortOrder.Descending;
                }
                else
                {
                    gvDirection = SortOrder.Ascending;
                }
                winFormPager1.CurrentPage = 1;
                // The search runs again, which rebuilds the filters from the current inputs and
                // rebinds at page 1.
                BtnSerch_Click(sender, e);
            }
        }
    }
}
