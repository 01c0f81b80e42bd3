namespace BarCode
{
  partial class FrmImportBase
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

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmImportBase));
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.tsb_Excel = new System.Windows.Forms.ToolStripButton();
      this.tsb_Import = new System.Windows.Forms.ToolStripButton();
      this.tsb_save = new System.Windows.Forms.ToolStripButton();
      this.gridviewExcel = new System.Windows.Forms.DataGridView();
      this.toolStrip1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridviewExcel)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsb_Excel,
            this.tsb_Import,
            this.tsb_save});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(784, 25);
      this.toolStrip1.TabIndex = 0;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // tsb_Excel
      // 
      this.tsb_Excel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsb_Excel.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Excel.Image")));
      this.tsb_Excel.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsb_Excel.Name = "tsb_Excel";
      this.tsb_Excel.Size = new System.Drawing.Size(23, 22);
      this.tsb_Excel.Text = "打开excel文件";
      this.tsb_Excel.Click += new System.EventHandler(this.Tsb_Excel_Click);
      // 
      // tsb_Import
      // 
      this.tsb_Import.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsb_Import.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Import.Image")));
      this.tsb_Import.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsb_Import.Name = "tsb_Import";
      this.tsb_Import.Size = new System.Drawing.Size(23, 22);
      this.tsb_Import.Text = "开始导入";
      this.tsb_Import.Click += new System.EventHandler(this.Tsb_Import_Click);
      // 
      // tsb_save
      // 
      this.tsb_save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsb_save.Image = ((System.Drawing.Image)(resources.GetObject("tsb_save.Image")));
      this.tsb_save.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsb_save.Name = "tsb_save";
      this.tsb_save.Size = new System.Drawing.Size(23, 22);
      this.tsb_save.Text = "保存导入失败数据";
      this.tsb_save.Click += new System.EventHandler(this.tsb_save_Click);
      // 
      // gridviewExcel
      // 
      this.gridviewExcel.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.gridviewExcel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridviewExcel.Location = new System.Drawing.Point(0, 25);
      this.gridviewExcel.Name = "gridviewExcel";
      this.gridviewExcel.RowTemplate.Height = 23;
      this.gridviewExcel.Size = new System.Drawing.Size(784, 536);
      this.gridviewExcel.TabIndex = 1;
      // 
      // FrmImportBase
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(784, 561);
      this.Controls.Add(this.gridviewExcel);
      this.Controls.Add(this.toolStrip1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FrmImportBase";
      this.Text = "导入";
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridviewExcel)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton tsb_Excel;
    private System.Windows.Forms.ToolStripButton tsb_Import;
    private System.Windows.Forms.DataGridView gridviewExcel;
    private System.Windows.Forms.ToolStripButton tsb_save;
  }
}
