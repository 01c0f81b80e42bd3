namespace BarCode
{
    partial class frmBarCodeByBill
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarCodeByBill));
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
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblBillName = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.dtpDateBegin = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.lblDocno = new System.Windows.Forms.Label();
            this.lblVendor = new System.Windows.Forms.Label();
            this.txtVendor = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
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
            this.txtProdName = new TextBoxExt();
            this.txtProdCar = new TextBoxExt();
            this.txtProdarea = new TextBoxExt();
            this.btnSaveDisplay = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.winFormPager1 = new WinFormPager();
            this.lbCustomer = new System.Windows.Forms.Label();
            this.txtCustomer = new System.Windows.Forms.TextBox();
            this.txtRefchain = new System.Windows.Forms.TextBox();
            this.lbChain = new System.Windows.Forms.Label();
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
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 73F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 147F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 136F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 63F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 234F));
            this.tlpSearch.Controls.Add(this.lblBillName, 0, 0);
            this.tlpSearch.Controls.Add(this.txtBillCode, 2, 0);
            this.tlpSearch.Controls.Add(this.lblDateFrom, 3, 0);
            this.tlpSearch.Controls.Add(this.dtpDateBegin, 4, 0);
            this.tlpSearch.Controls.Add(this.lblDateTo, 5, 0);
            this.tlpSearch.Controls.Add(this.dtpDateEnd, 6, 0);
            this.tlpSearch.Controls.Add(this.lblDocno, 1, 0);
            this.tlpSearch.Controls.Add(this.lblVendor, 7, 0);
            this.tlpSearch.Controls.Add(this.txtVendor, 8, 0);
            this.tlpSearch.Controls.Add(this.lbCustomer, 1, 1);
            this.tlpSearch.Controls.Add(this.txtCustomer, 2, 1);
            this.tlpSearch.Controls.Add(this.txtRefchain, 4, 1);
            this.tlpSearch.Controls.Add(this.lbChain, 3, 1);
            this.tlpSearch.Controls.Add(this.btnSearch, 8, 1);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.tlpSearch, ioProperty1);
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 2;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpSearch.Size = new System.Drawing.Size(1206, 60);
            this.tlpSearch.TabIndex = 14;
            // 
            // lblBillName
            // 
            this.lblBillName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBillName.AutoSize = true;
            this.lblBillName.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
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
            this.txtBillCode.Location = new System.Drawing.Point(179, 4);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(143, 21);
            this.txtBillCode.TabIndex = 2;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDateFrom.AutoSize = true;
            this._iop.SetIOProperty(this.lblDateFrom, ioProperty4);
            this.lblDateFrom.Location = new System.Drawing.Point(342, 9);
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
            this.dtpDateBegin.Location = new System.Drawing.Point(419, 4);
            this.dtpDateBegin.Name = "dtpDateBegin";
            this.dtpDateBegin.Size = new System.Drawing.Size(141, 21);
            this.dtpDateBegin.TabIndex = 6;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateTo.AutoSize = true;
            this._iop.SetIOProperty(this.lblDateTo, ioProperty6);
            this.lblDateTo.Location = new System.Drawing.Point(566, 9);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(24, 12);
            this.lblDateTo.TabIndex = 8;
            this.lblDateTo.Text = "到";
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.dtpDateEnd, ioProperty7);
            this.dtpDateEnd.Location = new System.Drawing.Point(596, 4);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Size = new System.Drawing.Size(130, 21);
            this.dtpDateEnd.TabIndex = 7;
            // 
            // lblDocno
            // 
            this.lblDocno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDocno.AutoSize = true;
            this._iop.SetIOProperty(this.lblDocno, ioProperty8);
            this.lblDocno.Location = new System.Drawing.Point(144, 9);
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
            this.lblVendor.Location = new System.Drawing.Point(748, 9);
            this.lblVendor.Name = "lblVendor";
            this.lblVendor.Size = new System.Drawing.Size(41, 12);
            this.lblVendor.TabIndex = 13;
            this.lblVendor.Text = "供应商";
            this.lblVendor.Visible = false;
            // 
            // txtVendor
            // 
            this.txtVendor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtVendor, ioProperty10);
            this.txtVendor.Location = new System.Drawing.Point(795, 4);
            this.txtVendor.Name = "txtVendor";
            this.txtVendor.Size = new System.Drawing.Size(134, 21);
            this.txtVendor.TabIndex = 12;
            this.txtVendor.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSearch, ioProperty11);
            this.btnSearch.Location = new System.Drawing.Point(795, 33);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(134, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tpgHeader);
            this.tabMain.Controls.Add(this.tpgDetails);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tabMain, ioProperty12);
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Margin = new System.Windows.Forms.Padding(0);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1206, 483);
            this.tabMain.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabMain.TabIndex = 2;
            this.tabMain.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tpgHeader
            // 
            this.tpgHeader.Controls.Add(this.gvBill);
            this._iop.SetIOProperty(this.tpgHeader, ioProperty13);
            this.tpgHeader.Location = new System.Drawing.Point(4, 22);
            this.tpgHeader.Name = "tpgHeader";
            this.tpgHeader.Padding = new System.Windows.Forms.Padding(3);
            this.tpgHeader.Size = new System.Drawing.Size(1198, 457);
            this.tpgHeader.TabIndex = 0;
            this.tpgHeader.Text = "单据";
            this.tpgHeader.UseVisualStyleBackColor = true;
            // 
            // gvBill
            // 
            this.gvBill.AllowUserToAddRows = false;
            this.gvBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvBill, ioProperty14);
            this.gvBill.Location = new System.Drawing.Point(3, 3);
            this.gvBill.MultiSelect = false;
            this.gvBill.Name = "gvBill";
            this.gvBill.ReadOnly = true;
            this.gvBill.RowTemplate.Height = 23;
            this.gvBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvBill.Size = new System.Drawing.Size(1192, 451);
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
            this._iop.SetIOProperty(this.tpgDetails, ioProperty15);
            this.tpgDetails.Location = new System.Drawing.Point(4, 22);
            this.tpgDetails.Name = "tpgDetails";
            this.tpgDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tpgDetails.Size = new System.Drawing.Size(1198, 487);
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
            this._iop.SetIOProperty(this.gvDetail, ioProperty16);
            this.gvDetail.Location = new System.Drawing.Point(3, 61);
            this.gvDetail.MultiSelect = false;
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.RowTemplate.Height = 23;
            this.gvDetail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvDetail.Size = new System.Drawing.Size(1192, 423);
            this.gvDetail.TabIndex = 0;
            this.gvDetail.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvDetail_ColumnAdded);
            this.gvDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvDetail_ColumnHeaderMouseClick);
            this.gvDetail.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.gvDetail_RowPrePaint);
            this.gvDetail.SelectionChanged += new System.EventHandler(this.gvDetail_SelectionChanged);
            this.gvDetail.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.gvDetail_UserDeletingRow);
            // 
            // pnlDetailSearch
            // 
            this.pnlDetailSearch.Controls.Add(this.tbpDetail);
            this.pnlDetailSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.pnlDetailSearch, ioProperty17);
            this.pnlDetailSearch.Location = new System.Drawing.Point(3, 3);
            this.pnlDetailSearch.Name = "pnlDetailSearch";
            this.pnlDetailSearch.Size = new System.Drawing.Size(1192, 58);
            this.pnlDetailSearch.TabIndex = 6;
            this.pnlDetailSearch.DoubleClick += new System.EventHandler(this.tbpDetail_DoubleClick);
            // 
            // tbpDetail
            // 
            this.tbpDetail.ColumnCount = 12;
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.363636F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.72727F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.363636F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.72727F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.363636F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.65378F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.56942F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.81818F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.71141F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.473154F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.71141F));
            this.tbpDetail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.795302F));
            this.tbpDetail.Controls.Add(this.label3, 6, 1);
            this.tbpDetail.Controls.Add(this.label2, 6, 0);
            this.tbpDetail.Controls.Add(this.cbReportStyle, 9, 1);
            this.tbpDetail.Controls.Add(this.btnSearch_Det, 8, 0);
            this.tbpDetail.Controls.Add(this.btnSetEmpty, 9, 0);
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
            this.tbpDetail.Controls.Add(this.btnEditRS, 10, 0);
            this.tbpDetail.Controls.Add(this.btnPrint, 10, 1);
            this.tbpDetail.Controls.Add(this.lblStyle, 8, 1);
            this.tbpDetail.Controls.Add(this.txtProdName, 3, 0);
            this.tbpDetail.Controls.Add(this.txtProdCar, 7, 0);
            this.tbpDetail.Controls.Add(this.txtProdarea, 7, 1);
            this.tbpDetail.Controls.Add(this.btnSaveDisplay, 11, 1);
            this.tbpDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tbpDetail, ioProperty18);
            this.tbpDetail.Location = new System.Drawing.Point(0, 0);
            this.tbpDetail.Name = "tbpDetail";
            this.tbpDetail.RowCount = 2;
            this.tbpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpDetail.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbpDetail.Size = new System.Drawing.Size(1192, 58);
            this.tbpDetail.TabIndex = 16;
            this.tbpDetail.DoubleClick += new System.EventHandler(this.tbpDetail_DoubleClick);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this._iop.SetIOProperty(this.label3, ioProperty19);
            this.label3.Location = new System.Drawing.Point(674, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 12);
            this.label3.TabIndex = 23;
            this.label3.Text = "产地：";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this._iop.SetIOProperty(this.label2, ioProperty20);
            this.label2.Location = new System.Drawing.Point(674, 8);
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
            this._iop.SetIOProperty(this.cbReportStyle, ioProperty21);
            this.cbReportStyle.Location = new System.Drawing.Point(936, 32);
            this.cbReportStyle.Name = "cbReportStyle";
            this.cbReportStyle.Size = new System.Drawing.Size(92, 20);
            this.cbReportStyle.TabIndex = 12;
            // 
            // btnSearch_Det
            // 
            this.btnSearch_Det.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSearch_Det, ioProperty22);
            this.btnSearch_Det.Location = new System.Drawing.Point(858, 3);
            this.btnSearch_Det.Name = "btnSearch_Det";
            this.btnSearch_Det.Size = new System.Drawing.Size(72, 23);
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
            this._iop.SetIOProperty(this.btnSetEmpty, ioProperty23);
            this.btnSetEmpty.Location = new System.Drawing.Point(936, 3);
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
            this._iop.SetIOProperty(this.lblProdCode, ioProperty24);
            this.lblProdCode.Location = new System.Drawing.Point(6, 8);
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
            this._iop.SetIOProperty(this.txtProdCode, ioProperty25);
            this.txtProdCode.Location = new System.Drawing.Point(77, 3);
            this.txtProdCode.Name = "txtProdCode";
            this.txtProdCode.Size = new System.Drawing.Size(142, 21);
            this.txtProdCode.TabIndex = 4;
            // 
            // txtBZ
            // 
            this.txtBZ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtBZ, ioProperty26);
            this.txtBZ.Location = new System.Drawing.Point(299, 32);
            this.txtBZ.Name = "txtBZ";
            this.txtBZ.Size = new System.Drawing.Size(142, 21);
            this.txtBZ.TabIndex = 5;
            this.txtBZ.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtBZ_KeyUp);
            this.txtBZ.Leave += new System.EventHandler(this.txtBZ_Leave);
            // 
            // lblPacketNum
            // 
            this.lblPacketNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPacketNum.AutoSize = true;
            this._iop.SetIOProperty(this.lblPacketNum, ioProperty27);
            this.lblPacketNum.Location = new System.Drawing.Point(228, 37);
            this.lblPacketNum.Name = "lblPacketNum";
            this.lblPacketNum.Size = new System.Drawing.Size(65, 12);
            this.lblPacketNum.TabIndex = 1;
            this.lblPacketNum.Text = "包 装 数：";
            // 
            // lblBarCode
            // 
            this.lblBarCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBarCode.AutoSize = true;
            this._iop.SetIOProperty(this.lblBarCode, ioProperty28);
            this.lblBarCode.Location = new System.Drawing.Point(18, 37);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Size = new System.Drawing.Size(53, 12);
            this.lblBarCode.TabIndex = 8;
            this.lblBarCode.Text = "条形码：";
            // 
            // txtBaseBarCode
            // 
            this.txtBaseBarCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBaseBarCode.AutoSize = true;
            this._iop.SetIOProperty(this.txtBaseBarCode, ioProperty29);
            this.txtBaseBarCode.Location = new System.Drawing.Point(77, 37);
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
            this._iop.SetIOProperty(this.txtBarCode, ioProperty30);
            this.txtBarCode.Location = new System.Drawing.Point(521, 3);
            this.txtBarCode.Name = "txtBarCode";
            this.txtBarCode.Size = new System.Drawing.Size(141, 21);
            this.txtBarCode.TabIndex = 6;
            // 
            // lblBaseCode
            // 
            this.lblBaseCode.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBaseCode.AutoSize = true;
            this._iop.SetIOProperty(this.lblBaseCode, ioProperty31);
            this.lblBaseCode.Location = new System.Drawing.Point(450, 8);
            this.lblBaseCode.Name = "lblBaseCode";
            this.lblBaseCode.Size = new System.Drawing.Size(65, 12);
            this.lblBaseCode.TabIndex = 2;
            this.lblBaseCode.Text = "基本条码：";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, ioProperty32);
            this.label1.Location = new System.Drawing.Point(228, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 20;
            this.label1.Text = "零件名称：";
            // 
            // lblPrintCnt
            // 
            this.lblPrintCnt.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPrintCnt.AutoSize = true;
            this._iop.SetIOProperty(this.lblPrintCnt, ioProperty33);
            this.lblPrintCnt.Location = new System.Drawing.Point(450, 37);
            this.lblPrintCnt.Name = "lblPrintCnt";
            this.lblPrintCnt.Size = new System.Drawing.Size(65, 12);
            this.lblPrintCnt.TabIndex = 3;
            this.lblPrintCnt.Text = "打印张数：";
            // 
            // pnlPrintCnt
            // 
            this.pnlPrintCnt.Controls.Add(this.nudPrintCnt);
            this.pnlPrintCnt.Controls.Add(this.cbCntField);
            this._iop.SetIOProperty(this.pnlPrintCnt, ioProperty34);
            this.pnlPrintCnt.Location = new System.Drawing.Point(521, 32);
            this.pnlPrintCnt.Name = "pnlPrintCnt";
            this.pnlPrintCnt.Size = new System.Drawing.Size(138, 23);
            this.pnlPrintCnt.TabIndex = 18;
            // 
            // nudPrintCnt
            // 
            this.nudPrintCnt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudPrintCnt.InterceptArrowKeys = false;
            this._iop.SetIOProperty(this.nudPrintCnt, ioProperty35);
            this.nudPrintCnt.Location = new System.Drawing.Point(89, 0);
            this.nudPrintCnt.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.nudPrintCnt.Name = "nudPrintCnt";
            this.nudPrintCnt.Size = new System.Drawing.Size(49, 21);
            this.nudPrintCnt.TabIndex = 17;
            this.nudPrintCnt.ValueChanged += new System.EventHandler(this.nudPrintCnt_ValueChanged);
            // 
            // cbCntField
            // 
            this.cbCntField.Dock = System.Windows.Forms.DockStyle.Left;
            this.cbCntField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCntField.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbCntField, ioProperty36);
            this.cbCntField.Location = new System.Drawing.Point(0, 0);
            this.cbCntField.Name = "cbCntField";
            this.cbCntField.Size = new System.Drawing.Size(89, 20);
            this.cbCntField.TabIndex = 0;
            this.cbCntField.Visible = false;
            this.cbCntField.SelectedIndexChanged += new System.EventHandler(this.cbCntField_SelectedIndexChanged);
            // 
            // btnEditRS
            // 
            this.btnEditRS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnEditRS, ioProperty37);
            this.btnEditRS.Location = new System.Drawing.Point(1034, 3);
            this.btnEditRS.Name = "btnEditRS";
            this.btnEditRS.Size = new System.Drawing.Size(72, 23);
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
            this._iop.SetIOProperty(this.btnPrint, ioProperty38);
            this.btnPrint.Location = new System.Drawing.Point(1034, 32);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(72, 23);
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
            this._iop.SetIOProperty(this.lblStyle, ioProperty39);
            this.lblStyle.Location = new System.Drawing.Point(865, 37);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(65, 12);
            this.lblStyle.TabIndex = 16;
            this.lblStyle.Text = "打印样式：";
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
            this._iop.SetIOProperty(this.txtProdName, ioProperty40);
            this.txtProdName.Location = new System.Drawing.Point(299, 3);
            this.txtProdName.Name = "txtProdName";
            this.txtProdName.OffsetY = 0;
            this.txtProdName.Size = new System.Drawing.Size(142, 21);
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
            this._iop.SetIOProperty(this.txtProdCar, ioProperty41);
            this.txtProdCar.Location = new System.Drawing.Point(721, 3);
            this.txtProdCar.Name = "txtProdCar";
            this.txtProdCar.OffsetY = 0;
            this.txtProdCar.Size = new System.Drawing.Size(131, 21);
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
            this._iop.SetIOProperty(this.txtProdarea, ioProperty42);
            this.txtProdarea.Location = new System.Drawing.Point(721, 32);
            this.txtProdarea.Name = "txtProdarea";
            this.txtProdarea.OffsetY = 0;
            this.txtProdarea.Size = new System.Drawing.Size(131, 21);
            this.txtProdarea.TabIndex = 24;
            // 
            // btnSaveDisplay
            // 
            this.btnSaveDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSaveDisplay, ioProperty43);
            this.btnSaveDisplay.Location = new System.Drawing.Point(1112, 32);
            this.btnSaveDisplay.Name = "btnSaveDisplay";
            this.btnSaveDisplay.Size = new System.Drawing.Size(77, 23);
            this.btnSaveDisplay.TabIndex = 11;
            this.btnSaveDisplay.Text = "保存布局";
            this.btnSaveDisplay.UseVisualStyleBackColor = true;
            this.btnSaveDisplay.Click += new System.EventHandler(this.btnSaveDisplay_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.tabMain, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.winFormPager1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tableLayoutPanel1, ioProperty44);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1206, 513);
            this.tableLayoutPanel1.TabIndex = 15;
            // 
            // winFormPager1
            // 
            this.winFormPager1.CurrentPage = 1;
            this.winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.winFormPager1, ioProperty45);
            this.winFormPager1.Location = new System.Drawing.Point(3, 486);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageSize = PageSizeRange.PageSize30;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1200, 24);
            this.winFormPager1.TabIndex = 3;
            this.winFormPager1.PageChanged += new PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // lbCustomer
            // 
            this.lbCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbCustomer.AutoSize = true;
            this._iop.SetIOProperty(this.lbCustomer, ioProperty46);
            this.lbCustomer.Location = new System.Drawing.Point(120, 39);
            this.lbCustomer.Name = "lbCustomer";
            this.lbCustomer.Size = new System.Drawing.Size(53, 12);
            this.lbCustomer.TabIndex = 14;
            this.lbCustomer.Text = "相关对象";
            // 
            // txtCustomer
            // 
            this.txtCustomer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtCustomer, ioProperty47);
            this.txtCustomer.Location = new System.Drawing.Point(179, 34);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.Size = new System.Drawing.Size(143, 21);
            this.txtCustomer.TabIndex = 15;
            // 
            // txtRefchain
            // 
            this.txtRefchain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtRefchain, ioProperty48);
            this.txtRefchain.Location = new System.Drawing.Point(419, 34);
            this.txtRefchain.Name = "txtRefchain";
            this.txtRefchain.Size = new System.Drawing.Size(141, 21);
            this.txtRefchain.TabIndex = 16;
            // 
            // lbChain
            // 
            this.lbChain.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lbChain.AutoSize = true;
            this._iop.SetIOProperty(this.lbChain, ioProperty49);
            this.lbChain.Location = new System.Drawing.Point(360, 39);
            this.lbChain.Name = "lbChain";
            this.lbChain.Size = new System.Drawing.Size(53, 12);
            this.lbChain.TabIndex = 17;
            this.lbChain.Text = "来源连锁";
            // 
            // frmBarCodeByBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 573);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tlpSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBarCodeByBill";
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

        #endregion

        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tpgHeader;
        private System.Windows.Forms.TabPage tpgDetails;
        private System.Windows.Forms.DataGridView gvBill;
        private System.Windows.Forms.DataGridView gvDetail;
        private System.Windows.Forms.Panel pnlDetailSearch;
        private System.Windows.Forms.Label txtBaseBarCode;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.TextBox txtBarCode;
        private System.Windows.Forms.TextBox txtBZ;
        private System.Windows.Forms.TextBox txtProdCode;
        private System.Windows.Forms.Label lblPrintCnt;
        private System.Windows.Forms.Label lblBaseCode;
        private System.Windows.Forms.Label lblDocno;
        private System.Windows.Forms.TextBox txtBillCode;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnEditRS;
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Button btnSetEmpty;
        private System.Windows.Forms.DateTimePicker dtpDateEnd;
        private System.Windows.Forms.DateTimePicker dtpDateBegin;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblBillName;
        private System.Windows.Forms.Label lblVendor;
        private System.Windows.Forms.TextBox txtVendor;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.TableLayoutPanel tbpDetail;
        private System.Windows.Forms.Label lblProdCode;
        private System.Windows.Forms.Label lblPacketNum;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Panel pnlPrintCnt;
        private System.Windows.Forms.NumericUpDown nudPrintCnt;
        private System.Windows.Forms.ComboBox cbCntField;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSearch_Det;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private TextBoxExt txtProdName;
        private TextBoxExt txtProdCar;
        private TextBoxExt txtProdarea;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WinFormPager winFormPager1;
        private System.Windows.Forms.Button btnSaveDisplay;
        private System.Windows.Forms.Label lbCustomer;
        private System.Windows.Forms.TextBox txtCustomer;
        private System.Windows.Forms.TextBox txtRefchain;
        private System.Windows.Forms.Label lbChain;
    }
}
