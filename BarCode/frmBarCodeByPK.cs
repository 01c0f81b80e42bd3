/*
 * Lists the bills of one bill type in a paged grid and prints the chosen rows with a chosen print
 * style. On load the date range is set, InitializeData fills the style combo (from BLLBarCode when
 * online, from AppUtil print styles otherwise), and a search runs. btnSearch_Click turns the
 * filter controls and the current tenant and chain ids into a condition string, fetches one page
 * plus a total count, and binds the first table to gvBill. Column-header clicks and pager changes
 * store sort or page state and rerun that same search. btnPrint_Click hands the grid's table (for
 * "PK", only ticked rows) to ShowEditRS with the selected style, and sends prodid_whid pairs to
 * UpdateIsReplay before showing the print.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using XFrame;
using XFrame.Util;
using XFrame.Win;
using XFrame.Win.Controls;
using XFrame.Win.Forms;
using XFrame.Win.Design.Utils;
using System.Collections.Generic;

namespace BarCode
{
    public partial class frmBarCodeByPK : BaseForm
    {

        /// <summary>
        /// Backing field for CurrentBillType; stays null until the getter or the setter first runs.
        /// </summary>
        private BillType _bt;

        /// <summary>
        /// Sort direction chosen by the last header click; btnSearch_Click reads it to build the
        /// order clause and to restore the sort glyph.
        /// </summary>
        private SortOrder gvDirection;
        private bool _isOnLine;
        /// <summary>
        /// Kept in a field so the handler attached by an earlier InitializeData run can be detached
        /// again.
        /// </summary>
        private EventHandler styleIndexChanged;
        public bool IsOnline
        {
            get { return _isOnLine; }
            set { _isOnLine = value; }
        }
        public BillType CurrentBillType
        {
            get
            {
                // Without an assigned bill type, the first access builds one from the form's
                // Parameter as Code and its caption as Title, and later accesses reuse it.
                if (_bt==null)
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
        /// Zero means no server-side ordering; once gvDetailAddButton has run, column 0 is the
        /// checkbox column, which is never a sort key.
        /// </summary>
        private int sortColumn = 0;
        public frmBarCodeByPK()
        {
            InitializeComponent();
        }
        //初始化单据信息以及样式信息
        private void InitializeData()
        {
            lblBillName.Text = CurrentBillType.Title;
            // Cleared first so that calling this again after the style editor closes does not
            // duplicate entries.
            cbReportStyle.Items.Clear();
            //加载报表样式
            if (this.IsOnline)//在线
            {
                // Online styles come from the database: reportname becomes the shown text and id
                // becomes the value.
                DataTable dt = new BLLBarCode().GetReportStyle(CurrentBillType.Code);
                foreach (DataRow item in dt.Rows)
                {
                    cbReportStyle.Items.Add(new ComboxItem { Text = _c.ToString(item["reportname"]), Value = _c.ToString(item["id"]) });
                }
            }
            else
            {
                // Offline styles come as a dictionary whose integer key, turned into a string,
                // becomes the item value.
                Dictionary<int, string> styles = AppUtil.GetPrintStyles(CurrentBillType);
                foreach (int key in styles.Keys)
                {
                    cbReportStyle.Items.Add(new ComboxItem { Text = styles[key], Value = key.ToString() });
                }
                // btnEditRS_Click calls InitializeData again, so the handler from the previous run is
                // removed before the new one is attached.
                cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
                // Reacts only to an item whose Value is "EDIT" in any letter case; it needs a
                // search result first, because StyleCodeList is opened with the grid's table.
                styleIndexChanged = new EventHandler((s, e) =>
                {
                    ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
                    if (item == null)
                    {

                    }
                    else if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                    {
                        if (this.gvBill.DataSource == null)
                        {
                            MessageBox.Show("请先查询");
                            return;
                        }
                        int index = cbReportStyle.SelectedIndex;
                        // When the selected entry is the last of at least two items, the selection
                        // moves to index 0; in every other case the index is assigned back
                        // unchanged.
                        if (cbReportStyle.Items.Count > 0 && index < cbReportStyle.Items.Count - 1)
                        {
                            cbReportStyle.SelectedIndex = index;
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
                cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            }



            // A first entry is selected so printing has a default; in offline mode this assignment
            // also runs the handler above.
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
        }
        private void frmBarCodeByPK_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;
            // The start date goes back seven days from today, so if today is day 10 the range
            // starts on day 3; the end picker keeps its own value.
            dtpDateBegin.Value = DateTime.Now.Date.AddDays(-7);
            InitializeData();
            // The search runs only after InitializeData, so the style combo is already filled when
            // the first results appear.
            btnSearch_Click(sender, e);
            // The style editor button shows only when StylePopedom starts with '1'; a null or
            // empty value hides it.
            btnEditRS.Visible = (!string.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >= 1 && AppUtil.StylePopedom[0] == '1');
        }
        private void btnSearch_Click(object sender, EventArgs e)
        {
            frmLoading loading = new frmLoading();
            // DoEvents lets the loading window paint and the disabled button redraw before the
            // query blocks the UI thread.
            this.Invoke(new EventHandler((s, ev) =>
            {
                loading.Show();
                this.btnSearch.Enabled = false;
                System.Windows.Forms.Application.DoEvents();
            }));
            StringBuilder builder = new StringBuilder(256);
            // This fixed first condition lets every later clause start with " and ".
            builder.Append(" and assemblymid = 0 ");
            if (this.txtBillCode.Text != "")
            {
                // Matches any bill number containing the text, ignoring case on both sides; single
                // quotes are doubled so the input stays inside the SQL literal.
                builder.Append(" and upper(v.单号) like '%" + this.txtBillCode.Text.Trim().ToUpper().Replace("'", "''") + "%'");
            }
            DateTime dt1 = dtpDateBegin.Value.Date;
            DateTime dt2 = dtpDateEnd.Value.Date;
            // Both bounds are inclusive and compare dates as yyyy-MM-dd text; zero-padded text of
            // fixed width sorts in date order.
            builder.Append(" and to_char(v.单据日期,'yyyy-mm-dd')>= '" + dt1.ToString("yyyy-MM-dd") + "'");
            builder.Append(" and to_char(v.单据日期,'yyyy-mm-dd')<= '" + dt2.ToString("yyyy-MM-dd") + "'");
            string objkey = this.txtObjectName.Text.Trim();
            if (!string.IsNullOrEmpty(objkey))
            {
                builder.Append(" and v.对象 like '%" + objkey.Replace("'", "''") + "%'");
            }
            // The tenant filter is added only when the current tenant id converts to a non-empty
            // string.
            if (!string.IsNullOrEmpty(_c.IfNull(AppUtil.CurrentRentId)))
            {
                builder.Append(" and v.rentid=" + AppUtil.CurrentRentId);
            }
            if (!string.IsNullOrEmpty(AppUtil.CurrentChainId.ToString()))
            {
                builder.Append(" and v.chainid=" + AppUtil.CurrentChainId);
            }
            string orderClause = string.Empty;
            if (sortColumn > 0)
            {
                // Sorts by the clicked column's name under pinyin collation, appending " desc "
                // for a descending sort.
                orderClause = string.Format("nlssort({0},'NLS_SORT=SCHINESE_PINYIN_M')", gvBill.Columns[sortColumn].Name);
                if (gvDirection == SortOrder.Descending) orderClause += " desc ";
            }
          
            // Page number and page size come from the pager; the result is expected to hold the
            // rows in its first table and the total in its second.
            DataSet ds = new BLLBarCode().GetBarCodeMasterInFo(CurrentBillType.Code, builder.ToString()
                , "", winFormPager1.CurrentPage, (int)winFormPager1.PageSize, orderClause);

            // The count is reset and the button re-enabled before the null check, so a failed
            // query still leaves the form usable.
            winFormPager1.RecordCount = 0;
            this.btnSearch.Enabled = true;
            loading.Hide();
            if (ds == null)
            {
                this.gvBill.DataSource = null;
                return;
            }
            // The checkbox column is inserted before binding, and only once; its DataPropertyName
            // "ids" binds it to a column of that name if the table has one.
            gvDetailAddButton();
            this.gvBill.DataSource = ds.Tables[0];
            if (gvBill.Columns["仓位"] != null)
            {
                gvBill.Columns["仓位"].ReadOnly = true;
            }
            if (gvBill.Columns["基本条码"] != null)
            {
                gvBill.Columns["基本条码"].ReadOnly = true;
            }
            if (gvBill.Columns["条形码"] != null)
            {
                gvBill.Columns["条形码"].ReadOnly = true;
            }
            DataTable dtCount = ds.Tables[1];
            // The total is read from column cn of the count table's first row; InitPageInfo then
            // recomputes the pager from RecordCount and PageSize.
            winFormPager1.RecordCount = _c.ToInt(dtCount.Rows[0]["cn"]);
            winFormPager1.InitPageInfo();
            // Rebinding clears the glyph, so it is set again from the stored sort state.
            if (sortColumn > 0)
                if (gvDirection == SortOrder.Descending)
                {
                    gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    gvBill.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            foreach (DataGridViewColumn item in gvBill.Columns)
            {
                // Programmatic mode stops the grid from sorting the current page locally; header
                // clicks instead reorder through the query.
                item.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            // Applies the layout saved by btnSaveDisplay_Click under the same per-bill-type key.
            AppUtil.SetDisplayConfig(this.gvBill, "BillDetail_" + this.CurrentBillType.Code);
        }


        private void btnPrint_Click(object sender, EventArgs e)
        {
            // With no style chosen, printing stops silently; the "EDIT" entry is not a real style
            // and is refused.
            ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;
            if (_v.IsNull(item))
            {
                return;
            }
            else if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
            {
                MessageBox.Show("请选择样式");
                return;
            }
            // The button stays disabled during the print; each early return below re-enables it.
            this.Invoke(new Action(() =>
            {
                this.btnPrint.Enabled = false;
            }));

            ShowEditRS report = new ShowEditRS(CurrentBillType);

            #region 数据获取方法
            // For "PK", a copy of the table's schema receives only the ticked grid rows, matched
            // by detailId; ticking rows 0 and 2 of three gives a two-row table, and a ticked row
            // with no match is skipped.
            if (CurrentBillType.Code == "PK")
            {
                DataTable dt = gvBill.DataSource as DataTable;
                if (dt == null)
                {
                    MessageBox.Show("没有要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }
                DataTable newDt = new DataTable();
                DataRow drSelect = dt.NewRow();

                if (dt != null && dt.Rows.Count > 0)
                {
                    newDt = dt.Clone();
                    for (int i = 0; i < gvBill.Rows.Count; i++)
                    {
                        if (_c.ToBoolean(gvBill.Rows[i].Cells["cb_checks"].Value))
                        {
                            DataRow[] drs = dt.Select(string.Format("detailId='{0}'", _c.IfNull(gvBill.Rows[i].Cells["detailId"].Value)));
                            if (drs.Length > 0)
                            {
                                drSelect = drs[0];
                                newDt.ImportRow(drSelect);
                            }
                        }
                    }
                }
                // Also reached when the grid has no rows.
                if (!(newDt.Rows.Count > 0))
                {
                    MessageBox.Show("请选择要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }


                report.DataSource = newDt;
            }
            else
            {
                report.DataSource = gvBill.DataSource as DataTable;
                if (report.DataSource == null)
                {
                    MessageBox.Show("没有要打印的数据！");
                    btnPrint.Enabled = true;
                    return;
                }
            }
            #endregion
            // Online, the item value is a style id; offline, the same value is passed as the style
            // file name.
            if (IsOnline)
            {
                report.StyleId = item.Value;
            }
            else
            {
                report.StyleFileName = item.Value;
            }
            // For "PK" each printed row adds "prodid_whid,", so rows (12, 3) and (15, 3) give
            // "12_3,15_3,"; for other bill types the string stays empty but UpdateIsReplay is
            // still called.
            StringBuilder builder = new StringBuilder(256);
            foreach (DataRow dr in report.DataSource.Rows)
            {
                switch (CurrentBillType.Code)
                {
                    case "PK":
                        builder.AppendFormat("{0}_{1},", _c.ToInt(dr["prodid"]), _c.ToInt(dr["whid"]));
                        break;
                    default:
                        break;
                }
            }
            new BLLBarCode().UpdateIsReplay(builder.ToString());
            btnPrint.Enabled = true;
            report.ShowPrint();

        }
        private void btnEditRS_Click(object sender, EventArgs e)
        {
            // Adds a usercode column, defaulting to the current user code, to the grid's own table
            // so the style editor receives it.
            DataTable dt = (DataTable)this.gvBill.DataSource;
            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }
            if (!dt.Columns.Contains("usercode"))
            {
                DataColumn column = new DataColumn("usercode") { DefaultValue = AppUtil.CurrentUserCode };
                dt.Columns.Add(column);
            }
            Styles.FrmStyles frm = new Styles.FrmStyles(CurrentBillType.Code, dt);
            frm.ShowDialog();
            // Reloads the style list after the editor closes so new or changed styles appear.
            this.InitializeData();
            btnEditRS.Enabled = true;
        }
        private void tsbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gvBill_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string name = e.Column.HeaderText;
            // A column is hidden unless its header text matches AppUtil.REG_INCLUDE_CHN.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(name))
            {
                e.Column.Visible = false;
            }
        }
        private void gvDetailAddButton()
        {
            if (!gvBill.Columns.Contains("cb_checks"))
            {
                DataGridViewCheckBoxColumn dc = new DataGridViewCheckBoxColumn();
                dc.HeaderText = "全选";
                dc.Name = "cb_checks";
                dc.FalseValue = false;
                dc.TrueValue = true;
                dc.DataPropertyName = "ids";
                this.gvBill.Columns.Insert(0, dc);
            }
        }

        /// <summary>
        /// A click on column 0, the checkbox column, flips every row based on the first row: if it
        /// is ticked all become unticked, otherwise all become ticked; EndEdit commits the values.
        /// </summary>
        private void gvBill_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0)
            {
                //如果点击的是全选列头
                if (gvBill.Rows.Count > 0)
                {
                    gvBill.CurrentCell.OwningColumn.Selected = false;
                    if (_c.ToBoolean(gvBill.Rows[0].Cells["cb_checks"].Value))
                    {
                        foreach (var item in gvBill.Rows)
                        {
                            DataGridViewRow dr = (DataGridViewRow)item;
                            dr.Cells["cb_checks"].Value = false;
                        }
                    }
                    else
                    {
                        foreach (var item in gvBill.Rows)
                        {
                            DataGridViewRow dr = (DataGridViewRow)item;
                            dr.Cells["cb_checks"].Value = true;
                        }
                    }
                    gvBill.EndEdit();
                }
            }
            if (e.ColumnIndex > 0)
            {
                // Any other header stores the column, sorts descending only when its glyph is now
                // ascending and ascending otherwise, and reruns the search from page 1.
                sortColumn = e.ColumnIndex;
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

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // The pager has already changed CurrentPage, which the search reads.
            btnSearch_Click(sender, e);
        }

        private void btnSaveDisplay_Click(object sender, EventArgs e)
        {

            // Stores the grid layout under the key that btnSearch_Click uses to restore it.
            bool b = AppUtil.SaveDisplayConfig(this.gvBill, "BillDetail_" + this.CurrentBillType.Code);
            if (b)
            {
                MessageBox.Show("保存成功");
            }
            else
            {
                MessageBox.Show("保存失败");
            }



        }

        private void tlpSearch_DoubleClick(object sender, EventArgs e)
        {

        }

        private void gvBill_SelectionChanged(object sender, EventArgs e)
        {
            if (!(this.gvBill.SelectedRows.Count > 0))
            {
                return;
            }
            // Rounds the selected row's print count up, so 2.1 becomes 3, and raises negative
            // values to zero; the result stays in a local.
            decimal num = Math.Ceiling(_c.ToDecimal(this.gvBill.SelectedRows[0].Cells["打印张数"].Value));
            if (num < 0)
            {
                num = 0;
            }
        }

        private void panel1_DoubleClick(object sender, EventArgs e)
        {

        }
    }
}
