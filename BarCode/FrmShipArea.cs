/*
 * Shows shipment records one page at a time from the BarCode service, with filters for ship area,
 * logistics area, delivery type, bill type, warehouse and status, and prints the grid in a chosen
 * style. On load, InitializeData fills the filter lists and the print-style list. The search
 * button, pager changes and column-header clicks all run btnSearch_Click and then OnRead. OnRead
 * builds the request from the filter controls, the sort state in sortColumn and gvDirection, and
 * the pager position. Printing and style editing both use the DataTable currently bound to the
 * grid, so they need a query to have run first.
 */
using XFrame.Util;
using XFrame.Win.Forms;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using BarCode.Util;
using BarCode.Styles;
using QPYun.Service.Utils;
using XFrame.SQLBuilder;
using Xparts.QPYun.Contract.Data;
namespace BarCode
{
    public partial class FrmShipArea : BaseForm
    {
        /// <summary>
        /// Created on first read from Parameter and the form's Text, unless the setter assigned one
        /// before that. After it exists, later changes to Parameter or Text do not reach it.
        /// </summary>
        public BillType BillType
        {
            get
            {
                if (_bt == null)
                {
                    _bt = new BillType();
                    _bt.Code = Parameter;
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
        /// 查询条件
        /// </summary>
        private string _sqlWhere = string.Empty;
        private BillType _bt = null;
        /// <summary>
        /// Direction chosen by the latest header click. OnRead reads it both for the ORDER BY text
        /// and for the header glyph.
        /// </summary>
        private SortOrder gvDirection;
        /// <summary>
        /// Keeps the current style-list handler so the next InitializeData run can detach it.
        /// </summary>
        private EventHandler styleIndexChanged;

        public FrmShipArea()
        {
            InitializeComponent();
        }

        /// <summary>
        /// init data
        /// </summary>
        protected void InitializeData()
        {
            #region 
            // Clearing first stops a rerun from btnEditStyle_Click from adding the styles a second
            // time.
            cbReportStyle.Items.Clear();

            // Each dictionary key becomes the item's Value as a string. btnPrint_Click passes that
            // Value on as StyleFileName.
            Dictionary<int, string> styles = AppUtil.GetPrintStyles(this.BillType);

            foreach (int k in styles.Keys)
            {
                cbReportStyle.Items.Add(new ComboxItem { Text = styles[k], Value = k.ToString() });
            }

            // Index 0 is selected before the EDIT entry is appended, so a real style is the
            // default. When no styles exist, nothing is selected.
            if (cbReportStyle.Items.Count > 0)
                cbReportStyle.SelectedIndex = 0;

            // The EDIT entry always goes last. The handler below depends on that position.
            cbReportStyle.Items.Add(new ComboxItem { Text = "编辑样式", Value = "EDIT" });
            // btnEditStyle_Click runs InitializeData again, so the handler from the previous run is
            // removed before the new one is attached; one handler fires per selection change.
            cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
            styleIndexChanged = new EventHandler((s, e) =>
            {
                ComboxItem item = cbReportStyle.SelectedItem as ComboxItem;

                if (item == null) return;

                // Choosing the EDIT entry never leaves it selected. With no data, a message is
                // shown and the selection goes back to index 0 if a real style exists, or is
                // cleared if EDIT is the only item.
                if (item.Value.Equals("EDIT", StringComparison.OrdinalIgnoreCase))
                {
                    if (gvShipArea.DataSource == null)
                    {
                        MessageBox.Show("请先查询");
                        cbReportStyle.SelectedIndex = cbReportStyle.Items.Count > 1 ? 0 : -1;
                        return;
                    }

                    // Because EDIT is the last item, i here equals Count-1. For example, with [A,
                    // B, EDIT], i is 2, the first test fails, and the selection returns to A. The
                    // dialog then opens.
                    int i = cbReportStyle.SelectedIndex;

                    if (cbReportStyle.Items.Count > 0 && i < cbReportStyle.Items.Count - 1)
                    {
                        cbReportStyle.SelectedIndex = i;
                    }
                    else if (cbReportStyle.Items.Count > 1)
                    {
                        cbReportStyle.SelectedIndex = 0;
                    }

                    DataTable dtsq = (DataTable)gvShipArea.DataSource;
                    StyleCodeList scl = new StyleCodeList(this.BillType.Code, dtsq);
                    scl.ShowDialog();
                }
            });
            cbReportStyle.SelectedIndexChanged += styleIndexChanged;
            #endregion
            #region 物流区
            DataTable dtLogisticsarea = new BLLBarCode().GetLogisticsArea();

            if (dtLogisticsarea != null)
            {
                // Inserting an empty row at index 0 gives the list a blank choice ahead of the
                // rows returned by the service. The delivery-type and warehouse lists below do the
                // same.
                DataRow emp = dtLogisticsarea.NewRow();
                dtLogisticsarea.Rows.InsertAt(emp, 0);
                cbbLogisticsArea.DisplayMember = "Name";
                cbbLogisticsArea.ValueMember = "Id";
                cbbLogisticsArea.DataSource = dtLogisticsarea;
            }

            DataTable dtdiliever = new BLLBarCode().GetDiliverType();

            if (dtdiliever != null)
            {
                DataRow emp = dtdiliever.NewRow();
                dtdiliever.Rows.InsertAt(emp, 0);
                cbbDeliveryType.DisplayMember = "Name";
                cbbDeliveryType.ValueMember = "Id";
                cbbDeliveryType.DataSource = dtdiliever;
            }

            // These bill types are fixed. OnRead sends the selected Value ("1" to "4") as
            // billtype, and it sends nothing for "全部" because it only acts when SelectedIndex is
            // above 0.
            cbbBillType.DisplayMember = "Text";
            cbbBillType.Items.Clear();
            cbbBillType.Items.Add(new ComboxItem { Text = "全部", Value = "" });
            cbbBillType.Items.Add(new ComboxItem { Text = "销售出库", Value = "1" });
            cbbBillType.Items.Add(new ComboxItem { Text = "采购退货", Value = "2" });
            cbbBillType.Items.Add(new ComboxItem { Text = "其他出库", Value = "3" });
            cbbBillType.Items.Add(new ComboxItem { Text = "套件组装", Value = "4" });
            //---默认选中只有的索引为0的
            cbbBillType.SelectedIndex = 0;

            DataTable dtstore = new BLLBarCode().GetStore();

            if (dtstore != null)
            {
                DataRow emp = dtstore.NewRow();
                dtstore.Rows.InsertAt(emp, 0);
                cbbWarehouse.DisplayMember = "Name";
                cbbWarehouse.ValueMember = "Id";
                cbbWarehouse.DataSource = dtstore;
            }

            // Neither status is preselected, so OnRead adds no status filter until the user picks
            // one.
            cbbStatus.DisplayMember = "Text";
            cbbStatus.Items.Clear();
            cbbStatus.Items.Add(new ComboxItem { Text = "正常分配", Value = "0" });
            cbbStatus.Items.Add(new ComboxItem { Text = "暂停分配", Value = "1" });
            //---默认没有选中
            cbbStatus.SelectedIndex = -1;
            #endregion
        }

        /// <summary>
        /// on read
        /// </summary>
        protected void OnRead()
        {
            // The sort text is the column name, with " desc " appended when the direction is
            // descending. For example, column "X" sorted descending gives "X desc ". When
            // sortColumn is 0, an empty string is sent.
            string orderBy = string.Empty;
            if (sortColumn > 0)
            {
                orderBy = gvShipArea.Columns[sortColumn].Name;
                if (gvDirection == SortOrder.Descending)
                {
                    orderBy += " desc ";
                }
            }

            QPYunERPServerCaller aws = new QPYunERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
            RequestPacket req = new RequestPacket("BarCodeAction.GetLogisticsList");
            req.SetParameter("typeid", BillType.Code);
            req.SetParameter("shiparea", txtShipArea.Text.Trim());
            // SelectedValue is null when the list was never bound, which happens when the service
            // returned no table. In that case the filter is left off.
            if (cbbLogisticsArea.SelectedValue != null)
            {
                req.SetParameter("logisticsareaid", cbbLogisticsArea.SelectedValue.ToString());
            }
            if (cbbDeliveryType.SelectedValue != null)
            {
                req.SetParameter("deliverytypeid", cbbDeliveryType.SelectedValue.ToString());
            }
            if (cbbBillType.SelectedIndex > 0)
            {
                ComboxItem item = cbbBillType.SelectedItem as ComboxItem;
                if (item != null)
                {
                    req.SetParameter("billtype", item.Value);
                }
            }
            if (cbbWarehouse.SelectedValue != null)
            {
                req.SetParameter("warehouseid", cbbWarehouse.SelectedValue.ToString());
            }
            if (cbbStatus.SelectedItem != null)
            {
                ComboxItem item = cbbStatus.SelectedItem as ComboxItem;

                if (item != null)
                {
                    req.SetParameter("status", item.Value);
                }
            }

            req.SetParameter("chainid", AppUtil.CurrentChainId);
            req.SetParameter("rentid", AppUtil.CurrentRentId);
            req.SetParameter("orderBy", orderBy);
            // The pager's size enum is cast to an int row count. The page index is the pager's
            // CurrentPage, which starts at 1.
            req.Pager.PageSize = (int)winFormPager1.PageSize;
            req.Pager.PageIndex = winFormPager1.CurrentPage;
            ResponsePacket resl = aws.Entrance(req);

            // Any row whose print count is 0 or below is raised to 1, so each row prints at least
            // once by default. For example, 0 becomes 1, -2 becomes 1, and 3 stays 3.
            DataTable dt = resl.GetResultItemValue("table") as DataTable;
            if (dt != null)
            {
                if (dt.Columns.Contains("打印张数"))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        if (_c.ToDecimal(dr["打印张数"]) <= 0m)
                        {
                            dr["打印张数"] = 1;
                        }
                    }
                }
            }
            // Binding a new table adds its columns, which fires gvShipArea_ColumnAdded for each
            // one. If the service returned no table, the grid is emptied.
            gvShipArea.DataSource = dt;
            // The total count in rcount sets how many pages the pager offers.
            winFormPager1.RecordCount = _c.ToInt(resl.GetResultItemValue("rcount"));
            winFormPager1.InitPageInfo();

            #region 排序
            // The sort arrow is set again on the newly bound columns, using the direction stored
            // from the last header click.
            if (sortColumn > 0)
            {
                if (gvDirection == SortOrder.Descending)
                {
                    gvShipArea.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    gvShipArea.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
            }

            // With Programmatic mode the grid does not sort rows itself. Each header click goes
            // back to the service through gvShipArea_ColumnHeaderMouseClick and OnRead.
            foreach (DataGridViewColumn dc in gvShipArea.Columns)
            {
                dc.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            #endregion
        }

        /// <summary>
        /// A value of 0 means no sort column. Clicks on column 0 never change it.
        /// </summary>
        int sortColumn = 0;
        #region control event
        /// <summary>
        /// on load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmShipArea_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;
            InitializeData();
            // The edit button appears only when the second character of StylePopedom is '1'. For
            // example, "01" shows it, while "1" and "10" keep it hidden.
            btnEditStyle.Visible = (!string.IsNullOrEmpty(AppUtil.StylePopedom)
                && AppUtil.StylePopedom.Length >= 2
                && AppUtil.StylePopedom[1] == '1');
        }

        /// <summary>
        /// on seach
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            this.Invoke(new Action(() => { BtnSearch.Enabled = false; }));

            OnRead();
            BtnSearch.Enabled = true;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem styleItem = cbReportStyle.SelectedItem as ComboxItem;

            if (styleItem == null) return;

            this.Invoke(new Action(() => { btnPrint.Enabled = false; }));

            // Only the rows on the current page, as bound to the grid, go to the print dialog
            // along with the selected style key.
            ShowEditRS serd = new ShowEditRS(this.BillType)
            {
                DataSource = gvShipArea.DataSource as DataTable,
                StyleFileName = styleItem.Value
            };

            serd.ShowPrint();
            btnPrint.Enabled = true;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Setting each row's print count to 0 writes through to the bound table that printing
            // uses. The next query raises those counts back to 1.
            foreach (DataGridViewRow dr in gvShipArea.Rows)
            {
                dr.Cells["打印张数"].Value = 0;
            }
        }

        private void btnEditStyle_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)gvShipArea.DataSource;

            if (dt == null)
            {
                MessageBox.Show("请先查询");
                return;
            }

            // After the dialog closes, InitializeData reloads the style list. It also rebinds
            // every filter list, so the user's filter choices go back to their defaults.
            FrmStyles frm = new FrmStyles(this.BillType.Code, dt);
            frm.ShowDialog();
            InitializeData(); //---重新加载一下数据
        }

        /// <summary>
        /// adding column
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvShipArea_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            // Any column whose header text does not match REG_INCLUDE_CHN is hidden. Only columns
            // with matching headers stay visible.
            string tmpTag = e.Column.HeaderText;
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(tmpTag))
            {
                e.Column.Visible = false;
            }
        }

        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // Runs the query again for the pager's new CurrentPage, keeping the current filters
            // and sort.
            btnSearch_Click(sender, e);
        }

        private void gvShipArea_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking the same column again flips the direction between ascending and descending.
            // A column with no arrow yet starts ascending. The page goes back to 1 before the
            // query runs again.
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                if (gvShipArea.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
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
        #endregion
    }
}
