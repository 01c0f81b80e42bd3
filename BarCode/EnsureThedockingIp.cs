using System;
using System.Windows.Forms;
using BarCode.Entity;
using XFrame.DB;
using XFrame.Win.Forms;

namespace BarCode
{
    /// <summary>
    /// 配置数据库：税控系统的 SQL Server（开票写入、同步票号读取），保存到 config/EnsuretheDBSetting.config
    /// （AppUtil.EnsuretheDBSetting）。打开时显示已保存的配置；“测试连接”只试连，不保存。
    /// </summary>
    public class EnsureThedockingIp : BaseForm
    {
        private TableLayoutPanel tlpContent;
        private Panel pnlBottom;
        private Button btnTest;
        private Button btnSubmit;
        private TextBox txtServer;
        private TextBox txtDatabase;
        private TextBox txtUserName;
        private TextBox txtPassword;

        public EnsureThedockingIp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 已保存的配置
        /// </summary>
        protected virtual IDBSetting Current
        {
            get { return AppUtil.EnsuretheDBSetting; }
        }

        /// <summary>
        /// 保存输入的配置
        /// </summary>
        protected virtual void Store(MsSQLDBSetting entered)
        {
            AppUtil.EnsuretheDBSetting = entered;
        }

        private MsSQLDBSetting Entered()
        {
            return new MsSQLDBSetting()
            {
                Title = this.Text,
                Provider = DbProvider.MsSql,
                Server = txtServer.Text.Trim(),
                Database = txtDatabase.Text.Trim(),
                UserName = txtUserName.Text.Trim(),
                Passwrod = txtPassword.Text
            };
        }

        private void EnsureThedockingIp_Load(object sender, EventArgs e)
        {
            IDBSetting setting = Current;
            if (setting == null)
            {
                return;
            }
            txtServer.Text = setting.Server;
            txtDatabase.Text = setting.Database;
            txtUserName.Text = setting.UserName;
            txtPassword.Text = setting.Passwrod;
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            DBHelper db = new DBHelper(DbProvider.MsSql, Entered().ToString());
            bool connected = db.TestConnect();
            db.Close();
            MessageBox.Show(connected ? "连接成功" : "连接失败！请输入正确的连接地址");
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            MsSQLDBSetting setting = Entered();
            if (string.IsNullOrEmpty(setting.Server) || string.IsNullOrEmpty(setting.Database))
            {
                MessageBox.Show("请填写SQL服务和数据库");
                return;
            }
            Store(setting);
            MessageBox.Show("配置成功");
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.tlpContent = new TableLayoutPanel();
            this.pnlBottom = new Panel();
            this.btnTest = new Button();
            this.btnSubmit = new Button();
            this.txtServer = new TextBox();
            this.txtDatabase = new TextBox();
            this.txtUserName = new TextBox();
            this.txtPassword = new TextBox();
            this.tlpContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpContent
            // 
            this.tlpContent.ColumnCount = 2;
            this.tlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpContent.Dock = DockStyle.Fill;
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.Padding = new Padding(6);
            EnsureCustomer.AddField(this.tlpContent, "SQL服务：", this.txtServer, "txtServer");
            EnsureCustomer.AddField(this.tlpContent, "数据库：", this.txtDatabase, "txtDatabase");
            EnsureCustomer.AddField(this.tlpContent, "用户名：", this.txtUserName, "txtUserName");
            EnsureCustomer.AddField(this.tlpContent, "密码：", this.txtPassword, "txtPassword");
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnTest);
            this.pnlBottom.Controls.Add(this.btnSubmit);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(380, 44);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(90, 10);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(90, 25);
            this.btnTest.Text = "测试连接";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(200, 10);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(90, 25);
            this.btnSubmit.Text = "保存";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // EnsureThedockingIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 180);
            this.Controls.Add(this.tlpContent);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnsureThedockingIp";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "配置数据库";
            this.Load += new EventHandler(this.EnsureThedockingIp_Load);
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
