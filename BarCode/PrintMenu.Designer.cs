namespace BarCode
{
    partial class PrintMenu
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrintMenu));
            this.ddlChain = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMainTop
            // 
            this._iop.SetIOProperty(this.pnlMainTop, ioProperty1);
            this.pnlMainTop.Size = new System.Drawing.Size(741, 51);
            // 
            // ddlChain
            // 
            this.ddlChain.BackColor = System.Drawing.SystemColors.HighlightText;
            this.ddlChain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlChain.FormattingEnabled = true;
            this._iop.SetIOProperty(this.ddlChain, ioProperty2);
            this.ddlChain.Location = new System.Drawing.Point(2, 26);
            this.ddlChain.Name = "ddlChain";
            this.ddlChain.Size = new System.Drawing.Size(169, 20);
            this.ddlChain.TabIndex = 3;
            this.ddlChain.SelectedIndexChanged += new System.EventHandler(this.ddlChain_SelectedIndexChanged);
            // 
            // PrintMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(741, 291);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PrintMenu";
            this.Text = "打印菜单";
            this.Load += new System.EventHandler(this.PrintMenu_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox ddlChain;
    }
}
