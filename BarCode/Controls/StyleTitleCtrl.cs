/*
 * A WinForms card that shows and edits one barcode label style (a StyleInfo) and saves, deletes or
 * copies it through BLLBarCode. The constructor lays out a fixed-size grid of labelled inputs,
 * each tagged with the StyleInfo field it edits. The button handlers read those tagged controls
 * back into the shared styleDatas object. Save first rebuilds the Stimulsoft report bytes from the
 * page settings and then syncs them to the server. The card reports results to its owner through
 * three events: save (when the style newly becomes default), delete, and copy (which carries the
 * cloned StyleInfo).
 */
using Stimulsoft.Report.Components;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Xparts.QPYun.Contract.Data;
using System.Reflection;
using System.Dynamic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading;
using Xparts.VCS_SAAS.Common;
using Stimulsoft.Report;
using BarCode.Common.Util;

namespace BarCode.Controls
{
    /// <summary>
    /// 标签样式控件
    /// </summary>
    public class StyleTitleCtrl : UserControl
    {
        #region 事件

        /// <summary>
        /// Backing delegate for StyleCopyEvent; BtnCopy_Click invokes it directly with the cloned
        /// style once the server copy succeeds.
        /// </summary>
        private StyleCopyHandler _styleCopyEvent;
        /// <summary>
        /// Add and remove use a lock-free retry loop, so concurrent subscriptions never lose a
        /// handler.
        /// </summary>
        public event StyleCopyHandler StyleCopyEvent
        {
            // Read the current delegate, build the combined one, and publish it only if the field
            // still holds what was read; otherwise loop with the newer value.
            add
            {
                StyleCopyHandler handler;
                StyleCopyHandler styleCopyEvent = this._styleCopyEvent;
                do
                {
                    handler = styleCopyEvent;
                    StyleCopyHandler handler3 = (StyleCopyHandler)Delegate.Combine(handler, value);
                    styleCopyEvent = Interlocked.CompareExchange<StyleCopyHandler>(ref this._styleCopyEvent, handler3, handler);
                }
                while (styleCopyEvent != handler);
            }
            // Same compare-and-swap loop as add, but with Delegate.Remove; removing a handler that
            // was never added leaves the list unchanged.
            remove
            {
                StyleCopyHandler handler;
                StyleCopyHandler styleCopyEvent = this._styleCopyEvent;
                do
                {
                    handler = styleCopyEvent;
                    StyleCopyHandler handler3 = (StyleCopyHandler)Delegate.Remove(handler, value);
                    styleCopyEvent = Interlocked.CompareExchange<StyleCopyHandler>(ref this._styleCopyEvent, handler3, handler);
                }
                while (styleCopyEvent != handler);
            }
        }

