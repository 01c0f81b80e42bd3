/*
 * Queries return-bill detail rows from BLLBarCode and shows them in a paged grid. The filters are
 * a date range, document number, route, customer and checked warehouses. Checked rows are then
 * printed through ShowEditRS with the style chosen in cbReportStyle. Searching, paging and
 * server-side sorting all run through btnSearch_Click, which reads the shared sortColumn and
 * gvDirection fields and the pager's current page. Printing copies the checked rows into a
 * separate table and reports print counts and product/warehouse pairs to the service before
 * showing the print. It re-runs the search when the count update returns 1.
 */
using BarCode.Styles;
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Xparts.QPYun.Contract.Data;
using XFrame.Data;
using XFrame.Json;
using XFrame.Util;
using XFrame.Win;
using XFrame.Win.Forms;

namespace BarCode
{
    public class frmReturnCodeByBill : XFrame.Win.Forms.BaseForm
    {
        /// <summary>
        /// Cached bill type, built on the first read of CurrentBillType unless the setter supplied
        /// one earlier.
        /// </summary>
        private BillType _bt;

        public BillType CurrentBillType
        {
            get
            {
                // The first read builds the bill type from the form's Parameter and Text, and
                // later reads return that same instance.
                if (_bt == null)
                {
                    _bt = new BillType();
                    _bt.Code = base.Parameter;
                    _bt.Title = base.Text;

                }
                return _bt;
            }
            set
            {
                _bt = value;
            }
        }
        private IContainer components = null;
        private int sortColumn = 0;
        private SortOrder gvDirection;
        private Panel pnlSearch;
        private DateTimePicker dateEnd;
        private DateTimePicker dateBegin;
        private Label label2;
        private Label lblDateBegin;
        private Label lblRoute;
        private Button btnSearch;
        private Label lblCustomer;
        private ComboBox cbRoute;
        private DataGridView gvStkDetail;
        private TextBox txtDocno;
        private Label lblDocno;
        private Label lblWhId;
        private TableLayoutPanel tlpSearch;
        private TextBoxExt txtCustomer;
        private ComCheckBoxList comCheckBoxList;
        private ComboBox cbReportStyle;
        private Button btnPrint;
        private Button btnSaveDisplay;
        private TableLayoutPanel tableLayoutPanel1;
        private WinFormPager winFormPager1;
        private Button btnEdit;
        BLLBarCode bll = new BLLBarCode();
        private EventHandler styleIndexChanged;
        public frmReturnCodeByBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Rebuilds the style list with one item per GetPrintStyles key, its Value holding the key
        /// as text, then appends the "EDIT" item last.
        /// </summary>
        protected void InitializeData()
        {
            cbReportStyle.Items.Clear();
            Dictionary<int, string> styles = AppUtil.GetPrintStyles(CurrentBillType);
            foreach (int v in styles.Keys)
            {
                cbReportStyle.Items.Add(new ComboxItem { Text = styles[v], Value = v.ToString() });
            }
            cbReportStyle.Items.Add(new ComboxItem { Text = "编辑样式", Value = "EDIT" });
            // The previous delegate is detached before a new one is stored, so btnEdit_Click can
            // call this repeatedly and still leave exactly one handler attached.
            cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
            styleIndexChanged = new EventHandler((s, e) =>
            {
                var item = cbReportStyle.SelectedItem as ComboxItem;
                if (item == null)
                {
                    return;
                }
                else if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                {
                    // The style dialog receives the grid's current DataTable, so a search must
                    // have bound data first.
                    if (gvStkDetail.DataSource == null)
                    {
                        MessageBox.Show("请先查询");
                        return;
                    }
                    // EDIT is the last item, so with three styles plus EDIT the index is 3 and the
                    // count is 4. The first test fails and selection moves to index 0. That
                    // re-raises this handler on a non-EDIT item, which does nothing further, and
                    // EDIT is no longer selected when printing.
                    int lastIndex = cbReportStyle.SelectedIndex;
                    if (cbReportStyle.Items.Count > 0 && lastIndex < cbReportStyle.Items.Count - 1)
                    {
                        cbReportStyle.SelectedIndex = lastIndex;
                    }
                    else if (cbReportStyle.Items.Count > 1)
                    {
                        cbReportStyle.SelectedIndex = 0;
                    }
                    DataTable data = (DataTable)gvStkDetail.DataSource;
                    StyleCodeList dia = new StyleCodeList(CurrentBillType.Code, data);
                    dia.ShowDialog();
                }
            });
            cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            // When GetPrintStyles returns no entries, index 0 is the EDIT item, so this selection
            // runs the EDIT branch immediately.
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
        }

