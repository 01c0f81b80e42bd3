/*
 * Lists the platform's system print styles fetched from the data-center server, grouped by group
 * key, and lets the user save the checked styles as local report files or delete them on the
 * server. OnRead fills lvStyles on load and again after a delete. It keeps the whole table in the
 * list's Tag and each source DataRow in its item's Tag, and the download and delete handlers read
 * what they need back from those rows, not from the item text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Stimulsoft.Report;

using XFrame.Util;

using Xparts.QPYun.Contract.Data;

using BarCode.Util;

using Xparts.VCS_SAAS.Common;
using XFrame.Win.Forms;

namespace BarCode
{
    /// <summary>
    /// 同步平台模板窗体
    /// </summary>
    public partial class FrmSyncStyle : BaseForm
    {
        /// <summary>
        /// 构造
        /// </summary>
        public FrmSyncStyle()
            : base()
        {
            InitializeComponent();
        }

        #region 事件处理


        protected bool OnRead()
        {
            RequestPacket request = new RequestPacket("PlatformConfigAction.GetSystemPrintStyles");
            DataCenterServerCaller caller = new DataCenterServerCaller();
            ResponsePacket response = caller.Entrance(request);
            // A non-positive State counts as failure. This check and the empty-table check both
            // return before the list is cleared, so a failed or empty read leaves the items
            // already shown in place.
            if (response.State <= 0)
            {
                return false;
            }

            DataTable dt = response.GetResultItemValue("table") as DataTable;
            if (dt == null || dt.Rows.Count == 0)
            {
                return false;
            }

            this.lvStyles.Items.Clear();
            this.lvStyles.Tag = dt;
            this.lvStyles.Groups.Clear();

            string key = null;
            string text = null;
            string name = null;
            ListViewItem item = null;

            foreach (DataRow r in dt.Rows)
            {
                key = _c.IfNull(r["groupkey"]);
                text = _c.IfNull(r["groupname"]);
                name = _c.IfNull(r["stylename"]);

                //ListViewItem
                item = this.lvStyles.Items.Add(name);

                //ListViewGroup
                ListViewGroup group = this.lvStyles.Groups[key];
                // Groups are looked up by key and created on first use, so rows with group keys A,
                // A, B end in two groups, the first holding two items.
                if (group == null)
                {
                    group = this.lvStyles.Groups.Add(key, text);
                }
                //绑定到ListView中
                item.Group = group;

                item.SubItems.Add(name);//Name
                item.Tag = r;//Tag:DataRow
                item.Name = r.GetHashCode().ToString();
            }
            this.lvStyles.View = View.Details;
            return true;

        }
        private void FrmSyncStyle_Load(object sender, EventArgs e)
        {
            this.OnRead();

        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (this.lvStyles.Items.Count == 0)
            {
                return;
            }
            // The click already runs on the UI thread, so Invoke executes this at once, disabling
            // the button while the loop runs.
            this.Invoke(new Action(() =>
            {
                this.btnDownload.Enabled = false;
            }));
            foreach (ListViewItem item in this.lvStyles.Items)
            {
                if (!item.Checked || item.Tag == null || !(item.Tag is DataRow))
                {
                    continue;
                }

                DataRow dr = item.Tag as DataRow;
                string name = _c.IfNull(dr["stylename"]);
                string gcode = _c.IfNull(dr["groupkey"]);
                // Both values are needed to build the target folder and file name, so rows lacking
                // either are skipped.
                if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(gcode))
                {
                    continue;
                }
                StiReport sti = new StiReport();

                // Content of 10 bytes or fewer is not loaded, yet an empty new report is still
                // saved under that style name.
                if (!(dr["stylecontent"] is DBNull) && (dr["stylecontent"] as byte[]).Length > 10)
                    sti.Load(dr["stylecontent"] as byte[]);
                // The path is the folder AppUtil derives for a BillType carrying the group key,
                // plus the style name with a .mrt extension.
                sti.Save(FileUtil.CombinePath(AppUtil.GetStyleSaveFolder(new BillType() { Code = gcode }), name + ".mrt"));

                sti.Dispose();
            }
            this.btnDownload.Enabled = true;

            MessageBox.Show("同步完成", "系统样式同步完成");
            this.Close();
        }

        /// <summary>
        /// 全选/全不选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            bool all = this.cbSelectedAll.Checked;
            foreach (ListViewItem item in this.lvStyles.Items)
            {
                item.Checked = all;
            }
        }

        /// <summary>
        /// 删除系统样式
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblDelete_Click(object sender, EventArgs e)
        {
            if (this.lvStyles.Items.Count == 0)
            {
                return;
            }
            List<int> list = new List<int>();
            foreach (ListViewItem item in this.lvStyles.Items)
            {
                if (!item.Checked || item.Tag == null || !(item.Tag is DataRow))
                {
                    continue;
                }

                DataRow dr = item.Tag as DataRow;
                // Collects the server ids of the checked rows; with ids 3, 7 and 12 checked, the
                // request below sends "3,7,12".
                list.Add(_c.ToInt(dr["id"]));
            }
            // When nothing is checked, neither the login prompt nor the request happens.
            if (list.Count == 0)
            {
                return;
            }
            FrmLogin4Sync login = new FrmLogin4Sync();
            // The delete request is sent only when the login dialog returns OK.
            if (login.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            RequestPacket request = new RequestPacket("PlatformConfigAction.DeleteSystemPrintStyles");
            request.SetParameter("ids", string.Join(",", list));
            DataCenterServerCaller caller = new DataCenterServerCaller();
            ResponsePacket response = caller.Entrance(request);

            // The response is not inspected, and the list is reloaded from the server either way.
            this.OnRead();
        }
        #endregion
    }
}