        /// <summary>
        /// Backing delegate for StyleDeleteEvent, raised after a confirmed delete succeeds,
        /// including for a style that was never saved (ID 0).
        /// </summary>
        private EventHandler<EventArgs> _styleDeleteEvent;
        public event EventHandler<EventArgs> StyleDeleteEvent
        {
            add
            {
                EventHandler<EventArgs> handler;
                EventHandler<EventArgs> eventHandler3 = this._styleDeleteEvent;
                do
                {
                    handler = eventHandler3;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Combine(handler, value);
                    eventHandler3 = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this._styleDeleteEvent, handler3, handler);
                }
                while (eventHandler3 != handler);
            }
            remove
            {
                EventHandler<EventArgs> handler;
                EventHandler<EventArgs> eventHandler3 = this._styleDeleteEvent;
                do
                {
                    handler = eventHandler3;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Remove(handler, value);
                    eventHandler3 = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this._styleDeleteEvent, handler3, handler);
                }
                while (eventHandler3 != handler);
            }
        }

        /// <summary>
        /// Backing delegate for StyleSaveEvent, raised only when a successful save turns on
        /// IsDefault and the style was not default when this card was built.
        /// </summary>
        private EventHandler<EventArgs> _styleSaveEvent;
        public event EventHandler<EventArgs> StyleSaveEvent
        {
            add
            {
                EventHandler<EventArgs> handler;
                EventHandler<EventArgs> eventHandler3 = this._styleSaveEvent;
                do
                {
                    handler = eventHandler3;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Combine(handler, value);
                    eventHandler3 = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this._styleSaveEvent, handler3, handler);
                }
                while (eventHandler3 != handler);
            }
            remove
            {
                EventHandler<EventArgs> handler;
                EventHandler<EventArgs> eventHandler3 = this._styleSaveEvent;
                do
                {
                    handler = eventHandler3;
                    EventHandler<EventArgs> handler3 = (EventHandler<EventArgs>)Delegate.Remove(handler, value);
                    eventHandler3 = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this._styleSaveEvent, handler3, handler);
                }
                while (eventHandler3 != handler);
            }
        }
        #endregion

        /// <summary>
        /// Exposes the current style ID; it stays 0 until a save or the content editor assigns the
        /// server id.
        /// </summary>
        public int RdlcId
        {
            get
            {
                return this.styleDatas.ID;
            }
        }

         
        /// <summary>
        /// Choices for the 应用范围 combo when Typeno is not 1: Text is shown, and Value is what gets
        /// stored in TypeFlag. Two entries share "ST"; when the stored TypeFlag is "ST", the
        /// selection loop keeps the later one.
        /// </summary>
        List<ComboxItem> orderItems = new List<ComboxItem>() 
        { 
            new ComboxItem(){ Text = "公用",Value = "ALL"},
            new ComboxItem(){ Text = "销售单",Value = "SS"},
            new ComboxItem(){ Text = "销售退货单",Value = "ST"},
            new ComboxItem(){ Text = "销售退货单明细",Value = "ST"},
            new ComboxItem(){ Text = "盘点调整单",Value = "SK"},
            new ComboxItem(){ Text = "盘点清单",Value = "SE"},
            new ComboxItem(){ Text = "仓库移货单",Value = "SM"},
             new ComboxItem(){ Text = "其它入库单",Value = "OI"},
            new ComboxItem(){ Text = "其他出库单",Value = "OO"},
            new ComboxItem(){ Text = "调拨出库单",Value = "SL"},
            new ComboxItem(){ Text = "补打条码",Value = "KC"},
            new ComboxItem(){ Text = "退货待处理",Value = "TP"},
            new ComboxItem(){ Text = "采购订单",Value = "PO"},
            new ComboxItem(){ Text = "采购入库单",Value = "PP"},
            new ComboxItem(){ Text = "采购退货",Value = "PT"},
            new ComboxItem(){ Text = "物流发运单",Value = "SD"},
            new ComboxItem(){ Text = "销售手推车",Value = "SO"},
            new ComboxItem(){ Text = "报价订单",Value = "SQ"},
            new ComboxItem(){ Text = "套件拆装",Value = "PD"},
            new ComboxItem(){ Text = "套件组装",Value = "PK"},
            new ComboxItem(){ Text = "套件装配",Value = "PL"},
            new ComboxItem(){ Text = "平台退货单",Value = "PST"},
        };

        /// <summary>
        /// Choices for the 应用范围 combo used only when Typeno is 1.
        /// </summary>
        List<ComboxItem> stkItems = new List<ComboxItem>() 
        { 
            new ComboxItem(){ Text = "公用",Value = "ALL"},
            new ComboxItem(){ Text = "货架标签",Value = "XX"},
            new ComboxItem(){ Text = "发货区",Value = "FH"}
        };

        /// <summary>
        /// Card size is 262 x 302 px. Rows below the 23 px title strip start at 23 + spac and step
        /// by controlHeight, so row k sits at 28 + 25k (row 7 at 203, buttons at row 9 = 253).
        /// </summary>
        private int frmWidth = 262;
        private int frmHeight =230+72;
        private int spac = 5;
        private int labelWidth = 80;
        private int controlWidth = 165;
        private int controlHeight = 25;

        /// <summary>
        /// IsDefault as it was at construction; save compares against it to decide whether to raise
        /// StyleSaveEvent, and nothing here updates it afterwards.
        /// </summary>
        private int defaultOld = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 窗体控件
        /// </summary>
        private Control[] frmContrls;

        /// <summary>
        /// The style being edited; every handler reads and writes this same instance, and the copy
        /// event hands out a separate clone.
        /// </summary>
        private StyleInfo styleDatas;
         
        /// <summary>
        /// Leaves styleDatas null, so none of the handlers can be used on an instance built this
        /// way.
        /// </summary>
        private StyleTitleCtrl()
        {
        }

        /// <summary>
        /// Builds the whole card from the given style: delete and copy icons at the top right, the
        /// field grid, then the title label.
        /// </summary>
        public StyleTitleCtrl(StyleInfo style)
        {
            styleDatas = style;
            defaultOld = styleDatas.IsDefault;
            // ResizeRedraw makes the control repaint fully on resize, so the border drawn in
            // OnPaint follows the new size.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.BackColor = Color.White;
            this.BorderStyle = BorderStyle.None;
            
            this.Width = frmWidth;
            this.Height = frmHeight;
            this.Margin = new Padding(5);

            // The delete "button" is a 22 px panel that paints the close icon and handles clicks
            // itself.
            Panel btnDelete = new Panel()
            {
                Dock = DockStyle.None,
                Anchor = AnchorStyles.Right,
                Top = 1,
                Width = 22,
                Height = 22,
            };
            // Draws the icon into a 14 x 14 square inset 4 px, centring it in the 22 px panel.
            btnDelete.Paint += delegate(object s, PaintEventArgs e)
            {
                Graphics g = btnDelete.CreateGraphics();
                g.DrawImage(Resource1.close, new Rectangle(4, 4, 14, 14));
            };
            // 262 - 22 - 1 = 239, so the icon sits one pixel inside the right border.
            btnDelete.Left = this.Width - btnDelete.Width - 1;
            btnDelete.Click += BtnDelete_Click;
            this.Controls.Add(btnDelete);

            Panel btnCopy = new Panel()
            {
                Dock = DockStyle.None,
                Anchor = AnchorStyles.Right,
                Top = 1,
                Width = 22,
                Height = 22
            };
            btnCopy.Paint += delegate(object s, PaintEventArgs e)
            {
                Graphics g = btnCopy.CreateGraphics();
                g.DrawImage(Resource1.copy, new Rectangle(4, 4, 14, 14));
            };
            // 262 - 27 - 22 - 1 = 212, placing the copy icon just left of the delete icon; the 208
            // px title label, starting at 1, ends before it.
            btnCopy.Left = this.Width - 27 - btnDelete.Width - 1;
            btnCopy.Click += BtnCopy_Click;
            this.Controls.Add(btnCopy);

            // Added after the icon panels and before the title, so the title label comes last in
            // Controls.
            AddFormControls();

            Label lbTitle = new Label()
            {
                Text = "私有样式",
                Dock = DockStyle.None,
                Anchor = AnchorStyles.Left,
                TextAlign = ContentAlignment.MiddleLeft,
                Top = 1,
                Width = 208,
                Height = 22,
            };
            // Sysflag 1 marks a system style: the title turns red and delete is disabled, while
            // copy stays enabled so the style can still be duplicated.
            if (style.Sysflag == 1)
            {
                lbTitle.Text = "系统样式";
                lbTitle.ForeColor = Color.Red;
                btnDelete.Enabled = false;
            }
            lbTitle.Font = new Font(this.Font, FontStyle.Bold);
            lbTitle.Left = 1;
            this.Controls.Add(lbTitle);
        }

        /// <summary>
        /// Draws a 1 px black frame; using Width - 1 and Height - 1 keeps the right and bottom
        /// edges inside the client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen p = new Pen(Color.Black, 1))
            {
                e.Graphics.DrawRectangle(p, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        #region 基础方法

        /// <summary>
        /// 添加指定的控件
        /// </summary>
        private void AddFormControls()
        {
            // Columns, column gap, height and width are editable only for a style not yet saved
            // (ID 0 or below); once saved, the layout size is locked.
            bool isAdd = styleDatas.ID > 0 ? false : true;

            // Labels and inputs alternate. Each input's Tag names the StyleInfo field it edits,
            // and BtnSave_Click, BtnContent_Click and ControlEnbled find fields by these tag
            // strings, so a tag must match those switch cases.
            frmContrls = new Control[]
            {
                //名称
                new Label(){Text="标签名称:", Width = labelWidth, Top=23+spac, Left = spac},
                new TextBox(){Width = controlWidth, Top=23+spac, Left=labelWidth+spac, Tag ="Name",Text = styleDatas.Name},
                new Label(){Text="页面栏数:", Width = labelWidth, Top=23+spac + controlHeight, Left = spac},
                new TextBox(){Width = controlWidth, Top=23+spac + controlHeight, Left=labelWidth+spac, Tag = "Columns", Text = styleDatas.Columns.ToString(),Enabled =isAdd},
                new Label(){Text="栏间距离:", Width = labelWidth, Top=23+spac + controlHeight*2, Left = spac},
                new TextBox(){Width = controlWidth, Top=23+spac + controlHeight*2, Left=labelWidth+spac, Tag = "ColumnSpace", Text = styleDatas.ColumnSpace.ToString(),Enabled =isAdd},
                new Label(){Text="高度:", Width = labelWidth, Top=23+spac + controlHeight*3, Left = spac},
                new TextBox(){Width = controlWidth, Top=23+spac + controlHeight*3, Left=labelWidth+spac, Tag = "Height", Text = styleDatas.Height.ToString(),Enabled =isAdd},
                new Label(){Text="宽度:", Width = labelWidth, Top=23+spac + controlHeight*4, Left = spac},
                new TextBox(){Width = controlWidth, Top=23+spac + controlHeight*4, Left=labelWidth+spac, Tag = "Width", Text = styleDatas.Width.ToString(),Enabled =isAdd},
                new Label(){Text="应用范围:", Width = labelWidth, Top=23+spac + controlHeight*5, Left = spac},

                new ComboBox(){Width = controlWidth, Top=23+spac+ controlHeight*5, Left=labelWidth+spac, Tag ="TypeFlag"},

                new Label(){Text="是否默认:", Width = labelWidth, Top=23+spac + controlHeight*6, Left = spac},

                new CheckBox(){Width = controlHeight, Top=23+spac+ controlHeight*6, Left=labelWidth+spac, Tag ="IsDefault", Checked = styleDatas.IsDefault == 1 },

                new Label(){Text="是否启用:", Width = labelWidth, Top=23+spac + controlHeight*7, Left = spac},
                new CheckBox(){Width = controlHeight, Top=23+spac+ controlHeight*7, Left=labelWidth+spac, Tag ="Enabled", Checked = styleDatas.Enabled == 1 },
            };
             

            // Fills and preselects the scope combo, then adds every control through ControlAdd so
            // system styles come out disabled.
            foreach (Control c in frmContrls)
            {
                if (c.Tag != null && c.Tag.ToString().Equals("TypeFlag", StringComparison.OrdinalIgnoreCase))
                {
                    ComboBox cmb = c as ComboBox;
                    // Typeno 1 selects the shelf/area list; any other value selects the document
                    // list. The arrays are new, but the ComboxItem objects are shared with the
                    // field lists.
                    cmb.Items.AddRange(styleDatas.Typeno == 1 ? stkItems.ToArray() : orderItems.ToArray());
                    // Matches stored TypeFlag case-insensitively; if none matches, nothing is
                    // selected and save will reject the empty scope.
                    foreach (ComboxItem item in cmb.Items)
                    {
                        if (item.Value.Equals(styleDatas.TypeFlag, StringComparison.OrdinalIgnoreCase))
                        {
                            cmb.SelectedItem = item;
                        }
                    }
                }
                // ControlAdd resets Dock and Height, so the sizes given in the initializers above
                // apply only to width and position.
                ControlAdd(c);
            }

            // Both buttons are given Dock Bottom here, but ControlAdd sets Dock back to None, so
            // they stay at row 9 (Top 253) side by side.
            Button btnContent = new Button() { Text = "标签内容设置", Dock = DockStyle.Bottom, Width = 120, Top = 23 + spac + controlHeight * 9, Left = spac + 20, FlatStyle = FlatStyle.Flat };
            btnContent.Click += BtnContent_Click;
            Button btnSave = new Button() { Text = "保存", Dock = DockStyle.Bottom, Width = labelWidth, Top = 23 + spac + controlHeight * 9, Left = btnContent.Left + btnContent.Width + spac * 2, BackColor = Color.FromArgb(193, 210, 240), FlatStyle = FlatStyle.Flat };
            btnSave.Click += BtnSave_Click;
            // System styles cannot open the content editor or save.
            if (styleDatas.Sysflag == 1)
            {
                btnContent.Enabled = false;
                btnSave.Enabled = false;
            }
            ControlAdd(btnContent);
            ControlAdd(btnSave);
        }

        /// <summary>
        /// Common last step for every grid control: disables it for system styles and forces the
        /// fixed 25 px row height.
        /// </summary>
        private void ControlAdd(Control control)
        {
            if (styleDatas.Sysflag == 1)
            {
                control.Enabled = false;
            }
            // Resetting Dock keeps the explicit Top and Left in effect even for controls created
            // with a Dock value.
            control.Dock = DockStyle.None;
            control.Height = controlHeight;
            this.Controls.Add(control);
        }

        #endregion

        #region 按钮操作方法

        /// <summary>
        /// 标签样式保存
        /// </summary>
        /// <returns></returns>
        public void BtnSave_Click(object sender, EventArgs e)
        {
            // Locks the card while the handler runs; ControlEnbled(true) at the end restores it,
            // keeping dimension fields locked for saved styles.
            ControlEnbled(false);
            bool flag = true;
            // Validates every tagged field and writes each valid one into styleDatas immediately,
            // so a failed save can still leave some fields updated in memory.
            foreach (Control c in frmContrls)
            {
                if (c.Tag != null && !string.IsNullOrEmpty(c.Tag.ToStr()))
                {
                    switch (c.Tag.ToStr().ToUpper())
                    {
                        case "NAME":
                            string v = GetTextBoxValue(c);
                            if (string.IsNullOrEmpty(v))
                            {
                                MessageBox.Show("名称不能为空");
                                flag = false;
                                // Continue moves on to the next control, so every invalid field
                                // shows its own message box in one pass.
                                continue;
                            }
                            styleDatas.Name = v;
                            break;

                        case "COLUMNS":
                            string v1 = GetTextBoxValue(c);
                            // Columns accepts only unsigned digits: "3" passes; "", "-1" and "2.0"
                            // fail.
                            if (!CheckInt(v1))
                            {
                                MessageBox.Show("栏数格式不正确");
                                flag = false;
                                continue;
                            }
                            styleDatas.Columns = XFrame.Util._c.ToInt(v1);
                            break;

                        case "COLUMNSPACE":
                            string v2 = GetTextBoxValue(c);
                            if (!CheckDouble(v2))
                            {
                                MessageBox.Show("栏间距离格式不正确");
                                flag = false;
                                continue;
                            }
                            styleDatas.ColumnSpace = XFrame.Util._c.ToDouble(v2);
                            break;

                        case "HEIGHT":
                            string v3 = GetTextBoxValue(c);
                            if (!CheckDouble(v3))
                            {
                                MessageBox.Show("高度格式不正确");
                                flag = false;
                                continue;
                            }
                            styleDatas.Height = XFrame.Util._c.ToDouble(v3);
                            break;

                        case "WIDTH":

                            string v4 = GetTextBoxValue(c);
                            if (!CheckDouble(v4))
                            {
                                MessageBox.Show("宽度格式不正确");
                                flag = false;
                                continue;
                            }
                            styleDatas.Width = XFrame.Util._c.ToDouble(v4);
                            break;

                        case "TYPEFLAG":
                            string v5 = GetComboBoxValue(c);
                            if (string.IsNullOrEmpty(v5))
                            {
                                MessageBox.Show("应用范围不能为空");
                                flag = false;
                                continue;
                            }
                            styleDatas.TypeFlag = v5;
                            break;

                        case "ISDEFAULT":
                            int v6 = GetCheckBoxValue(c);
                            styleDatas.IsDefault = v6;
                            break;

                        case "ENABLED":
                            int v7 = GetCheckBoxValue(c);
                            styleDatas.Enabled = v7;
                            break;
                            
                        default:
                            break;
                    }
                }
            }

            // The report rebuild and server sync run only when every field validated.
            if (flag)
            {
                //重新生成样式
                StiReport rep = new StiReport();
                // Zero margins are set on a fresh report before the registered data and any stored
                // layout are applied.
                rep.Pages[0].Margins = new Stimulsoft.Report.Components.StiMargins() { Bottom = 0, Left = 0, Right = 0, Top = 0 };
                rep.RegData(AppUtil.GenBarCodePrintTable(styleDatas.DataSource));
                byte[] reportByte = new byte[0];
                // A new style with no saved layout starts from the empty report; otherwise the
                // stored bytes are loaded so existing label content is kept.
                if (styleDatas.ReportContent != null && styleDatas.ReportContent.Length > 0)
                {
                    reportByte = styleDatas.ReportContent;
                    rep.Load(reportByte);
                }
                ((StiPanel)rep.Pages[0]).Columns = styleDatas.Columns;
                ((StiPanel)rep.Pages[0]).ColumnGaps = styleDatas.ColumnSpace;
                // Page size and columns always come from the form values, overriding whatever the
                // loaded layout had.
                rep.Pages[0].PageWidth = styleDatas.Width;
                rep.Pages[0].PageHeight = styleDatas.Height;
                // The regenerated bytes replace ReportContent before the sync, so the server
                // receives the layout with the new dimensions.
                styleDatas.ReportContent = rep.SaveToByteArray();

                BLLBarCode bll = new BLLBarCode();
                // One call both creates (ID 0) and updates the style; the full styleDatas object
                // is passed along with its ID, name, Typeno and BT.
                ResponsePacket resq = bll.BarCodeStyleSyncNew(styleDatas.ID, styleDatas.Name, "", styleDatas.Typeno, 0, styleDatas.BT, styleDatas);
                if (resq.State == 1)
                {
                    // Fires only on a 0 to 1 change against the construction-time flag, letting
                    // the owner clear the default from other styles.
                    if (this.defaultOld == 0 && this._styleSaveEvent != null && styleDatas.IsDefault == 1)
                    {
                        this._styleSaveEvent(this, EventArgs.Empty);
                    }
                    // For a new style, the server's "mid" result becomes the ID, so later saves
                    // update instead of inserting again.
                    if (styleDatas.ID == 0)
                    {
                        styleDatas.ID = XFrame.Util._c.ToInt(resq.GetResultItemValue("mid"));
                    }

                }
                // The server message is shown whether the sync succeeded or failed.
                MessageBox.Show(resq.Message);
            }

            // Re-enables the card; with the ID now set, the four dimension boxes stay disabled.
            ControlEnbled(true);

        }

        /// <summary>
        /// 函数功能1.获取控件的Text值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private string GetTextBoxValue(Control c)
        {
            // Non-TextBox controls give an empty string, which the callers treat as missing input;
            // text is trimmed, so "  " also counts as empty.
            TextBox tb = c as TextBox;
            if (tb != null)
            {
                return tb.Text.Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// 函数功能2获取控件的ComboBox的SelectedItemVALUE值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private string GetComboBoxValue(Control c)
        {
            ComboBox cb = c as ComboBox;
            if (cb != null)
            {
                // With no selection, or an item that is not a ComboxItem, this returns empty.
                ComboxItem cm = cb.SelectedItem as ComboxItem;
                if (cm != null)
                {
                    return cm.Value.Trim();
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// 函数功能3.获取CheckBox的选中值
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private int GetCheckBoxValue(Control c)
        {
            CheckBox ck = c as CheckBox;
            if (ck != null)
            {
                return ck.Checked ? 1 : 0;
            }
            return 0;
        }

        /// <summary>
        /// 函数功能4.检查是否数字
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private bool CheckInt(string input)
        {
            // Requires at least one digit and nothing else; there is no sign, decimal point or
            // range limit.
            return Regex.IsMatch(input, @"^\d+$");
        }

        /// <summary>
        /// 检查小数
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private bool CheckDouble(string input)
        {
            // Accepts an unsigned integer or decimal with digits on both sides of the point: "12"
            // and "12.5" pass; ".5", "12." and "-1" fail.
            return Regex.IsMatch(input, @"^\d+(\.\d+)?$");
        }

        /// <summary>
        /// 标签内容设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void BtnContent_Click(object sender, EventArgs e)
        {

            // A style not yet saved has no server row, so the current form values are copied into
            // styleDatas, without validation, before the editor opens.
            if (styleDatas.ID == 0)
            {
                foreach (Control c in frmContrls)
                {
                    if (c.Tag != null && !string.IsNullOrEmpty(c.Tag.ToStr()))
                    {
                        TextBox tb = c as TextBox;
                        switch (c.Tag.ToStr().ToUpper())
                        {
                            case "NAME":
                                string v = GetTextBoxValue(c);
                                styleDatas.Name = v;
                                break;

                            case "COLUMNS":
                                styleDatas.Columns = XFrame.Util._c.ToInt(GetTextBoxValue(c));
                                break;

                            case "COLUMNSPACE":
                                styleDatas.ColumnSpace = XFrame.Util._c.ToDouble(GetTextBoxValue(c));
                                break;

                            case "HEIGHT":
                                styleDatas.Height = XFrame.Util._c.ToDouble(GetTextBoxValue(c));
                                break;

                            case "WIDTH":
                                styleDatas.Width = XFrame.Util._c.ToDouble(GetTextBoxValue(c));
                                break;

                            case "TYPEFLAG":

                                // With no scope selected, BT is used as the TypeFlag.
                                string v5 = GetComboBoxValue(c);
                                if (string.IsNullOrEmpty(v5))
                                {
                                    v5 = styleDatas.BT;
                                }
                                styleDatas.TypeFlag = v5;
                                break;

                            case "ISDEFAULT":
                                int v6 = GetCheckBoxValue(c);
                                styleDatas.IsDefault = v6;
                                break;

                            case "ENABLED":
                                int v7 = GetCheckBoxValue(c);
                                styleDatas.Enabled = v7;
                                break;
                    
                            default:
                                break;
                        }
                    }
                }
            }
            // Opens the label content editor on the same styleDatas instance.
            StyleCodeEdit code = new StyleCodeEdit(styleDatas);
            // Runs when the editor saves: the returned row supplies the server id and report
            // bytes, and the name and four dimension fields are written back to both styleDatas
            // and their text boxes.
            code.SaveComplated += new SavedHandle(newrow =>
            {
                styleDatas.ID = XFrame.Util._c.ToInt(newrow["id"]);
                styleDatas.ReportContent = (byte[])newrow["REPORTS"];
                foreach (Control c in frmContrls)
                {
                    if (c.Tag != null && !string.IsNullOrEmpty(c.Tag.ToStr()))
                    {
                        TextBox tb = c as TextBox;
                        // The cases handled here are all tagged TextBoxes, so tb is non-null in
                        // each of them.
                        switch (c.Tag.ToStr().ToUpper())
                        {
                            case "NAME":
                                styleDatas.Name = XFrame.Util._c.IfNull(newrow["REPORTNAME"]);
                                tb.Text = styleDatas.Name;
                                break;

                            case "COLUMNS":
                                styleDatas.Columns = XFrame.Util._c.ToInt(newrow["COLUMNS"]);
                                tb.Text = styleDatas.Columns.ToStr();
                                // The style now exists on the server, so the dimension boxes are
                                // locked just as for a loaded saved style.
                                tb.Enabled = false;
                                break;

                            case "COLUMNSPACE":
                                styleDatas.ColumnSpace = XFrame.Util._c.ToDouble(newrow["COLUMNSPACE"]);
                                tb.Text = styleDatas.ColumnSpace.ToStr();
                                tb.Enabled = false;
                                break;

                            case "HEIGHT":
                                styleDatas.Height = XFrame.Util._c.ToDouble(newrow["HEIGHT"]);
                                tb.Text = styleDatas.Height.ToStr();
                                tb.Enabled = false;
                                break;

                            case "WIDTH":
                                styleDatas.Width = XFrame.Util._c.ToDouble(newrow["WIDTH"]);
                                tb.Text = styleDatas.Width.ToStr();
                                tb.Enabled = false;
                                break;

                            default:
                                break;
                        }
                    }
                }
            });
            // Modal, so the card waits until the editor closes.
            code.ShowDialog();
        }

        /// <summary>
        /// 标签删除操作
        /// </summary>
        /// <returns></returns>
        public void BtnDelete_Click(object sender, EventArgs e)
        {
            // Deletion needs explicit confirmation, owned by the parent form.
            DialogResult dr = MessageBox.Show(this.ParentForm, string.Format("确定要删除{0}吗？", styleDatas.Name), "确认操作", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.OK)
            {
                ControlEnbled(false);
                // Assumes success, so a style that was never saved (ID 0) is removed locally
                // without a server call.
                ResponsePacket resq = new ResponsePacket(1, "操作成功");
                if (styleDatas.ID > 0)
                {
                    BLLBarCode bll = new BLLBarCode();
                    resq = bll.BarCodeStyleDelete(styleDatas.ID);

                    // The controls are re-enabled only on the branch that made the server call.
                    ControlEnbled(true);
                }
                // On failure only the message is shown; on success the owner is told first so it
                // can remove this card.
                if (resq.State != 1)
                {
                    MessageBox.Show(resq.Message);
                }
                else
                {
                    if (this._styleDeleteEvent != null)
                    {
                        this._styleDeleteEvent(this, EventArgs.Empty);
                    }
                    MessageBox.Show(resq.Message);
                }
            }
        }

        /// <summary>
        /// 标签复制操作
        /// </summary>
        /// <returns></returns>
        public void BtnCopy_Click(object sender, EventArgs e)
        {
            // Only a saved style has a server record to copy.
            if (styleDatas.ID == 0)
            {
                MessageBox.Show("新增样式不能复制");
                return;
            }
            ControlEnbled(false);
            BLLBarCode bll = new BLLBarCode();
            // The server makes the copy; its new id comes back as "mid".
            ResponsePacket resq = bll.BarCodeStyleCopy(styleDatas.ID);//复制样式

            ControlEnbled(true);
            if (resq.State != 1)
            {
                MessageBox.Show(resq.Message);
            }
            else
            {
                // The server copy happens even when no handler is attached; only the local clone
                // is skipped.
                if (this._styleCopyEvent != null)
                {
                    // The clone copies every public writable instance property of StyleInfo by
                    // reflection.
                    PropertyInfo[] properties = typeof(StyleInfo).GetProperties(BindingFlags.Instance | BindingFlags.Public);
                    StyleInfo newStyle = new StyleInfo();
                    //把当前配置的属性复制到新样式上
                    foreach (PropertyInfo info in properties)
                    {
                        // Read-only properties would throw on SetValue; "WindowTarget" is skipped
                        // by name.
                        if (!info.CanWrite || info.Name == "WindowTarget")
                        {
                            continue;
                        }
                        // Values are assigned as they are, so reference-typed properties such as
                        // ReportContent end up shared between the two objects.
                        info.SetValue(newStyle, info.GetValue(styleDatas, null), null);

                    }
                    //设置新样式的属性
                    newStyle.ID = XFrame.Util._c.ToInt(resq.GetResultItemValue("mid"));
                    // The copy is always a private, non-default style, whatever the source was.
                    newStyle.Sysflag = 0;
                    newStyle.IsDefault = 0;
                    newStyle.Name = newStyle.Name + "【复制】";
                    this._styleCopyEvent(newStyle);
                }
            }
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 字段说明:窗体中按钮的启用
        /// </summary>
        protected void ControlEnbled(bool enabled)
        {
            // Marshals to the UI thread through Invoke, so it needs the control's handle to exist.
            this.Invoke(new Action(() =>
            {
                foreach (Control item in this.Controls)
                {
                    // For a system style, every child control is disabled, the copy icon included,
                    // whatever enabled says.
                    if (styleDatas.Sysflag == 1)
                    {
                        item.Enabled = false;
                    }
                    else
                    {
                        // When enabling a saved style, the four dimension fields stay off;
                        // disabling turns off everything, these included.
                        if (styleDatas.ID > 0 && enabled)
                        {
                            // Matches the exact-case tag strings set in AddFormControls.
                            if (item.Tag.ToStr() == "Columns" || item.Tag.ToStr() == "ColumnSpace" || item.Tag.ToStr() == "Height" || item.Tag.ToStr() == "Width")
                            {
                                item.Enabled = false;
                                continue;
                            }
                        }
                        item.Enabled = enabled;
                    }

                }
            }));
        }

        #endregion


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when one was created and disposal is explicit,
            // then lets the base class release the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用
        /// 代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
