using System;
using System.Drawing;
using System.Windows.Forms;


namespace BarCode
{
    partial class FrmImportLoading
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportLoading));
            this.prg_loading = new ProgressBar();
            this.lb_title = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.txt_msg = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // prg_loading
            // 
            this.prg_loading.Location = new System.Drawing.Point(26, 113);
            this.prg_loading.Name = "prg_loading";
            this.prg_loading.Size = new System.Drawing.Size(450, 23);
            this.prg_loading.TabIndex = 0;
            // 
            // lb_title
            // 
            this.lb_title.AutoSize = true;
            this.lb_title.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_title.Location = new System.Drawing.Point(26, 37);
            this.lb_title.Name = "lb_title";
            this.lb_title.Size = new System.Drawing.Size(97, 14);
            this.lb_title.TabIndex = 2;
            this.lb_title.Text = "正在导入数据";
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new System.Drawing.Point(401, 146);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 3;
            this.btn_ok.Text = "确定";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Visible = false;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // txt_msg
            // 
            this.txt_msg.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt_msg.Location = new System.Drawing.Point(26, 61);
            this.txt_msg.Multiline = true;
            this.txt_msg.Name = "txt_msg";
            this.txt_msg.ReadOnly = true;
            this.txt_msg.Size = new System.Drawing.Size(450, 42);
            this.txt_msg.TabIndex = 4;
            // 
            // FrmImportLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 191);
            this.ControlBox = false;
            this.Controls.Add(this.txt_msg);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lb_title);
            this.Controls.Add(this.prg_loading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmImportLoading";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FrmLoading";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ProgressBar prg_loading;
        private Label lb_title;
        private Button btn_ok;
        private TextBox txt_msg;
    }
}
