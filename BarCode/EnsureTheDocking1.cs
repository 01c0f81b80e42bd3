/*
 * Lists documents for invoicing, by default those not yet invoiced, and pushes the checked ones
 * with their detail lines into a configured invoice database. On Load, InitializeData fills the
 * filter combos. BtnSerch_Click turns the filter controls into a dictionary kept in condtions.
 * DataBind sends that dictionary as JSON, with the pager's page, page size and sort, and gets back
 * one page plus grand totals; paging and header clicks reuse this path. The row button and
 * BtnAdd_Click share SelectCustomer and FrmCustomer, so billing details typed into the customer
 * dialog reach only the save that follows.
 */
using XFrame.Util;
using BarCode.DAO;
using BarCode.Entity;
using BarCode.Report;
using BarCode.Util;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// The class is not partial and does not declare _iop or _ep, so the IOProperty provider and
    /// the component that InitializeComponent uses are inherited from BaseForm.
    /// </summary>
    public class EnsureTheDocking1 : XFrame.Win.Forms.BaseForm
    {
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Button BtnSerch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.ComboBox ddlMakeinvoice;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel llSetting;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker txtEndDate;
        private System.Windows.Forms.DateTimePicker txtBeginDate;
        private System.Windows.Forms.ComboBox ddlTransactiontype;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox ddlDeliver;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtDocno;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ComboBox ddlplayment;
        private System.Windows.Forms.CheckBox cbAll;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label LbSaleAmt;
        private System.Windows.Forms.Label labSaleAmt;
        private System.Windows.Forms.Label lbFamt;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbdecAmt;
        private System.Windows.Forms.Label label11;
        private TextBoxExt txtCustomer;
        private TextBoxExt txtEmp;
        private System.Windows.Forms.Label lb_select;
        private System.Windows.Forms.Label lb_selectamt;
        private System.Windows.Forms.Label lb_selectdec;
        private System.Windows.Forms.Label lb_selectfamt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button btn_sync;
        private System.Windows.Forms.CheckBox ischeck;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtInvoiceunit;
        private System.Windows.Forms.CheckBox cbunity;
        private System.Windows.Forms.Panel panel6;
        private WinFormPager winFormPager1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.DataGridView gvDetail;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colChecked;
        private System.Windows.Forms.DataGridViewTextBoxColumn dnotype;
        private System.Windows.Forms.DataGridViewTextBoxColumn docno;
        private System.Windows.Forms.DataGridViewTextBoxColumn custname;
        private System.Windows.Forms.DataGridViewTextBoxColumn MDELIVENAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn createrdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn AUDITDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mpaymentname;
        private System.Windows.Forms.DataGridViewTextBoxColumn TLAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn decamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn AUTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TLFAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn EMPNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn remarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxpayerno;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoiceunit;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice_addr;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice_tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn finance_tel;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice_bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoice_bankno;
        /// <summary>
        /// Sort direction chosen by the last header click and read by DataBind. Its default,
        /// SortOrder.None, is treated like ascending because only Descending appends " desc ".
        /// </summary>
        private SortOrder gvDirection;

        /// <summary>
        /// Designer container checked by Dispose. InitializeComponent here never assigns it, so
        /// Dispose falls through to the base class alone.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Grid column index to sort by. DataBind sorts only when it is above 1, so the initial 0
        /// means the server's default order.
        /// </summary>
        private int sortColumn = 0;

        /// <summary>
        /// Disposes the designer container, when present, before the base form releases its own
        /// resources.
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
        /// Builds the filter table at the top, the totals strip and pager at the bottom, and the
        /// grid filling the rest. Each text column's DataPropertyName must match a column name in
        /// the first table returned by GetEnsureTheDockingDnocno. At runtime the "gvOption" button
        /// column is inserted ahead of these columns, which shifts every designer index by one.
        /// </summary>
        private void InitializeComponent()
        {
            XFrame.Win.Controls.IOProperty ioProperty1 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty2 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty3 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty4 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty5 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty6 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty7 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty8 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty9 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty10 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty11 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty12 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty13 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty14 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty15 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty16 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty17 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty18 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty19 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty20 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty21 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty22 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty23 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty24 = new XFrame.Win.Controls.IOProperty();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnsureTheDocking));
            XFrame.Win.Controls.IOProperty ioProperty25 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty26 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty27 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty28 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty29 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty30 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty31 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty32 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty33 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty34 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty35 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty36 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty37 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty38 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty39 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty40 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty41 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty42 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty43 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty44 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty45 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty46 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty47 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty48 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty49 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty50 = new XFrame.Win.Controls.IOProperty();
            XFrame.Win.Controls.IOProperty ioProperty51 = new XFrame.Win.Controls.IOProperty();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            XFrame.Win.Controls.IOProperty ioProperty52 = new XFrame.Win.Controls.IOProperty();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.BtnSerch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.ddlMakeinvoice = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.llSetting = new System.Windows.Forms.LinkLabel();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEndDate = new System.Windows.Forms.DateTimePicker();
            this.txtBeginDate = new System.Windows.Forms.DateTimePicker();
            this.ddlTransactiontype = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ddlDeliver = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtDocno = new System.Windows.Forms.TextBox();
            this.ddlplayment = new System.Windows.Forms.ComboBox();
            this.txtEmp = new TextBoxExt();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.txtCustomer = new TextBoxExt();
            this.ischeck = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.txtInvoiceunit = new System.Windows.Forms.TextBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.cbunity = new System.Windows.Forms.CheckBox();
            this.cbAll = new System.Windows.Forms.CheckBox();
            this.btn_sync = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lb_selectdec = new System.Windows.Forms.Label();
            this.lb_selectfamt = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lb_selectamt = new System.Windows.Forms.Label();
            this.lb_select = new System.Windows.Forms.Label();
            this.lbdecAmt = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lbFamt = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.labSaleAmt = new System.Windows.Forms.Label();
            this.LbSaleAmt = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.winFormPager1 = new WinFormPager();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gvDetail = new System.Windows.Forms.DataGridView();
            this.colChecked = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dnotype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.custname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MDELIVENAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createrdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AUDITDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mpaymentname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TLAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.decamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AUTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TLFAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EMPNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxpayerno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoiceunit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.finance_tel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_bank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoice_bankno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this._ep)).BeginInit();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // txtRemarks
            // 
            this._iop.SetIOProperty(this.txtRemarks, ioProperty1);
            this.txtRemarks.Location = new System.Drawing.Point(83, 87);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(204, 21);
            this.txtRemarks.TabIndex = 11;
            // 
            // BtnSerch
            // 
            this.BtnSerch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._iop.SetIOProperty(this.BtnSerch, ioProperty2);
            this.BtnSerch.Location = new System.Drawing.Point(3, 0);
            this.BtnSerch.Name = "BtnSerch";
            this.BtnSerch.Size = new System.Drawing.Size(72, 23);
            this.BtnSerch.TabIndex = 16;
            this.BtnSerch.Text = "查询";
            this.BtnSerch.UseVisualStyleBackColor = true;
            this.BtnSerch.Click += new System.EventHandler(this.BtnSerch_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this._iop.SetIOProperty(this.label1, ioProperty3);
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "审核日期：";
            // 
            // lblCustomer
            // 
            this.lblCustomer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCustomer.AutoSize = true;
            this._iop.SetIOProperty(this.lblCustomer, ioProperty4);
            this.lblCustomer.Location = new System.Drawing.Point(36, 57);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(41, 12);
            this.lblCustomer.TabIndex = 34;
            this.lblCustomer.Text = "客户：";
            // 
            // ddlMakeinvoice
            // 
            this.ddlMakeinvoice.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ddlMakeinvoice.FormattingEnabled = true;
            this._iop.SetIOProperty(this.ddlMakeinvoice, ioProperty5);
            this.ddlMakeinvoice.Location = new System.Drawing.Point(742, 92);
            this.ddlMakeinvoice.Name = "ddlMakeinvoice";
            this.ddlMakeinvoice.Size = new System.Drawing.Size(194, 20);
            this.ddlMakeinvoice.TabIndex = 38;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label8.AutoSize = true;
            this._iop.SetIOProperty(this.label8, ioProperty6);
            this.label8.Location = new System.Drawing.Point(707, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 12);
            this.label8.TabIndex = 37;
            this.label8.Text = "单号";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this._iop.SetIOProperty(this.label5, ioProperty7);
            this.label5.Location = new System.Drawing.Point(683, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 39;
            this.label5.Text = "是否开票";
            // 
            // llSetting
            // 
            this.llSetting.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.llSetting.AutoSize = true;
            this.llSetting.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._iop.SetIOProperty(this.llSetting, ioProperty8);
            this.llSetting.LinkColor = System.Drawing.SystemColors.Highlight;
            this.llSetting.Location = new System.Drawing.Point(203, 112);
            this.llSetting.Name = "llSetting";
            this.llSetting.Size = new System.Drawing.Size(27, 11);
            this.llSetting.TabIndex = 41;
            this.llSetting.TabStop = true;
            this.llSetting.Text = "配置";
            // 
            // BtnAdd
            // 
            this._iop.SetIOProperty(this.BtnAdd, ioProperty9);
            this.BtnAdd.Location = new System.Drawing.Point(110, 1);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(65, 23);
            this.BtnAdd.TabIndex = 42;
            this.BtnAdd.Text = "开票";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnAdd_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.llSetting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this._iop.SetIOProperty(this.panel1, ioProperty10);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1025, 161);
            this.panel1.TabIndex = 30;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 248F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 211F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCustomer, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtRemarks, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ddlTransactiontype, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ddlDeliver, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.ddlMakeinvoice, 5, 2);
            this.tableLayoutPanel1.Controls.Add(this.label10, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtDocno, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.ddlplayment, 5, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtEmp, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel3, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txtInvoiceunit, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.linkLabel1, 6, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbunity, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.cbAll, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_sync, 5, 3);
            this._iop.SetIOProperty(this.tableLayoutPanel1, ioProperty11);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1139, 161);
            this.tableLayoutPanel1.TabIndex = 46;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label7.AutoSize = true;
            this._iop.SetIOProperty(this.label7, ioProperty12);
            this.label7.Location = new System.Drawing.Point(372, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 47;
            this.label7.Text = "交易类型";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtEndDate);
            this.panel2.Controls.Add(this.txtBeginDate);
            this._iop.SetIOProperty(this.panel2, ioProperty13);
            this.panel2.Location = new System.Drawing.Point(83, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(207, 36);
            this.panel2.TabIndex = 46;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label3.AutoSize = true;
            this._iop.SetIOProperty(this.label3, ioProperty14);
            this.label3.Location = new System.Drawing.Point(74, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 48;
            this.label3.Text = "至";
            // 
            // txtEndDate
            // 
            this.txtEndDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtEndDate.CustomFormat = "yyyy-MM-dd";
            this.txtEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.txtEndDate, ioProperty15);
            this.txtEndDate.Location = new System.Drawing.Point(97, 8);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(107, 21);
            this.txtEndDate.TabIndex = 47;
            // 
            // txtBeginDate
            // 
            this.txtBeginDate.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtBeginDate.CustomFormat = "yyyy-MM-dd";
            this.txtBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this._iop.SetIOProperty(this.txtBeginDate, ioProperty16);
            this.txtBeginDate.Location = new System.Drawing.Point(0, 8);
            this.txtBeginDate.Name = "txtBeginDate";
            this.txtBeginDate.Size = new System.Drawing.Size(79, 21);
            this.txtBeginDate.TabIndex = 46;
            // 
            // ddlTransactiontype
            // 
            this.ddlTransactiontype.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ddlTransactiontype.FormattingEnabled = true;
            this._iop.SetIOProperty(this.ddlTransactiontype, ioProperty17);
            this.ddlTransactiontype.Location = new System.Drawing.Point(431, 11);
            this.ddlTransactiontype.Name = "ddlTransactiontype";
            this.ddlTransactiontype.Size = new System.Drawing.Size(205, 20);
            this.ddlTransactiontype.TabIndex = 33;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label9.AutoSize = true;
            this._iop.SetIOProperty(this.label9, ioProperty18);
            this.label9.Location = new System.Drawing.Point(372, 57);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 50;
            this.label9.Text = "运输方式";
            // 
            // ddlDeliver
            // 
            this.ddlDeliver.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ddlDeliver.FormattingEnabled = true;
            this._iop.SetIOProperty(this.ddlDeliver, ioProperty19);
            this.ddlDeliver.Location = new System.Drawing.Point(431, 53);
            this.ddlDeliver.Name = "ddlDeliver";
            this.ddlDeliver.Size = new System.Drawing.Size(205, 20);
            this.ddlDeliver.TabIndex = 51;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label10.AutoSize = true;
            this._iop.SetIOProperty(this.label10, ioProperty20);
            this.label10.Location = new System.Drawing.Point(683, 57);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(53, 12);
            this.label10.TabIndex = 52;
            this.label10.Text = "结算方式";
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label6.AutoSize = true;
            this._iop.SetIOProperty(this.label6, ioProperty21);
            this.label6.Location = new System.Drawing.Point(48, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 53;
            this.label6.Text = "备注";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label2.AutoSize = true;
            this._iop.SetIOProperty(this.label2, ioProperty22);
            this.label2.Location = new System.Drawing.Point(384, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 54;
            this.label2.Text = "制单人";
            // 
            // txtDocno
            // 
            this.txtDocno.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._iop.SetIOProperty(this.txtDocno, ioProperty23);
            this.txtDocno.Location = new System.Drawing.Point(742, 10);
            this.txtDocno.Name = "txtDocno";
            this.txtDocno.Size = new System.Drawing.Size(194, 21);
            this.txtDocno.TabIndex = 55;
            // 
            // ddlplayment
            // 
            this.ddlplayment.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ddlplayment.FormattingEnabled = true;
            this._iop.SetIOProperty(this.ddlplayment, ioProperty24);
            this.ddlplayment.Location = new System.Drawing.Point(742, 53);
            this.ddlplayment.Name = "ddlplayment";
            this.ddlplayment.Size = new System.Drawing.Size(194, 20);
            this.ddlplayment.TabIndex = 57;
            // 
            // txtEmp
            // 
            this.txtEmp.AllowSpace = false;
            this.txtEmp.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtEmp.ChoiceArray")));
            this.txtEmp.ChoicOnly = false;
            this.txtEmp.Filed = "SUGGESTUSERSNAME";
            this._iop.SetIOProperty(this.txtEmp, ioProperty25);
            this.txtEmp.Location = new System.Drawing.Point(431, 87);
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.OffsetY = 0;
            this.txtEmp.Size = new System.Drawing.Size(204, 21);
            this.txtEmp.TabIndex = 58;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.41936F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.58064F));
            this.tableLayoutPanel2.Controls.Add(this.txtCustomer, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.ischeck, 1, 0);
            this._iop.SetIOProperty(this.tableLayoutPanel2, ioProperty26);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(80, 42);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(248, 42);
            this.tableLayoutPanel2.TabIndex = 63;
            // 
            // txtCustomer
            // 
            this.txtCustomer.AllowSpace = false;
            this.txtCustomer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCustomer.ChoiceArray = ((System.Collections.ArrayList)(resources.GetObject("txtCustomer.ChoiceArray")));
            this.txtCustomer.ChoicOnly = false;
            this.txtCustomer.Filed = "SUGGESTCUSTOMERNAME";
            this._iop.SetIOProperty(this.txtCustomer, ioProperty27);
            this.txtCustomer.Location = new System.Drawing.Point(3, 10);
            this.txtCustomer.Name = "txtCustomer";
            this.txtCustomer.OffsetY = 0;
            this.txtCustomer.Size = new System.Drawing.Size(186, 21);
            this.txtCustomer.TabIndex = 7;
            // 
            // ischeck
            // 
            this.ischeck.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ischeck.AutoSize = true;
            this.ischeck.Checked = true;
            this.ischeck.CheckState = System.Windows.Forms.CheckState.Checked;
            this._iop.SetIOProperty(this.ischeck, ioProperty28);
            this.ischeck.Location = new System.Drawing.Point(195, 3);
            this.ischeck.Name = "ischeck";
            this.ischeck.Size = new System.Drawing.Size(50, 36);
            this.ischeck.TabIndex = 62;
            this.ischeck.Text = "精确";
            this.ischeck.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel3.Controls.Add(this.BtnSerch);
            this.panel3.Controls.Add(this.BtnAdd);
            this._iop.SetIOProperty(this.panel3, ioProperty29);
            this.panel3.Location = new System.Drawing.Point(431, 123);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(205, 26);
            this.panel3.TabIndex = 60;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label14.AutoSize = true;
            this._iop.SetIOProperty(this.label14, ioProperty30);
            this.label14.Location = new System.Drawing.Point(24, 130);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 12);
            this.label14.TabIndex = 64;
            this.label14.Text = "开票单位";
            // 
            // txtInvoiceunit
            // 
            this.txtInvoiceunit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._iop.SetIOProperty(this.txtInvoiceunit, ioProperty31);
            this.txtInvoiceunit.Location = new System.Drawing.Point(83, 125);
            this.txtInvoiceunit.Name = "txtInvoiceunit";
            this.txtInvoiceunit.Size = new System.Drawing.Size(204, 21);
            this.txtInvoiceunit.TabIndex = 65;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("宋体", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this._iop.SetIOProperty(this.linkLabel1, ioProperty32);
            this.linkLabel1.LinkColor = System.Drawing.SystemColors.Highlight;
            this.linkLabel1.Location = new System.Drawing.Point(942, 130);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(60, 11);
            this.linkLabel1.TabIndex = 56;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "配置数据库";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSetting_Click);
            // 
            // cbunity
            // 
            this.cbunity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbunity.AutoSize = true;
            this._iop.SetIOProperty(this.cbunity, ioProperty33);
            this.cbunity.Location = new System.Drawing.Point(331, 128);
            this.cbunity.Name = "cbunity";
            this.cbunity.Size = new System.Drawing.Size(84, 16);
            this.cbunity.TabIndex = 66;
            this.cbunity.Text = "以开票单位";
            this.cbunity.UseVisualStyleBackColor = true;
            // 
            // cbAll
            // 
            this.cbAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cbAll.AutoSize = true;
            this._iop.SetIOProperty(this.cbAll, ioProperty34);
            this.cbAll.Location = new System.Drawing.Point(642, 128);
            this.cbAll.Name = "cbAll";
            this.cbAll.Size = new System.Drawing.Size(48, 16);
            this.cbAll.TabIndex = 59;
            this.cbAll.Text = "全选";
            this.cbAll.UseVisualStyleBackColor = true;
            this.cbAll.CheckedChanged += new System.EventHandler(this.cbAll_CheckedChanged);
            // 
            // btn_sync
            // 
            this._iop.SetIOProperty(this.btn_sync, ioProperty35);
            this.btn_sync.Location = new System.Drawing.Point(742, 123);
            this.btn_sync.Name = "btn_sync";
            this.btn_sync.Size = new System.Drawing.Size(75, 23);
            this.btn_sync.TabIndex = 61;
            this.btn_sync.Text = "同步票号";
            this.btn_sync.UseVisualStyleBackColor = true;
            this.btn_sync.Click += new System.EventHandler(this.btn_sync_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lb_selectdec);
            this.panel4.Controls.Add(this.lb_selectfamt);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label12);
            this.panel4.Controls.Add(this.lb_selectamt);
            this.panel4.Controls.Add(this.lb_select);
            this.panel4.Controls.Add(this.lbdecAmt);
            this.panel4.Controls.Add(this.label11);
            this.panel4.Controls.Add(this.lbFamt);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.labSaleAmt);
            this.panel4.Controls.Add(this.LbSaleAmt);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._iop.SetIOProperty(this.panel4, ioProperty36);
            this.panel4.Location = new System.Drawing.Point(0, 471);
            this.panel4.Margin = new System.Windows.Forms.Padding(1);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1025, 28);
            this.panel4.TabIndex = 32;
            // 
            // lb_selectdec
            // 
            this.lb_selectdec.AutoSize = true;
            this.lb_selectdec.ForeColor = System.Drawing.Color.Blue;
            this._iop.SetIOProperty(this.lb_selectdec, ioProperty37);
            this.lb_selectdec.Location = new System.Drawing.Point(930, 9);
            this.lb_selectdec.Name = "lb_selectdec";
            this.lb_selectdec.Size = new System.Drawing.Size(11, 12);
            this.lb_selectdec.TabIndex = 11;
            this.lb_selectdec.Text = "0";
            // 
            // lb_selectfamt
            // 
            this.lb_selectfamt.AutoSize = true;
            this.lb_selectfamt.ForeColor = System.Drawing.Color.Blue;
            this._iop.SetIOProperty(this.lb_selectfamt, ioProperty38);
            this.lb_selectfamt.Location = new System.Drawing.Point(761, 9);
            this.lb_selectfamt.Name = "lb_selectfamt";
            this.lb_selectfamt.Size = new System.Drawing.Size(11, 12);
            this.lb_selectfamt.TabIndex = 10;
            this.lb_selectfamt.Text = "0";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this._iop.SetIOProperty(this.label13, ioProperty39);
            this.label13.Location = new System.Drawing.Point(846, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 9;
            this.label13.Text = "选择总减后额：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this._iop.SetIOProperty(this.label12, ioProperty40);
            this.label12.Location = new System.Drawing.Point(694, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 8;
            this.label12.Text = "选择总成本：";
            // 
            // lb_selectamt
            // 
            this.lb_selectamt.AutoSize = true;
            this.lb_selectamt.ForeColor = System.Drawing.Color.Blue;
            this._iop.SetIOProperty(this.lb_selectamt, ioProperty41);
            this.lb_selectamt.Location = new System.Drawing.Point(616, 9);
            this.lb_selectamt.Name = "lb_selectamt";
            this.lb_selectamt.Size = new System.Drawing.Size(11, 12);
            this.lb_selectamt.TabIndex = 7;
            this.lb_selectamt.Text = "0";
            // 
            // lb_select
            // 
            this.lb_select.AutoSize = true;
            this._iop.SetIOProperty(this.lb_select, ioProperty42);
            this.lb_select.Location = new System.Drawing.Point(532, 9);
            this.lb_select.Name = "lb_select";
            this.lb_select.Size = new System.Drawing.Size(89, 12);
            this.lb_select.TabIndex = 6;
            this.lb_select.Text = "选择总销售额：";
            // 
            // lbdecAmt
            // 
            this.lbdecAmt.AutoSize = true;
            this.lbdecAmt.ForeColor = System.Drawing.Color.Blue;
            this._iop.SetIOProperty(this.lbdecAmt, ioProperty43);
            this.lbdecAmt.Location = new System.Drawing.Point(425, 8);
            this.lbdecAmt.Name = "lbdecAmt";
            this.lbdecAmt.Size = new System.Drawing.Size(11, 12);
            this.lbdecAmt.TabIndex = 5;
            this.lbdecAmt.Text = "0";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this._iop.SetIOProperty(this.label11, ioProperty44);
            this.label11.Location = new System.Drawing.Point(353, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "总减后金额：";
            // 
            // lbFamt
            // 
            this.lbFamt.AutoSize = true;
            this.lbFamt.ForeColor = System.Drawing.Color.Blue;
            this._iop.SetIOProperty(this.lbFamt, ioProperty45);
            this.lbFamt.Location = new System.Drawing.Point(206, 8);
            this.lbFamt.Name = "lbFamt";
            this.lbFamt.Size = new System.Drawing.Size(11, 12);
            this.lbFamt.TabIndex = 3;
            this.lbFamt.Text = "0";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this._iop.SetIOProperty(this.label4, ioProperty46);
            this.label4.Location = new System.Drawing.Point(151, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "成本金额：";
            // 
            // labSaleAmt
            // 
            this.labSaleAmt.AutoSize = true;
            this.labSaleAmt.ForeColor = System.Drawing.Color.Blue;
            this._iop.SetIOProperty(this.labSaleAmt, ioProperty47);
            this.labSaleAmt.Location = new System.Drawing.Point(69, 9);
            this.labSaleAmt.Name = "labSaleAmt";
            this.labSaleAmt.Size = new System.Drawing.Size(11, 12);
            this.labSaleAmt.TabIndex = 1;
            this.labSaleAmt.Text = "0";
            // 
            // LbSaleAmt
            // 
            this.LbSaleAmt.AutoSize = true;
            this._iop.SetIOProperty(this.LbSaleAmt, ioProperty48);
            this.LbSaleAmt.Location = new System.Drawing.Point(7, 8);
            this.LbSaleAmt.Name = "LbSaleAmt";
            this.LbSaleAmt.Size = new System.Drawing.Size(65, 12);
            this.LbSaleAmt.TabIndex = 0;
            this.LbSaleAmt.Text = "总销售额：";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.winFormPager1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._iop.SetIOProperty(this.panel6, ioProperty49);
            this.panel6.Location = new System.Drawing.Point(0, 499);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1025, 28);
            this.panel6.TabIndex = 34;
            // 
            // winFormPager1
            // 
            this.winFormPager1.CurrentPage = 1;
            this.winFormPager1.Cursor = System.Windows.Forms.Cursors.Hand;
            this._iop.SetIOProperty(this.winFormPager1, ioProperty50);
            this.winFormPager1.Location = new System.Drawing.Point(3, 3);
            this.winFormPager1.Name = "winFormPager1";
            this.winFormPager1.PageSize = PageSizeRange.PageSize100;
            this.winFormPager1.RecordCount = 0;
            this.winFormPager1.Size = new System.Drawing.Size(460, 24);
            this.winFormPager1.TabIndex = 0;
            this.winFormPager1.PageChanged += new PageChangedEventHandler(this.winFormPager1_PageChanged);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gvDetail);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.panel5, ioProperty51);
            this.panel5.Location = new System.Drawing.Point(0, 161);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(1025, 310);
            this.panel5.TabIndex = 33;
            // 
            // gvDetail
            // 
            this.gvDetail.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvDetail.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colChecked,
            this.dnotype,
            this.docno,
            this.custname,
            this.MDELIVENAME,
            this.createrdate,
            this.AUDITDATE,
            this.Mpaymentname,
            this.TLAMT,
            this.decamt,
            this.AUTAMT,
            this.TLFAMT,
            this.EMPNAME,
            this.remarks,
            this.taxpayerno,
            this.invoiceunit,
            this.invoice_addr,
            this.invoice_tel,
            this.finance_tel,
            this.invoice_bank,
            this.invoice_bankno});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvDetail.DefaultCellStyle = dataGridViewCellStyle2;
            this.gvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this._iop.SetIOProperty(this.gvDetail, ioProperty52);
            this.gvDetail.Location = new System.Drawing.Point(0, 0);
            this.gvDetail.Name = "gvDetail";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gvDetail.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gvDetail.RowTemplate.Height = 23;
            this.gvDetail.Size = new System.Drawing.Size(1025, 310);
            this.gvDetail.TabIndex = 31;
            this.gvDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDetail_CellContentClick);
            this.gvDetail.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gvDetail_ColumnHeaderMouseClick);
            // 
            // colChecked
            // 
            this.colChecked.HeaderText = "全选";
            this.colChecked.Name = "colChecked";
            // 
            // dnotype
            // 
            this.dnotype.DataPropertyName = "Type";
            this.dnotype.HeaderText = "交易类型";
            this.dnotype.Name = "dnotype";
            // 
            // docno
            // 
            this.docno.DataPropertyName = "docno";
            this.docno.HeaderText = "单号";
            this.docno.Name = "docno";
            // 
            // custname
            // 
            this.custname.DataPropertyName = "custname";
            this.custname.HeaderText = "客户名称";
            this.custname.Name = "custname";
            // 
            // MDELIVENAME
            // 
            this.MDELIVENAME.DataPropertyName = "MDELIVENAME";
            this.MDELIVENAME.HeaderText = "运输方式";
            this.MDELIVENAME.Name = "MDELIVENAME";
            // 
            // createrdate
            // 
            this.createrdate.DataPropertyName = "createrdate";
            this.createrdate.HeaderText = "开单日期";
            this.createrdate.Name = "createrdate";
            // 
            // AUDITDATE
            // 
            this.AUDITDATE.DataPropertyName = "AUDITDATE";
            this.AUDITDATE.HeaderText = "审核日期";
            this.AUDITDATE.Name = "AUDITDATE";
            // 
            // Mpaymentname
            // 
            this.Mpaymentname.DataPropertyName = "Mpaymentname";
            this.Mpaymentname.HeaderText = "结算方式";
            this.Mpaymentname.Name = "Mpaymentname";
            // 
            // TLAMT
            // 
            this.TLAMT.DataPropertyName = "TLAMT";
            this.TLAMT.HeaderText = "销售金额";
            this.TLAMT.Name = "TLAMT";
            // 
            // decamt
            // 
            this.decamt.DataPropertyName = "decamt";
            this.decamt.HeaderText = "减收金额";
            this.decamt.Name = "decamt";
            // 
            // AUTAMT
            // 
            this.AUTAMT.DataPropertyName = "AUTAMT";
            this.AUTAMT.HeaderText = "减后金额";
            this.AUTAMT.Name = "AUTAMT";
            // 
            // TLFAMT
            // 
            this.TLFAMT.DataPropertyName = "TLFAMT";
            this.TLFAMT.HeaderText = "成本金额";
            this.TLFAMT.Name = "TLFAMT";
            // 
            // EMPNAME
            // 
            this.EMPNAME.DataPropertyName = "EMPNAME";
            this.EMPNAME.HeaderText = "制单人";
            this.EMPNAME.Name = "EMPNAME";
            // 
            // remarks
            // 
            this.remarks.DataPropertyName = "remarks";
            this.remarks.HeaderText = "备注";
            this.remarks.Name = "remarks";
            // 
            // taxpayerno
            // 
            this.taxpayerno.DataPropertyName = "taxpayerno";
            this.taxpayerno.HeaderText = "纳税人识别号";
            this.taxpayerno.Name = "taxpayerno";
            // 
            // invoiceunit
            // 
            this.invoiceunit.DataPropertyName = "invoiceunit";
            this.invoiceunit.HeaderText = "开票全称";
            this.invoiceunit.Name = "invoiceunit";
            // 
            // invoice_addr
            // 
            this.invoice_addr.DataPropertyName = "invoice_addr";
            this.invoice_addr.HeaderText = "开票地址";
            this.invoice_addr.Name = "invoice_addr";
            // 
            // invoice_tel
            // 
            this.invoice_tel.DataPropertyName = "invoice_tel";
            this.invoice_tel.HeaderText = "开票电话";
            this.invoice_tel.Name = "invoice_tel";
            // 
            // finance_tel
            // 
            this.finance_tel.DataPropertyName = "finance_tel";
            this.finance_tel.HeaderText = "财务联系电话";
            this.finance_tel.Name = "finance_tel";
            // 
            // invoice_bank
            // 
            this.invoice_bank.DataPropertyName = "invoice_bank";
            this.invoice_bank.HeaderText = "开票银行";
            this.invoice_bank.Name = "invoice_bank";
            // 
            // invoice_bankno
            // 
            this.invoice_bankno.DataPropertyName = "invoice_bankno";
            this.invoice_bankno.HeaderText = "开票银行账号";
            this.invoice_bankno.Name = "invoice_bankno";
            // 
            // EnsureTheDocking1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1025, 527);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel6);
            this.Name = "EnsureTheDocking";
            this.Text = "EnsureTheDocking";
            this.Load += new System.EventHandler(this.EnsureTheDocking_Load);
            ((System.ComponentModel.ISupportInitialize)(this._ep)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Only the controls are built here. The combos stay empty until the Load event runs
        /// InitializeData.
        /// </summary>
        public EnsureTheDocking1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Binds the payment, delivery, invoice status and transaction type combos, and sets the
        /// start date. The end date keeps the picker's default.
        /// </summary>
        private void InitializeData()
        {
            // Defaults the start date to the first day of the current month. For example, on day
            // 17 this adds -16 days.
            txtBeginDate.Value = DateTime.Now.AddDays(1 - DateTime.Now.Day);
            // Each table in this set gets a blank first row, but only the table named "payment"
            // (compared without regard to case) is bound, to ddlplayment.
            DataSet type0 = new BLLBarCode().GetPaymentAndRoute();
            if (type0 != null && type0.Tables.Count > 0)
            {
                foreach (DataTable dt in type0.Tables)
                {
                    // A blank row is inserted at the top of every table so each combo can start
                    // with "no filter" selected.
                    DataRow nRow = dt.NewRow();
                    dt.Rows.InsertAt(nRow, 0);
                    if (dt.TableName.Equals("payment", StringComparison.CurrentCultureIgnoreCase))
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            ddlplayment.DataSource = dt;
                            ddlplayment.DisplayMember = "name";
                            ddlplayment.ValueMember = "id";
                        }
                    }
                }
            }
            // Delivery types get the same blank first row. BtnSerch_Click adds a deliverid filter
            // only for a selected id above zero.
            DataTable type = new BLLBarCode().GetDiliverType();
            if (type != null)
            {
                DataRow nRow = type.NewRow();
                type.Rows.InsertAt(nRow, 0);
                ddlDeliver.DataSource = type;
                ddlDeliver.DisplayMember = "name";
                ddlDeliver.ValueMember = "id";
            }
            // Fixed lists use ComboxItem, where Text is shown and Value is what the search reads
            // through SelectedValue.
            ddlMakeinvoice.DisplayMember = "Text";
            ddlMakeinvoice.ValueMember = "Value";
            // Index 1 ("否", value "0") is selected by default, so the first search lists documents
            // not yet invoiced.
            ddlMakeinvoice.DataSource = new List<ComboxItem> { new ComboxItem("", ""), new ComboxItem("否", "0"), new ComboxItem("已推送", "3"), new ComboxItem("部分开票", "2"), new ComboxItem("全部开票", "1") };
            ddlMakeinvoice.SelectedIndex = 1;
            // No SelectedIndex is set, so after binding the blank item at index 0 stays selected
            // and no type filter is sent.
            ddlTransactiontype.DisplayMember = "Text";
            ddlTransactiontype.ValueMember = "Value";
            ddlTransactiontype.DataSource = new List<ComboxItem> { new ComboxItem("", ""), new ComboxItem("销售单", "0"), new ComboxItem("销售退货单", "1"), new ComboxItem("维修单", "2"), new ComboxItem("理赔订单", "3"), new ComboxItem("调拨出库", "4") };
        }
        /// <summary>
        /// Runs from linkLabel1's LinkClicked event, not from llSetting. It shows
        /// EnsureThedockingIp1 modally and waits for it to close.
        /// </summary>
        private void llSetting_Click(object sender, EventArgs e)
        {
            EnsureThedockingIp1 frmIP = new EnsureThedockingIp1();
            frmIP.ShowDialog();
        }
        /// <summary>
        /// Also called by paging before a first search, by header clicks, and with null arguments
        /// after a successful push. Every caller re-reads all filter controls, so filter edits made
        /// since the last search take effect too.
        /// </summary>
        private void BtnSerch_Click(object sender, EventArgs e)
        {
            // Disabling the button blocks a second search while this one is still binding. The
            // button is re-enabled after DataBind returns.
            this.Invoke(new Action(() => { BtnSerch.Enabled = false; }));
            Dictionary<string, string> requestParam = new Dictionary<string, string>();
            // A DateTimePicker in custom format always shows a date, so "begin" and "endt" are in
            // practice always sent as yyyy-MM-dd strings.
            if (txtBeginDate.Text.Trim() != "")
            {
                requestParam["begin"] = txtBeginDate.Text.Trim();
            }
            if (txtEndDate.Text.Trim() != "")
            {
                requestParam["endt"] = txtEndDate.Text.Trim();
            }
            if (ddlTransactiontype.SelectedIndex > 0)
            {
                // The index is sent rather than the value. The blank item is at 0, so each type's
                // index is its value plus one.
                requestParam["dnotype"] = ddlTransactiontype.SelectedIndex.ToString();
            }
            if (txtDocno.Text.Trim() != "")
            {
                requestParam["docno"] = txtDocno.Text.Trim();
            }
            // This check runs before Trim, so text made only of spaces passes and is sent as an
            // empty invoiceunit value.
            if (!string.IsNullOrEmpty(txtInvoiceunit.Text))
            {
                requestParam["invoiceunit"] = txtInvoiceunit.Text.Trim();
            }
            if (!string.IsNullOrEmpty(txtEmp.Text))
            {
                requestParam["empname"] = txtEmp.Text.Trim();
            }
            if (txtCustomer.Text.Trim() != "")
            {
                requestParam["custname"] = txtCustomer.Text.Trim();
                // The exact-match flag is sent only together with a customer name.
                requestParam["ischeck"] = ischeck.Checked ? "1" : "0";
            }
            // Only positive ids filter. The blank first row inserted in InitializeData carries no
            // id.
            if (ddlDeliver.SelectedValue.ToInt() > 0)
            {
                requestParam["deliverid"] = ddlDeliver.SelectedValue.ToString();
            }
            if (ddlplayment.SelectedValue.ToInt() > 0)
            {
                requestParam["paymentid"] = ddlplayment.SelectedValue.ToString();
            }
            // The blank item has an empty value and adds no filter. "0" is still sent, meaning not
            // invoiced.
            if (!string.IsNullOrEmpty(ddlMakeinvoice.SelectedValue.IfNull()))
            {
                // The selected string value is normalised through ToInt, so "全部开票" sends "1" and
                // "否" sends "0".
                requestParam["hastax"] = ddlMakeinvoice.SelectedValue.ToInt().ToString();
            }
            
            if (txtRemarks.Text.Trim() != "")
            {
                requestParam["remarks"] = txtRemarks.Text.Trim();
            }
            // The conditions are kept so paging and sorting can re-query with the same filters.
            condtions = requestParam;
            // A new search always restarts at page 1, so the previous page number cannot exceed
            // the new result count.
            winFormPager1.CurrentPage = 1;
            // DataBind reads condtions and the pager, both set just above, so these assignments
            // must come first.
            DataBind();
            // Set directly, without Invoke, because this handler already runs on the UI thread
            // that created the button.
            BtnSerch.Enabled = true;
        }
        /// <summary>
        /// Fetches one page from the server and rebinds the grid, the grand-total labels and the
        /// pager, then reapplies the sort glyph.
        /// </summary>
        private void DataBind()
        {
            // With automatic columns off, only the designer columns and the button column appear.
            // Extra result fields such as customerid or rentId stay reachable through each row's
            // DataBoundItem.
            gvDetail.AutoGenerateColumns = false;
            // The selection totals are reset because rebinding drops all checkmarks.
            lb_selectamt.Text = "0";
            lb_selectdec.Text = "0";
            lb_selectfamt.Text = "0";
            string sortExpress = string.Empty;
            // Index 0 is the "gvOption" button column and 1 is the checkbox column. Neither maps
            // to a data field, so sorting applies only from column 2 onward, and the column Name
            // is passed to the server as the sort field.
            if (sortColumn > 1)
            {
                // The column Name becomes the sort field. For example, after the button column is
                // inserted, clicking "销售金额" makes sortColumn 9, and a second click sends "TLAMT
                // desc ".
                sortExpress = gvDetail.Columns[sortColumn].Name;
                if (gvDirection == SortOrder.Descending)
                {
                    sortExpress += " desc ";
                }
            }
            // Filled by reference with the full matching record count, which the pager needs to
            // work out the number of pages.
            int total = 0;
            DataTable tb = null;
            // The conditions are sent as JSON along with the page, page size and sort. Total
            // receives the full record count for the pager.
            DataSet data = new BLLBarCode().GetEnsureTheDockingDnocno(ref total, XFrame.Json.JsonUtil.ObjectToJson(condtions), winFormPager1.CurrentPage, (int)this.winFormPager1.PageSize, sortExpress);
            // Table 1 holds totals across all matching records, not just the shown page. The
            // labels are left unchanged when nothing matches.
            if (data != null && data.Tables.Count > 0 && data.Tables[0].Rows.Count > 0)
            {
                tb = data.Tables[0];
                // When the first table has rows, a second table holding one totals row is
                // expected. Its autamt value goes to lbdecAmt, the after-deduction total.
                DataTable totalTable = data.Tables[1];
                labSaleAmt.Text = totalTable.Rows[0]["tlamt"].ToDecimal().ToString();
                lbFamt.Text = totalTable.Rows[0]["tlfamt"].ToDecimal().ToString();
                lbdecAmt.Text = totalTable.Rows[0]["autamt"].ToDecimal().ToString();
            }
            // When nothing matches, tb stays null and the grid is cleared.
            gvDetail.DataSource = tb;
            // The count must be set before InitPageInfo so that the pager rebuilds its page
            // display from the new total.
            winFormPager1.RecordCount = total;
            winFormPager1.InitPageInfo();
            // The button column is inserted only once. Later rebinds reuse it, so column indices
            // stay stable.
            gvDetailAddButton();
            if (sortColumn > 1)
            {
                if (gvDirection == SortOrder.Descending)
                {
                    gvDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Descending;
                }
                else
                {
                    gvDetail.Columns[sortColumn].HeaderCell.SortGlyphDirection = SortOrder.Ascending;
                }
                
            }
            // Applied on every bind so that the button column, added after the first bind, also
            // gets programmatic sorting.
            foreach (DataGridViewColumn col in gvDetail.Columns) {
                // Programmatic sort mode stops the grid from sorting locally. A header click
                // instead reloads from the server through gvDetail_ColumnHeaderMouseClick.
                col.SortMode = DataGridViewColumnSortMode.Programmatic;
            }
        }
        /// <summary>
        /// Puts an "操作" button column showing "开票" at index 0. The name check makes repeated calls
        /// harmless.
        /// </summary>
        private void gvDetailAddButton()
        {
            if (!gvDetail.Columns.Contains("gvOption"))
            {
                DataGridViewButtonColumn btnCol = new DataGridViewButtonColumn();
                btnCol.Name = "gvOption";
                btnCol.HeaderText = "操作";
                btnCol.Text = "开票";
                btnCol.UseColumnTextForButtonValue = true;
                gvDetail.Columns.Insert(0, btnCol);
            }
        }
        /// <summary>
        /// Last search conditions, null until the first search. winFormPager1_PageChanged uses null
        /// to tell whether a search has run yet.
        /// </summary>
        Dictionary<string, string> condtions;

        private void gvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // The button column saves just the clicked row with the details from the customer
            // dialog. A checkbox click only refreshes the totals.
            if (e.RowIndex >= 0 && gvDetail.Columns[e.ColumnIndex].Name.Equals("gvOption"))
            {
                // Every checkmark on the page is cleared first, so BtnAdd_Click later collects
                // only the clicked row.
                for (int i = 0; i < gvDetail.Rows.Count; i++)
                {
                    gvDetail.Rows[i].Cells["colChecked"].Value = false;
                }
                gvDetail.Rows[e.RowIndex].Cells["colChecked"].Value = true;
                TotalSelectRows();
                // Only the clicked row stays checked, so the billing details entered in the
                // customer dialog apply to exactly one document when BtnAdd_Click runs.
                SelectCustomer = false;
                // A new dialog is made for each click and filled from the row's bound data. Its
                // values stay in FrmCustomer for BtnAdd_Click to read.
                FrmCustomer = new EnsureCustomer1();
                DataGridViewRow dgrow = gvDetail.Rows[e.RowIndex];
                if (dgrow != null)
                {
                    // The grid is bound to a DataTable, so each row's bound item is a DataRowView
                    // whose Row holds every field, including those with no grid column.
                    DataRow row = ((System.Data.DataRowView)dgrow.DataBoundItem).Row;
                    FrmCustomer.CustomerId = row["customerid"].ToInt();
                    FrmCustomer.CustomerCode = row["customercode"].IfNull();
                    FrmCustomer.CustomerName = row["custname"].IfNull();
                    FrmCustomer.INVOICEUNIT = row["invoiceunit"].IfNull();
                    FrmCustomer.TAXPAYERNO = row["taxpayerno"].IfNull();
                    FrmCustomer.INVOICE_ADDR = row["invoice_addr"].IfNull();
                    FrmCustomer.INVOICE_TEL = row["invoice_tel"].IfNull();
                    FrmCustomer.FINANCE_TEL = row["finance_tel"].IfNull();
                    FrmCustomer.INVOICE_BANK = row["invoice_bank"].IfNull();
                    FrmCustomer.INVOICE_BANKNO = row["invoice_bankno"].IfNull();
                    DialogResult result = FrmCustomer.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        SelectCustomer = true;
                    }
                    else
                    {
                        SelectCustomer = false;
                        return;
                    }
                }
                // Reached only when the dialog returned OK. Cancelling returns early and saves
                // nothing.
                BtnAdd_Click(sender, e);
            }
            else if (gvDetail.Columns[e.ColumnIndex].Name.Equals("colChecked", StringComparison.CurrentCultureIgnoreCase))
            {
                // Clicking a checkbox changes only the cell's edited value, which TotalSelectRows
                // reads, so the selection totals update at once.
                TotalSelectRows();
            }
        }
        /// <summary>
        /// Adds the sale, after-deduction and cost amounts of each checked row on the current page.
        /// For example, two checked rows with sales of 100 and 50 set lb_selectamt to 150.
        /// </summary>
        public void TotalSelectRows()
        {
            decimal tlamt = 0;
            decimal tlfamt = 0;
            decimal autamt = 0;
            for (int i = 0; i < gvDetail.Rows.Count; i++)
            {
                // EditedFormattedValue is read instead of Value so that a checkbox the user has
                // just clicked, and not yet committed, still counts in the totals.
                if (gvDetail.Rows[i].Cells["colChecked"].EditedFormattedValue.ToBoolean())
                {
                    // The cell indices assume the "gvOption" button column sits at 0, which shifts
                    // the designer columns by one: 9 is TLAMT, 11 is AUTAMT and 12 is TLFAMT.
                    // Reordering or adding columns breaks these totals without any error.
                    tlamt += gvDetail.Rows[i].Cells[9].Value.ToDecimal();
                    tlfamt += gvDetail.Rows[i].Cells[12].Value.ToDecimal();
                    autamt += gvDetail.Rows[i].Cells[11].Value.ToDecimal();
                }
            }
            lb_selectamt.Text = tlamt.ToString();
            lb_selectdec.Text = autamt.ToString();
            lb_selectfamt.Text = tlfamt.ToString();
        }
        /// <summary>
        /// Adds the amounts of the rows bound on the current page and writes them into the same
        /// labels that DataBind fills from the server totals, replacing those values.
        /// </summary>
        public void TotalRow()
        {
            decimal tlamt = 0;
            decimal tlfamt = 0;
            decimal autamt = 0;
            // Sums only the rows bound on the current page, unlike the server totals set in
            // DataBind.
            DataTable dt = gvDetail.DataSource as DataTable;
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    tlamt += dt.Rows[i]["tlamt"].ToDecimal();
                    tlfamt += dt.Rows[i]["tlfamt"].ToDecimal();
                    autamt += dt.Rows[i]["autamt"].ToDecimal();
                }
            }
            labSaleAmt.Text = tlamt.ToString();
            lbFamt.Text = tlfamt.ToString();
            lbdecAmt.Text = autamt.ToString();
        }
        /// <summary>
        /// Runs InitializeData after the constructor has built the controls, so the combos exist
        /// when they are bound.
        /// </summary>
        private void EnsureTheDocking_Load(object sender, EventArgs e)
        {
            InitializeData();
        }

        /// <summary>
        /// Affects only the rows of the current page. Unlike a manual click, the committed Value is
        /// set here, and BtnAdd_Click reads exactly that.
        /// </summary>
        private void cbAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            for (int i = 0; i < gvDetail.Rows.Count; i++)
            {
                // Sets the committed Value of every row on the current page and then recomputes
                // the selection totals.
                gvDetail.Rows[i].Cells["colChecked"].Value = cbAll.Checked;
            }
            TotalSelectRows();
        }

        /// <summary>
        /// True only between an OK in the row dialog and the end of the next BtnAdd_Click row loop,
        /// or its early exit for missing details.
        /// </summary>
        bool SelectCustomer = false;
        /// <summary>
        /// Dialog from the last row-button click. Its values are read only while SelectCustomer is
        /// true.
        /// </summary>
        EnsureCustomer1 FrmCustomer;
        /// <summary>
        /// Builds one EnsureThe per checked row with its detail items, saves the batch to the
        /// invoice database, and then reports the pushed ids and types to the server. It is reached
        /// from the "开票" button or from the row button after the dialog returns OK.
        /// </summary>
        private void BtnAdd_Click(object sender, EventArgs e)
        {
            IDBSetting setting = AppUtil.EnsuretheDBSetting1;
            // Both the server and the database name must be configured before anything is read or
            // saved.
            if (setting == null || string.IsNullOrEmpty(setting.Database) || string.IsNullOrEmpty(setting.Server))
            {
                MessageBox.Show("请先完成配置数据库");
                return;
            }
            // The loading form is shown through Invoke, and DoEvents lets it paint before the
            // synchronous reads and save below hold the UI thread.
            frmLoading loading = new frmLoading();
            this.Invoke(new EventHandler(delegate(object c, EventArgs ex)
            {
                loading.Show();
                BtnAdd.Enabled = false;
                System.Windows.Forms.Application.DoEvents();
            }));
            // orderList holds what is saved locally. ids holds the matching id and type pairs
            // reported to the server afterwards.
            List<EnsureThe> orderList = new List<EnsureThe>();
            List<Dictionary<string, string>> ids = new List<Dictionary<string, string>>();
            foreach (DataGridViewRow row in gvDetail.Rows)
            {
               DataRowView drow= row.DataBoundItem as DataRowView;
               DataGridViewCheckBoxCell checkCell = row.Cells[colChecked.Name] as DataGridViewCheckBoxCell;
               // The committed cell Value is checked here. Checks set by cbAll or the row button
               // are committed, so they always count.
               if (drow != null && checkCell != null && checkCell.Value.ToBoolean())
               {
                   int id = drow["Id"].ToInt();
                   string docno = drow["docno"].IfNull();
                   string custname = "";
                   if (cbunity.Checked)
                   {
                       custname = string.IsNullOrEmpty(drow["invoiceunit"].IfNull()) ? drow["custname"].IfNull() : drow["invoiceunit"].IfNull();
                   }
                   else {
                       // When "cbunity" is checked, the invoice unit name is used and falls back
                       // to the customer name if empty. This overrides even a name picked in the
                       // dialog.
                       custname = SelectCustomer ? FrmCustomer.CustomerName.IfNull() : drow["custname"].IfNull();
                   }
                   // SelectCustomer is true only when coming from the row button with OK. A plain
                   // BtnAdd click always uses the row's own billing fields.
                   string customercode = SelectCustomer ? FrmCustomer.CustomerCode.IfNull() : drow["customercode"].IfNull();
                   string remarks = drow["remarks"].IfNull();
                   string date = drow["auditdate"].IfNull();
                   decimal autamt = drow["AUTAMT"].ToDecimal();
                   // The document type as a string. It goes into the ids entry as "bt" and is also
                   // passed to GetEnsureTheDetail to load the lines.
                   string type = drow["dnotype"].IfNull();
                   string taxpayerno = SelectCustomer ? FrmCustomer.TAXPAYERNO.IfNull() : drow["taxpayerno"].IfNull();
                   string invoice_addr = SelectCustomer ? FrmCustomer.INVOICE_ADDR.IfNull() : drow["invoice_addr"].IfNull();
                   string invoice_tel = SelectCustomer ? FrmCustomer.INVOICE_TEL.IfNull() : drow["invoice_tel"].IfNull();
                   string finance_tel = SelectCustomer ? FrmCustomer.FINANCE_TEL.IfNull() : drow["finance_tel"].IfNull();
                   string invoice_bank = SelectCustomer ? FrmCustomer.INVOICE_BANK.IfNull() : drow["invoice_bank"].IfNull();
                   string invoice_bankno = SelectCustomer ? FrmCustomer.INVOICE_BANKNO.IfNull() : drow["invoice_bankno"].IfNull();
                   string invoiceunit = SelectCustomer ? FrmCustomer.INVOICEUNIT.IfNull() : drow["invoiceunit"].IfNull();
                   // DATE1 is the audit date reformatted to "yyyy-MM-dd HH:mm:ss", or empty when
                   // the row has none. AMT carries the after-deduction amount (AUTAMT), not the
                   // sales total.
                   EnsureThe order = new EnsureThe
                   {
                       XSDH = docno,
                       KHDM = customercode,
                       KHMC = custname,
                       BZ = string.Empty,
                       DATE1 = !string.IsNullOrEmpty(date) ? Convert.ToDateTime(date).ToString("yyyy-MM-dd HH:mm:ss") : string.Empty,
                       AMT = autamt,
                       taxpayerno= taxpayerno,
                       invoice_addr= invoice_addr,
                       invoice_tel= invoice_tel,
                       finance_tel= finance_tel,
                       invoice_bank= invoice_bank,
                       invoice_bankno= invoice_bankno,
                       invoiceunit= invoiceunit,
                        rentId=drow["rentId"].ToInt(),
                        chainId= drow["chainId"].ToInt(),
                        docType= drow["dnotype"].IfNull(),
                       docId= drow["id"].ToInt()
                   };
                   // Each pushed bill is identified by its id and document type. The list is sent
                   // to the server only after the local save succeeds.
                   ids.Add(new Dictionary<string, string> { { "id", id.ToString() }, { "bt", type.ToString() } });
                   //添加明细
                   DataTable dtDetail = new BLLBarCode().GetEnsureTheDetail(id, type, 0);
                   // One checked document without detail lines aborts the whole batch before
                   // anything is saved. The flag, loading form and button are restored here
                   // because this exit skips the common cleanup below.
                   if (dtDetail == null || dtDetail.Rows.Count == 0)
                   {
                       SelectCustomer = false;
                       MessageBox.Show("无明细数据");
                       loading.Hide();
                       BtnAdd.Enabled = true;
                       return;
                   }
                   foreach (DataRow dr in dtDetail.Rows)
                   {
                       // Each detail line maps to one item. The unit becomes "升" when cpy equals 1
                       // and the row's unitname otherwise, the discount rate zkl is fixed at 1,
                       // and both name fields take prodname.
                       order.Items.Add(new EnsureTheItem
                       {
                           CPDM = dr["prodcode"].IfNull(),
                           cpmc = dr["prodname"].IfNull(),
                           cpmc2 = dr["prodname"].IfNull(),
                           cpdw = dr["cpy"].ToDecimal() == 1 ? "升" : dr["unitname"].IfNull(),
                           cpsl = dr["qty"].ToDecimal(),
                           cpdj = dr["ORPRICE"].ToDecimal(),
                           hsdj = dr["taxPrice"].ToDecimal(),
                           bhsje = dr["NotaxAmt"].ToDecimal(),
                           se = dr["AmountofTax"].ToDecimal(),
                           hsje = dr["taxAmt"].ToDecimal(),
                           sl = dr["tax"].ToDecimal(),
                           zkl = 1,
                           cpy = dr["cpy"].ToDecimal(),
                           tax_categorycode = dr["tax_categorycode"].IfNull(),
                           packnumber = dr["packnumber"].IfNull(),
                           rentId = dr["rentId"].ToInt(),
                           chainId = dr["chainId"].ToInt(),
                           detailId = dr["id"].ToInt(),
                           prodId = dr["PRODID"].ToInt(),
                           mid=dr["mid"].ToInt(),
                           docType=dr["docType"].IfNull()
                       });
                   }
                   // Added only after all its items are loaded, so no order without lines reaches
                   // SaveOrder.
                   orderList.Add(order);
               }
            }
            // The dialog-chosen customer must not leak into a later plain BtnAdd click, so the
            // flag is cleared once all rows are built.
            SelectCustomer = false;

            BLLEnsurethe bll = new BLLEnsurethe();
            // The loading form is hidden before SaveOrder and the server call, so these later
            // steps run without it on screen.
            loading.Hide();
            // The orders are written to the configured invoice database first. The server is told
            // the bills were pushed only if that write succeeded.
            if (bll.SaveOrder(orderList))
            {
                // The request goes to the configured SOA address under the current rent id. The
                // bills parameter is the ids list as JSON, for example [{"id":"12","bt":"0"}].
                BelreMexERPServerCaller caller = new BelreMexERPServerCaller(AppUtil.CurrentRentId, AppUtil.BarCodeSoaUrl);
                Xparts.QPYun.Contract.Data.RequestPacket request = new Xparts.QPYun.Contract.Data.RequestPacket("BarCodeAction.UpdateEnsureThe1");
                request.SetParameter("bills", XFrame.Json.JsonUtil.ObjectToJson(ids));
                request.SetParameter("rentid", AppUtil.CurrentRentId);
                request.SetParameter("chainid", AppUtil.CurrentChainId);
                Xparts.QPYun.Contract.Data.ResponsePacket re = caller.Entrance(request);
                // Re-enabled before the result is checked, because the success branch returns
                // early and skips the line at the end.
                BtnAdd.Enabled = true;
                // A non-negative state counts as success. The search is then rerun so the pushed
                // documents leave or update in the list.
                if (re.State >= 0)
                {
                    MessageBox.Show("单据推送成功");
                    BtnSerch_Click(null, null);
                    return;
                }
                // A negative state leaves the grid as it is, and the message from the server is
                // shown.
                MessageBox.Show(re.Message);
            }
            else
            {
                // When the local save fails, the server is not called and the save logger's
                // messages are shown.
                MessageBox.Show(bll.Logger.EMessages.ToString());
            }
            BtnAdd.Enabled = true;
        }
        /// <summary>
        /// Opens the ticket number sync dialog as a child of this form.
        /// </summary>
        private void btn_sync_Click(object sender, EventArgs e)
        {
            // The button stays disabled until the modal sync dialog closes.
            this.Invoke(new Action(() => { btn_sync.Enabled = false; }));
            BarCode.Forms.EnsureSyncTicketno1 frm = new BarCode.Forms.EnsureSyncTicketno1();
            // Setting Owner lets the dialog reach this form through its Owner property.
            frm.Owner = this;
            frm.ShowDialog();
            btn_sync.Enabled = true;
        }

        /// <summary>
        /// Raised by the pager after the user moves to another page. By then CurrentPage already
        /// holds the new page, which DataBind sends.
        /// </summary>
        private void winFormPager1_PageChanged(object sender, EventArgs e)
        {
            // If no search has been run yet, paging runs a full search to build the conditions
            // first.
            if (this.condtions == null)
            {
                BtnSerch_Click(sender, e);
            }
            else
            {
                // Reuses the stored conditions, so filter edits made after the last search do not
                // apply until Search is clicked again.
                this.DataBind();
            }
        }

        /// <summary>
        /// Index 0, the button column, is ignored. Index 1, the checkbox column, is recorded, but
        /// DataBind does not sort by it.
        /// </summary>
        private void gvDetail_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex > 0)
            {
                sortColumn = e.ColumnIndex;
                // Each click toggles the direction. A column showing no glyph starts ascending.
                if (gvDetail.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending)
                {
                    gvDirection = SortOrder.Descending;
                }
                else
                {
                    gvDirection = SortOrder.Ascending;
                }
                // Resorting restarts at page 1 and re-reads all filter fields through the search
                // handler.
                winFormPager1.CurrentPage = 1;
                BtnSerch_Click(sender, e);
            }
        }
    }
}
