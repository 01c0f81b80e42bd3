namespace BarCode
{
    partial class frmAccessoryByBill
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
            XFrame.Win.Controls.IOProperty ioProperty17 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty18 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty19 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty20 = new XFrame.Win.Controls.IOProperty();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAccessoryByBill));
            this.BtnEdit = new System.Windows.Forms.Button();
            this.txtFitcarName = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbReportStyle = new System.Windows.Forms.ComboBox();
            this.BtnStkPrint = new System.Windows.Forms.Button();
            this.BtnSerch = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.BtnEditStyle = new System.Windows.Forms.Button();
            this.txtProdCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProdName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSpec = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtadress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtDRAWINGNO = new System.Windows.Forms.TextBox();
            this.directorySearcher1 = new System.DirectoryServices.DirectorySearcher();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnEdit
            // 
            this._iop.SetIOProperty(this.BtnEdit, ioProperty1);
            this.BtnEdit.Location = new System.Drawing.Point(436, 90);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Size = new System.Drawing.Size(66, 23);
            this.BtnEdit.TabIndex = 29;
            this.BtnEdit.Text = "全部清理";
            this.BtnEdit.UseVisualStyleBackColor = true;
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            // 
            // txtFitcarName
            // 
            this._iop.SetIOProperty(this.txtFitcarName, ioProperty2);
            this.txtFitcarName.Location = new System.Drawing.Point(604, 41);
            this.txtFitcarName.Name = "txtFitcarName";
            this.txtFitcarName.Size = new System.Drawing.Size(142, 21);
            this.txtFitcarName.TabIndex = 28;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this._iop.SetIOProperty(this.label10, ioProperty3);
            this.label10.Location = new System.Drawing.Point(533, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "适用车型：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this._iop.SetIOProperty(this.label9, ioProperty4);
            this.label9.Location = new System.Drawing.Point(15, 95);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "样式选择：";
            // 
            // cbReportStyle
            // 
            this.cbReportStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbReportStyle.FormattingEnabled = true;
            this._iop.SetIOProperty(this.cbReportStyle, ioProperty5);
            this.cbReportStyle.Location = new System.Drawing.Point(86, 87);
            this.cbReportStyle.Name = "cbReportStyle";
            this.cbReportStyle.Size = new System.Drawing.Size(140, 20);
            this.cbReportStyle.TabIndex = 24;
            // 
            // BtnStkPrint
            // 
            this._iop.SetIOProperty(this.BtnStkPrint, ioProperty6);
            this.BtnStkPrint.Location = new System.Drawing.Point(336, 90);
            this.BtnStkPrint.Name = "BtnStkPrint";
            this.BtnStkPrint.Size = new System.Drawing.Size(66, 23);
            this.BtnStkPrint.TabIndex = 22;
            this.BtnStkPrint.Text = "打印";
            this.BtnStkPrint.UseVisualStyleBackColor = true;
            this.BtnStkPrint.Click += new System.EventHandler(this.BtnStkPrint_Click);
            // 
            // BtnSerch
            // 
            this._iop.SetIOProperty(this.BtnSerch, ioProperty7);
            this.BtnSerch.Location = new System.Drawing.Point(269, 90);
            this.BtnSerch.Name = "BtnSerch";
            this.BtnSerch.Size = new System.Drawing.Size(66, 23);
            this.BtnSerch.TabIndex = 16;
            this.BtnSerch.Text = "查询";
            this.BtnSerch.UseVisualStyleBackColor = true;
            this.BtnSerch.Click += new System.EventHandler(this.BtnSerch_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.BtnEdit);
            this.panel1.Controls.Add(this.txtFitcarName);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.BtnEditStyle);
            this.panel1.Controls.Add(this.txtProdCode);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cbReportStyle);
            this.panel1.Controls.Add(this.txtProdName);
            this.panel1.Controls.Add(this.BtnStkPrint);
            this.panel1.Controls.Add(this.BtnSerch);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtSpec);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtadress);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtDRAWINGNO);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.panel1, ioProperty8);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(932, 161);
            this.panel1.TabIndex = 29;
            this.panel1.DoubleClick += new System.EventHandler(this.panel1_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, ioProperty9);
            this.label1.Location = new System.Drawing.Point(15, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "零件编码：";
            // 
            // BtnEditStyle
            // 
            this._iop.SetIOProperty(this.BtnEditStyle, ioProperty10);
            this.BtnEditStyle.Location = new System.Drawing.Point(650, 95);
            this.BtnEditStyle.Name = "BtnEditStyle";
            this.BtnEditStyle.Size = new System.Drawing.Size(64, 23);
            this.BtnEditStyle.TabIndex = 23;
            this.BtnEditStyle.Text = "编辑样式";
            this.BtnEditStyle.UseVisualStyleBackColor = true;
            this.BtnEditStyle.Visible = false;
            this.BtnEditStyle.Click += new System.EventHandler(this.BtnEditStyle_Click);
            // 
            // txtProdCode
            // 
            this._iop.SetIOProperty(this.txtProdCode, ioProperty11);
            this.txtProdCode.Location = new System.Drawing.Point(86, 4);
            this.txtProdCode.Name = "txtProdCode";
            this.txtProdCode.Size = new System.Drawing.Size(136, 21);
            this.txtProdCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this._iop.SetIOProperty(this.label2, ioProperty12);
            this.label2.Location = new System.Drawing.Point(265, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "零件名称：";
            // 
            // txtProdName
            // 
            this._iop.SetIOProperty(this.txtProdName, ioProperty13);
            this.txtProdName.Location = new System.Drawing.Point(336, 4);
            this.txtProdName.Name = "txtProdName";
            this.txtProdName.Size = new System.Drawing.Size(140, 21);
            this.txtProdName.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this._iop.SetIOProperty(this.label4, ioProperty14);
            this.label4.Location = new System.Drawing.Point(15, 44);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "规    格：";
            // 
            // txtSpec
            // 
            this._iop.SetIOProperty(this.txtSpec, ioProperty15);
            this.txtSpec.Location = new System.Drawing.Point(86, 35);
            this.txtSpec.Name = "txtSpec";
            this.txtSpec.Size = new System.Drawing.Size(136, 21);
            this.txtSpec.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this._iop.SetIOProperty(this.label5, ioProperty16);
            this.label5.Location = new System.Drawing.Point(265, 44);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "产    地：";
            // 
            // txtadress
            // 
            this._iop.SetIOProperty(this.txtadress, ioProperty17);
            this.txtadress.Location = new System.Drawing.Point(336, 35);
            this.txtadress.Name = "txtadress";
            this.txtadress.Size = new System.Drawing.Size(140, 21);
            this.txtadress.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this._iop.SetIOProperty(this.label6, ioProperty18);
            this.label6.Location = new System.Drawing.Point(533, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "图    号：";
            // 
            // txtDRAWINGNO
            // 
            this._iop.SetIOProperty(this.txtDRAWINGNO, ioProperty19);
            this.txtDRAWINGNO.Location = new System.Drawing.Point(604, 7);
            this.txtDRAWINGNO.Name = "txtDRAWINGNO";
            this.txtDRAWINGNO.Size = new System.Drawing.Size(142, 21);
            this.txtDRAWINGNO.TabIndex = 11;
            // 
            // directorySearcher1
            // 
            this.directorySearcher1.ClientTimeout = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerPageTimeLimit = System.TimeSpan.Parse("-00:00:01");
            this.directorySearcher1.ServerTimeLimit = System.TimeSpan.Parse("-00:00:01");
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.dataGridView1, ioProperty20);
            this.dataGridView1.Location = new System.Drawing.Point(0, 161);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(932, 350);
            this.dataGridView1.TabIndex = 30;
            this.dataGridView1.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dataGridView1_ColumnAdded);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // frmAccessoryByBill
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 511);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAccessoryByBill";
            this.Text = "配件档案";
            this.Load += new System.EventHandler(this.frmAccessoryByBill_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button BtnEdit;
        private System.Windows.Forms.TextBox txtFitcarName;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbReportStyle;
        private System.Windows.Forms.Button BtnStkPrint;
        private System.Windows.Forms.Button BtnSerch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button BtnEditStyle;
        private System.Windows.Forms.TextBox txtProdCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProdName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSpec;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtadress;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtDRAWINGNO;
        private System.DirectoryServices.DirectorySearcher directorySearcher1;
        private System.Windows.Forms.DataGridView dataGridView1;
    }
}
