/*
 * Collects a named SQL Server connection (title, server, database, user name, password), tests it,
 * and on success appends it to a list kept as XML in config/FrmTelratixDBSettings.config under the
 * application folder. The DBSettings property rereads that file on every get and rewrites the
 * whole file on every set. The save handler therefore reads the list, adds one entry and assigns
 * the list back, in that order.
 */
using BarCode.Entity;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using XFrame;
using XFrame.DB;
using XFrame.Win.Forms;
using XFrame.Win.Util;

namespace BarCode
{
    public class FrmTelratixIp : BaseForm
    {
        private TableLayoutPanel tlpContent;
        private Label lblUrl;
        private TextBox txtServer;
        private Panel pnlBottom;
        private Button btnSubmit;
        private Label label1;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private Label label2;
        private TextBox txtDatabase;
        private Label label3;
        private Label label4;
        private TextBox txt_title;
        /// <summary>
        /// Each get deserializes the file again, and any exception while reading turns into an
        /// empty list, so a missing or unreadable file starts a fresh list. A null assignment is
        /// ignored and leaves the file as it was.
        /// </summary>
        private List<MsSQLDBSetting> DBSettings
        {
            get
            {
                List<MsSQLDBSetting> list;
                try
                {
                    string file = XFrame.Util.FileUtil.CombinePath(XFrame.Util.EnvironmentUtil.FolderPath4App, "config/FrmTelratixDBSettings.config");
                    list = XFrame.Util._c.XmlFile2Object<List<MsSQLDBSetting>>(file);
                }
                catch
                {
                    list = new List<MsSQLDBSetting>();
                }
                return list;
            }
            set
            {
                if (value != null)
                {
                    string path = XFrame.Util.FileUtil.CombinePath(XFrame.Util.EnvironmentUtil.FolderPath4App, "config/FrmTelratixDBSettings.config");
                    XFrame.Util._c.Object2XmlFile(value, path);
                }
            }
        }
        private System.ComponentModel.IContainer components = null;

        public FrmTelratixIp()
        {
            this.InitializeComponent();
        }

