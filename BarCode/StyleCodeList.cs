/*
 * Dialog that lists the barcode print styles for one bill type and lets the user add, edit,
 * rename, copy, delete, set default or set shared on them. Bindata loads the styles through
 * BLLBarCode and copies them into a table with fixed column positions, which every button handler
 * relies on. Each handler takes the ID and other cells from the first selected row, or from the
 * current cell's row when no full row is selected, then calls the matching BLLBarCode method. Add
 * and edit always reload the grid; rename, copy, default and share reload only when the returned
 * State is positive; delete removes just the local row. The public constructor needs a query
 * result table, which is passed on unchanged to StyleCodeEdit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QPBack.Order.Util;
using XFrame.Data;
using BarCode.Util;
using Xparts.QPYun.Contract.Data;
using XFrame.Util;
using Xparts.VCS_SAAS.Common;

namespace BarCode
{
    public class StyleCodeList : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnEditName;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnCopyAdd;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.DataGridView dGridView;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDefault;
        private System.Windows.Forms.Button btnShare;

        /// <summary>
        /// 必须的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StyleCodeList));
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnEditName = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnCopyAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dGridView = new System.Windows.Forms.DataGridView();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDefault = new System.Windows.Forms.Button();
            this.btnShare = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(135, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 0;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(233, 12);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 0;
            this.btnEdit.Text = "编辑";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnEditName
            // 
            this.btnEditName.Location = new System.Drawing.Point(527, 12);
            this.btnEditName.Name = "btnEditName";
            this.btnEditName.Size = new System.Drawing.Size(75, 23);
            this.btnEditName.TabIndex = 0;
            this.btnEditName.Text = "改名称";
            this.btnEditName.UseVisualStyleBackColor = true;
            this.btnEditName.Click += new System.EventHandler(this.btnEditName_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(37, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 0;
            this.btnRefresh.Text = "刷新";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnCopyAdd
            // 
            this.btnCopyAdd.Location = new System.Drawing.Point(331, 12);
            this.btnCopyAdd.Name = "btnCopyAdd";
            this.btnCopyAdd.Size = new System.Drawing.Size(75, 23);
            this.btnCopyAdd.TabIndex = 0;
            this.btnCopyAdd.Text = "复制新增";
            this.btnCopyAdd.UseVisualStyleBackColor = true;
            this.btnCopyAdd.Click += new System.EventHandler(this.btnCopyAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(429, 12);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "删除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dGridView
            // 
            this.dGridView.AllowUserToAddRows = false;
            this.dGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.dGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridView.Location = new System.Drawing.Point(13, 43);
            this.dGridView.Name = "dGridView";
            this.dGridView.RowTemplate.Height = 23;
            this.dGridView.Size = new System.Drawing.Size(907, 378);
            this.dGridView.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(821, 12);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "取消";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.Location = new System.Drawing.Point(625, 12);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(75, 23);
            this.btnDefault.TabIndex = 3;
            this.btnDefault.Text = "设置默认";
            this.btnDefault.UseVisualStyleBackColor = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnShare
            // 
            this.btnShare.Location = new System.Drawing.Point(723, 12);
            this.btnShare.Name = "btnShare";
            this.btnShare.Size = new System.Drawing.Size(75, 23);
            this.btnShare.TabIndex = 4;
            this.btnShare.Text = "设置公用";
            this.btnShare.UseVisualStyleBackColor = true;
            this.btnShare.Click += new System.EventHandler(this.btnShare_Click);
            // 
            // StyleCodeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 433);
            this.Controls.Add(this.btnShare);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dGridView);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopyAdd);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnEditName);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "StyleCodeList";
            this.Text = "编辑样式";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.StyleList_FormClosed);
            this.Load += new System.EventHandler(this.StyleCodeList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Query result table supplied by the caller; it is only passed through to StyleCodeEdit
        /// when adding or editing.
        /// </summary>
        private DataTable DataSource { get; set; }
        /// <summary>
        /// Bill type used to filter the style list and passed to the default and share calls.
        /// </summary>
        private string BillType { get; set; }
        private int Typeno { get; set; }

        /// <summary>
        /// One business-layer instance per form, shared by the loader and every action.
        /// </summary>
        private readonly BLLBarCode bll = new BLLBarCode();

        /// <summary>
        /// Builds the controls only, leaving BillType and DataSource null.
        /// </summary>
        private StyleCodeList()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        public StyleCodeList(string bt, DataTable dt)
        {
            // A null table or one without columns means no query has been run, so the user is
            // asked to query first and construction stops here.
            if (dt == null || dt.Columns.Count < 1)
            {
                MessageBox.Show("请先查询");
                this.Close();
                return;
            }
            this.Typeno = AppUtil.CheckTypeno(bt);
            this.DataSource = dt;
            this.BillType = bt;
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        public void Bindata()
        {
            // A null result from the service leaves the grid bound to an empty table that still
            // shows the headers.
            DataTable ds = bll.BarCodeStyles(this.BillType, 1);
            DataTable ndt = new DataTable();//为了变更列名
            // Column order is a contract with the button handlers, which read cells by position: 0
            // is the ID, 1 the name, 3 the category tested for 公用, 7 the default flag tested for
            // 是; inserting or reordering columns here shifts all of them.
            ndt.Columns.Add(new DataColumn("编号", Type.GetType("System.Int32")));
            ndt.Columns.Add(new DataColumn("名称", Type.GetType("System.String")));
            ndt.Columns.Add(new DataColumn("创建时间", Type.GetType("System.String")));
            ndt.Columns.Add(new DataColumn("类别", Type.GetType("System.String")));
            ndt.Columns.Add(new DataColumn("MAC", Type.GetType("System.String")));
            ndt.Columns.Add(new DataColumn("UUID", Type.GetType("System.String")));
            ndt.Columns.Add(new DataColumn("类型", Type.GetType("System.String")));
            ndt.Columns.Add(new DataColumn("默认", Type.GetType("System.String")));
            ndt.Columns.Add(new DataColumn("路径", Type.GetType("System.String")));
            if (ds != null)
            {
                DataRow dr;
                foreach (DataRow _dr in ds.Rows)
                {
                    dr = ndt.NewRow();
                    // Values are copied by column name, so the order of these assignments need not
                    // match the column order above.
                    dr["编号"] = _c.ToInt(_dr["ID"]);
                    dr["名称"] = _c.IfNull(_dr["REPORTNAME"]);
                    dr["创建时间"] = _c.IfNull(_dr["CREATDATE"]);
                    dr["类别"] = _c.IfNull(_dr["typename"]);
                    dr["路径"] = _c.IfNull(_dr["FULLNAME"]);
                    dr["MAC"] = _c.IfNull(_dr["MAC"]);
                    dr["类型"] = _c.IfNull(_dr["BILLTYPE"]);
                    dr["默认"] = _c.IfNull(_dr["isdefault"]);
                    dr["UUID"] = _c.IfNull(_dr["UUID"]);
                    ndt.Rows.Add(dr);
                }
            }
            // A new table is bound on every load, so the previous rows are replaced entirely
            // rather than merged.
            this.dGridView.DataSource = ndt;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // A fully selected row or just a focused cell is enough; the check fails only when
            // neither exists.
            if (this.dGridView.SelectedRows.Count == 0 && this.dGridView.CurrentCell == null)
            {
                MessageBox.Show("请选择一行样式！");
                return;
            }
            string erpbillid = string.Empty;
            string currstylename = string.Empty;
            int rowsindex = 0;
            // The current cell's row is used only when no whole row is selected.
            if (this.dGridView.SelectedRows.Count == 0)
            {
                erpbillid = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.CurrentCell.OwningRow.Cells[1].Value).Trim();
                rowsindex = this.dGridView.CurrentCell.OwningRow.Index;
            }
            else
            {
                erpbillid = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.SelectedRows[0].Cells[1].Value).Trim();
                rowsindex = this.dGridView.SelectedRows[0].Index;
            }
            // The style name is shown so the user confirms the intended row before anything is
            // sent.
            if (MessageBox.Show("确认要删除样式:" + currstylename + "吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            this.btnDelete.Enabled = false;
            // Refresh repaints the disabled button at once, because the synchronous server call
            // below blocks the message loop until it returns.
            this.btnDelete.Refresh();
            ResponsePacket _ref = bll.BarCodeStyleDelete(_c.ToInt(erpbillid));
            // Only the local row is removed on success instead of reloading, so the grid keeps its
            // other rows and the scroll position. It is deleted from the bound table: removing the
            // grid row alone leaves the table row in place under Mono. The current cell is left first: Mono keeps it
            // on a removed last row, and the next click into the grid then fails.
            if (_ref.State > 0)
            {
                dGridView.CurrentCell = null;
                ((DataRowView)dGridView.Rows[rowsindex].DataBoundItem).Delete();
            }
            // The server message is shown for success and failure alike.
            MessageBox.Show(_ref.Message);
            this.btnDelete.Enabled = true;

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // Invoke from the UI thread runs the delegate synchronously, so the button is disabled
            // before the reload starts.
            this.Invoke(new Action(() =>
            {
                this.btnRefresh.Enabled = false;
            }));
            this.Bindata();
            this.btnRefresh.Enabled = true;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // ID 0 is passed where btnEdit passes an existing positive ID.
            var frm = new StyleCodeEdit(0, this.BillType, this.DataSource);
            frm.ShowDialog();
            // The list is reloaded after the dialog closes, whatever result it returned.
            this.Bindata();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (this.dGridView.SelectedRows.Count == 0 && this.dGridView.CurrentCell == null)
            {
                MessageBox.Show("请选择一行样式！");
                return;
            }
            string erpbillid = string.Empty;
            string currstylename = string.Empty;
            if (this.dGridView.SelectedRows.Count == 0)
            {
                erpbillid = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.CurrentCell.OwningRow.Cells[3].Value).Trim();
            }
            else
            {
                erpbillid = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.SelectedRows[0].Cells[3].Value).Trim();
            }
            // Rows whose ID does not convert to a positive number are refused before the editor
            // opens.
            if (!(_c.ToInt(erpbillid) > 0))
            {
                MessageBox.Show("编号不存在！");
                return;
            }
            var frm = new StyleCodeEdit(_c.ToInt(erpbillid), this.BillType, this.DataSource);
            frm.ShowDialog();
            this.Bindata();
        }

        private void btnEditName_Click(object sender, EventArgs e)
        {
            if (this.dGridView.SelectedRows.Count == 0 && this.dGridView.CurrentCell == null)
            {
                MessageBox.Show("请选择一行样式！");
                return;
            }
            string erpbillid = string.Empty;
            string currstylename = string.Empty;
            string reportname = string.Empty;
            if (this.dGridView.SelectedRows.Count == 0)
            {
                erpbillid = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[0].Value);
                reportname = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[1].Value);
            }
            else
            {
                erpbillid = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[0].Value);
                reportname = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[1].Value);
            }
            // Only an empty or blank ID is rejected here, unlike btnEdit, which also requires a
            // positive number.
            if (string.IsNullOrEmpty(erpbillid.Trim()))
            {
                MessageBox.Show("编号不存在！");
                return;
            }
            if (!String.IsNullOrEmpty(currstylename) && currstylename.Equals("系统样式", StringComparison.CurrentCultureIgnoreCase))
            {
                MessageBox.Show("系统样式不允许编辑！");
                return;
            }
            StyleCodeName _frm = new StyleCodeName();
            // The rename dialog starts with the current name, trimmed.
            _frm.ReportName = reportname.Trim();
            _frm.ShowDialog();
            if (_frm.DialogResult == DialogResult.OK)
            {
                // Single quotes are stripped from the new name, so "A'B" is sent as "AB".
                string __ReportName = _frm.ReportName.Replace("'", "");
                _frm.Close();
                _frm.Dispose();

                ResponsePacket r = bll.BarCodeStyleRename(_c.ToInt(erpbillid), __ReportName);
                // No message is shown here; on failure the grid just keeps the old name.
                if (r.State > 0)
                {
                    this.Bindata();
                }
            }
        }

        private void btnCopyAdd_Click(object sender, EventArgs e)
        {
            if (this.dGridView.SelectedRows.Count == 0 && this.dGridView.CurrentCell == null)
            {
                MessageBox.Show("请选择一行样式！");
                return;
            }
            string erpbillid = string.Empty;
            string stylename = string.Empty;
            if (this.dGridView.SelectedRows.Count == 0)
            {
                erpbillid = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[0].Value);
                stylename = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[1].Value);
            }
            else
            {
                erpbillid = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[0].Value);
                stylename = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[1].Value);
            }
            if (string.IsNullOrEmpty(erpbillid.Trim()))
            {
                MessageBox.Show("编号不存在！");
                return;
            }
            // Disabled and repainted so the button cannot be clicked again while the blocking copy
            // call runs.
            this.btnCopyAdd.Enabled = false;
            this.btnCopyAdd.Refresh();
            ResponsePacket _ref = bll.BarCodeStyleCopy(_c.ToInt(erpbillid));
            // The new copy appears only after the list is reloaded; no message is shown either
            // way.
            if (_ref.State > 0)
            {
                this.Bindata();
            }
            this.btnCopyAdd.Enabled = true;
        }

        private void StyleList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing on close means this instance cannot be shown again; a new form must be
            // created each time.
            this.Dispose();
        }

        private void StyleCodeList_Load(object sender, EventArgs e)
        {
            // The first load runs on Load, so the grid is filled when the form is first shown.
            this.Bindata();
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            if (this.dGridView.SelectedRows.Count == 0 && this.dGridView.CurrentCell == null)
            {
                MessageBox.Show("请选择一行样式！");
                return;
            }
            string erpbillid = string.Empty;
            string currstylename = string.Empty;
            // nextDefault toggles the flag in column 7: a cell reading 是 sends 0, any other value
            // (blank, 否) sends 1.
            int nextDefault = 0;
            if (this.dGridView.SelectedRows.Count == 0)
            {
                erpbillid = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.CurrentCell.OwningRow.Cells[1].Value).Trim();
                nextDefault = ((_c.IfNull(this.dGridView.CurrentCell.OwningRow.Cells[7].Value).Equals("是", StringComparison.OrdinalIgnoreCase)) ? 0 : 1);//要修改的值
            }
            else
            {
                erpbillid = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.SelectedRows[0].Cells[1].Value).Trim();
                nextDefault = ((_c.IfNull(this.dGridView.SelectedRows[0].Cells[7].Value).Equals("是", StringComparison.OrdinalIgnoreCase)) ? 0 : 1);//要修改的值
            }
            this.btnDefault.Enabled = false;
            this.btnDefault.Refresh();
            // The bill type is sent along with the ID and the new flag.
            ResponsePacket _ref = bll.BarCodeStyleDefault(_c.ToInt(erpbillid), nextDefault, this.BillType);
            if (_ref.State > 0)
            {
                this.Bindata();
            }
            MessageBox.Show(_ref.Message);
            this.btnDefault.Enabled = true;
        }

        private void btnShare_Click(object sender, EventArgs e)
        {
            if (this.dGridView.SelectedRows.Count == 0 && this.dGridView.CurrentCell == null)
            {
                MessageBox.Show("请选择一行样式！");
                return;
            }
            string erpbillid = string.Empty;
            string currstylename = string.Empty;
            int nextDefault = 0;
            // The type number is derived from BillType in the same way the constructor derives
            // Typeno.
            int _typeno = AppUtil.CheckTypeno(this.BillType);
            if (this.dGridView.SelectedRows.Count == 0)
            {
                erpbillid = Utils.ToStr(this.dGridView.CurrentCell.OwningRow.Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.CurrentCell.OwningRow.Cells[1].Value).Trim();
                // Toggles on the category in column 3: 公用 sends 0, any other category sends 1.
                nextDefault = ((_c.IfNull(this.dGridView.CurrentCell.OwningRow.Cells[3].Value).Equals("公用", StringComparison.OrdinalIgnoreCase)) ? 0 : 1);//要修改的值
            }
            else
            {
                erpbillid = Utils.ToStr(this.dGridView.SelectedRows[0].Cells[0].Value);
                currstylename = _c.IfNull(this.dGridView.SelectedRows[0].Cells[1].Value).Trim();
                nextDefault = ((_c.IfNull(this.dGridView.SelectedRows[0].Cells[3].Value).Equals("公用", StringComparison.OrdinalIgnoreCase)) ? 0 : 1);//要修改的值
            }
            this.btnDefault.Enabled = false;
            this.btnDefault.Refresh();
            // The request carries the ID, the toggled flag, the type number and the bill type.
            ResponsePacket _ref = bll.BarCodeStyleShare(_c.ToInt(erpbillid), nextDefault, _typeno, this.BillType);
            if (_ref.State > 0)
            {
                this.Bindata();
            }
            MessageBox.Show(_ref.Message);
            this.btnDefault.Enabled = true;
        }
    }
}
