namespace BarCode
{
    partial class FrmTaskTag
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            this.lblTagName = new System.Windows.Forms.Label();
            this.txtTagName = new System.Windows.Forms.TextBox();
            this.BtnSearch = new System.Windows.Forms.Button();
            this.gvTaskTag = new System.Windows.Forms.DataGridView();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnEditStyle = new System.Windows.Forms.Button();
            this.cbReportStyle = new System.Windows.Forms.ComboBox();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            this.lblLogisticsArea = new System.Windows.Forms.Label();
            this.cbbLogisticsArea = new System.Windows.Forms.ComboBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.winFormPager1 = new WinFormPager();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskTag)).BeginInit();
            this.pnlSearch.SuspendLayout();
            this.tlpSearch.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTagName
            // 
            this.lblTagName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTagName.AutoSize = true;
            this._iop.SetIOProperty(this.lblTagName, ioProperty1);
            this.lblTagName.Location = new System.Drawing.Point(4, 9);
            this.lblTagName.Name = "lblTagName";
            this.lblTagName.Size = new System.Drawing.Size(53, 12);
            this.lblTagName.TabIndex = 0;
            this.lblTagName.Text = "码牌名称";
            // 
            // txtTagName
            // 
            this.txtTagName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtTagName, ioProperty2);
            this.txtTagName.Location = new System.Drawing.Point(63, 4);
            this.txtTagName.Name = "txtTagName";
            this.txtTagName.Size = new System.Drawing.Size(114, 21);
            this.txtTagName.TabIndex = 1;
            // 
            // BtnSearch
            // 
            this.BtnSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.BtnSearch, ioProperty3);
            this.BtnSearch.Location = new System.Drawing.Point(363, 3);
            this.BtnSearch.Name = "BtnSearch";
            this.BtnSearch.Size = new System.Drawing.Size(54, 23);
            this.BtnSearch.TabIndex = 2;
            this.BtnSearch.Text = "查询";
            this.BtnSearch.UseVisualStyleBackColor = true;
            this.BtnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gvTaskTag
            // 
            this.gvTaskTag.AllowUserToAddRows = false;
            this.gvTaskTag.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvTaskTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvTaskTag, ioProperty4);
            this.gvTaskTag.Location = new System.Drawing.Point(0, 0);
            this.gvTaskTag.Margin = new System.Windows.Forms.Padding(0);
            this.gvTaskTag.Name = "gvTaskTag";
            this.gvTaskTag.RowTemplate.Height = 23;
            this.gvTaskTag.Size = new System.Drawing.Size(1073, 416);
            this.gvTaskTag.TabIndex = 3;
            this.gvTaskTag.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvTaskTag_ColumnAdded);
            this.gvTaskTag.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvTaskTag_ColumnHeaderMouseClick);
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnPrint, ioProperty5);
            this.btnPrint.Location = new System.Drawing.Point(183, 33);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(54, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEditStyle
            // 
            this.btnEditStyle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnEditStyle, ioProperty6);
            this.btnEditStyle.Location = new System.Drawing.Point(243, 33);
            this.btnEditStyle.Name = "btnEditStyle";
            this.btnEditStyle.Size = new System.Drawing.Size(64, 23);
            this.btnEditStyle.TabIndex = 5;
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
            this._iop.SetIOProperty(this.cbReportStyle, ioProperty7);
            this.cbReportStyle.Location = new System.Drawing.Point(3, 35);
            this.cbReportStyle.Name = "cbReportStyle";
            this.cbReportStyle.Size = new System.Drawing.Size(174, 20);
            this.cbReportStyle.TabIndex = 6;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.tlpSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.pnlSearch, ioProperty8);
            this.pnlSearch.Location = new System.Drawing.Point(0, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(1073, 65);
            this.pnlSearch.TabIndex = 7;
            // 
            // tlpSearch
            // 
            this.tlpSearch.ColumnCount = 8;
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tlpSearch.Controls.Add(this.lblTagName, 0, 0);
            this.tlpSearch.Controls.Add(this.txtTagName, 1, 0);
            this.tlpSearch.Controls.Add(this.lblLogisticsArea, 2, 0);
            this.tlpSearch.Controls.Add(this.cbbLogisticsArea, 3, 0);
            this.tlpSearch.Controls.Add(this.BtnSearch, 4, 0);
            this.tlpSearch.Controls.Add(this.btnEdit, 5, 0);
            this.tlpSearch.Controls.Add(this.cbReportStyle, 0, 1);
            this.tlpSearch.Controls.Add(this.btnPrint, 2, 1);
            this.tlpSearch.Controls.Add(this.btnEditStyle, 3, 1);
            this.tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tlpSearch, ioProperty9);
            this.tlpSearch.Location = new System.Drawing.Point(0, 0);
            this.tlpSearch.Name = "tlpSearch";
            this.tlpSearch.RowCount = 4;
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpSearch.Size = new System.Drawing.Size(1073, 65);
            this.tlpSearch.TabIndex = 8;
            // 
            // lblLogisticsArea
            // 
            this.lblLogisticsArea.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLogisticsArea.AutoSize = true;
            this._iop.SetIOProperty(this.lblLogisticsArea, ioProperty10);
            this.lblLogisticsArea.Location = new System.Drawing.Point(190, 9);
            this.lblLogisticsArea.Name = "lblLogisticsArea";
            this.lblLogisticsArea.Size = new System.Drawing.Size(41, 12);
            this.lblLogisticsArea.TabIndex = 9;
            this.lblLogisticsArea.Text = "物流区";
            // 
            // cbbLogisticsArea
            // 
            this.cbbLogisticsArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbLogisticsArea.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbbLogisticsArea, ioProperty11);
            this.cbbLogisticsArea.Location = new System.Drawing.Point(243, 4);
            this.cbbLogisticsArea.Name = "cbbLogisticsArea";
            this.cbbLogisticsArea.Size = new System.Drawing.Size(114, 20);
            this.cbbLogisticsArea.TabIndex = 10;
            // 
            // btnEdit
            // 
            this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.btnEdit, ioProperty12);
            this.btnEdit.Location = new System.Drawing.Point(423, 3);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(66, 23);
            this.btnEdit.TabIndex = 11;
            this.btnEdit.Text = "全部清理";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.gvTaskTag, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.winFormPager1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tableLayoutPanel1, ioProperty13);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 65);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1073, 446);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // winFormPager1
            // 
            this.winFormPager1.CurrentPage = 1;
            this.winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.winFormPager1, ioProperty14);
            this.winFormPager1.Location = new System.Drawing.Point(3, 419);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageSize = PageSizeRange.PageSize30;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(1067, 24);
            this.winFormPager1.TabIndex = 10;
            this.winFormPager1.PageChanged += new PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // FrmTaskTag
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 511);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.pnlSearch);
            this.Name = "FrmTaskTag";
            this.Text = "任务码牌";
            this.Load += new System.EventHandler(this.FrmTaskTag_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvTaskTag)).EndInit();
            this.pnlSearch.ResumeLayout(false);
            this.tlpSearch.ResumeLayout(false);
            this.tlpSearch.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTagName;
        private System.Windows.Forms.TextBox txtTagName;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.DataGridView gvTaskTag;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnEditStyle;
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Label lblLogisticsArea;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.ComboBox cbbLogisticsArea;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WinFormPager winFormPager1;
    }
}
