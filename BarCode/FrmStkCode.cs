/*
 * Searches shelf-location stock records through a remote server call, shows one page of them at a
 * time in a grid, and prints barcode labels from the loaded rows in a chosen print style. Loading
 * the form fills the style, warehouse and match-rule lists. Searching, paging and header sorting
 * all go through btnSerch_Click into OnRead, which builds one request from the filter controls,
 * the sort fields and the pager. The sort column and direction stay in fields between calls, so
 * moving to another page keeps the last chosen order. Printing, style editing and print-count
 * clearing all work on the grid's current DataSource, so a search has to run before they have rows
 * to use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BarCode.Styles;
using BarCode.Util;
using QPYun.Service.Utils;
using Xparts.QPYun.Contract.Data;
using XFrame;
using XFrame.Util;

namespace BarCode
{
    public class FrmStkCode : XFrame.Win.Forms.BaseForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblStk;
        private System.Windows.Forms.TextBox txtStkid;
        private System.Windows.Forms.Button BtnSerch;
        private System.Windows.Forms.DataGridView gvStkDetail;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnEditStyle;
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblWhid;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.Button btnSyncStk;
        private System.Windows.Forms.ComboBox cbbwhname;
        private System.Windows.Forms.ComboBox cbbmatchrule;
        private TableLayoutPanel tableLayoutPanel1;
        private WinFormPager winFormPager1;
        
        /// <summary>
        /// Cached bill type, built on the first read of BillType unless a caller has already set
        /// one.
        /// </summary>
        private BillType _bt = null;
        private string _sqlWhere = string.Empty;
        /// <summary>
        /// Kept across searches so that paging reuses the order from the last header click.
        /// </summary>
        private int sortColumn = 0;
        /// <summary>
        /// Direction sent with sortColumn. Header clicks toggle it and OnRead reads it.
        /// </summary>
        private SortOrder gvDirection = SortOrder.Ascending;
        /// <summary>
        /// Holds the style-list handler so InitializeData can detach it before attaching a new one.
        /// Without this, every rerun after style editing would add another handler, and one pick of
        /// the edit entry would open the dialog several times.
        /// </summary>
        private EventHandler styleIndexChanged;
        
        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region 窗体设计代码
        /// <summary>
        /// Designer layout: a top-docked search panel with a table of filter controls and buttons,
        /// and under it a grid with a pager row of fixed height. The Load, PageChanged, ColumnAdded
        /// and ColumnHeaderMouseClick wirings here start all of the form's behaviour.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmStkCode));
            this.lblStk = new System.Windows.Forms.Label();
            this.txtStkid = new System.Windows.Forms.TextBox();
            this.BtnSerch = new System.Windows.Forms.Button();
            this.gvStkDetail = new System.Windows.Forms.DataGridView();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEditStyle = new System.Windows.Forms.Button();
            this.cbReportStyle = new System.Windows.Forms.ComboBox();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblWhid = new System.Windows.Forms.Label();
            this.btnSyncStk = new System.Windows.Forms.Button();
            this.cbbwhname = new System.Windows.Forms.ComboBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.cbbmatchrule = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.winFormPager1 = new BarCode.WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStkDetail)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStk
            // 
            this.lblStk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStk.AutoSize = true;
            this._iop.SetIOProperty(this.lblStk, new XFrame.Win.Controls.IOProperty());
            this.lblStk.Location = new System.Drawing.Point(184, 9);
            this.lblStk.Name = "lblStk";
            this.lblStk.Size = new System.Drawing.Size(53, 12);
            this.lblStk.TabIndex = 12;
            this.lblStk.Text = "货 架 位";
            // 
            // txtStkid
            // 
            this.txtStkid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtStkid, new XFrame.Win.Controls.IOProperty());
            this.txtStkid.Location = new System.Drawing.Point(243, 4);
            this.txtStkid.Name = "txtStkid";
            this.txtStkid.Size = new System.Drawing.Size(114, 21);
            this.txtStkid.TabIndex = 13;
            // 
            // BtnSerch
            // 
            this.BtnSerch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.BtnSerch, new XFrame.Win.Controls.IOProperty());
            this.BtnSerch.Location = new System.Drawing.Point(436, 3);
            this.BtnSerch.Name = "BtnSerch";
            this.BtnSerch.Size = new System.Drawing.Size(54, 23);
            this.BtnSerch.TabIndex = 16;
            this.BtnSerch.Text = "查询";
            this.BtnSerch.UseVisualStyleBackColor = true;
            this.BtnSerch.Click += new System.EventHandler(this.btnSerch_Click);
            // 
            // gvStkDetail
            // 
            this.gvStkDetail.AllowUserToAddRows = false;
            this.gvStkDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvStkDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvStkDetail, new XFrame.Win.Controls.IOProperty());
            this.gvStkDetail.Location = new System.Drawing.Point(0, 0);
            this.gvStkDetail.Margin = new System.Windows.Forms.Padding(0);
            this.gvStkDetail.Name = "gvStkDetail";
            this.gvStkDetail.RowTemplate.Height = 23;
            this.gvStkDetail.Size = new System.Drawing.Size(1073, 416);
            this.gvStkDetail.TabIndex = 17;
            this.gvStkDetail.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvStkDetail_ColumnAdded);
            this.gvStkDetail.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(gvStkDetail_ColumnHeaderMouseClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnPrint, new XFrame.Win.Controls.IOProperty());
            this.btnPrint.Location = new System.Drawing.Point(183, 33);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(54, 23);
            this.btnPrint.TabIndex = 22;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEditStyle
            // 
            this.btnEditStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnEditStyle, new XFrame.Win.Controls.IOProperty());
            this.btnEditStyle.Location = new System.Drawing.Point(243, 33);
            this.btnEditStyle.Name = "btnEditStyle";
            this.btnEditStyle.Size = new System.Drawing.Size(64, 23);
            this.btnEditStyle.TabIndex = 23;
            this.btnEditStyle.Text = "编辑样式";
            this.btnEditStyle.UseVisualStyleBackColor = true;
            this.btnEditStyle.Visible = false;
            this.btnEditStyle.Click += new System.EventHandler(this.btnEditStyle_Click);
            // 
            // cbReportStyle
            // 
            this.cbReportStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tlpSearch.SetColumnSpan(this.cbReportStyle, 2);
            this.cbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportStyle.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbReportStyle, new XFrame.Win.Controls.IOProperty());
            this.cbReportStyle.Location = new System.Drawing.Point(3, 35);
            this.cbReportStyle.Name = "cbReportStyle";
            this.cbReportStyle.Size = new System.Drawing.Size(174, 20);
            this.cbReportStyle.TabIndex = 24;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.tlpSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.pnlSearch, new XFrame.Win.Controls.IOProperty());
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1073, 65);
            this.pnlSearch.TabIndex = 27;
            // 
            // tlpSearch
            // 
            this.tlpSearch.ColumnCount = 11;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 107F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 173F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSearch.Controls.Add(this.lblWhid, 0, 0);
            this.tlpSearch.Controls.Add(this.lblStk, 2, 0);
            this.tlpSearch.Controls.Add(this.txtStkid, 3, 0);
            this.tlpSearch.Controls.Add(this.cbReportStyle, 0, 1);
            this.tlpSearch.Controls.Add(this.btnPrint, 2, 1);
            this.tlpSearch.Controls.Add(this.btnEditStyle, 3, 1);
            this.tlpSearch.Controls.Add(this.btnSyncStk, 4, 1);
            this.tlpSearch.Controls.Add(this.cbbwhname, 1, 0);
            this.tlpSearch.Controls.Add(this.btnEdit, 6, 0);
            this.tlpSearch.Controls.Add(this.BtnSerch, 5, 0);
            this.tlpSearch.Controls.Add(this.cbbmatchrule, 4, 0);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tlpSearch, new XFrame.Win.Controls.IOProperty());
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 4;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.Size = new System.Drawing.Size(1073, 65);
            this.tlpSearch.TabIndex = 34;
            this.tlpSearch.DoubleClick += new System.EventHandler(this.tlpSearch_DoubleClick);
            // 
            // lblWhid
            // 
            this.lblWhid.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblWhid.AutoSize = true;
            this._iop.SetIOProperty(this.lblWhid, new XFrame.Win.Controls.IOProperty());
            this.lblWhid.Location = new System.Drawing.Point(4, 9);
            this.lblWhid.Name = "lblWhid";
            this.lblWhid.Size = new System.Drawing.Size(53, 12);
            this.lblWhid.TabIndex = 32;
            this.lblWhid.Text = "仓    库";
            // 
            // btnSyncStk
            // 
            this.btnSyncStk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tlpSearch.SetColumnSpan(this.btnSyncStk, 2);
            this._iop.SetIOProperty(this.btnSyncStk, new XFrame.Win.Controls.IOProperty());
            this.btnSyncStk.Location = new System.Drawing.Point(363, 33);
            this.btnSyncStk.Name = "btnSyncStk";
            this.btnSyncStk.Size = new System.Drawing.Size(126, 23);
            this.btnSyncStk.TabIndex = 34;
            this.btnSyncStk.Text = "提取配件库存货架";
            this.btnSyncStk.UseVisualStyleBackColor = true;
            this.btnSyncStk.Click += new System.EventHandler(this.btnSyncStk_Click);
            // 
            // cbbwhname
            // 
            this.cbbwhname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbwhname.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbbwhname, new XFrame.Win.Controls.IOProperty());
            this.cbbwhname.Location = new System.Drawing.Point(63, 5);
            this.cbbwhname.Name = "cbbwhname";
            this.cbbwhname.Size = new System.Drawing.Size(114, 20);
            this.cbbwhname.TabIndex = 33;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnEdit, new XFrame.Win.Controls.IOProperty());
            this.btnEdit.Location = new System.Drawing.Point(496, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(66, 23);
            this.btnEdit.TabIndex = 29;
            this.btnEdit.Text = "全部清理";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // cbbmatchrule
            // 
            this.cbbmatchrule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbmatchrule.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbbmatchrule, new XFrame.Win.Controls.IOProperty());
            this.cbbmatchrule.Location = new System.Drawing.Point(363, 5);
            this.cbbmatchrule.Name = "cbbmatchrule";
            this.cbbmatchrule.Size = new System.Drawing.Size(67, 20);
            this.cbbmatchrule.TabIndex = 35;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvStkDetail, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.winFormPager1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tableLayoutPanel1, new XFrame.Win.Controls.IOProperty());
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 65);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1073, 446);
            this.tableLayoutPanel1.TabIndex = 28;
            // 
            // winFormPager1
            // 
            this.winFormPager1.CurrentPage = 1;
            this.winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.winFormPager1, new XFrame.Win.Controls.IOProperty());
            this.winFormPager1.Location = new System.Drawing.Point(3, 419);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageSize = BarCode.PageSizeRange.PageSize30;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1067, 24);
            this.winFormPager1.TabIndex = 18;
            this.winFormPager1.PageChanged += new BarCode.PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // FrmStkCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 511);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmStkCode";
            this.Text = "条码打印";
            this.Load += new System.EventHandler(this.FrmStkCode_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStkDetail)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        public BillType BillType
        {
            get
            {
                // Built lazily from Parameter and the form title. The type code drives style
                // lookup, queries and printing.
                if (_bt == null)
                {
                    _bt = new BillType();
                    this._bt.Code = Parameter;
                    this._bt.Title = this.Text;
                }
                return _bt;
            }
            // A set value replaces the lazy one. Setting null makes the next get rebuild it from
            // Parameter and the current title.
            set { _bt = value; }
        }
        public FrmStkCode()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills the three combo boxes. It runs on load and again after style editing, so each step
        /// clears or replaces what the last run left: the style items are cleared, the handler is
        /// swapped and the warehouse table is fetched again.
        /// </summary>
        protected void InitializeData()
        {
            this.cbReportStyle.Items.Clear();
            Dictionary<int, string> styles = AppUtil.GetPrintStyles(this.BillType);
            // Each style key becomes the item Value, which printing passes on as StyleFileName.
            foreach (int key in styles.Keys)
            {
                cbReportStyle.Items.Add(
                              new ComboxItem()
                              {
                                  Text = styles[key],
                                  Value = key.ToString()
                              }
                            );
            }
            if (cbReportStyle.Items.Count > 0)
            {
                cbReportStyle.SelectedIndex = 0;
            }
            // "EDIT" is appended after the default is chosen, so it is never selected on load.
            cbReportStyle.Items.Add(new ComboxItem() { Text = "编辑样式", Value = "EDIT" });
            // Detaching first keeps exactly one subscription when this method runs again.
            this.cbReportStyle.SelectedIndexChanged -= styleIndexChanged;
            styleIndexChanged = new EventHandler((s,e)=>{
                ComboxItem item= cbReportStyle.SelectedItem as ComboxItem;
                if (item == null) return;
                if (item.Value.Equals("EDIT",StringComparison.OrdinalIgnoreCase))
                {
                    if (this.gvStkDetail.DataSource == null)
                    {
                        MessageBox.Show("请先查询");
                        return;
                    }
                    int selindex = cbReportStyle.SelectedIndex ;
                    // Picking "EDIT", which is always the last item, moves the selection back to
                    // index 0. Printing then uses a real style key, not "EDIT". Setting the index
                    // raises this handler again, but the item is no longer "EDIT", so it returns
                    // early.
                    if (cbReportStyle.Items.Count > 0 && selindex < cbReportStyle.Items.Count-1)
                    {
                        cbReportStyle.SelectedIndex = selindex;
                    }
                    else if (cbReportStyle.Items.Count > 1)
                    {
                        cbReportStyle.SelectedIndex = 0;
                    }
                    DataTable dt = (DataTable)this.gvStkDetail.DataSource;
                    // The style-code dialog gets the bill type code and only the rows of the page
                    // now loaded.
                    StyleCodeList list = new StyleCodeList(this.BillType.Code, dt);
                    list.ShowDialog();
                }
            });
            this.cbReportStyle.SelectedIndexChanged += styleIndexChanged;

            // The warehouse list comes from the server on every call, so newly added warehouses
            // appear after a style edit or on the next load.
            DataTable dtWhname = new BLLBarCode().GetStore();
            DataRow drWhname = dtWhname.NewRow();
            // The empty row at index 0 lets the user leave the warehouse unset. It has no Id, so
            // the query is not narrowed to a real warehouse.
            dtWhname.Rows.InsertAt(drWhname, 0);
            this.cbbwhname.DisplayMember = "Name";
            this.cbbwhname.ValueMember = "Id";
            this.cbbwhname.DataSource = dtWhname;

            ArrayList ar=new ArrayList();
            ar.Add(new DictionaryEntry("1","全模糊"));
            ar.Add(new DictionaryEntry("2", "左匹配"));
            ar.Add(new DictionaryEntry("3", "右匹配"));
            ar.Add(new DictionaryEntry("4", "精确"));
            // SelectedValue "1" picks the first entry, full fuzzy, as the default rule.
            this.cbbmatchrule.DataSource = ar;
            this.cbbmatchrule.DisplayMember = "Value";
            this.cbbmatchrule.ValueMember = "Key";
            this.cbbmatchrule.SelectedValue = "1";
        }

        /// <summary>
        /// Builds and sends one GetStockStkCode request from the current filters, sort state and
        /// pager position. It then binds the returned table to the grid and gives the pager the
        /// total count. It is called only through btnSerch_Click, so search, page change and header
        /// click all share this path.
        /// </summary>
        protected void OnRead()
        {
            string orderBy = string.Empty;
            // sortColumn 0 means unsorted. Header clicks ignore column 0, so it can never become
            // the sort key.
            if (sortColumn > 0)
            {
                // For example, with sortColumn 3 and Descending, orderBy becomes that column's
                // Name followed by " desc ". With Ascending only the bare name is sent.
                orderBy = this.gvStkDetail.Columns[sortColumn].Name;
                if (gvDirection == SortOrder.Descending)
                {
                    orderBy += " desc ";
                }
            }
            // A new caller is made for each search from the current tenant id and service URL, so
            // later changes to those values apply to the next request.
            QPYunERPServerCaller invoker = new QPYunERPServerCaller(AppUtil.CurrentRentId,AppUtil.BarCodeSoaUrl);
            RequestPacket _req = new RequestPacket("BarCodeAction.GetStockStkCode");
            //单据类型
            _req.SetParameter("typeid", this.BillType.Code);
            //查询条件
            _req.SetParameter("stkid", txtStkid.Text.Trim());
            // SelectedValue is null when typed text matches no list item. In that case the typed
            // name is sent as "whname" instead of an id.
            if (cbbwhname.SelectedValue != null)
            {
                _req.SetParameter("whid", cbbwhname.SelectedValue.ToString());
            }
            else
            {
                _req.SetParameter("whname", cbbwhname.Text.Trim());
            }
            // The server receives the displayed rule text (for example "左匹配"), not the "1".."4"
            // key bound as ValueMember.
            _req.SetParameter("matchrule", cbbmatchrule.Text.Trim());
            // Chain and tenant ids scope the result to the logged-in context, whatever the
            // warehouse filter holds.
            _req.SetParameter("chainid", AppUtil.CurrentChainId);
            _req.SetParameter("rentid", AppUtil.CurrentRentId);
            //排序条件
            _req.SetParameter("orderBy", orderBy);
            //分页参数
            _req.Pager.PageSize = (int)winFormPager1.PageSize;
            // CurrentPage is passed as the page index as it stands, starting at 1.
            _req.Pager.PageIndex = winFormPager1.CurrentPage;
            //请求接口数据
            ResponsePacket _res = invoker.Entrance(_req);
            // The grid holds only the current page. Printing and style editing read this same
            // DataSource, so they see only these rows.
            gvStkDetail.DataSource = _res.GetResultItemValue("table");
            //本次查询的记录总数
            winFormPager1.RecordCount = _c.ToInt(_res.GetResultItemValue("rcount"));
            winFormPager1.InitPageInfo();
            // The glyph is set after binding so the header shows the order the server applied.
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
            // Programmatic mode stops the grid from sorting the loaded rows itself. A local sort
            // would order only the current page, while the server sorts the whole result through
            // orderBy.
            foreach (DataGridViewColumn col in this.gvStkDetail.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
            if (gvStkDetail.Columns["仓位"] != null)
            {
                this.gvStkDetail.Columns["仓位"].ReadOnly = true;
            }

        }
        /// <summary>
        /// Builds the lists before the user can search. The edit-style button shows only when the
        /// second character of StylePopedom is '1'. For example, "01" shows it, while "1" is too
        /// short and "00" fails, so both hide it.
        /// </summary>
        private void FrmStkCode_Load(object sender, EventArgs e)
        {
            this.ControlBox = true;
            this.InitializeData();
            //开启编辑样式权限
            this.btnEditStyle.Visible = !String.IsNullOrEmpty(AppUtil.StylePopedom) && AppUtil.StylePopedom.Length >=2 && AppUtil.StylePopedom[1] == '1';
        }
        private void tlpSearch_DoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Also serves as the shared entry for paging and header sorting. The button stays disabled
        /// while the blocking server call in OnRead runs on the UI thread.
        /// </summary>
        private void btnSerch_Click(object sender, EventArgs e)
        {
            Invoke(new Action(()=>{
                this.BtnSerch.Enabled = false;
            }));
            this.OnRead();
            BtnSerch.Enabled = true;
        }
        /// <summary>
        /// Prints only the rows of the current page, using the selected item's Value (a style key)
        /// as the style file name. It returns without printing when no style item is selected.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            ComboxItem item = this.cbReportStyle.SelectedItem as ComboxItem;
            if (item == null) return;
            Invoke(new Action(() =>
            {
                this.btnPrint.Enabled = false;
            }));
            ShowEditRS show = new ShowEditRS(this.BillType);
            show.DataSource = this.gvStkDetail.DataSource as DataTable;
            show.StyleFileName = item.Value;
            show.ShowPrint();
            btnPrint.Enabled = true;
        }

        /// <summary>
        /// Only cell values change and nothing is sent to the server. The next search rebinds the
        /// grid and brings back the server's values.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in gvStkDetail.Rows)
            {
                // This resets the print count on loaded rows only and needs a "打印张数" column in the
                // result. Without it, the cell lookup throws.
                row.Cells["打印张数"].Value = 0;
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
            // The style dialog gets the bill type code and the loaded table, so it can offer that
            // table's columns.
            FrmStyles styles = new BarCode.Styles.FrmStyles(this.BillType.Code, dt);
            styles.ShowDialog();
            // Reloads styles so layouts changed in the dialog appear in the list.
            this.InitializeData();
        }

        /// <summary>
        /// Asks the server to run the PickShelf action for the current tenant and chain. The grid
        /// is not refreshed afterwards, so a new search is needed to see the pulled shelves.
        /// </summary>
        private void btnSyncStk_Click(object sender, EventArgs e)
        {
            Invoke(new Action(() =>
            {
                btnSyncStk.Enabled = false;
            }));
            QPYunERPServerCaller invoker = new QPYunERPServerCaller(AppUtil.CurrentRentId,AppUtil.BarCodeSoaUrl);
            RequestPacket _req = new RequestPacket("BarCodeAction.PickShelf");
            _req.SetParameter("rentid", AppUtil.CurrentRentId);
            _req.SetParameter("chainid", AppUtil.CurrentChainId);
            ResponsePacket _res = invoker.Entrance(_req);
            btnSyncStk.Enabled = true;
            // A negative State means the pull from parts stock failed. The button is re-enabled
            // before the message either way.
            if (_res.State < 0)
            {
                MessageBox.Show("提取配件库存货架失败");
                return;
            }
            MessageBox.Show("提取配件库存货架完成");
        }

        private void gvStkDetail_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
        {
            string name=e.Column.HeaderText;
            // Columns whose header text fails REG_INCLUDE_CHN are hidden, so only those headers
            // stay visible.
            if (!AppUtil.REG_INCLUDE_CHN.IsMatch(name))
            {
                e.Column.Visible = false;
            }
        }

        /// <summary>
        /// The pager has already moved CurrentPage before raising this event. OnRead reads that
        /// value when it builds the request.
        /// </summary>
        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // Page changes rerun the normal search with the pager's new CurrentPage.
            btnSerch_Click(sender, e);
        }

        private void gvStkDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex <= 0) return;
            this.sortColumn = e.ColumnIndex;
            // Clicking the same header again flips the order. A column whose glyph is None or
            // Descending gets Ascending on its first click.
            if (this.gvStkDetail.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
            {
                gvDirection = SortOrder.Descending;
            }
            else
            {
                gvDirection = SortOrder.Ascending;
            }
            // A new order makes the old page position meaningless, so paging restarts at page 1.
            winFormPager1.CurrentPage = 1;
            // For example, a first click on column 3 finds glyph None, sets Ascending and page 1,
            // and sends the column name unsorted-descending. OnRead then sets the Ascending glyph,
            // so the next click on that header sends " desc ".
            btnSerch_Click(sender, e);
        }
    }
}
