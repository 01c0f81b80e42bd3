using System;
using System.Drawing;
using System.Windows.Forms;

namespace BarCode
{
    partial class FrmSyncStyle
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            XFrame.Win.Controls.IOProperty ioProperty1 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty2 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty3 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty4 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty5 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty6 = new XFrame.Win.Controls.IOProperty();
            this.pnlTools = new System.Windows.Forms.Panel();
            this.btnDownload = new System.Windows.Forms.Button();
            this.cbSelectedAll = new System.Windows.Forms.CheckBox();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.lvStyles = new System.Windows.Forms.ListView();
            this.chName = new System.Windows.Forms.ColumnHeader();
            this.lblDelete = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.pnlTools.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.lblDelete);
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
            this.btnDownload.Text = "同步到本地";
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
            // lblDelete
            // 
            this.lblDelete.AutoSize = true;
            this._iop.SetIOProperty(this.lblDelete, ioProperty6);
            this.lblDelete.Location = new System.Drawing.Point(316, 25);
            this.lblDelete.Name = "lblDelete";
            this.lblDelete.Size = new System.Drawing.Size(29, 12);
            this.lblDelete.TabIndex = 2;
            this.lblDelete.TabStop = true;
            this.lblDelete.Text = "删除";
            this.lblDelete.Click += new System.EventHandler(this.lblDelete_Click);
            // 
            // FrmSyncStyle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(393, 451);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.pnlTools);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSyncStyle";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印模板同步";
            this.Load += new System.EventHandler(this.FrmSyncStyle_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.pnlTools.ResumeLayout(false);
            this.pnlTools.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.CheckBox cbSelectedAll;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ListView lvStyles;
        private System.Windows.Forms.ColumnHeader chName;
        private System.Windows.Forms.LinkLabel lblDelete;
    }
}
