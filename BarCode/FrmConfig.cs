using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using Client.BELROBEX;
using XFrame.Util;

namespace BarCode
{
    /// <summary>
    /// 设置：编辑程序读取的配置项，经AppUtil.SaveConfig保存
    /// </summary>
    public class FrmConfig : Form
    {
        /// <summary>
        /// 可编辑的配置项及说明
        /// </summary>
        public static readonly string[,] SettingKeys =
        {
            { "LorsaNex.SOA.URL", "数据中心服务地址" },
            { "BarCode.SOA.URL", "ERP服务地址" },
            { "use.local", "使用本地服务(1/0)" },
            { "BarCode.SOA.URL.LOCAL", "本地ERP服务地址" },
            { "PRINT.SOA.URL", "本地打印服务地址" },
            { "EPC.SOA.URL", "日志服务地址" },
            { "WriteLine", "奇数张换行" },
            { "isTaxControl", "隐藏税控(0显示)" },
            { "BarCode.Importer", "资料导入(1启用)" },
            { "IsUpload", "启动检查样式(1启用)" },
            { "CntField_Default", "默认计数依据" },
        };

        /// <summary>
        /// 模板缓存目录：编译的标签样式、下载的单据模板
        /// </summary>
        private static readonly string[] CacheFolders = { AppUtil.LABEL_MODEL_FOLDER_COMPILED, "ReportStyle" };

        private readonly Dictionary<string, TextBox> _boxes = new Dictionary<string, TextBox>();

        private readonly Label lblCache;

        public FrmConfig()
        {
            this.Text = "设置";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            TableLayoutPanel tlpMain = new TableLayoutPanel();
            tlpMain.ColumnCount = 2;
            tlpMain.AutoSize = true;
            tlpMain.Padding = new Padding(10);
            for (int i = 0; i < SettingKeys.GetLength(0); i++)
            {
                Label lbl = new Label();
                lbl.Text = SettingKeys[i, 1] + "：";
                lbl.AutoSize = true;
                lbl.Anchor = AnchorStyles.Right;
                TextBox txt = new TextBox();
                txt.Name = "txt" + SettingKeys[i, 0];
                txt.Width = 360;
                txt.Text = ConfigurationManager.AppSettings[SettingKeys[i, 0]];
                _boxes.Add(SettingKeys[i, 0], txt);
                tlpMain.Controls.Add(lbl, 0, i);
                tlpMain.Controls.Add(txt, 1, i);
            }

            lblCache = new Label();
            lblCache.Name = "lblCache";
            lblCache.AutoSize = true;
            lblCache.Anchor = AnchorStyles.Left;
            ShowCacheSize();
            Button btnClearCache = new Button();
            btnClearCache.Name = "btnClearCache";
            btnClearCache.Text = "清除缓存";
            btnClearCache.AutoSize = true;
            btnClearCache.Click += new EventHandler(btnClearCache_Click);
            FlowLayoutPanel pnlCache = new FlowLayoutPanel();
            pnlCache.AutoSize = true;
            pnlCache.Controls.Add(lblCache);
            pnlCache.Controls.Add(btnClearCache);
            tlpMain.Controls.Add(new Label() { Text = "模板缓存：", AutoSize = true, Anchor = AnchorStyles.Right }, 0, SettingKeys.GetLength(0));
            tlpMain.Controls.Add(pnlCache, 1, SettingKeys.GetLength(0));

            Button btnSave = new Button();
            btnSave.Name = "btnSave";
            btnSave.Text = "保存";
            btnSave.Click += new EventHandler(btnSave_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.DialogResult = DialogResult.Cancel;
            FlowLayoutPanel pnlTools = new FlowLayoutPanel();
            pnlTools.AutoSize = true;
            pnlTools.Controls.Add(btnSave);
            pnlTools.Controls.Add(btnCancel);
            tlpMain.Controls.Add(pnlTools, 1, SettingKeys.GetLength(0) + 1);

            this.Controls.Add(tlpMain);
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
        }

        private void ShowCacheSize()
        {
            long length = 0;
            foreach (string folder in CacheFolders)
            {
                length += FileHelper.GetDirectoryLength(FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, folder));
            }
            lblCache.Text = string.Format("{0:0.0} KB", length / 1024.0);
        }

        private void btnClearCache_Click(object sender, EventArgs e)
        {
            foreach (string folder in CacheFolders)
            {
                FileHelper.ClearCacheAllFiles(FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, folder));
            }
            ShowCacheSize();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, TextBox> item in _boxes)
            {
                if (item.Value.Text != (ConfigurationManager.AppSettings[item.Key] ?? "") && !AppUtil.SaveConfig(item.Key, item.Value.Text.Trim()))
                {
                    MessageBox.Show("保存失败：" + item.Key);
                    return;
                }
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
