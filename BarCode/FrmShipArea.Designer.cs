using System.Windows.Forms;

namespace BarCode
{
    public partial class FrmShipArea
    {
        /// <summary>
        /// Disposes designer-created components along with the form.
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
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            lblShipArea = new System.Windows.Forms.Label();
            txtShipArea = new System.Windows.Forms.TextBox();
            BtnSearch = new System.Windows.Forms.Button();
            gvShipArea = new System.Windows.Forms.DataGridView();
            btnPrint = new System.Windows.Forms.Button();
            btnEditStyle = new System.Windows.Forms.Button();
            cbReportStyle = new System.Windows.Forms.ComboBox();
            pnlSearch = new System.Windows.Forms.Panel();
            tlpSearch = new System.Windows.Forms.TableLayoutPanel();
            lblLogisticsArea = new System.Windows.Forms.Label();
            cbbLogisticsArea = new System.Windows.Forms.ComboBox();
            btnClear = new System.Windows.Forms.Button();
            lblDeliveryType = new System.Windows.Forms.Label();
            cbbDeliveryType = new System.Windows.Forms.ComboBox();
            lblBillType = new System.Windows.Forms.Label();
            cbbBillType = new System.Windows.Forms.ComboBox();
            lblWarehouse = new System.Windows.Forms.Label();
            cbbWarehouse = new System.Windows.Forms.ComboBox();
            lblStatus = new System.Windows.Forms.Label();
            cbbStatus = new System.Windows.Forms.ComboBox();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            winFormPager1 = new WinFormPager();

            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShipArea)).BeginInit();
            pnlSearch.SuspendLayout();
            tlpSearch.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShipArea
            // 
            lblShipArea.Anchor = AnchorStyles.Right;
            lblShipArea.AutoSize = true;
            this._iop.SetIOProperty(lblShipArea, new XFrame.Win.Controls.IOProperty());
            lblShipArea.Location = new System.Drawing.Point(4, 9);
            lblShipArea.Name = "lblShipArea";
            lblShipArea.Size = new System.Drawing.Size(41, 12);
            lblShipArea.TabIndex = 0;
            lblShipArea.Text = "发货区";
            // 
            // txtShipArea
            // 
            txtShipArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(txtShipArea, new XFrame.Win.Controls.IOProperty());
            txtShipArea.Location = new System.Drawing.Point(51, 4);
            txtShipArea.Name = "txtShipArea";
            txtShipArea.Size = new System.Drawing.Size(94, 21);
            txtShipArea.TabIndex = 1;
            // 
            // BtnSearch
            // 
            BtnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this._iop.SetIOProperty(BtnSearch, new XFrame.Win.Controls.IOProperty());
            BtnSearch.Location = new System.Drawing.Point(771, 3);
            BtnSearch.Name = "BtnSearch";
            BtnSearch.Size = new System.Drawing.Size(54, 23);
            BtnSearch.TabIndex = 2;
            BtnSearch.Text = "查询";
            BtnSearch.UseVisualStyleBackColor = true;
            BtnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // gvShipArea
            // 
            gvShipArea.AllowUserToAddRows = false;
            gvShipArea.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvShipArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(gvShipArea, new XFrame.Win.Controls.IOProperty());
            gvShipArea.Location = new System.Drawing.Point(0, 0);
            gvShipArea.Margin = new Padding(0);
            gvShipArea.Name = "gvShipArea";
            gvShipArea.RowTemplate.Height = 23;
            gvShipArea.Size = new System.Drawing.Size(1073, 356);
            gvShipArea.TabIndex = 3;
            gvShipArea.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.gvShipArea_ColumnAdded);
            gvShipArea.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvShipArea_ColumnHeaderMouseClick);
            // 
            // btnPrint
            // 
            btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this._iop.SetIOProperty(btnPrint, new XFrame.Win.Controls.IOProperty());
            btnPrint.Location = new System.Drawing.Point(183, 33);
            btnPrint.Name = "btnPrint";
            btnPrint.Size = new System.Drawing.Size(54, 23);
            btnPrint.TabIndex = 4;
            btnPrint.Text = "打印";
            btnPrint.UseVisualStyleBackColor = true;
            btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnEditStyle
            // 
            btnEditStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this._iop.SetIOProperty(btnEditStyle, new XFrame.Win.Controls.IOProperty());
            btnEditStyle.Location = new System.Drawing.Point(243, 33);
            btnEditStyle.Name = "btnEditStyle";
            btnEditStyle.Size = new System.Drawing.Size(75, 23);
            btnEditStyle.TabIndex = 5;
            btnEditStyle.Text = "编辑打印样式";
            btnEditStyle.UseVisualStyleBackColor = true;
            btnEditStyle.Visible = false;
            btnEditStyle.Click += new System.EventHandler(this.btnEditStyle_Click);
            // 
            // cbReportStyle
            // 
            cbReportStyle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            tlpSearch.SetColumnSpan(cbReportStyle, 2);
            cbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbReportStyle.FormattingEnabled = true;
            this._iop.SetIOProperty(cbReportStyle, new XFrame.Win.Controls.IOProperty());
            cbReportStyle.Location = new System.Drawing.Point(3, 35);
            cbReportStyle.Name = "cbReportStyle";
            cbReportStyle.Size = new System.Drawing.Size(174, 20);
            cbReportStyle.TabIndex = 6;
            // 
            // pnlSearch
            // 
            pnlSearch.Controls.Add(this.tlpSearch);
            pnlSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(pnlSearch, new XFrame.Win.Controls.IOProperty());
            pnlSearch.Location = new System.Drawing.Point(0, 0);
            pnlSearch.Name = "pnlSearch";
            pnlSearch.Size = new System.Drawing.Size(1073, 65);
            pnlSearch.TabIndex = 7;
            // 
            // tlpSearch
            // 
            tlpSearch.ColumnCount = 15;
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            tlpSearch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            tlpSearch.Controls.Add(lblShipArea, 0, 0);
            tlpSearch.Controls.Add(txtShipArea, 1, 0);
            tlpSearch.Controls.Add(lblLogisticsArea, 2, 0);
            tlpSearch.Controls.Add(cbbLogisticsArea, 3, 0);
            tlpSearch.Controls.Add(lblDeliveryType, 4, 0);
            tlpSearch.Controls.Add(cbbDeliveryType, 5, 0);
            tlpSearch.Controls.Add(lblBillType, 6, 0);
            tlpSearch.Controls.Add(cbbBillType, 7, 0);
            tlpSearch.Controls.Add(lblWarehouse, 8, 0);
            tlpSearch.Controls.Add(cbbWarehouse, 9, 0);
            tlpSearch.Controls.Add(lblStatus, 10, 0);
            tlpSearch.Controls.Add(cbbStatus, 11, 0);
            tlpSearch.Controls.Add(BtnSearch, 12, 0);
            tlpSearch.Controls.Add(btnClear, 13, 0);
            tlpSearch.Controls.Add(cbReportStyle, 0, 1);
            tlpSearch.Controls.Add(btnPrint, 2, 1);
            tlpSearch.Controls.Add(btnEditStyle, 3, 1);
            tlpSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(tlpSearch, new XFrame.Win.Controls.IOProperty());
            tlpSearch.Location = new System.Drawing.Point(0, 0);
            tlpSearch.Name = "tlpSearch";
            tlpSearch.RowCount = 2;
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpSearch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tlpSearch.Size = new System.Drawing.Size(1073, 65);
            tlpSearch.TabIndex = 8;
            // 
            // lblLogisticsArea
            // 
            lblLogisticsArea.Anchor = AnchorStyles.Right;
            lblLogisticsArea.AutoSize = true;
            this._iop.SetIOProperty(lblLogisticsArea, new XFrame.Win.Controls.IOProperty());
            lblLogisticsArea.Location = new System.Drawing.Point(178, 9);
            lblLogisticsArea.Name = "lblLogisticsArea";
            lblLogisticsArea.Size = new System.Drawing.Size(41, 12);
            lblLogisticsArea.TabIndex = 9;
            lblLogisticsArea.Text = "物流区";
            // 
            // cbbLogisticsArea
            // 
            cbbLogisticsArea.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbbLogisticsArea.FormattingEnabled = true;
            this._iop.SetIOProperty(cbbLogisticsArea, new XFrame.Win.Controls.IOProperty());
            cbbLogisticsArea.Location = new System.Drawing.Point(231, 4);
            cbbLogisticsArea.Name = "cbbLogisticsArea";
            cbbLogisticsArea.Size = new System.Drawing.Size(94, 20);
            cbbLogisticsArea.TabIndex = 10;
            // 
            // btnClear
            // 
            btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this._iop.SetIOProperty(btnClear, new XFrame.Win.Controls.IOProperty());
            btnClear.Location = new System.Drawing.Point(831, 3);
            btnClear.Name = "btnClear";
            btnClear.Size = new System.Drawing.Size(66, 23);
            btnClear.TabIndex = 11;
            btnClear.Text = "全部清理";
            btnClear.UseVisualStyleBackColor = true;
            btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblDeliveryType
            // 
            lblDeliveryType.Anchor = AnchorStyles.Right;
            lblDeliveryType.AutoSize = true;
            this._iop.SetIOProperty(lblDeliveryType, new XFrame.Win.Controls.IOProperty());
            lblDeliveryType.Location = new System.Drawing.Point(355, 9);
            lblDeliveryType.Name = "lblDeliveryType";
            lblDeliveryType.Size = new System.Drawing.Size(53, 12);
            lblDeliveryType.TabIndex = 12;
            lblDeliveryType.Text = "送货方式";
            // 
            // cbbDeliveryType
            // 
            cbbDeliveryType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbbDeliveryType.FormattingEnabled = true;
            this._iop.SetIOProperty(cbbDeliveryType, new XFrame.Win.Controls.IOProperty());
            cbbDeliveryType.Location = new System.Drawing.Point(414, 4);
            cbbDeliveryType.Name = "cbbDeliveryType";
            cbbDeliveryType.Size = new System.Drawing.Size(94, 20);
            cbbDeliveryType.TabIndex = 13;
            // 
            // lblBillType
            // 
            lblBillType.Anchor = AnchorStyles.Right;
            lblBillType.AutoSize = true;
            this._iop.SetIOProperty(lblBillType, new XFrame.Win.Controls.IOProperty());
            lblBillType.Location = new System.Drawing.Point(538, 9);
            lblBillType.Name = "lblBillType";
            lblBillType.Size = new System.Drawing.Size(53, 12);
            lblBillType.TabIndex = 14;
            lblBillType.Text = "单据类型";
            // 
            // cbbBillType
            // 
            cbbBillType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbbBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbBillType.FormattingEnabled = true;
            this._iop.SetIOProperty(cbbBillType, new XFrame.Win.Controls.IOProperty());
            cbbBillType.Location = new System.Drawing.Point(597, 4);
            cbbBillType.Name = "cbbBillType";
            cbbBillType.Size = new System.Drawing.Size(94, 20);
            cbbBillType.TabIndex = 15;
            // 
            // lblWarehouse
            // 
            lblWarehouse.Anchor = AnchorStyles.Right;
            lblWarehouse.AutoSize = true;
            this._iop.SetIOProperty(lblWarehouse, new XFrame.Win.Controls.IOProperty());
            lblWarehouse.Location = new System.Drawing.Point(711, 9);
            lblWarehouse.Name = "lblWarehouse";
            lblWarehouse.Size = new System.Drawing.Size(35, 12);
            lblWarehouse.TabIndex = 16;
            lblWarehouse.Text = "仓库";
            // 
            // cbbWarehouse
            // 
            cbbWarehouse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbbWarehouse.FormattingEnabled = true;
            this._iop.SetIOProperty(cbbWarehouse, new XFrame.Win.Controls.IOProperty());
            cbbWarehouse.Location = new System.Drawing.Point(751, 4);
            cbbWarehouse.Name = "cbbWarehouse";
            cbbWarehouse.Size = new System.Drawing.Size(94, 20);
            cbbWarehouse.TabIndex = 17;
            // 
            // lblStatus
            // 
            lblStatus.Anchor = AnchorStyles.Right;
            lblStatus.AutoSize = true;
            this._iop.SetIOProperty(lblStatus, new XFrame.Win.Controls.IOProperty());
            lblStatus.Location = new System.Drawing.Point(871, 9);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new System.Drawing.Size(29, 12);
            lblStatus.TabIndex = 18;
            lblStatus.Text = "状态";
            // 
            // cbbStatus
            // 
            cbbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            cbbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbbStatus.FormattingEnabled = true;
            this._iop.SetIOProperty(cbbStatus, new XFrame.Win.Controls.IOProperty());
            cbbStatus.Location = new System.Drawing.Point(911, 4);
            cbbStatus.Name = "cbbStatus";
            cbbStatus.Size = new System.Drawing.Size(94, 20);
            cbbStatus.TabIndex = 19;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(gvShipArea, 0, 0);
            tableLayoutPanel1.Controls.Add(winFormPager1, 0, 1);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(tableLayoutPanel1, new XFrame.Win.Controls.IOProperty());
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 65);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            tableLayoutPanel1.Size = new System.Drawing.Size(1073, 386);
            tableLayoutPanel1.TabIndex = 9;
            // 
            // winFormPager1
            // 
            winFormPager1.CurrentPage = 1;
            winFormPager1.Cursor = Cursors.Hand;
            winFormPager1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(winFormPager1, new XFrame.Win.Controls.IOProperty());
            winFormPager1.Location = new System.Drawing.Point(3, 359);
            winFormPager1.Name = "winFormPager1";
            winFormPager1.PageSize = PageSizeRange.PageSize30;
            winFormPager1.RecordCount = 0;
            winFormPager1.Size = new System.Drawing.Size(1067, 24);
            winFormPager1.TabIndex = 10;
            winFormPager1.PageChanged += new PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // FrmShipArea
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 511);
            Controls.Add(tableLayoutPanel1);
            Controls.Add(pnlSearch);
            Name = "FrmShipArea";
            Text = "发货区打印";
            Load += new System.EventHandler(this.FrmShipArea_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvShipArea)).EndInit();
            pnlSearch.ResumeLayout(false);
            tlpSearch.ResumeLayout(false);
            tlpSearch.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblShipArea;
        private System.Windows.Forms.TextBox txtShipArea;
        private System.Windows.Forms.Button BtnSearch;
        private System.Windows.Forms.DataGridView gvShipArea;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnEditStyle;
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label lblLogisticsArea;
        private System.Windows.Forms.TableLayoutPanel tlpSearch;
        private System.Windows.Forms.ComboBox cbbLogisticsArea;
        private System.Windows.Forms.Label lblDeliveryType;
        private System.Windows.Forms.ComboBox cbbDeliveryType;
        private System.Windows.Forms.Label lblBillType;
        private System.Windows.Forms.ComboBox cbbBillType;
        private System.Windows.Forms.Label lblWarehouse;
        private System.Windows.Forms.ComboBox cbbWarehouse;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cbbStatus;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private WinFormPager winFormPager1;
    }
}
