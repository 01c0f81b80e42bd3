namespace BarCode
{
    partial class frmTest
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTest));
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBoxExt1 = new BarCode.TextBoxExt();
            this.stiDesignerControl1 = new Stimulsoft.Report.Design.StiDesignerControl();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            resources.ApplyResources(this.comboBox1, "comboBox1");
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.TextUpdate += new System.EventHandler(this.comboBox1_TextUpdate);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // textBoxExt1
            // 
            resources.ApplyResources(this.textBoxExt1, "textBoxExt1");
            this.textBoxExt1.AllowSpace = false;
            this.textBoxExt1.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("textBoxExt1.ChoiceArray")));
            this.textBoxExt1.ChoicOnly = false;
            this.textBoxExt1.Filed = "PRODNAME";
            this.textBoxExt1.Name = "textBoxExt1";
            this.textBoxExt1.Tag = "";
            this.textBoxExt1.TextChanged += new System.EventHandler(this.textBoxExt1_TextChanged);
            // 
            // stiDesignerControl1
            // 
            resources.ApplyResources(this.stiDesignerControl1, "stiDesignerControl1");
            this.stiDesignerControl1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.stiDesignerControl1.Name = "stiDesignerControl1";
            // 
            // frmTest
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.stiDesignerControl1);
            this.Controls.Add(this.textBoxExt1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.comboBox1);
            this.Name = "frmTest";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.TextBox textBox1;
        private BarCode.TextBoxExt textBoxExt1;
        private Stimulsoft.Report.Design.StiDesignerControl stiDesignerControl1;
    }
}
