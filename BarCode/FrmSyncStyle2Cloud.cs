/*
 * A form that lists report style files (*.mrt) from two style folders, one list group per bill
 * type, and uploads the checked ones to a server. Load calls OnRead, which clears the list and
 * refills it through AddListViewItems. Each item's Tag holds its FileInfo and each group's Tag
 * holds its BillType. The download button's handler reads both tags back to build one request per
 * checked item, after a login dialog succeeds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using XFrame.Win.Forms;
using XFrame.Util;
using System.IO;

namespace BarCode
{
    public partial class FrmSyncStyle2Cloud : BaseForm
    {
        public FrmSyncStyle2Cloud()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both items and groups are cleared first, so calling this again rebuilds the list without
        /// duplicates. It always returns true.
        /// </summary>
        protected bool OnRead()
        {
            this.lvStyles.Items.Clear();
            this.lvStyles.Groups.Clear();

            List<FileInfo> partStyleFiles = FileUtil.FindFiles(AppUtil.GetStyleSaveFolder(new BillType { Code = "PA" }), "*.mrt", false);
            AddListViewItems(partStyleFiles, new BillType { Code = "PA", Title = "配件" });
            List<FileInfo> shelfStyleFiles = FileUtil.FindFiles(AppUtil.GetStyleSaveFolder(new BillType { Code = "XX" }), "*.mrt", false);
            AddListViewItems(shelfStyleFiles, new BillType { Code = "XX", Title = "货架" });

            this.lvStyles.View = View.Details;
            return true;
        }

        private void AddListViewItems(List<FileInfo> files,BillType bt)
        {
            // Groups are looked up by the bill type code, so a repeated code reuses its group. A
            // new group's Tag gets the BillType that the upload loop reads later.
            ListViewGroup group = this.lvStyles.Groups[bt.Code];
            if (group == null)
            {
                group = this.lvStyles.Groups.Add(bt.Code, bt.Title);
                group.Tag = bt;
            }

            string itemText;
            ListViewItem item = null;
            foreach (FileInfo file in files)
            {
                // Only the last extension is cut off, so "label.v2.mrt" shows as "label.v2". This
                // text is also sent as the style name.
                itemText = file.Name.Remove(file.Name.LastIndexOf("."));

                item = this.lvStyles.Items.Add(itemText);
                item.Group = group;
                item.SubItems.Add(itemText);
                item.Tag = file;
                item.Name = file.GetHashCode().ToString();
            }
        }

        private void FrmSyncStyle2Cloud_Load(object sender, EventArgs e)
        {
            this.OnRead();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (this.lvStyles.Items.Count == 0)
            {
                return;
            }
            //需要权限控制，只能platform操作平台配置的账户登陆方可同步打印模板到云端
            FrmLogin4Sync frmLogin = new FrmLogin4Sync();
            // Nothing is uploaded unless the login dialog returns OK.
            if (frmLogin.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }
            this.Invoke(new Action(() => { this.btnDownload.Enabled = false; }));
            FileInfo stylefile;
            BillType groupBT;
            Xparts.QPYun.Contract.Data.RequestPacket request;
            Xparts.QPYun.Contract.Data.ResponsePacket response;
            Stimulsoft.Report.StiReport report;
            BarCode.Util.DataCenterServerCaller caller = new Util.DataCenterServerCaller();
            foreach (ListViewItem item in this.lvStyles.Items)
            {
                // An item is skipped unless it is checked and both its own tag and its group's tag
                // hold the expected types.
                if (!item.Checked || item.Tag == null || !(item.Tag is FileInfo) || item.Group == null || !(item.Group.Tag is BillType))
                {
                    continue;
                }
                stylefile = item.Tag as FileInfo;
                groupBT = item.Group.Tag as BillType;
                request = new Xparts.QPYun.Contract.Data.RequestPacket("PlatformConfigAction.SyncSystemPrintStyles");
                request.SetParameter("groupkey", groupBT.Code);
                request.SetParameter("groupname", groupBT.Title);
                request.SetParameter("stylename", item.Text);
                report = new Stimulsoft.Report.StiReport();
                report.Load(stylefile.FullName);
                // The file is loaded as a report and saved again to bytes, and those bytes are
                // sent as UTF-8 text.
                request.SetParameter("stylecontext", Encoding.UTF8.GetString(report.SaveToByteArray()));
                report.Dispose();
                response = caller.Entrance(request);
                // A state of zero or less stops the loop at this item. Styles uploaded before it
                // are not rolled back.
                if (response.State <= 0)
                {
                    this.btnDownload.Enabled = true;
                    MessageBox.Show(response.Message, "系统样式同步失败");
                    return;
                }
            }
            // The button is enabled again when the loop finishes or an upload fails; an exception
            // from Load or Entrance leaves it disabled.
            this.btnDownload.Enabled = true;
            MessageBox.Show("同步完成", "系统样式同步完成");
            this.Close();
        }

        private void cbSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            // The select-all box sets every item to its own checked state.
            bool isCheck = this.cbSelectedAll.Checked;
            foreach (ListViewItem item in this.lvStyles.Items)
            {
                item.Checked = isCheck;
            }
        }
    }
}
