/*
 * Searches sales documents in a SQL Server source database picked from a list, and turns the
 * ticked ones into invoice records handed to BLLEnsurethe. The sources come from an XML settings
 * file. The combo shows a blank entry followed by each source's Title, and every handler maps the
 * combo position back into that list to get the connection. A search fills the grid with up to
 * 1000 document headers plus a tick-box column. The invoice button rereads each ticked document's
 * header and lines from the same source, builds one EnsureThe per document, and passes them all to
 * Save in one call. Typing a customer name queries the selected source for name suggestions.
 */
using BarCode.DAO;
using BarCode.Entity;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using XFrame.DB;
using XFrame.Util;

namespace BarCode
{
    /// <summary>
    /// Besides the designer controls, the only state is CurrDBSetting, which each handler reassigns
    /// from the combo before it connects.
    /// </summary>
    public class FrmTelratix : Form
    {
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label1;
        private Label label2;
        private TextBox txt_code;
        private TextBox txt_docno;
        private Label label3;
        private Label label5;
        private DataGridView dgv_source;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btn_ok;
        private Button btn_search;
        private Button btn_datasource;
        private Label label4;
        private TextBox txt_dept;
        private Label label6;
        private ComboBox cbx_source;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label7;
        private DateTimePicker dt_begin;
        private DateTimePicker dt_endt;
        /// <summary>
        /// Its ChoiceArray is replaced on every text change by txt_name_TextChanged with ValueItem
        /// entries built from the customer query.
        /// </summary>
        private TextBoxExts txt_name;
        private CheckBox cb_selectall;
        /// <summary>
        /// Set from DBSettings[SelectedIndex - 1] at the start of the search, invoice and
        /// suggestion handlers, and read only after that assignment. Its ToString() text is passed
        /// to DBHelper as the connection string.
        /// </summary>
        private MsSQLDBSetting CurrDBSetting;

