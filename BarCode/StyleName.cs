/*
 * A modal dialog collects a style name and a printer name. The constructor builds the controls and
 * then fills the printer list. The OK handler accepts only a non-blank name, and callers read
 * ReportName and PrinterName once the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// Dialog that asks for a print style name and offers the installed printers to choose from.
    /// </summary>
    public class StyleName : Form
    {
        private Button btnok;
        private Label lbtitle;
        private TextBox txtname;
        private Label label1;
        private ComboBox cbPrinterName;
        private IContainer components = null;

        public StyleName()
        {
            // This must run before the loop below, because cbPrinterName stays null until
            // InitializeComponent creates it.
            InitializeComponent();
            // InstalledPrinters yields printer names as strings.
            foreach (var s in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                cbPrinterName.Items.Add(s);
            }
        }

        private void btnok_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name keeps the dialog open. ReportName still returns the
            // text untrimmed.
            if (!string.IsNullOrEmpty(txtname.Text.Trim()))
            {
                // Setting DialogResult on a form shown with ShowDialog closes it and hands OK back
                // to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("请输入名称！");
            }
        }

        public string ReportName
        {
            get
            {
                return txtname.Text;
            }
            set
            {
                txtname.Text = value;
            }
        }

        /// <summary>
        /// This returns the combo box text, so a printer name typed by hand is returned as typed.
        /// An empty string means no printer was chosen.
        /// </summary>
        public string PrinterName
        {
            get
            {
                return cbPrinterName.Text;
            }
            set
            {
                cbPrinterName.Text = value;
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleName));
            this.btnok = new System.Windows.Forms.Button();
            this.lbtitle = new System.Windows.Forms.Label();
            this.txtname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbPrinterName = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnok
            // 
            this.btnok.Location = new System.Drawing.Point(107, 74);
            this.btnok.Name = "btnok";
            this.btnok.Size = new System.Drawing.Size(75, 23);
            this.btnok.TabIndex = 0;
            this.btnok.Text = "确定";
            this.btnok.UseVisualStyleBackColor = true;
            this.btnok.Click += new System.EventHandler(this.btnok_Click);
            // 
            // lbtitle
            // 
            this.lbtitle.AutoSize = true;
            this.lbtitle.Location = new System.Drawing.Point(6, 15);
            this.lbtitle.Name = "lbtitle";
            this.lbtitle.Size = new System.Drawing.Size(65, 12);
            this.lbtitle.TabIndex = 1;
            this.lbtitle.Text = "样式名称：";
            // 
            // txtname
            // 
            this.txtname.Location = new System.Drawing.Point(77, 12);
            this.txtname.Name = "txtname";
            this.txtname.Size = new System.Drawing.Size(200, 21);
            this.txtname.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 49);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "打印机：";
            // 
            // cbPrinterName
            // 
            this.cbPrinterName.FormattingEnabled = true;
            this.cbPrinterName.Location = new System.Drawing.Point(78, 46);
            this.cbPrinterName.Name = "cbPrinterName";
            this.cbPrinterName.Size = new System.Drawing.Size(200, 20);
            this.cbPrinterName.TabIndex = 4;
            // 
            // StyleName
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 109);
            this.Controls.Add(this.cbPrinterName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtname);
            this.Controls.Add(this.lbtitle);
            this.Controls.Add(this.btnok);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StyleName";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请输入新的名称";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
