/*
 * Shows the current rent's print styles, fetched from a data-center request, in a list grouped by
 * style group. The user can save the checked styles as local report files or delete them remotely.
 * OnRead fills the list on form load and again after a delete. It tags each list item with its
 * source DataRow. The download and delete handlers read that row back to get the style name, group
 * key, content and id.
 */
using Stimulsoft.Report;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xparts.QPYun.Contract.Data;
using XFrame.Util;
using Xparts.VCS_SAAS.Common;

namespace BarCode
{
    public partial class FrmSyncRentStyle : XFrame.Win.Forms.BaseForm
    {
        /// <summary>
        /// Returns false when the response state is zero or below, or when no rows come back. On a
        /// failed state the method returns before clearing, so the items already shown stay on
        /// screen.
        /// </summary>
        protected bool OnRead()
        {
            var req = new RequestPacket("PlatformConfigAction.GetRentPrintStyles");
            req.SetParameter("rentid", AppUtil.CurrentRentId);
            req.SetParameter("chainid", AppUtil.CurrentChainId);
            req.SetParameter("userid", AppUtil.CurrentUserId);

            var client = new Util.DataCenterServerCaller();

            var resp = client.Entrance(req);

            if (resp.State <= 0) return false;

            var table = resp.GetResultItemValue("table") as DataTable;
            lvStyles.Items.Clear();
            if (table == null || table.Rows.Count == 0) return false;

            lvStyles.Tag = table;

            // Groups are rebuilt from scratch so that groups from an earlier load don't linger.
            lvStyles.Groups.Clear();
            foreach (DataRow row in table.Rows)
            {
                string groupname = row["groupname"].IfNull();
                string groupkey = row["groupkey"].IfNull();

                string stylename = row["stylename"].IfNull();

                var lvStyleItem = lvStyles.Items.Add(stylename);

                // A group is looked up by its key, and only the first row with that key creates
                // it. For rows keyed "A" and named "X" and then "Y", the group is captioned "X".
                var lvGrop = lvStyles.Groups[groupkey];
                if (lvGrop == null)
                {
                    lvGrop = lvStyles.Groups.Add(groupkey, groupname);
                }

                lvStyleItem.Group = lvGrop;
                // Adds the style name again as a second column, which shows in Details view.
                lvStyleItem.SubItems.Add(stylename);
                lvStyleItem.Tag = row;
                lvStyleItem.Name = row.GetHashCode().ToString();
            }

            lvStyles.View = View.Details;

            return true;
        }

        public FrmSyncRentStyle()
        {
            InitializeComponent();
        }

        private void FrmSyncStyle_Load(object sender, EventArgs e)
        {
            OnRead();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // An empty list means there is nothing to save.
            if (lvStyles.Items.Count == 0) return;

            Invoke(new Action(() =>
                {
                    btnDownload.Enabled = false;
                }));

            foreach (ListViewItem item in lvStyles.Items)
            {
                if (item.Checked && item.Tag != null && item.Tag is DataRow)
                {
                    var styleItem = item.Tag as DataRow;

                    var stylename = styleItem["stylename"].IfNull();
                    var groupkey = styleItem["groupkey"].IfNull();

                    if (string.IsNullOrEmpty(stylename) || string.IsNullOrEmpty(groupkey))
                    {
                        continue;
                    }

                    var styleReport = new StiReport();
                    // Content is loaded only when it is not DBNull and is longer than 10 bytes.
                    // Otherwise a blank report is still saved under the style's name.
                    if (!(styleItem["stylecontent"] is DBNull || ((byte[])styleItem["stylecontent"]).Length <= 10))
                    {
                        styleReport.Load((byte[])styleItem["stylecontent"]);
                    }
                    // The file goes in the folder chosen for the group key, named after the style;
                    // for example, "Label" is saved as "Label.mrt".
                    styleReport.Save(FileUtil.CombinePath(AppUtil.GetStyleSaveFolder(new BillType() { Code = groupkey }), stylename + ".mrt"));
                    styleReport.Dispose();
                }
            }

            btnDownload.Enabled = true;

            MessageBox.Show("同步完成", "私有模板同步完成");
            Close();
        }

        private void cbSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every item to the state of the select-all box, so unchecking the box clears all
            // items.
            var check = cbSelectedAll.Checked;
            foreach (ListViewItem item in lvStyles.Items)
            {
                item.Checked = check;
            }
        }

        private void lblDelete_Click(object sender, EventArgs e)
        {
            if (lvStyles.Items.Count == 0) return;

            var list = new List<int>();
            foreach (ListViewItem item in lvStyles.Items)
            {
                if (item.Checked && item.Tag != null && item.Tag is DataRow)
                {
                    var styleItem = item.Tag as DataRow;
                    list.Add(styleItem["id"].ToInt());
                }
            }
            if (list.Count == 0) return;

            // The remote delete is sent only after the user confirms.
            if (MessageBox.Show("确定要从云端中删除所选的私有模板吗？", "删除确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;

            var req = new RequestPacket("PlatformConfigAction.DeleteRentPrintStyles");
            req.SetParameter("rentid", AppUtil.CurrentRentId);
            req.SetParameter("chainid", AppUtil.CurrentChainId);
            req.SetParameter("userid", AppUtil.CurrentUserId);
            // Ids are sent as one comma-joined string; for example, ids 3 and 7 become "3,7".
            req.SetParameter("ids", string.Join(",", list));

            var client = new Util.DataCenterServerCaller();

            var resp = client.Entrance(req);

            // The response isn't inspected, and the list is always reloaded from the server.
            OnRead();
        }
    }
}
