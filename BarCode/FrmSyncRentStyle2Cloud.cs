/*
 * Builds a checklist of local Stimulsoft report templates (.mrt) and sends the checked ones to a
 * server call, one request each. On load, OnRead fills the list view through AddListViewItems.
 * That method stores each file's FileInfo on its item and the BillType on the item's group. The
 * upload handler reads those two tags back, so the list view is the only state shared between
 * listing and sending. The select-all box just sets every item's check mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Data.OleDb;
using System.IO;
using BarCode.Util;
using Stimulsoft.Report;
using XFrame.Win.Forms;
using Xparts.QPYun.Contract.Data;
using XFrame;
using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// Lists local .mrt templates under a part group and a shelf group and uploads the checked ones
    /// to the cloud account, one request per template.
    /// </summary>
    public class FrmSyncRentStyle2Cloud : BaseForm
    {
        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.CheckBox cbSelectedAll;
        private System.Windows.Forms.Button btnDownload;
        /// <summary>
        /// Each item's Tag holds its FileInfo and each group's Tag holds its BillType, both set in
        /// AddListViewItems and read back by the upload.
        /// </summary>
        private System.Windows.Forms.ListView lvStyles;
        private System.Windows.Forms.ColumnHeader chName;
        private System.ComponentModel.IContainer components = null;

        public FrmSyncRentStyle2Cloud()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Clears items and groups first, so calling it again rebuilds the list rather than adding
        /// duplicates. The part group is filled before the shelf group, so it is listed first. It
        /// always returns true.
        /// </summary>
        protected bool OnRead()
        {
            this.lvStyles.Items.Clear();
            this.lvStyles.Groups.Clear();

            BillType bt;

            // 读取配件的本地数据

            bt = new BillType() { Code = "PA", Title = "配件" };
            // Files from the part folder and from the application folder both go into the part
            // group, so a file found in both appears twice.
            List<FileInfo> files = XFrame.Util.FileUtil.FindFiles(AppUtil.GetStyleSaveFolder(new BillType() { Code = "PA" }), "*.mrt", false);
            this.AddListViewItems(files, bt);
            //公共数据
            files = XFrame.Util.FileUtil.FindFiles(XFrame.Util.EnvironmentUtil.FolderPath4App, "*.mrt", false);
            this.AddListViewItems(files, bt);

            // 读取货位的本地数据
            {
                var localfiles = XFrame.Util.FileUtil.FindFiles(AppUtil.GetStyleSaveFolder(new BillType() { Code = "XX" }), "*.mrt", false);

                bt = new BillType() { Code = "XX", Title = "货架" };
                this.AddListViewItems(localfiles, bt);

            }

            this.lvStyles.View = View.Details;
            return true;
        }

        private void AddListViewItems(List<FileInfo> files, BillType bt)
        {
            // The group is looked up by code and reused, so repeated calls for the same BillType
            // add to one group rather than creating another.
            ListViewGroup lvg = this.lvStyles.Groups[bt.Code];
            if (lvg == null)
            {
                lvg = this.lvStyles.Groups.Add(bt.Code, bt.Title);
                // Only a newly created group gets its Tag, so the BillType from the first call for
                // a code is the one the upload reads.
                lvg.Tag = bt;
            }

            string fileName;
            ListViewItem lvi;
            foreach (FileInfo it in files)
            {
                // The item text is the file name without its last extension. The upload sends this
                // text as stylename.
                fileName = it.Name.Remove(it.Name.LastIndexOf("."));
                lvi = this.lvStyles.Items.Add(fileName);
                lvi.Group = lvg;
                lvi.SubItems.Add(fileName);
                lvi.Tag = it;
                // The item key comes from the FileInfo object's hash code, so it differs for each
                // listing and does not follow the file path.
                lvi.Name = it.GetHashCode().ToString();
            }
        }


        /// <summary>
        /// The list is filled on Load, just before the form is first shown, not in the constructor.
        /// </summary>
        private void FrmSyncStyle2Cloud_Load(object sender, EventArgs e)
        {
            this.OnRead();
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            // With an empty list the handler returns before asking, so no confirmation appears.
            if (this.lvStyles.Items.Count == 0)
            {
                return;
            }

            if (MessageBox.Show("确定要将本地的私有模板上传到云端中吗？", "上传确认", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
            {
                return;
            }

            // The button stays disabled for the whole loop and is re-enabled on both the failure
            // path and the success path.
            this.Invoke(new Action(() =>
                {
                    this.btnDownload.Enabled = false;
                }));

            DataCenterServerCaller dcsc = new DataCenterServerCaller();
            FileInfo fi;
            BillType bt;
            RequestPacket rp;
            StiReport sr;
            ResponsePacket resp;
            foreach (ListViewItem lvi in this.lvStyles.Items)
            {
                // Only checked items that carry a FileInfo and whose group carries a BillType are
                // sent; anything else is skipped.
                if (!lvi.Checked || lvi.Tag == null || !(lvi.Tag is FileInfo) || lvi.Group == null || !(lvi.Group.Tag is BillType))
                {
                    continue;
                }
                fi = lvi.Tag as FileInfo;
                bt = lvi.Group.Tag as BillType;

                // Every request names the same action. The account ids come from AppUtil, and the
                // group code and title come from the item's group.
                rp = new RequestPacket("PlatformConfigAction.SyncRentPrintStyles");
                rp.SetParameter("rentid", AppUtil.CurrentRentId);
                rp.SetParameter("chainid", AppUtil.CurrentChainId);
                rp.SetParameter("userid", AppUtil.CurrentUserId);
                rp.SetParameter("groupkey", bt.Code);
                rp.SetParameter("groupname", bt.Title);
                rp.SetParameter("stylename", lvi.Text);
                sr = new StiReport();
                sr.Load(fi.FullName);
                // The template is loaded and saved again through StiReport, and the bytes are sent
                // as a UTF-8 string. A failed upload is reported and ends the sync.
                rp.SetParameter("stylecontext", Encoding.UTF8.GetString(sr.SaveToByteArray()));
                sr.Dispose();
                resp = dcsc.Entrance(rp);
                // A State of zero or below counts as failure. Templates sent before the failing
                // one stay uploaded, and the rest are not sent.
                if (resp.State <= 0)
                {
                    this.btnDownload.Enabled = true;
                    MessageBox.Show(resp.Message, "私有模板同步失败");
                    return;
                }
            }

            // The completion message is shown and the window closes after every checked item has
            // been uploaded.
            this.btnDownload.Enabled = true;
            // If nothing is checked the loop sends nothing, yet this message still appears and the
            // form closes.
            MessageBox.Show("同步完成", "私有模板同步完成");
            this.Close();
        }

        /// <summary>
        /// Copies the box's state to every item, so unchecking it also clears checks made by hand.
        /// </summary>
        private void cbSelectedAll_CheckedChanged(object sender, EventArgs e)
        {
            bool check = this.cbSelectedAll.Checked;
            foreach (ListViewItem lvi in this.lvStyles.Items)
            {
                lvi.Checked = check;
            }
        }

        /// <summary>
        /// Disposes the designer container when there is one, then lets the base form release the
        /// rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tools panel docks to the bottom with the upload button and the select-all box, and
        /// the list fills the rest. CheckBoxes on the list gives items the Checked state the upload
        /// filters on. The click, check-change and Load handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            XFrame.Win.Controls.IOProperty ioProperty1 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty2 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty3 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty4 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty5 = new XFrame.Win.Controls.IOProperty();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.btnDownload = new System.Windows.Forms.Button();
            this.cbSelectedAll = new System.Windows.Forms.CheckBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lvStyles = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.pnlTools.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.btnDownload);
            this.pnlTools.Controls.Add(this.cbSelectedAll);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._iop.SetIOProperty(this.pnlTools, ioProperty1);
            this.pnlTools.Location = new System.Drawing.Point(0, 400);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(393, 51);
            this.pnlTools.TabIndex = 0;
            // 
            // btnDownload
            // 
            this.btnDownload.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.AutoSize = true;
            this.btnDownload.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._iop.SetIOProperty(this.btnDownload, ioProperty2);
            this.btnDownload.Location = new System.Drawing.Point(141, 9);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(114, 29);
            this.btnDownload.TabIndex = 1;
            this.btnDownload.Text = "同步到云端";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // cbSelectedAll
            // 
            this.cbSelectedAll.AutoSize = true;
            this._iop.SetIOProperty(this.cbSelectedAll, ioProperty3);
            this.cbSelectedAll.Location = new System.Drawing.Point(12, 19);
            this.cbSelectedAll.Name = "cbSelectedAll";
            this.cbSelectedAll.Size = new System.Drawing.Size(48, 16);
            this.cbSelectedAll.TabIndex = 0;
            this.cbSelectedAll.Text = "全选";
            this.cbSelectedAll.UseVisualStyleBackColor = true;
            this.cbSelectedAll.CheckedChanged += new System.EventHandler(this.cbSelectedAll_CheckedChanged);
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.lvStyles);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.pnlMain, ioProperty4);
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(393, 400);
            this.pnlMain.TabIndex = 1;
            // 
            // lvStyles
            // 
            this.lvStyles.CheckBoxes = true;
            this.lvStyles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName});
            this.lvStyles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvStyles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this._iop.SetIOProperty(this.lvStyles, ioProperty5);
            this.lvStyles.Location = new System.Drawing.Point(0, 0);
            this.lvStyles.Name = "lvStyles";
            this.lvStyles.Size = new System.Drawing.Size(393, 400);
            this.lvStyles.TabIndex = 0;
            this.lvStyles.UseCompatibleStateImageBehavior = false;
            // 
            // chName
            // 
            this.chName.Text = "名称";
            this.chName.Width = 180;
            // 
            // FrmSyncRentStyle2Cloud
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 451);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTools);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSyncRentStyle2Cloud";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "本店打印模板同步到云端";
            this.Load += new System.EventHandler(this.FrmSyncStyle2Cloud_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
