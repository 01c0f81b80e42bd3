using XFrame.Win.Controls;

namespace BarCode
{
    partial class frmBarCodeByPK
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBarCodeByPK));
            XFrame.Win.Controls.IOProperty ioProperty17 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty18 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty19 = new XFrame.Win.Controls.IOProperty();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblBillName = new System.Windows.Forms.Label();
            this.lblDocno = new System.Windows.Forms.Label();
            this.txtBillCode = new System.Windows.Forms.TextBox();
            this.lblDateFrom = new System.Windows.Forms.Label();
            this.dtpDateBegin = new System.Windows.Forms.DateTimePicker();
            this.lblDateTo = new System.Windows.Forms.Label();
            this.dtpDateEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnSaveDisplay = new System.Windows.Forms.Button();
            this.lblStyle = new System.Windows.Forms.Label();
            this.cbReportStyle = new System.Windows.Forms.ComboBox();
            this.btnEditRS = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtObjectName = new TextBoxExt();
            this.gvBill = new System.Windows.Forms.DataGridView();
            this.winFormPager1 = new WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.tlpSearch.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvBill)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpSearch
            // 
            this.tlpSearch.ColumnCount = 14;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 91F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 183F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSearch.Controls.Add(this.lblBillName, 0, 0);
            this.tlpSearch.Controls.Add(this.lblDocno, 0, 1);
            this.tlpSearch.Controls.Add(this.txtBillCode, 1, 1);
            this.tlpSearch.Controls.Add(this.lblDateFrom, 2, 1);
            this.tlpSearch.Controls.Add(this.dtpDateBegin, 3, 1);
            this.tlpSearch.Controls.Add(this.lblDateTo, 4, 1);
            this.tlpSearch.Controls.Add(this.dtpDateEnd, 5, 1);
            this.tlpSearch.Controls.Add(this.label1, 6, 1);
            this.tlpSearch.Controls.Add(this.panel1, 0, 2);
            this.tlpSearch.Controls.Add(this.btnSearch, 8, 1);
            this.tlpSearch.Controls.Add(this.txtObjectName, 7, 1);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.tlpSearch, ioProperty1);
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 3;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpSearch.Size = new System.Drawing.Size(1206, 100);
            this.tlpSearch.TabIndex = 14;
            this.tlpSearch.DoubleClick += new System.EventHandler(this.tlpSearch_DoubleClick);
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
            this.lblBillName.Size = new System.Drawing.Size(94, 16);
            this.lblBillName.TabIndex = 11;
            this.lblBillName.Text = "单据名称";
            // 
            // lblDocno
            // 
            this.lblDocno.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDocno.AutoSize = true;
            this._iop.SetIOProperty(this.lblDocno, ioProperty3);
            this.lblDocno.Location = new System.Drawing.Point(56, 39);
            this.lblDocno.Name = "lblDocno";
            this.lblDocno.Size = new System.Drawing.Size(41, 12);
            this.lblDocno.TabIndex = 3;
            this.lblDocno.Text = "单号：";
            // 
            // txtBillCode
            // 
            this.txtBillCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtBillCode, ioProperty4);
            this.txtBillCode.Location = new System.Drawing.Point(103, 34);
            this.txtBillCode.Name = "txtBillCode";
            this.txtBillCode.Size = new System.Drawing.Size(150, 21);
            this.txtBillCode.TabIndex = 2;
            // 
            // lblDateFrom
            // 
            this.lblDateFrom.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDateFrom.AutoSize = true;
            this._iop.SetIOProperty(this.lblDateFrom, ioProperty5);
            this.lblDateFrom.Location = new System.Drawing.Point(282, 39);
            this.lblDateFrom.Name = "lblDateFrom";
            this.lblDateFrom.Size = new System.Drawing.Size(71, 12);
            this.lblDateFrom.TabIndex = 9;
            this.lblDateFrom.Text = "单据日期 从";
            // 
            // dtpDateBegin
            // 
            this.dtpDateBegin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateBegin.CustomFormat = "yyyy-MM-dd";
            this.dtpDateBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.dtpDateBegin, ioProperty6);
            this.dtpDateBegin.Location = new System.Drawing.Point(359, 34);
            this.dtpDateBegin.Name = "dtpDateBegin";
            this.dtpDateBegin.Size = new System.Drawing.Size(82, 21);
            this.dtpDateBegin.TabIndex = 6;
            // 
            // lblDateTo
            // 
            this.lblDateTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateTo.AutoSize = true;
            this._iop.SetIOProperty(this.lblDateTo, ioProperty7);
            this.lblDateTo.Location = new System.Drawing.Point(447, 39);
            this.lblDateTo.Name = "lblDateTo";
            this.lblDateTo.Size = new System.Drawing.Size(22, 12);
            this.lblDateTo.TabIndex = 8;
            this.lblDateTo.Text = "到";
            // 
            // dtpDateEnd
            // 
            this.dtpDateEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDateEnd.CustomFormat = "yyyy-MM-dd";
            this.dtpDateEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.dtpDateEnd, ioProperty8);
            this.dtpDateEnd.Location = new System.Drawing.Point(475, 34);
            this.dtpDateEnd.Name = "dtpDateEnd";
            this.dtpDateEnd.Size = new System.Drawing.Size(85, 21);
            this.dtpDateEnd.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, ioProperty9);
            this.label1.Location = new System.Drawing.Point(585, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 18;
            this.label1.Text = "对象：";
            // 
            // panel1
            // 
            this.tlpSearch.SetColumnSpan(this.panel1, 8);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnSaveDisplay);
            this.panel1.Controls.Add(this.lblStyle);
            this.panel1.Controls.Add(this.cbReportStyle);
            this.panel1.Controls.Add(this.btnEditRS);
            this._iop.SetIOProperty(this.panel1, ioProperty10);
            this.panel1.Location = new System.Drawing.Point(58, 60);
            this.panel1.Margin = new System.Windows.Forms.Padding(58, 0, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(557, 30);
            this.panel1.TabIndex = 19;
            this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnPrint, ioProperty11);
            this.btnPrint.Location = new System.Drawing.Point(0, 6);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(94, 24);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnSaveDisplay
            // 
            this.btnSaveDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSaveDisplay, ioProperty12);
            this.btnSaveDisplay.Location = new System.Drawing.Point(112, 6);
            this.btnSaveDisplay.Name = "btnSaveDisplay";
            this.btnSaveDisplay.Size = new System.Drawing.Size(94, 24);
            this.btnSaveDisplay.TabIndex = 11;
            this.btnSaveDisplay.Text = "保存布局";
            this.btnSaveDisplay.UseVisualStyleBackColor = true;
            this.btnSaveDisplay.Click += new System.EventHandler(this.btnSaveDisplay_Click);
            // 
            // lblStyle
            // 
            this.lblStyle.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblStyle.AutoSize = true;
            this._ep.SetIconAlignment(this.lblStyle, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this._iop.SetIOProperty(this.lblStyle, ioProperty13);
            this.lblStyle.Location = new System.Drawing.Point(339, 9);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Size = new System.Drawing.Size(65, 12);
            this.lblStyle.TabIndex = 16;
            this.lblStyle.Text = "打印样式：";
            // 
            // cbReportStyle
            // 
            this.cbReportStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportStyle.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbReportStyle, ioProperty14);
            this.cbReportStyle.Location = new System.Drawing.Point(408, 6);
            this.cbReportStyle.Name = "cbReportStyle";
            this.cbReportStyle.Size = new System.Drawing.Size(94, 20);
            this.cbReportStyle.TabIndex = 12;
            // 
            // btnEditRS
            // 
            this.btnEditRS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnEditRS, ioProperty15);
            this.btnEditRS.Location = new System.Drawing.Point(225, 6);
            this.btnEditRS.Name = "btnEditRS";
            this.btnEditRS.Size = new System.Drawing.Size(94, 24);
            this.btnEditRS.TabIndex = 11;
            this.btnEditRS.Text = "编辑样式";
            this.btnEditRS.UseVisualStyleBackColor = true;
            this.btnEditRS.Visible = false;
            this.btnEditRS.Click += new System.EventHandler(this.btnEditRS_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSearch, ioProperty16);
            this.btnSearch.Location = new System.Drawing.Point(815, 33);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(94, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "查询";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtObjectName
            // 
            this.txtObjectName.AllowSpace = false;
            this.txtObjectName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtObjectName.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtObjectName.ChoiceArray")));
            this.txtObjectName.ChoicOnly = false;
            this.txtObjectName.Filed = "SUGGESTCUSTOMERNAME";
            this._iop.SetIOProperty(this.txtObjectName, ioProperty17);
            this.txtObjectName.Location = new System.Drawing.Point(632, 34);
            this.txtObjectName.Name = "txtObjectName";
            this.txtObjectName.OffsetY = 0;
            this.txtObjectName.Size = new System.Drawing.Size(177, 21);
            this.txtObjectName.TabIndex = 20;
            // 
            // gvBill
            // 
            this.gvBill.AllowUserToAddRows = false;
            this.gvBill.AllowUserToOrderColumns = true;
            this.gvBill.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvBill.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvBill, ioProperty18);
            this.gvBill.Location = new System.Drawing.Point(0, 100);
            this.gvBill.MultiSelect = false;
            this.gvBill.Name = "gvBill";
            this.gvBill.RowTemplate.Height = 23;
            this.gvBill.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvBill.Size = new System.Drawing.Size(1206, 449);
            this.gvBill.TabIndex = 0;
            this.gvBill.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvBill_ColumnAdded);
            this.gvBill.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvBill_ColumnHeaderMouseClick);
            this.gvBill.SelectionChanged += new System.EventHandler(this.gvBill_SelectionChanged);
            // 
            // winFormPager1
            // 
            this.winFormPager1.CurrentPage = 1;
            this.winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._iop.SetIOProperty(this.winFormPager1, ioProperty19);
            this.winFormPager1.Location = new System.Drawing.Point(0, 549);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageSize = PageSizeRange.PageSize30;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1206, 24);
            this.winFormPager1.TabIndex = 3;
            this.winFormPager1.PageChanged += new PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // frmBarCodeByPK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1206, 573);
            this.Controls.Add(this.gvBill);
            this.Controls.Add(this.winFormPager1);
            this.Controls.Add(this.tlpSearch);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmBarCodeByPK";
            this.Text = "星河条码打印系统";
            this.Load += new System.EventHandler(this.frmBarCodeByPK_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvBill)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lblDocno;
        private System.Windows.Forms.TextBox txtBillCode;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.DateTimePicker dtpDateEnd;
        private System.Windows.Forms.DateTimePicker dtpDateBegin;
        private System.Windows.Forms.Label lblDateFrom;
        private System.Windows.Forms.Label lblDateTo;
        private System.Windows.Forms.Label lblBillName;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private WinFormPager winFormPager1;
        private System.Windows.Forms.DataGridView gvBill;
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Button btnEditRS;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Button btnSaveDisplay;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private TextBoxExt txtObjectName;
    }
}