        private void EnsureThedockingIp_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Title, server and database must be non-empty, while user name and password may be blank.
        /// The connection is tested before anything is saved, so a failed test leaves the file
        /// untouched. There is no duplicate check: saving the same values twice stores two entries.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            MsSQLDBSetting newDBSetting = new MsSQLDBSetting() {Server= IOUtil.GetValue(this.txtServer).ToString() , 
                                                                Database= IOUtil.GetValue(this.txtDatabase ).ToString(),
                                                                UserName= IOUtil.GetValue(this.txtUserName).ToString(),
                                                                Passwrod= IOUtil.GetValue(this.txtPassword).ToString(),
                                                                Title=IOUtil.GetValue(txt_title).ToString()
            };
            if (string.IsNullOrEmpty(newDBSetting.Database) || string.IsNullOrEmpty(newDBSetting.Server)|| string.IsNullOrEmpty(newDBSetting.Title))
            {
                MessageBox.Show("配置失败！请先完成配置数据库");
                return;
            }
            // The connection string is the setting's ToString() result, opened with the
            // MsSqlIntegrated provider.
            DBHelper db1 = new DBHelper(DbProvider.MsSqlIntegrated, newDBSetting.ToString());
            if (!db1.TestConnect())
            {
                // Closed on both branches so the test connection is not left open after the
                // message box.
                db1.Close();
                MessageBox.Show("配置失败！请输入正确的连接地址");
                return;
            }
            else
            {
                db1.Close();
                List<MsSQLDBSetting> list;
                // Each use of DBSettings rereads the file, so the list taken here is a fresh copy;
                // changing it changes nothing until it is assigned back.
                if (this.DBSettings != null)
                {
                    list = this.DBSettings;
                }
                else
                {
                    list = new List<MsSQLDBSetting>();
                }
                list.Add(newDBSetting);
                // This assignment serializes the complete list, old entries plus the new one, over
                // the file.
                this.DBSettings = list;
                MessageBox.Show("配置成功");
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a 3-column, 6-row table with title, server, database, user name and password in
        /// rows 1 to 5, and a bottom panel holding the Save button wired to btnSubmit_Click. The
        /// password box masks its input.
        /// </summary>
        private void InitializeComponent()
        {
            XFrame.Win.Controls.IOProperty ioProperty = new XFrame.Win.Controls.IOProperty();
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
            this.tlpContent = new System.Windows.Forms.TableLayoutPanel();
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.txtDatabase = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_title = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.tlpContent.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpContent
            // 
            this.tlpContent.ColumnCount = 3;
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 275F));
            this.tlpContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tlpContent.Controls.Add(this.label2, 0, 5);
            this.tlpContent.Controls.Add(this.txtPassword, 1, 5);
            this.tlpContent.Controls.Add(this.label1, 0, 4);
            this.tlpContent.Controls.Add(this.txtUserName, 1, 4);
            this.tlpContent.Controls.Add(this.txtDatabase, 1, 3);
            this.tlpContent.Controls.Add(this.txtServer, 1, 2);
            this.tlpContent.Controls.Add(this.label3, 0, 3);
            this.tlpContent.Controls.Add(this.lblUrl, 0, 2);
            this.tlpContent.Controls.Add(this.label4, 0, 1);
            this.tlpContent.Controls.Add(this.txt_title, 1, 1);
            this.tlpContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.tlpContent, ioProperty);
            this.tlpContent.Location = new System.Drawing.Point(0, 0);
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.RowCount = 6;
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tlpContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpContent.Size = new System.Drawing.Size(426, 173);
            this.tlpContent.TabIndex = 2;
            // 
            // lblUrl
            // 
            this.lblUrl.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUrl.AutoSize = true;
            this._iop.SetIOProperty(this.lblUrl, ioProperty2);
            this.lblUrl.Location = new System.Drawing.Point(18, 59);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Size = new System.Drawing.Size(59, 12);
            this.lblUrl.TabIndex = 0;
            this.lblUrl.Text = "SQL服务：";
            // 
            // txtServer
            // 
            this.txtServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ioProperty3.Name = "Server";
            this._iop.SetIOProperty(this.txtServer, ioProperty3);
            this.txtServer.Location = new System.Drawing.Point(83, 54);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(269, 21);
            this.txtServer.TabIndex = 1;
            // 
            // txtDatabase
            // 
            this.txtDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtDatabase, ioProperty4);
            this.txtDatabase.Location = new System.Drawing.Point(83, 84);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(269, 21);
            this.txtDatabase.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this._iop.SetIOProperty(this.label3, ioProperty5);
            this.label3.Location = new System.Drawing.Point(24, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "数据库：";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, ioProperty6);
            this.label1.Location = new System.Drawing.Point(24, 119);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "用户名：";
            // 
            // txtUserName
            // 
            this.txtUserName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtUserName, ioProperty7);
            this.txtUserName.Location = new System.Drawing.Point(83, 114);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(269, 21);
            this.txtUserName.TabIndex = 3;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.txtPassword, ioProperty8);
            this.txtPassword.Location = new System.Drawing.Point(83, 146);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(269, 21);
            this.txtPassword.TabIndex = 5;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this._iop.SetIOProperty(this.label2, ioProperty9);
            this.label2.Location = new System.Drawing.Point(36, 150);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "密码：";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnSubmit);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._iop.SetIOProperty(this.pnlBottom, ioProperty10);
            this.pnlBottom.Location = new System.Drawing.Point(0, 173);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(426, 51);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._iop.SetIOProperty(this.btnSubmit, ioProperty11);
            this.btnSubmit.Location = new System.Drawing.Point(132, 16);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(140, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "保存";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label4.AutoSize = true;
            this._iop.SetIOProperty(this.label4, ioProperty12);
            this.label4.Location = new System.Drawing.Point(36, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "名称：";
            // 
            // txt_title
            // 
            this.txt_title.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            ioProperty13.Name = "Server";
            this._iop.SetIOProperty(this.txt_title, ioProperty13);
            this.txt_title.Location = new System.Drawing.Point(83, 24);
            this.txt_title.Name = "txt_title";
            this.txt_title.Size = new System.Drawing.Size(269, 21);
            this.txt_title.TabIndex = 9;
            // 
            // FrmTelratixIp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 224);
            this.Controls.Add(this.tlpContent);
            this.Controls.Add(this.pnlBottom);
            this.Name = "FrmTelratixIp";
            this.Text = "数据源配置";
            this.Load += new System.EventHandler(this.EnsureThedockingIp_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.tlpContent.ResumeLayout(false);
            this.tlpContent.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
