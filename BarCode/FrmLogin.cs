using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BarCode.Util;
using Xparts.QPYun.Contract.Data;

namespace BarCode
{
    public class FrmLogin : Form
    {
        private Label lblLogoTitle;
        private Label lblCode;
        private Label lblPWD;
        private TextBox txtCode;
        private TextBox txtPWD;
        private Button btnLogin;
        private Panel pnlLogo;
        private Panel pnlTools;
        private TableLayoutPanel tlpMain;
        private LinkLabel llSetting;
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmLogin));
            this.lblLogoTitle = new Label();
            this.lblCode = new Label();
            this.lblPWD = new Label();
            this.txtCode = new TextBox();
            this.txtPWD = new TextBox();
            this.btnLogin = new Button();
            this.pnlLogo = new Panel();
            this.llSetting = new LinkLabel();
            this.pnlTools = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.pnlLogo.SuspendLayout();
            this.pnlTools.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLogoTitle
            // 
            this.lblLogoTitle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblLogoTitle.AutoSize = true;
            this.lblLogoTitle.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.lblLogoTitle.ForeColor = SystemColors.MenuHighlight;
            this.lblLogoTitle.Location = new Point(26, 18);
            this.lblLogoTitle.Name = "lblLogoTitle";
            this.lblLogoTitle.Size = new Size(229, 16);
            this.lblLogoTitle.TabIndex = 0;
            this.lblLogoTitle.Text = "欢迎使用汽配云条码打印系统";
            // 
            // lblCode
            // 
            this.lblCode.Anchor = AnchorStyles.Right;
            this.lblCode.AutoSize = true;
            this.lblCode.Location = new Point(30, 8);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new Size(47, 12);
            this.lblCode.TabIndex = 1;
            this.lblCode.Text = "帐 号：";
            // 
            // lblPWD
            // 
            this.lblPWD.Anchor = AnchorStyles.Right;
            this.lblPWD.AutoSize = true;
            this.lblPWD.Location = new Point(30, 36);
            this.lblPWD.Name = "lblPWD";
            this.lblPWD.Size = new Size(47, 12);
            this.lblPWD.TabIndex = 2;
            this.lblPWD.Text = "密 码：";
            // 
            // txtCode
            // 
            this.txtCode.Anchor = AnchorStyles.Left;
            this.txtCode.Location = new Point(83, 3);
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new Size(163, 21);
            this.txtCode.TabIndex = 3;
            this.txtCode.KeyPress += new KeyPressEventHandler(this.txtCode_KeyPress);
            // 
            // txtPWD
            // 
            this.txtPWD.Anchor = AnchorStyles.Left;
            this.txtPWD.Location = new Point(83, 31);
            this.txtPWD.Name = "txtPWD";
            this.txtPWD.Size = new Size(163, 21);
            this.txtPWD.TabIndex = 4;
            this.txtPWD.UseSystemPasswordChar = true;
            this.txtPWD.KeyDown += new KeyEventHandler(this.txtPWD_KeyDown);
            // 
            // btnLogin
            // 
            this.btnLogin.Location = new Point(83, 8);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(75, 23);
            this.btnLogin.TabIndex = 5;
            this.btnLogin.Text = "登录";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // pnlLogo
            // 
            this.pnlLogo.Controls.Add(this.lblLogoTitle);
            this.pnlLogo.Dock = DockStyle.Top;
            this.pnlLogo.Location = new Point(0, 0);
            this.pnlLogo.Name = "pnlLogo";
            this.pnlLogo.Size = new Size(279, 50);
            this.pnlLogo.TabIndex = 6;
            // 
            // llSetting
            // 
            this.llSetting.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.llSetting.AutoSize = true;
            this.llSetting.Font = new Font("宋体", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.llSetting.LinkColor = SystemColors.Highlight;
            this.llSetting.Location = new Point(249, 20);
            this.llSetting.Name = "llSetting";
            this.llSetting.Size = new Size(27, 11);
            this.llSetting.TabIndex = 2;
            this.llSetting.TabStop = true;
            this.llSetting.Text = "配置";
            this.llSetting.Click += new EventHandler(this.llSetting_Click);
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.llSetting);
            this.pnlTools.Controls.Add(this.btnLogin);
            this.pnlTools.Dock = DockStyle.Bottom;
            this.pnlTools.Location = new Point(0, 104);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new Size(279, 42);
            this.pnlTools.TabIndex = 7;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpMain.Controls.Add(this.lblCode, 0, 0);
            this.tlpMain.Controls.Add(this.lblPWD, 0, 1);
            this.tlpMain.Controls.Add(this.txtCode, 1, 0);
            this.tlpMain.Controls.Add(this.txtPWD, 1, 1);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(0, 50);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 3;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tlpMain.Size = new Size(279, 54);
            this.tlpMain.TabIndex = 8;
            // 
            // FrmLogin
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(279, 146);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.pnlTools);
            this.Controls.Add(this.pnlLogo);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "登录";
            this.pnlLogo.ResumeLayout(false);
            this.pnlLogo.PerformLayout();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            this.tlpMain.ResumeLayout(false);
            this.tlpMain.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Asks the data center for this account's shard info. Returns State -10 without any call
        /// when no data center URL is configured. When State &gt; 0 it stores the user id, token
        /// and rent id, but saves the "soa2" URL only if it is non-empty.
        /// </summary>
        private ResponsePacket SetSoaUrl(string uCode, string pwd)
        {
            if (string.IsNullOrEmpty(AppUtil.LorsaNexSoaUrl))
                return new ResponsePacket(-10, "数据中心服务地址不存在！");
            RequestPacket reqPacket = new RequestPacket("GetShardsInFo");
            reqPacket.SetParameter("code", uCode);
            reqPacket.SetParameter("pwd", BLLBarCode.DesEncrypt(pwd));
            // The password is sent DES-encrypted, together with the fixed encryptkey "-1".
            reqPacket.SetParameter("encryptkey", "-1");

            DataCenterServerCaller dsc = new DataCenterServerCaller();
            ResponsePacket respPacket = dsc.Entrance(reqPacket);
            if (respPacket.State > 0)
            {
                string soaUrl = XFrame.Util._c.IfNull(respPacket.GetTableItemValue("key", "soa2"));
                AppUtil.DcsUserId = XFrame.Util._c.ToInt(respPacket.GetTableItemValue("key", "id"));
                AppUtil.LocalToken = XFrame.Util._c.IfNull(respPacket.GetTableItemValue("key", "logintoken"));
                AppUtil.CurrentRentId = XFrame.Util._c.ToInt(respPacket.GetTableItemValue("key", "rentid"));
                if (XFrame.Util._v.IsNotEmpty(soaUrl))
                {
                    AppUtil.SaveConfig("BarCode.SOA.URL", soaUrl);
                }
            }
            return respPacket;
        }
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            string strCode = txtCode.Text.Trim();
            string strPWD = txtPWD.Text.Trim();

            // Both fields are trimmed first, so whitespace-only input counts as empty, and leading
            // or trailing spaces in a password are dropped.
            if (String.IsNullOrEmpty(strCode) || String.IsNullOrEmpty(strPWD))
            {
                MessageBox.Show("输入用户名密码为空！");
                return;
            }
            this.Invoke(new Action(() =>
            {
                btnLogin.Enabled = false;
            }));
            ResponsePacket respPacket = SetSoaUrl(strCode, strPWD);
            // -10 (no data center configured) still continues to the local user check. Any other
            // state except 1 stops the login here.
            if (respPacket.State != 1 && respPacket.State != -10)
            {
                MessageBox.Show(respPacket.Message);
                // Every path that returns after the button was disabled enables it again.
                btnLogin.Enabled = true;
                return;
            }
            BLLBarCode sysMgr = new BLLBarCode();
            DataTable dtUserInfo = sysMgr.CheckUser(strCode, strPWD);
            btnLogin.Enabled = true;
            if (dtUserInfo != null && dtUserInfo.Rows.Count > 0)
            {
                // Replaces the rent id that SetSoaUrl may have stored with the one from the local
                // user row.
                AppUtil.CurrentRentId = XFrame.Util._c.ToInt(dtUserInfo.Rows[0]["rentid"]);
                AppUtil.CurrentChainId = XFrame.Util._c.ToInt(dtUserInfo.Rows[0]["chainid"]);
                AppUtil.CurrentUserId = XFrame.Util._c.ToInt(dtUserInfo.Rows[0]["userid"]);
                AppUtil.CurrentUserCode = txtCode.Text.Trim();
                LogHelper.WriteServerLog("[BarCode条码打印]" + string.Format("当前登录：code:{0},rentid:{1},chainid:{2}",strCode,XFrame.Util._c.ToInt(dtUserInfo.Rows[0]["rentid"]),XFrame.Util._c.ToInt(dtUserInfo.Rows[0]["chainid"])), "BarCode.FrmLogin", null);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("您输入的密码或者用户名错误？");
            }
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the account box moves focus to the password box instead of logging in.
            if (e.KeyChar == (char)13)
            {
                txtPWD.Focus();
            }
        }

        private void llSetting_Click(object sender, EventArgs e)
        {
            FrmConfig frmInput = new FrmConfig();
            frmInput.ShowDialog();
        }

        private void txtPWD_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the password box runs the same login path, including the empty-field
                // check.
                btnLogin_Click(sender, e);
            }
        }
    }
}