        /// <summary>
        /// Disposes the designer's component container when managed resources are being released,
        /// then defers to Form for the controls themselves.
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
        /// Lays out a horizontal split whose top panel is fixed at 116 pixels and holds a 5-column,
        /// 4-row filter table, and whose bottom panel is the result grid. Layout is suspended while
        /// controls are added and resumed at the end, so positions are computed once. The initial
        /// suggestion list and the icon come from the form's resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmTelratix));
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label2 = new Label();
            this.txt_code = new TextBox();
            this.label1 = new Label();
            this.txt_docno = new TextBox();
            this.label3 = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.btn_ok = new Button();
            this.btn_search = new Button();
            this.btn_datasource = new Button();
            this.label4 = new Label();
            this.txt_dept = new TextBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.cbx_source = new ComboBox();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label7 = new Label();
            this.dt_begin = new DateTimePicker();
            this.dt_endt = new DateTimePicker();
            this.txt_name = new TextBoxExts();
            this.cb_selectall = new CheckBox();
            this.dgv_source = new DataGridView();
            ((ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((ISupportInitialize)(this.dgv_source)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Margin = new Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.RightToLeft = RightToLeft.No;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dgv_source);
            this.splitContainer1.Panel2.RightToLeft = RightToLeft.No;
            this.splitContainer1.RightToLeft = RightToLeft.No;
            this.splitContainer1.Size = new Size(992, 573);
            this.splitContainer1.SplitterDistance = 116;
            this.splitContainer1.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_code, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_docno, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_datasource, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.label4, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_dept, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.cbx_source, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txt_name, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.cb_selectall, 0, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            this.tableLayoutPanel1.Size = new Size(992, 116);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = AnchorStyles.Right;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(432, 6);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "客户编号：";
            // 
            // txt_code
            // 
            this.txt_code.Location = new Point(503, 3);
            this.txt_code.Name = "txt_code";
            this.txt_code.Size = new Size(194, 21);
            this.txt_code.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(56, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "单号：";
            // 
            // txt_docno
            // 
            this.txt_docno.Location = new Point(103, 3);
            this.txt_docno.Name = "txt_docno";
            this.txt_docno.Size = new Size(194, 21);
            this.txt_docno.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Right;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(32, 31);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "客户名称：";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btn_ok, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btn_search, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(100, 75);
            this.tableLayoutPanel2.Margin = new Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F));
            this.tableLayoutPanel2.Size = new Size(300, 41);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // btn_ok
            // 
            this.btn_ok.Location = new Point(153, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(75, 23);
            this.btn_ok.TabIndex = 12;
            this.btn_ok.Text = "开票";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_search
            // 
            this.btn_search.Location = new Point(3, 3);
            this.btn_search.Name = "btn_search";
            this.btn_search.Size = new Size(75, 23);
            this.btn_search.TabIndex = 11;
            this.btn_search.Text = "查询";
            this.btn_search.UseVisualStyleBackColor = true;
            this.btn_search.Click += new EventHandler(this.btn_search_Click);
            // 
            // btn_datasource
            // 
            this.btn_datasource.Location = new Point(403, 78);
            this.btn_datasource.Name = "btn_datasource";
            this.btn_datasource.Size = new Size(75, 23);
            this.btn_datasource.TabIndex = 14;
            this.btn_datasource.Text = "配置数据源";
            this.btn_datasource.UseVisualStyleBackColor = true;
            this.btn_datasource.Click += new EventHandler(this.btn_datasource_Click);
            // 
            // label4
            // 
            this.label4.Anchor = AnchorStyles.Right;
            this.label4.AutoSize = true;
            this.label4.Location = new Point(456, 31);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "部门：";
            // 
            // txt_dept
            // 
            this.txt_dept.Location = new Point(503, 28);
            this.txt_dept.Name = "txt_dept";
            this.txt_dept.Size = new Size(194, 21);
            this.txt_dept.TabIndex = 16;
            // 
            // label6
            // 
            this.label6.Anchor = AnchorStyles.Right;
            this.label6.AutoSize = true;
            this.label6.Location = new Point(32, 56);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 17;
            this.label6.Text = "单据日期：";
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(444, 56);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "数据源：";
            // 
            // cbx_source
            // 
            this.cbx_source.FormattingEnabled = true;
            this.cbx_source.Location = new Point(503, 53);
            this.cbx_source.Name = "cbx_source";
            this.cbx_source.Size = new Size(194, 20);
            this.cbx_source.TabIndex = 10;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40F));
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 130F));
            this.tableLayoutPanel3.Controls.Add(this.label7, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.dt_begin, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.dt_endt, 2, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(100, 50);
            this.tableLayoutPanel3.Margin = new Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new Size(300, 25);
            this.tableLayoutPanel3.TabIndex = 19;
            // 
            // label7
            // 
            this.label7.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.label7.Location = new Point(133, 6);
            this.label7.Name = "label7";
            this.label7.Size = new Size(34, 12);
            this.label7.TabIndex = 20;
            this.label7.Text = "至";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dt_begin
            // 
            this.dt_begin.CustomFormat = "";
            this.dt_begin.Location = new Point(3, 3);
            this.dt_begin.Name = "dt_begin";
            this.dt_begin.Size = new Size(124, 21);
            this.dt_begin.TabIndex = 21;
            // 
            // dt_endt
            // 
            this.dt_endt.CustomFormat = "";
            this.dt_endt.Location = new Point(173, 3);
            this.dt_endt.Name = "dt_endt";
            this.dt_endt.Size = new Size(124, 21);
            this.dt_endt.TabIndex = 22;
            // 
            // txt_name
            // 
            this.txt_name.AllowSpace = false;
            this.txt_name.ChoiceArray = ((ArrayList)(resources.GetObject("txt_name.ChoiceArray")));
            this.txt_name.ChoicOnly = false;
            this.txt_name.Filed = "";
            this.txt_name.Location = new Point(103, 28);
            this.txt_name.Name = "txt_name";
            this.txt_name.OffsetY = 0;
            this.txt_name.Size = new Size(194, 21);
            this.txt_name.TabIndex = 20;
            this.txt_name.TextChanged += new EventHandler(this.txt_name_TextChanged);
            // 
            // cb_selectall
            // 
            this.cb_selectall.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.cb_selectall.AutoSize = true;
            this.cb_selectall.Location = new Point(26, 78);
            this.cb_selectall.Name = "cb_selectall";
            this.cb_selectall.Size = new Size(48, 35);
            this.cb_selectall.TabIndex = 21;
            this.cb_selectall.Text = "全选";
            this.cb_selectall.UseVisualStyleBackColor = true;
            this.cb_selectall.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // dgv_source
            // 
            this.dgv_source.AllowUserToAddRows = false;
            this.dgv_source.AllowUserToDeleteRows = false;
            this.dgv_source.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_source.Dock = DockStyle.Fill;
            this.dgv_source.Location = new Point(0, 0);
            this.dgv_source.Name = "dgv_source";
            this.dgv_source.RowTemplate.Height = 23;
            this.dgv_source.Size = new Size(992, 453);
            this.dgv_source.TabIndex = 0;
            // 
            // FrmTelratix
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(992, 573);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmTelratix";
            this.Text = "旧版数据";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            ((ISupportInitialize)(this.dgv_source)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Deserialised from an XML file under the application folder. Because every get rereads
        /// the file, each use of this property, including the null check, the Count check and the
        /// foreach in LoadSettings, is a separate read.
        /// </summary>
        private List<MsSQLDBSetting> DBSettings
        {
            get
            {
                List<MsSQLDBSetting> msSQLDBSettings;
                try
                {
                    string pathFromAppRoot = FileUtil.CombinePath(EnvironmentUtil.FolderPath4App, "config/FrmTelratixDBSettings.config");
                    // The file is reread on every access, and any read or parse failure yields an
                    // empty list rather than an exception. Callers index it by combo position, so
                    // the file must still list sources in the order LoadSettings saw.
                    msSQLDBSettings = XFrame.Util._c.XmlFile2Object<List<MsSQLDBSetting>>(pathFromAppRoot);
                }
                catch
                {
                    msSQLDBSettings = new List<MsSQLDBSetting>();
                }
                return msSQLDBSettings;
            }
        }
        private IContainer components = null;
        /// <summary>
        /// The combo is filled from the settings file here at startup, and again whenever the
        /// data-source dialog closes.
        /// </summary>
        public FrmTelratix()
        {
            InitializeComponent();
            this.LoadSettings();

            dt_begin.Format = DateTimePickerFormat.Custom;
            // A single-space custom format keeps the picker visually empty until the user picks a
            // date. Its trimmed Text is then empty, so the search adds no date filter for that end
            // of the range.
            dt_begin.CustomFormat = " ";
            // Both pickers share one handler, and the sender identifies which one changed.
            dt_begin.ValueChanged += dateTimePickerEnd_ValueChanged;

            dt_endt.Format = DateTimePickerFormat.Custom;
            dt_endt.CustomFormat = " ";
            dt_endt.ValueChanged += dateTimePickerEnd_ValueChanged;

        }
        /// <summary>
        /// Shared by both pickers. The first real change switches the picker to a visible date
        /// format, after which its Text is non-empty and its date applies as a filter. Choosing the
        /// value the picker already holds raises no ValueChanged, so that date stays hidden and
        /// unused.
        /// </summary>
        private void dateTimePickerEnd_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dateTimePicker = sender as DateTimePicker;
            // This format matches the yyyy-MM-dd form the search uses when it writes the date into
            // SQL.
            dateTimePicker.CustomFormat = "yyyy-MM-dd";
        }
        private void LoadSettings()
        {
            List<ComboxItem> cps = new List<ComboxItem>();
            // The blank first entry means "no source chosen". Every lookup into DBSettings
            // therefore uses SelectedIndex - 1, and an index of 0 or less is rejected.
            cps.Add(new ComboxItem("", ""));
            if (DBSettings != null && DBSettings.Count > 0)
            {
                foreach (var bst in DBSettings)
                {
                    // Title serves as both text and value. Lookups go by position, not by this
                    // value, so two sources with the same title still resolve to different
                    // settings.
                    cps.Add(new ComboxItem(bst.Title, bst.Title));
                }
            }
                
            // DisplayMember and ValueMember are set before DataSource so the combo binds to the
            // right properties straight away.
            cbx_source.DisplayMember = "Text";
            cbx_source.ValueMember = "Value";
            cbx_source.DataSource = cps;
        }

        /// <summary>
        /// Builds one SQL text from the optional filters, runs it against the selected source and
        /// binds the result to the grid, adding the selection column the first time. A query error
        /// is shown by the catch, and the button is enabled again afterwards.
        /// </summary>
        private void btn_search_Click(object sender, EventArgs e)
        {
            // Nothing can be queried without a source, and index 0 is the blank placeholder.
            if (cbx_source.SelectedIndex <= 0)
            {
                MessageBox.Show("请选择数据源");
                return;
            }
            // The click handler already runs on the UI thread, so Invoke runs the lambda at once
            // and the button is disabled before the query starts.
            Invoke(new Action(()=>btn_search.Enabled = false) );
            // Combo index 1 is the first setting in the file. For example, index 3 reads
            // DBSettings[2].
            this.CurrDBSetting = this.DBSettings[cbx_source.SelectedIndex - 1];

            // The aliased columns become the grid headers. The trailing unaliased a.ref_id gives
            // the bound table a column literally named ref_id, which btn_ok_Click reads back.
            // "where 1=1" lets every optional filter start with "and".
            var sql = @"select top 1000 a.ref_id as [单号]
                                        , c.cust_name as [客户名称]
                                        , C.cust_id as [客户编码]
                                        , c.Addr as [地址]
                                        , c.Tel as [电话]
                                        , a.ref_Date as [单据日期]
                                        , c.tax_id as [税号]
                                        , c.bank as [银行]
                                        , c.accounts as [银行账号]
                                        , c.tax_tel as [开票电话]
                                        ,d.full_desc as [部门]
                                        ,a.ref_id
                                        from trxctl a
                                        left join Deptctl d on a.dept=d.dept_id
                                        left join customer c on c.cust_id=a.cust_id
                                        where 1=1 ";


            // Each text filter is optional and matches as a substring. Single quotes are doubled
            // because the values are spliced into the SQL text.
            if (!string.IsNullOrEmpty(txt_docno.Text.Trim())) {
                sql += $" and a.ref_id like '%{txt_docno.Text.Trim().Replace("'", "''")}%' ";
            }

            if (!string.IsNullOrEmpty(txt_code.Text.Trim()))
            {
                sql += $" and c.Cust_id like '%{txt_code.Text.Trim().Replace("'", "''")}%' ";
            }

            if (!string.IsNullOrEmpty(txt_name.Text.Trim()))
            {
                sql += $" and c.cust_name like '%{txt_name.Text.Trim().Replace("'", "''")}%' ";
            }

            if (!string.IsNullOrEmpty(txt_dept.Text.Trim()))
            {
                sql += $" and d.full_desc like '%{txt_dept.Text.Trim().Replace("'", "''")}%' ";
            }

            if (!string.IsNullOrEmpty(dt_begin.Text.Trim()))
            {
                // Only the date part of Value is used, so the lower bound is midnight at the start
                // of the chosen day.
                sql += $" and a.ref_Date >= '{dt_begin.Value.ToString("yyyy-MM-dd")}' ";
            }

            if (!string.IsNullOrEmpty(dt_endt.Text.Trim()))
            {
                // The end date is widened to the last second of that day, so documents dated any
                // time on the chosen day are included. For example, choosing the 5th gives "<= 5th
                // 23:59:59".
                sql += $" and a.ref_Date <= '{dt_endt.Value.ToString("yyyy-MM-dd")} 23:59:59' ";
            }


            // Newest documents come first. Together with "top 1000", a broad search shows only the
            // latest thousand.
            sql += " order by a.ref_date desc, a.ref_id desc";
            // A new helper is built from the setting on every click, so changing the combo takes
            // effect on the next search.
            DBHelper helper = new DBHelper(XFrame.DB.DbProvider.SqlServer, this.CurrDBSetting.ToString());
            using (DbConnection connection = helper.Connection)
            {
                try
                {
                    // The grid is cleared first so a failed query does not leave the previous
                    // source's rows on screen.
                    dgv_source.DataSource = null;

                    DataTable dt = helper.ExecuteDataTable(sql);


                    // If no table comes back, the grid stays empty from the clear above.
                    if (dt != null)
                    {
                        this.dgv_source.DataSource = dt;
                    }

                    // The checkbox column is added only once. Repeated searches rebind the data
                    // but must not stack a second selection column.
                    if (!dgv_source.Columns.Contains("checked"))
                    {
                        DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn = new DataGridViewCheckBoxColumn();
                        dataGridViewCheckBoxColumn.Name = ("checked");
                        dataGridViewCheckBoxColumn.HeaderText = ("选择");
                        // Inserting at position 0 puts the tick box before the data columns.
                        // Because the column is unbound and added by hand, it survives rebinding,
                        // but its tick values do not.
                        this.dgv_source.Columns.Insert(0, dataGridViewCheckBoxColumn);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                finally
                {
                    helper.Connection.Close();
                }
            }
            btn_search.Enabled = true;

        }

        /// <summary>
        /// Checks the tax database setting and the source, then walks every grid row. For each
        /// ticked document it rereads the header and lines, building one EnsureThe with one
        /// EnsureTheItem per line. All reads share one opened helper; the write is a single Save
        /// after that helper is closed.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // This setting is only checked here. The documents themselves are read from the
            // separate source connection below.
            IDBSetting tax = AppUtil.EnsuretheDBSetting;
            // The tax database has to be configured before any source data is read, or there is
            // nowhere to write the invoices.
            if (tax == null || string.IsNullOrEmpty(tax.Database) || string.IsNullOrEmpty(tax.Server)) {

                MessageBox.Show("请先配置税控数据库");
                return;
            }

            if (cbx_source.SelectedIndex <= 0)
            {
                MessageBox.Show("请选择数据源");
                return;
            }
            
            // The setting is resolved again rather than kept from the search. If the combo changed
            // since then, the ticked ref_ids are looked up in the newly selected source.
            this.CurrDBSetting = this.DBSettings[cbx_source.SelectedIndex - 1];
            //开始向税控系统写数据
            DBHelper helper = new DBHelper(XFrame.DB.DbProvider.SqlServer, this.CurrDBSetting.ToString());


            // Holds one entry per ticked document, in grid row order.
            List<EnsureThe> list = new List<EnsureThe>();
            List<Dictionary<string, string>> dicts = new List<Dictionary<string, string>>();


            try
            {
                // Opened once and reused for both queries of every ticked row. The finally below
                // also closes it after the early returns inside this try.
                helper.Open();
                foreach (DataGridViewRow dr in dgv_source.Rows)
                {
                    // DataBoundItem is the DataRowView behind the grid row, so the table's raw
                    // columns can be read by name even though the grid shows aliases.
                    DataRowView row = dr.DataBoundItem as DataRowView;
                    DataGridViewCheckBoxCell checkbox = dr.Cells["checked"] as DataGridViewCheckBoxCell;
                    // Rows with no bound record, and rows whose box is not ticked, are skipped.
                    if (row == null || checkbox == null || !checkbox.Value.ToBoolean()) {
                        continue;
                    }
                   
                        
                    // The grid carries a raw ref_id column besides the display alias. That column
                    // is the key used to refetch the header and the lines.
                    string ref_id = row["ref_id"].IfNull();
                    // Quotes are doubled only for the two SQL texts below. The unescaped ref_id
                    // goes into messages and the EnsureThe fields.
                    string ref_idSql = ref_id.Replace("'", "''");


                    //获取头部信息
                    string sql = $@"select top 100 a.ref_id
                                        , c.cust_name
                                        , C.cust_id
                                        , c.Addr 
                                        , c.Tel
                                        , a.ref_Date
                                        , c.tax_id 
                                        , c.bank 
                                        , c.accounts
                                        , c.tax_tel
                                        ,a.Remark                                      
                                        from trxctl a                                       
                                        left join customer c on c.cust_id=a.cust_id
                                        where a.ref_id='{ref_idSql}' ";

                    // Only Rows[0] is read below, so any further rows matching the same ref_id are
                    // ignored.
                    DataTable tabctl = helper.ExecuteDataTable(sql);

                    // A missing document or empty detail stops the whole run with a return.
                    // Documents collected earlier are not saved either, because Save is never
                    // reached.
                    if (tabctl == null || tabctl.Rows.Count == 0)
                    {
                        MessageBox.Show("单据[" + ref_id + "]不存在！");
                        return;
                    }

                    DataRow row2 = tabctl.Rows[0];

                    //客户名称
                    string cust_name = row2["cust_name"].IfNull();
                    //客户编码
                    string cust_code = row2["cust_id"].IfNull();
                    //备注
                    string remark = row2["remark"].IfNull();

                    // The date arrives as text and is parsed again when DATE1 is set. An empty
                    // value leaves DATE1 empty instead of reaching the parse.
                    string date1 = row2["ref_Date"].IfNull();

                    // Starts at zero, so AMT begins at 0. The line loop then adds each signed line
                    // amount to item.AMT.
                    decimal amt = 0;

                    
                    // A document number containing "RSE" is treated as a return ("ST"); everything
                    // else is a sale ("SS"). Returns carry sign -1 into quantities and amounts.
                    string bt = ref_id.Contains("RSE") ? "ST" : "SS";
                    int znum = bt == "ST" ? -1 : 1;
                    string taxpayerno = row2["tax_id"].IfNull();//受票方纳税人识别号

                       
                    string invoice_addr = row2["Addr"].IfNull(); //受票方地址
                    string invoice_tel = row2["tax_tel"].IfNull();//受票方电话
                    // Both phone fields are filled from the same tax_tel column.
                    string finance_tel = row2["tax_tel"].IfNull();//财务联系电话
                    string invoice_bank = row2["bank"].IfNull();//受票方银行
                    string invoice_bankno = row2["accounts"].IfNull();//受票方银行账号

                    string invoiceunit= row2["cust_name"].IfNull();
                    // Built before its lines are read. If the detail query finds nothing, the
                    // method returns and this object is discarded.
                    EnsureThe item = new EnsureThe
                    {
                        XSDH = ref_id,
                        KHDM = cust_code,
                        KHMC = cust_name,
                        BZ = remark,//remark 备注
                        DATE1 = !string.IsNullOrEmpty(date1)?DateTime.Parse(date1).ToString("yyyy-MM-dd HH:mm:ss"):string.Empty,//注意日期
                        AMT = amt * znum,

                        taxpayerno = taxpayerno,  //受票方纳税人识别号
                        invoice_addr = invoice_addr,//受票方地址
                        invoice_tel = invoice_tel,    //受票方电话
                        finance_tel = finance_tel,    //财务联系电话
                        invoice_bank = invoice_bank,   //受票方银行
                        invoice_bankno = invoice_bankno,  //受票方银行账号
                        invoiceunit = invoiceunit //购方单位名
                    };
                    dicts.Add(new Dictionary<string, string> { { "id", ref_id },{ "bt", bt.ToString() } });
                    // cpy is 1 when the item's sort is 'YYYY', and it drives the unit choice
                    // below. Lines whose item_code has no match in items get null taxrate, cpy,
                    // tax_fenleima and pkg_qty from the left join.
                    sql = $@"select
                                    t.ref_id,
                                    t.item_code,
                                    t.item_desc ,
                                    t.item_desc2,
                                    t.unit,
                                    t.trx_qty,
                                    t.trx_price,
                                    c.taxrate,
                                    case c.sort when 'YYYY' then 1 else 0 end as cpy,
                                    c.tax_fenleima,
                                    c.pkg_qty
                                    from trxdtl t 
                                    left join items c on c.item_code=t.item_code
                                    where t.ref_id ='{ref_idSql}'";

                    DataTable tabDetail = helper.ExecuteDataTable(sql);

                    if (tabDetail == null || tabDetail.Rows.Count == 0)
                    {
                        MessageBox.Show("单据" + ref_id + "无明细数据");
                        return;
                    }


                    foreach (DataRow row3 in tabDetail.Rows)
                    {

                        // The line amount is qty × price × sign. For example, 3 × 10.00 on a
                        // return gives -30.00. It is added to the header total, so AMT ends as the
                        // signed sum of all lines.
                        decimal amt2 = row3["trx_qty"].ToDecimal() * row3["trx_price"].ToDecimal() * znum;
                        decimal taxRate = row3["taxrate"].ToDecimal();
                        // Line amounts are tax-inclusive. The net is the gross divided by 1 plus
                        // the rate, rounded to cents, and the tax is the remainder, so net plus
                        // tax equals the gross exactly. For example, 113.00 at rate 0.13 gives net
                        // 100.00 and tax 13.00.
                        decimal amtNoTax = Math.Round(amt2 / (1 + taxRate), 2);

                        item.AMT += amt2;

                        // cpmc and cpmc2 both take item_desc. When cpy is 1 the unit is forced to
                        // 升; otherwise the line's own unit is used. cpsl carries the sign, while
                        // both unit prices stay as stored.
                        item.Items.Add(new EnsureTheItem
                        {
                            CPDM = row3["item_code"].IfNull(),
                            cpmc = row3["item_desc"].IfNull(),
                            cpmc2 = row3["item_desc"].IfNull(),
                            cpdw = row3["cpy"].ToDecimal() == 1 ? "升" : row3["unit"].IfNull(),
                            cpsl = row3["trx_qty"].ToDecimal() * znum,
                            cpdj = row3["trx_price"].ToDecimal(),
                            hsdj = row3["trx_price"].ToDecimal(),
                            bhsje = amtNoTax,
                            se = amt2 - amtNoTax,
                            hsje = amt2,
                            sl = taxRate,
                            zkl = 1,
                            cpy =row3["cpy"].ToDecimal(),
                            tax_categorycode = row3["tax_fenleima"].IfNull(), //开票方项目编码
                            packnumber = row3["pkg_qty"].ToDecimal().ToString(), //箱数
                        });

                    }


                    // The header is queued only after all its lines are built. Nothing is written
                    // until every ticked row has been read.
                    list.Add(item);
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            finally
            {
                helper.Close();
            }

            // All queued documents are handed over in one Save call. Its failure text comes from
            // the BLL's logger.
            BLLEnsurethe bllEnsurethe = new BLLEnsurethe();
            // The queued list goes to Save even when it is empty because no row was ticked. The
            // outcome is decided inside BLLEnsurethe.
            if (bllEnsurethe.Save(list))
            {
                MessageBox.Show("开票成功");
            }
            else {
                MessageBox.Show(bllEnsurethe.Logger.EMessages.ToString());
            }
        }

        private void btn_datasource_Click(object sender, EventArgs e)
        {
            FrmTelratixIp frmTelratixIp = new FrmTelratixIp();
            // ShowDialog blocks until the dialog closes. Rebinding the combo afterwards replaces
            // its list, so the user chooses a source again before searching.
            frmTelratixIp.ShowDialog();


            // The settings are reloaded after the dialog closes, so sources added or removed there
            // show up in the combo.
            LoadSettings();
        }

        /// <summary>
        /// Runs a lookup on every text change, with a fresh helper opened and closed each time. Any
        /// error is shown in a message box.
        /// </summary>
        private void txt_name_TextChanged(object sender, EventArgs e)
        {
            // The suggestions are reset before any check. With no source selected, or no match,
            // the box then shows no stale names.
            var cas = new ArrayList();
            txt_name.ChoiceArray = cas;

            if (cbx_source.SelectedIndex <= 0) { 
                return;
            }

            // At most 20 customers are suggested per keystroke, matched by substring on the typed
            // name.
            var sql = $"select top 20 Cust_id,Cust_name from Customer where Cust_name like '%{txt_name.Text.Trim().Replace("'", "''")}%'";


            // The same position mapping as the search: combo index minus one, after the blank
            // entry was ruled out above.
            this.CurrDBSetting = this.DBSettings[cbx_source.SelectedIndex - 1];

            DBHelper helper = new DBHelper(XFrame.DB.DbProvider.SqlServer, this.CurrDBSetting.ToString());
            try
            {
                helper.Open();

                DataTable tab = helper.ExecuteDataTable(sql);
                // When nothing matches, ChoiceArray stays the empty list assigned at the top.
                if (tab != null && tab.Rows.Count > 0)
                {
                    foreach (DataRow dataRow in tab.Rows)
                    {
                        ValueItem item = new ValueItem();
                        item.DisplayText = dataRow["Cust_name"].IfNull();
                        // The whole customer row is kept as the item's value, so a picked
                        // suggestion still carries its Cust_id.
                        item.ObjValue = dataRow;
                        // Each suggestion shows the customer name, and its value is the DataRow
                        // holding both Cust_id and Cust_name.
                        cas.Add(item);
                    }
                    txt_name.ChoiceArray = cas;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally { 
                helper.Close();
            }

        }

        /// <summary>
        /// Before the first search the grid has no rows, so the loop does nothing and the missing
        /// "checked" column is never looked up.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Every grid row gets the same tick state as the "select all" box. This needs the
            // checkbox column, which each search adds.
            bool check = this.cb_selectall.Checked;

            foreach (DataGridViewRow dr in dgv_source.Rows)
            {
                DataGridViewCheckBoxCell checkbox = dr.Cells["checked"] as DataGridViewCheckBoxCell;
                // This is the value btn_ok_Click reads through ToBoolean. Rows rebound by a later
                // search lose it, even though the select-all box stays ticked.
                checkbox.Value = check;
            }
        }
    }
}