        private void frmReturnCodeByBill_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;
            InitializeData();

            DataTable dt = bll.GetRoute();
            // A blank row is inserted at position 0 so the route combo starts with no route
            // chosen.
            DataRow dr = dt.NewRow();
            dt.Rows.InsertAt(dr, 0);
            cbRoute.DisplayMember = "Name";
            cbRoute.ValueMember = "Id";
            cbRoute.DataSource = dt;

            DataTable dw = bll.GetStore();
            comCheckBoxList.DataSource = dw;
            comCheckBoxList.DisplayMember = "Name";
            comCheckBoxList.ValueMember = "Id";
            // The checkbox column goes in at index 0, which gvStkDetail_ColumnHeaderMouseClick
            // relies on for select-all.
            gvDetailAddButton();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() => { btnSearch.Enabled = false; }));
            string sortColumnName = string.Empty;
            // sortColumn 0 means no ordering has been chosen. Otherwise the Oracle NLSSORT
            // expression orders by pinyin on the server, e.g. column X descending gives
            // "nlssort(X,'NLS_SORT=SCHINESE_PINYIN_M') desc ".
            if (sortColumn > 0)
            {
                sortColumnName = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", gvStkDetail.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending)
                {
                    sortColumnName += " desc ";
                }
            }

            string dateBegin1, dateEnd1, cusname, docno, whid, whids, routeid;
            dateBegin1 = dateBegin.Text.ToString();
            // One day is added to the end date, so picking the 5th sends the 6th and the whole 5th
            // stays inside the range.
            DateTime tmpdateEnd = _c.ToDate(dateEnd.Text);
            tmpdateEnd = tmpdateEnd.AddDays(1);
            dateEnd1 = tmpdateEnd.ToString("yyyy-MM-dd");
            cusname = txtCustomer.Text;
            docno = txtDocno.Text;
            whid = comCheckBoxList.GetItemValue();
            // The checked warehouse ids arrive comma-terminated, so "1,2," is trimmed to "1,2".
            whids = whid.TrimEnd(new char[] { ',' });
            routeid = _c.ToString(cbRoute.SelectedValue);
            ResponsePacket resp = bll.GetReturnInfo(dateBegin1, dateEnd1, cusname, docno, routeid, whids, _bt.Code, winFormPager1.CurrentPage, (int)winFormPager1.PageSize, sortColumnName);
            // The record count is reset before the result check, so a failed query leaves the
            // pager at zero with an empty grid.
            winFormPager1.RecordCount = 0;
            btnSearch.Enabled = true;
            if (resp.State != ResultState.Success)
            {
                gvStkDetail.DataSource = null;
                return;
            }
            // The service returns the rows under "ReturnInfo" and the total row count across all
            // pages under "rcount".
            gvStkDetail.DataSource = resp.GetResultItemValue("ReturnInfo");
            winFormPager1.RecordCount = _c.ToInt(resp.GetResultItemValue("rcount"));
            winFormPager1.InitPageInfo();

            //列
            if (gvStkDetail.Columns["仓位"] != null)
            {
                gvStkDetail.Columns["仓位"].ReadOnly = true;
            }
            if (gvStkDetail.Columns["基本条码"] != null)
            {
                gvStkDetail.Columns["基本条码"].ReadOnly = true;
            }
            if (gvStkDetail.Columns["条形码"] != null)
            {
                gvStkDetail.Columns["条形码"].ReadOnly = true;
            }
            if (gvStkDetail.Columns["配件资料供应商"] != null)
            {
                // The supplier column is hidden by default and shown only when the user parameters
                // contain a "VendorSecret" key row.
                gvStkDetail.Columns["配件资料供应商"].Visible = false;
            }
            DataTable dt = AppUtil.UserParameters;
            if (dt != null && dt.Rows.Count > 0)
            {
                DataRow[] drs = dt.Select("key='VendorSecret'");
                if (drs.Length > 0)
                {
                    if (gvStkDetail.Columns["配件资料供应商"] != null)
                    {
                        gvStkDetail.Columns["配件资料供应商"].Visible = true;
                    }
                }
            }
            // The header glyph records the direction just sent to the service. The header click
            // handler reads it to choose the next direction.
            if (sortColumn > 0)
            {
                if (gvDirection == SortOrder.Descending)
                {
                    gvStkDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    gvStkDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }
            // Rows on screen are one server page, so ordering must come from the re-query and not
            // from a local sort of that page.
            foreach (DataGridViewColumn column in gvStkDetail.Columns)
            {
                //设置为Programmatic 是禁止自动排序
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            // The saved layout under "STDD" is applied last, after the visibility changes above.
            // btnSaveDisplay_Click writes to that same key.
            AppUtil.SetDisplayConfig(gvStkDetail, "STDD");
        }

        private void gvDetailAddButton()
        {
            // The name check keeps repeated calls from adding a second checkbox column. The column
            // binds to the "ids" data property.
            if (!gvStkDetail.Columns.Contains("cb_checks"))
            {
                DataGridViewCheckBoxColumn check = new DataGridViewCheckBoxColumn();
                check.HeaderText = "全选";
                check.Name = "cb_checks";
                check.FalseValue = false;
                check.TrueValue = true;
                check.DataPropertyName = "ids";
                gvStkDetail.Columns.Insert(0, check);
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The EDIT entry is not a printable style, so printing needs a real style item.
            var item = cbReportStyle.SelectedItem as ComboxItem;
            if (item == null)
            {
                return;
            }
            else if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }

            this.Invoke(new Action(() => { btnPrint.Enabled = false; }));
            ShowEditRS frmEidtRs = new ShowEditRS(CurrentBillType);
            DataTable dttemp1 = gvStkDetail.DataSource as DataTable;
            if (dttemp1 == null)
            {
                MessageBox.Show("没有要打印的数据！");
                btnPrint.Enabled = true;
                return;
            }
            DataTable dttemp = new DataTable();
            DataRow drTemp = dttemp1.NewRow();            
            // Each grid row with a ticked checkbox is matched to its source row by detailId, and
            // only the first match is imported into a clone of the table. Rows are therefore
            // printed in grid order.
            if (dttemp1 != null && dttemp1.Rows.Count > 0)
            {
                dttemp = dttemp1.Clone();
                for (int i = 0; i < gvStkDetail.Rows.Count; i++)
                {                    
                    if (_c.ToBoolean(gvStkDetail.Rows[i].Cells["cb_checks"].Value) == true)
                    {
                        DataRow[] drs = dttemp1.Select(string.Format("detailId='{0}'", _c.IfNull(gvStkDetail.Rows[i].Cells["detailId"].Value)));
                        if (drs.Length > 0)
                        {
                            drTemp = drs[0];
                            dttemp.ImportRow(drTemp);
                        }
                    }
                }
            }
            if (dttemp.Rows.Count <= 0 )
            {
                MessageBox.Show("请选择要打印的数据！");
                btnPrint.Enabled = true;
                return;
            }
            frmEidtRs.DataSource = dttemp;
            // The style's dictionary key, as text, is used as the style file name.
            frmEidtRs.StyleFileName = item.Value;

            StringBuilder sb = new StringBuilder(256);
            List<string> idlist = new List<string>();
            string jsonidList = JsonUtil.ObjectToJson(idlist);
            StringBuilder sb2 = new StringBuilder(256);
            // Two comma-terminated lists are built from the copied rows. For example, detailId 7
            // printing 2 copies and detailId 9 printing 1 gives "7_2,9_1,". The second list pairs
            // prodid with wid the same way.
            foreach (DataRow dr in frmEidtRs.DataSource.Rows)
            {
                sb.AppendFormat("{0}_{1},", _c.ToInt(dr["detailId"]), _c.ToInt(dr["打印张数"]));
                sb2.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["wid"]));
            }
            var ret = bll.UpdatePrintNumByST(sb.ToString(), jsonidList);

            // A result of 1 re-runs the search on the current page so the grid shows updated
            // values. The rows to print were already copied into frmEidtRs.DataSource, so the
            // refresh does not change them.
            if (ret == 1)
            {
                btnSearch_Click(btnPrint, new EventArgs());
            }
            bll.UpdateIsReplay(sb2.ToString());
            btnPrint.Enabled = true;
            frmEidtRs.ShowPrint();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() => { btnEdit.Enabled = false; }));
            DataTable data = (DataTable)gvStkDetail.DataSource;
            if (data == null)
            {
                MessageBox.Show("请先查询");
                btnEdit.Enabled = true;
                return;
            }
            // After the style dialog closes, InitializeData reloads the style list so changed
            // styles appear.
            FrmStyles srd = new FrmStyles(CurrentBillType.Code, data);
            srd.ShowDialog();
            InitializeData();
            btnEdit.Enabled = true;
        }
        private void tlpSearch_DoubleClick(object sender, EventArgs e)
        {
            // btnEdit starts hidden, and double-clicking the search area toggles it.
            btnEdit.Visible = !btnEdit.Visible;
        }

        private void gvStkDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string header = e.Column.HeaderText;
            // Runs for every column the grid adds, including each data-bound column on every
            // rebind.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(header))//不显示纯数字及图片列
            {
                e.Column.Visible = false;
            }
        }

        private void comCheckBoxList_ItemClick(object sender, ItemCheckEventArgs e)
        {
            string info = comCheckBoxList.GetItemText(comCheckBoxList.Items[e.Index]);
            MessageBox.Show(info);
        }

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // The pager has already changed CurrentPage, so the search fetches that page with the
            // current sort.
            btnSearch_Click(sender, e);
        }

        private void gvStkDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Columns after index 1 trigger a server sort. A column whose glyph shows Ascending
            // switches to Descending, and any other state switches to Ascending, so the first
            // click sorts ascending. The page resets to 1 because the old page number means
            // nothing under the new order.
            if (e.ColumnIndex > 1)
            {
                sortColumn = e.ColumnIndex;
                if (gvStkDetail.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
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
            else if (e.ColumnIndex == 0)
            {
                if (gvStkDetail.Rows.Count > 0)
                {
                    gvStkDetail.CurrentCell.OwningColumn.Selected = false;
                    if (_c.ToBoolean(gvStkDetail.Rows[0].Cells["cb_checks"].Value))
                    {
                        foreach (DataGridViewRow row in gvStkDetail.Rows)
                        {
                            row.Cells["cb_checks"].Value = false;
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow row in gvStkDetail.Rows)
                        {
                            row.Cells["cb_checks"].Value = true;
                        }
                    }
                    gvStkDetail.EndEdit();
                }
            }
        }

        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {
            // Saves the grid layout under "STDD", the same key that btnSearch_Click applies after
            // each query.
            bool result = AppUtil.SaveDisplayConfig(gvStkDetail, "STDD");
            if (result)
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
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during explicit disposal, and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            XFrame.Win.Controls.IOProperty iop39 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop40 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop41 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop42 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop43 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop44 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop45 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop46 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop47 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop48 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop49 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop50 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop51 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop52 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop53 = new XFrame.Win.Controls.IOProperty();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmReturnCodeByBill));
            XFrame.Win.Controls.IOProperty iop97 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop98 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop99 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop100 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop101 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop102 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop103 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty iop104 = new XFrame.Win.Controls.IOProperty();
            pnlSearch = new System.Windows.Forms.Panel();
            tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            lblDateBegin = new System.Windows.Forms.Label();
            dateBegin = new System.Windows.Forms.DateTimePicker();
            label2 = new System.Windows.Forms.Label();
            dateEnd = new System.Windows.Forms.DateTimePicker();
            lblRoute = new System.Windows.Forms.Label();
            cbRoute = new System.Windows.Forms.ComboBox();
            lblDocno = new System.Windows.Forms.Label();
            txtDocno = new System.Windows.Forms.TextBox();
            lblCustomer = new System.Windows.Forms.Label();
            lblWhId = new System.Windows.Forms.Label();
            cbReportStyle = new System.Windows.Forms.ComboBox();
            btnSaveDisplay = new System.Windows.Forms.Button();
            txtCustomer = new TextBoxExt();
            btnSearch = new System.Windows.Forms.Button();
            comCheckBoxList = new ComCheckBoxList();
            btnPrint = new System.Windows.Forms.Button();
            btnEdit = new System.Windows.Forms.Button();
            gvStkDetail = new System.Windows.Forms.DataGridView();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            winFormPager1 = new WinFormPager();
            ((System.ComponentModel.ISupportInitialize)_ep).BeginInit();
            pnlSearch.SuspendLayout();
            tlpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gvStkDetail).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // pnlSearch
            // 
            pnlSearch.Controls.Add(tlpSearch);
            pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            _iop.SetIOProperty(pnlSearch, iop39);
            pnlSearch.Location = new System.Drawing.Point(0, 0);
            pnlSearch.Name = "pnlSearch";
            pnlSearch.Size = new System.Drawing.Size(988, 68);
            pnlSearch.TabIndex = 0;
            // 
            // tlpSearch
            // 
            tlpSearch.ColumnCount = 15;
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 103F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 138F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            tlpSearch.Controls.Add(lblDateBegin, 0, 0);
            tlpSearch.Controls.Add(dateBegin, 1, 0);
            tlpSearch.Controls.Add(label2, 2, 0);
            tlpSearch.Controls.Add(dateEnd, 3, 0);
            tlpSearch.Controls.Add(lblRoute, 6, 0);
            tlpSearch.Controls.Add(cbRoute, 7, 0);
            tlpSearch.Controls.Add(lblDocno, 4, 0);
            tlpSearch.Controls.Add(txtDocno, 5, 0);
            tlpSearch.Controls.Add(lblCustomer, 8, 0);
            tlpSearch.Controls.Add(lblWhId, 10, 0);
            tlpSearch.Controls.Add(cbReportStyle, 0, 1);
            tlpSearch.Controls.Add(btnSaveDisplay, 4, 1);
            tlpSearch.Controls.Add(txtCustomer, 9, 0);
            tlpSearch.Controls.Add(btnSearch, 12, 0);
            tlpSearch.Controls.Add(comCheckBoxList, 11, 0);
            tlpSearch.Controls.Add(btnPrint, 0, 1);
            tlpSearch.Controls.Add(btnEdit, 2, 1);
            tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            _iop.SetIOProperty(tlpSearch, iop40);
            tlpSearch.Location = new System.Drawing.Point(0, 0);
            tlpSearch.Name = "tlpSearch";
            tlpSearch.RowCount = 2;
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpSearch.Size = new System.Drawing.Size(988, 68);
            tlpSearch.TabIndex = 23;
            tlpSearch.DoubleClick += tlpSearch_DoubleClick;
            // 
            // lblDateBegin
            // 
            lblDateBegin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDateBegin.AutoSize = true;
            _iop.SetIOProperty(lblDateBegin, iop41);
            lblDateBegin.Location = new System.Drawing.Point(5, 9);
            lblDateBegin.Name = "lblDateBegin";
            lblDateBegin.Size = new System.Drawing.Size(35, 12);
            lblDateBegin.TabIndex = 10;
            lblDateBegin.Text = "日 期";
            // 
            // dateBegin
            // 
            dateBegin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dateBegin.CustomFormat = "yyyy-MM-dd";
            dateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            _iop.SetIOProperty(dateBegin, iop42);
            dateBegin.Location = new System.Drawing.Point(46, 4);
            dateBegin.Name = "dateBegin";
            dateBegin.Size = new System.Drawing.Size(97, 21);
            dateBegin.TabIndex = 8;
            // 
            // label2
            // 
            label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            label2.AutoSize = true;
            _iop.SetIOProperty(label2, iop43);
            label2.Location = new System.Drawing.Point(149, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(14, 12);
            label2.TabIndex = 11;
            label2.Text = "至";
            // 
            // dateEnd
            // 
            dateEnd.CustomFormat = "yyyy-MM-dd";
            dateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            _iop.SetIOProperty(dateEnd, iop44);
            dateEnd.Location = new System.Drawing.Point(169, 3);
            dateEnd.Name = "dateEnd";
            dateEnd.Size = new System.Drawing.Size(97, 21);
            dateEnd.TabIndex = 9;
            // 
            // lblRoute
            // 
            lblRoute.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblRoute.AutoSize = true;
            _iop.SetIOProperty(lblRoute, iop45);
            lblRoute.Location = new System.Drawing.Point(431, 9);
            lblRoute.Name = "lblRoute";
            lblRoute.Size = new System.Drawing.Size(35, 12);
            lblRoute.TabIndex = 12;
            lblRoute.Text = "线 路";
            // 
            // cbRoute
            // 
            cbRoute.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            cbRoute.FormattingEnabled = true;
            _iop.SetIOProperty(cbRoute, iop46);
            cbRoute.Location = new System.Drawing.Point(472, 5);
            cbRoute.Name = "cbRoute";
            cbRoute.Size = new System.Drawing.Size(94, 20);
            cbRoute.TabIndex = 13;
            // 
            // lblDocno
            // 
            lblDocno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblDocno.AutoSize = true;
            _iop.SetIOProperty(lblDocno, iop47);
            lblDocno.Location = new System.Drawing.Point(281, 9);
            lblDocno.Name = "lblDocno";
            lblDocno.Size = new System.Drawing.Size(35, 12);
            lblDocno.TabIndex = 19;
            lblDocno.Text = "单 号";
            // 
            // txtDocno
            // 
            txtDocno.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _iop.SetIOProperty(txtDocno, iop48);
            txtDocno.Location = new System.Drawing.Point(322, 4);
            txtDocno.Name = "txtDocno";
            txtDocno.Size = new System.Drawing.Size(94, 21);
            txtDocno.TabIndex = 20;
            // 
            // lblCustomer
            // 
            lblCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblCustomer.AutoSize = true;
            _iop.SetIOProperty(lblCustomer, iop49);
            lblCustomer.Location = new System.Drawing.Point(581, 9);
            lblCustomer.Name = "lblCustomer";
            lblCustomer.Size = new System.Drawing.Size(35, 12);
            lblCustomer.TabIndex = 1;
            lblCustomer.Text = "客 户";
            // 
            // lblWhId
            // 
            lblWhId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblWhId.AutoSize = true;
            _iop.SetIOProperty(lblWhId, iop50);
            lblWhId.Location = new System.Drawing.Point(731, 9);
            lblWhId.Name = "lblWhId";
            lblWhId.Size = new System.Drawing.Size(35, 12);
            lblWhId.TabIndex = 21;
            lblWhId.Text = "仓 库";
            // 
            // cbReportStyle
            // 
            cbReportStyle.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tlpSearch.SetColumnSpan(cbReportStyle, 2);
            cbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbReportStyle.FormattingEnabled = true;
            _iop.SetIOProperty(cbReportStyle, iop51);
            cbReportStyle.Location = new System.Drawing.Point(3, 39);
            cbReportStyle.Name = "cbReportStyle";
            cbReportStyle.Size = new System.Drawing.Size(140, 20);
            cbReportStyle.TabIndex = 16;
            // 
            // btnSaveDisplay
            // 
            btnSaveDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tlpSearch.SetColumnSpan(btnSaveDisplay, 2);
            _iop.SetIOProperty(btnSaveDisplay, iop52);
            btnSaveDisplay.Location = new System.Drawing.Point(422, 37);
            btnSaveDisplay.Name = "btnSaveDisplay";
            btnSaveDisplay.Size = new System.Drawing.Size(74, 23);
            btnSaveDisplay.TabIndex = 18;
            btnSaveDisplay.Text = "保存布局";
            btnSaveDisplay.UseVisualStyleBackColor = true;
            btnSaveDisplay.Click += btnSaveDisplay_Click;
            // 
            // txtCustomer
            // 
            txtCustomer.AllowSpace = false;
            txtCustomer.ChoiceArray = (System.Collections.ArrayList)resources.GetObject("txtCustomer.ChoiceArray");
            txtCustomer.ChoicOnly = false;
            txtCustomer.Filed = "SUGGESTCUSTOMERNAME";
            _iop.SetIOProperty(txtCustomer, iop53);
            txtCustomer.Location = new System.Drawing.Point(622, 3);
            txtCustomer.Name = "txtCustomer";
            txtCustomer.OffsetY = 0;
            txtCustomer.Size = new System.Drawing.Size(94, 21);
            txtCustomer.TabIndex = 19;
            // 
            // btnSearch
            // 
            btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _iop.SetIOProperty(btnSearch, iop97);
            btnSearch.Location = new System.Drawing.Point(910, 3);
            btnSearch.Name = "btnSearch";
            btnSearch.Size = new System.Drawing.Size(60, 23);
            btnSearch.TabIndex = 15;
            btnSearch.Text = "查询";
            btnSearch.UseVisualStyleBackColor = true;
            btnSearch.Click += btnSearch_Click;
            // 
            // comCheckBoxList
            // 
            comCheckBoxList.DataSource = null;
            comCheckBoxList.DisplayMember = "";
            _iop.SetIOProperty(comCheckBoxList, iop98);
            comCheckBoxList.Location = new System.Drawing.Point(772, 3);
            comCheckBoxList.MaximumSize = new System.Drawing.Size(132, 23);
            comCheckBoxList.MinimumSize = new System.Drawing.Size(132, 23);
            comCheckBoxList.Name = "comCheckBoxList";
            comCheckBoxList.Size = new System.Drawing.Size(132, 23);
            comCheckBoxList.TabIndex = 23;
            comCheckBoxList.ValueMember = "";
            // 
            // btnPrint
            // 
            btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tlpSearch.SetColumnSpan(btnPrint, 2);
            _iop.SetIOProperty(btnPrint, iop99);
            btnPrint.Location = new System.Drawing.Point(149, 37);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(61, 23);
            btnPrint.TabIndex = 17;
            btnPrint.Text = "打印";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += btnPrint_Click;
            // 
            // btnEdit
            // 
            btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            tlpSearch.SetColumnSpan(btnEdit, 2);
            _iop.SetIOProperty(btnEdit, iop100);
            btnEdit.Location = new System.Drawing.Point(272, 37);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(74, 23);
            btnEdit.TabIndex = 24;
            btnEdit.Text = "编辑";
            btnEdit.UseVisualStyleBackColor = true;
            btnEdit.Visible = false;
            btnEdit.Click += btnEdit_Click;
            // 
            // gvStkDetail
            // 
            gvStkDetail.AllowUserToAddRows = false;
            gvStkDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvStkDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            _iop.SetIOProperty(gvStkDetail, iop101);
            gvStkDetail.Location = new System.Drawing.Point(3, 3);
            gvStkDetail.Name = "gvStkDetail";
            gvStkDetail.RowTemplate.Height = 23;
            gvStkDetail.Size = new System.Drawing.Size(982, 380);
            gvStkDetail.TabIndex = 18;
            gvStkDetail.ColumnAdded += gvStkDetail_ColumnAdded;
            gvStkDetail.ColumnHeaderMouseClick += gvStkDetail_ColumnHeaderMouseClick;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(gvStkDetail, 0, 0);
            tableLayoutPanel1.Controls.Add(winFormPager1, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            _iop.SetIOProperty(tableLayoutPanel1, iop102);
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 68);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new System.Drawing.Size(988, 416);
            tableLayoutPanel1.TabIndex = 19;
            // 
            // winFormPager1
            // 
            winFormPager1.CurrentPage = 1;
            winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            _iop.SetIOProperty(winFormPager1, iop103);
            winFormPager1.Location = new System.Drawing.Point(3, 389);
            winFormPager1.Name = "winFormPager1";
            winFormPager1.PageSize = PageSizeRange.PageSize30;
            winFormPager1.RecordCount = 0;
            winFormPager1.Size = new System.Drawing.Size(982, 24);
            winFormPager1.TabIndex = 19;
            winFormPager1.PageChanged += winFormPager1_PageChanged;
            // 
            // frmReturnCodeByBill
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(988, 484);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(pnlSearch);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmReturnCodeByBill";
            Text = "汽配云条码打印";
            Load += frmReturnCodeByBill_Load;
            ((System.ComponentModel.ISupportInitialize)_ep).EndInit();
            pnlSearch.ResumeLayout(false);
            tlpSearch.ResumeLayout(false);
            tlpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gvStkDetail).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion


    }
}
