using System.Windows.Forms;
using XFrame.Win.Forms;

namespace BarCode
{
    /// <summary>
    /// 客户开票信息：开票前确认或修改一张单据的购方信息。调用方先设好各属性再 ShowDialog，确定（OK）后读回修改过的值。
    /// </summary>
    public class EnsureCustomer : BaseForm
    {
        private TableLayoutPanel tlpContent;
        private Panel pnlBottom;
        private Button btnOK;
        private Button btnCancel;
        private TextBox txtCustomerCode;
        private TextBox txtCustomerName;
        private TextBox txtInvoiceUnit;
        private TextBox txtTaxpayerNo;
        private TextBox txtInvoiceAddr;
        private TextBox txtInvoiceTel;
        private TextBox txtFinanceTel;
        private TextBox txtInvoiceBank;
        private TextBox txtInvoiceBankNo;

        public EnsureCustomer()
        {
            InitializeComponent();
        }

        public int CustomerId { get; set; }

        public string CustomerCode
        {
            get { return txtCustomerCode.Text; }
            set { txtCustomerCode.Text = value; }
        }

        public string CustomerName
        {
            get { return txtCustomerName.Text.Trim(); }
            set { txtCustomerName.Text = value; }
        }

        /// <summary>
        /// 开票单位
        /// </summary>
        public string INVOICEUNIT
        {
            get { return txtInvoiceUnit.Text.Trim(); }
            set { txtInvoiceUnit.Text = value; }
        }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string TAXPAYERNO
        {
            get { return txtTaxpayerNo.Text.Trim(); }
            set { txtTaxpayerNo.Text = value; }
        }

        public string INVOICE_ADDR
        {
            get { return txtInvoiceAddr.Text.Trim(); }
            set { txtInvoiceAddr.Text = value; }
        }

        public string INVOICE_TEL
        {
            get { return txtInvoiceTel.Text.Trim(); }
            set { txtInvoiceTel.Text = value; }
        }

        public string FINANCE_TEL
        {
            get { return txtFinanceTel.Text.Trim(); }
            set { txtFinanceTel.Text = value; }
        }

        public string INVOICE_BANK
        {
            get { return txtInvoiceBank.Text.Trim(); }
            set { txtInvoiceBank.Text = value; }
        }

        public string INVOICE_BANKNO
        {
            get { return txtInvoiceBankNo.Text.Trim(); }
            set { txtInvoiceBankNo.Text = value; }
        }

        private void InitializeComponent()
        {
            this.tlpContent = new TableLayoutPanel();
            this.pnlBottom = new Panel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.txtCustomerCode = new TextBox();
            this.txtCustomerName = new TextBox();
            this.txtInvoiceUnit = new TextBox();
            this.txtTaxpayerNo = new TextBox();
            this.txtInvoiceAddr = new TextBox();
            this.txtInvoiceTel = new TextBox();
            this.txtFinanceTel = new TextBox();
            this.txtInvoiceBank = new TextBox();
            this.txtInvoiceBankNo = new TextBox();
            this.tlpContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpContent
            // 
            this.tlpContent.ColumnCount = 2;
            this.tlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpContent.Dock = DockStyle.Fill;
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.Padding = new Padding(6);
            AddField(this.tlpContent, "客户编码：", this.txtCustomerCode, "txtCustomerCode");
            AddField(this.tlpContent, "客户名称：", this.txtCustomerName, "txtCustomerName");
            AddField(this.tlpContent, "开票单位：", this.txtInvoiceUnit, "txtInvoiceUnit");
            AddField(this.tlpContent, "纳税人识别号：", this.txtTaxpayerNo, "txtTaxpayerNo");
            AddField(this.tlpContent, "地址：", this.txtInvoiceAddr, "txtInvoiceAddr");
            AddField(this.tlpContent, "电话：", this.txtInvoiceTel, "txtInvoiceTel");
            AddField(this.tlpContent, "财务电话：", this.txtFinanceTel, "txtFinanceTel");
            AddField(this.tlpContent, "开户银行：", this.txtInvoiceBank, "txtInvoiceBank");
            AddField(this.tlpContent, "银行账号：", this.txtInvoiceBankNo, "txtInvoiceBankNo");
            this.txtCustomerCode.ReadOnly = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(400, 44);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(110, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 25);
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(210, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EnsureCustomer
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 330);
            this.Controls.Add(this.tlpContent);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnsureCustomer";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "客户开票信息";
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 加一行：标签和输入框（配置数据库窗体也用）
        /// </summary>
        internal static void AddField(TableLayoutPanel table, string caption, TextBox box, string name)
        {
            int row = table.RowCount++;
            table.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            Label label = new Label();
            label.Anchor = AnchorStyles.Right;
            label.AutoSize = true;
            label.Text = caption;
            box.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            box.Name = name;
            table.Controls.Add(label, 0, row);
            table.Controls.Add(box, 1, row);
        }
    }
}
