/*
 * Queries task tags from a remote server, shows them in a paged, server-sorted grid and prints
 * them with a chosen report style. Loading fills the style list and the logistics-area list.
 * Search clicks, page changes and header clicks all go through btnSearch_Click to OnRead, which
 * builds one request from the filters, the sort fields and the pager, then rebinds the grid. The
 * grid's DataTable is the shared state that printing, style editing and the clear button read or
 * change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BarCode.Styles;
namespace BarCode
{
    /// <summary>
    /// 任务级别的工单
    /// </summary>
    public partial class FrmTaskTag : XFrame.Win.Forms.BaseForm
    {
        public FrmTaskTag()
        {
            InitializeComponent();
        }

        private BillType _bt;
        /// <summary>
        /// Keeps the handler attached to cbReportStyle so InitializeData can detach it before
        /// attaching a new one; otherwise each reload would add another handler.
        /// </summary>
        private EventHandler styleIndexChanged;

        /// <summary>
        /// 单据类型
        /// </summary>
        public BillType BillType
        {
            get
            {
                // Built on first access from Parameter and the form's Text when nothing was
                // assigned; assigning null makes the next get rebuild it.
                if (null == _bt)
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
        /// 加载可选择的样式
        /// </summary>
        protected void InitializeData()
        {
            // Cleared first because this method also runs again after style editing, which would
            // otherwise duplicate the entries.
            cbReportStyle.Items.Clear();
            Dictionary<int, string> admins = AppUtil.GetPrintStyles(this.BillType);
            foreach (int adminId in admins.Keys)
            {
                cbReportStyle.Items.Add(new ComboxItem { Text = admins[adminId], Value = adminId.ToString() });
            }
            // The first real style is selected before the edit entry is appended, so the edit
            // entry is never the default; with no styles, nothing is selected.
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
            // This entry is always appended last, and the handler recognises it by its Value
            // "EDIT", ignoring case.
            cbReportStyle.Items.Add(new ComboxItem { Text = "编辑样式", Value = "EDIT" });
            cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
            styleIndexChanged = new EventHandler((s, e) =>
            {
                ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
                if (null == item)
                {
                    return;
                }
                if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                {
                    if (null == this.gvTaskTag.DataSource)
                    {
                        MessageBox.Show("请先查询");
                    }
                    else
                    {
                        int index = cbReportStyle.SelectedIndex;
                        // Moves the selection off the edit entry before the dialog opens. Example:
                        // three styles plus the edit entry give Count 4; choosing the edit entry
                        // gives index 3, which fails 3 < 3, so the selection falls back to 0. That
                        // change raises the event again, but the item is then not the edit entry.
                        if (cbReportStyle.Items.Count > 0 && index < cbReportStyle.Items.Count - 1)
                        {
                            cbReportStyle.SelectedIndex = index;
                        }
                        else if (cbReportStyle.Items.Count > 1)
                        {
                            cbReportStyle.SelectedIndex = 0;
                        }
                        DataTable dt = (DataTable)this.gvTaskTag.DataSource;
                        StyleCodeList fs = new StyleCodeList(this.BillType.Code, dt);
                        fs.ShowDialog();
                    }
                    return;
                }
            });
            cbReportStyle.SelectedIndexChanged += styleIndexChanged;

            // A blank row is inserted at index 0 so the list can start with no logistics area
            // chosen.
            DataTable dtLogisticsArea = new  BarCode.BLLBarCode().GetLogisticsArea();
            if (null != dtLogisticsArea)
            {
                DataRow dr = dtLogisticsArea.NewRow();
                dtLogisticsArea.Rows.InsertAt(dr, 0);
                this.cbbLogisticsArea.DisplayMember = "Name";
                this.cbbLogisticsArea.ValueMember = "Id";
                this.cbbLogisticsArea.DataSource = dtLogisticsArea;
            }
        }

        protected void OnRead()
        {
            // No ordering is sent while sortColumn is 0. Otherwise the value is the column Name,
            // plus " desc " for descending; ascending sends the bare name.
            string sortColumnStr = string.Empty;

            if (sortColumn > 0)
            {
                sortColumnStr = gvTaskTag.Columns[sortColumn].Name;
                if (gvDirection == System.Windows.Forms.SortOrder.Descending)
                {
                    sortColumnStr += " desc ";
                }
            }
            Util.QPYunERPServerCaller caller = new Util.QPYunERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            Xparts.QPYun.Contract.Data.RequestPacket req = new Xparts.QPYun.Contract.Data.RequestPacket("BarCodeAction.GetTaskTagList");
            req.SetParameter("typeid", this.BillType.Code);
            req.SetParameter("tagname", this.txtTagName.Text.Trim());
            // Only a null SelectedValue skips the filter; any other value is sent as its string
            // form.
            if (cbbLogisticsArea.SelectedValue != null)
            {
                req.SetParameter("logisticsareaid", this.cbbLogisticsArea.SelectedValue.ToString());
            }
            req.SetParameter("chainid", AppUtil.CurrentChainId);
            req.SetParameter("rentid", AppUtil.CurrentRentId);
            req.SetParameter("orderBy", sortColumnStr);
            req.Pager.PageSize = (int)winFormPager1.PageSize;
            req.Pager.PageIndex = winFormPager1.CurrentPage;
            var resp = caller.Entrance(req);
            DataTable dt = resp.GetResultItemValue("table") as System.Data.DataTable;
            // When the table has a 打印张数 column, any row whose value converts to zero or less is
            // raised to 1, so each fetched row starts with at least one copy.
            if (dt != null && dt.Columns.Contains("打印张数"))
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (XFrame.Util._c.ToDecimal(dr["打印张数"]) <= 0)
                    {
                        dr["打印张数"] = 1;
                    }
                }
            }
            this.gvTaskTag.DataSource = dt;
            // The pager is told the total count from "rcount" and then refreshes its page display.
            winFormPager1.RecordCount = XFrame.Util._c.ToInt(resp.GetResultItemValue("rcount"));
            winFormPager1.InitPageInfo();
            #region 排序显示
            // The glyph is set again after binding because the header click handler reads it to
            // decide the next direction.
            if (sortColumn > 0)
            {
                if (gvDirection == System.Windows.Forms.SortOrder.Descending)
                {
                    gvTaskTag.Columns[sortColumn].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    gvTaskTag.Columns[sortColumn].HeaderCell.SortGlyphDirection = System.Windows.Forms.SortOrder.Ascending;
                }
            }
            foreach (DataGridViewColumn column in gvTaskTag.Columns)
            {
                // Programmatic mode stops the grid from sorting only the current page locally;
                // headers instead re-query the server.
                column.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            #endregion
        }

        /// <summary>
        /// 加载后事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmTaskTag_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;
            InitializeData();
            // The edit-style button is shown only when the second character of StylePopedom is
            // '1'; an empty or one-character value hides it.
            btnEditStyle.Visible = (!string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 2 && AppUtil.StylePopedom[1] == '1');
        }
        /// <summary>
        /// 查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>        
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The button stays disabled while OnRead runs on the UI thread. It is enabled again
            // only after OnRead returns.
            this.Invoke(new Action(() =>
            {
                this.BtnSearch.Enabled = false;
            }));
            OnRead();
            this.BtnSearch.Enabled = true;
        }

        /// <summary>
        /// Index of the server sort column; 0 means no sort, and header clicks never store 0.
        /// </summary>
        private int sortColumn = 0;
        private SortOrder gvDirection = SortOrder.Ascending;

        /// <summary>
        /// 打印选中的记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With no style selected, nothing is printed. The item's Value is passed as the style
            // file name.
            ComboxItem item = this.cbReportStyle.SelectedItem as ComboxItem;
            if (null == item)
            {
                return;
            }
            this.Invoke(new Action(() =>
            {
                this.btnPrint.Enabled = false;
            }));
            ShowEditRS rpt = new ShowEditRS(this.BillType);
            // The bound table is passed as it is, so print counts edited in the grid decide the
            // copies.
            rpt.DataSource = this.gvTaskTag.DataSource as System.Data.DataTable;
            rpt.StyleFileName = item.Value;
            rpt.ShowPrint();
            this.btnPrint.Enabled = true;
        }

        /// <summary>
        /// 清空选中的记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Sets every row's 打印张数 to 0 and resets the filters without querying again.
            foreach (DataGridViewRow row in this.gvTaskTag.Rows)
            {
                row.Cells["打印张数"].Value = 0;
            }
            this.txtTagName.Text = string.Empty;
            if (cbbLogisticsArea.Items.Count > 0)
            {
                cbbLogisticsArea.SelectedIndex = 0;
            }
        }
        private void btnEditStyle_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)this.gvTaskTag.DataSource;
            if (null == dt)
            {
                MessageBox.Show("请先查询");
                return;
            }
            FrmStyles fs = new FrmStyles(this.BillType.Code, dt);
            fs.ShowDialog();
            // Styles and logistics areas are reloaded once the dialog closes, so the combo
            // reflects any style changes.
            InitializeData();
        }

        private void gvTaskTag_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {

            string columnName = e.Column.HeaderText;
            // Each column whose header text does not match AppUtil.REG_INCLUDE_CHN is hidden as it
            // is added.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(columnName))
            {
                e.Column.Visible = false;
            }
        }

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // Reuses the search path, so the query uses the pager's new CurrentPage.
            btnSearch_Click(sender, e);
        }

        private void gvTaskTag_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on column 0 are ignored. An Ascending glyph switches to Descending, and
            // anything else switches to Ascending. Example: the first click on column 2 (no glyph)
            // sorts ascending, and a second click sorts descending.
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                if (gvTaskTag.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Ascending)
                {
                    gvDirection = System.Windows.Forms.SortOrder.Descending;
                }
                else
                {
                    gvDirection = System.Windows.Forms.SortOrder.Ascending;
                }
                // Returns to page 1 because a new order makes the old page position meaningless.
                winFormPager1.CurrentPage = 1;
                btnSearch_Click(sender, e);
            }
        }
    }
}
