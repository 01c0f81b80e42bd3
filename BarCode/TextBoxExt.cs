/*
 * Extends a TextBox with a drop-down ListBox of suggestions, fetched one page at a time from
 * BLLBarCode.BindTextList using Filed and the trimmed text. A text change creates the list on
 * first use and reloads page 1, and the Left and Right keys step through pages. In KeyUp, Up,
 * Down, Enter and Escape move through, accept or hide the highlighted row, and mouse hover and
 * click do the same with the mouse. ChoiceArray holds the ValueItem list behind the rows, so row
 * indices and ChoiceArray indices must stay aligned. Choosing a row copies its DisplayText into
 * the box and raises Value_Selected.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using XFrame.Util;
namespace BarCode
{
    public class TextBoxExt : TextBox
    {
        #region  成员变量
        /// <summary>
        /// Created lazily by ListBoxUiti and then reused; it stays null until the control has a
        /// Parent.
        /// </summary>
        ListBox m_lstShowChoice = null;
        Color m_lstForColor = SystemColors.InfoText;   //设置提示框中文本颜色
        Color m_lstBackColor = SystemColors.Info;   //设置提示框的背景色
        private string filed = string.Empty;
        ArrayList m_ForChoice = new ArrayList();        //存储提示项
        bool m_AllowSpace = false;            //是否允许提示半角空格    
        bool m_bChoiceOnly = false;           //是否只能使用提示的有效字符
        /// <summary>
        /// Caret position saved on KeyDown and restored after Up or Down, so moving through the
        /// list does not move the caret in the text.
        /// </summary>
        int m_nOldPos = 0;                   //用于控制光标
        /// <summary>
        /// Set on KeyDown and cleared on KeyUp, so a KeyUp with no matching KeyDown in this control
        /// is ignored.
        /// </summary>
        bool bKeyDown = false;
        string m_strOldText = "";
        #endregion
        /// <summary>
        /// Current 1-based page of suggestions, reset to 1 whenever the text changes.
        /// </summary>
        int bPageIndex = 1;
        public TextBoxExt()
        {

            this.Leave += new EventHandler(TextBoxExt_Leave);
            this.KeyDown += new KeyEventHandler(TextBoxExt_KeyDown);
            this.KeyUp += new KeyEventHandler(TextBoxExt_KeyUp);
            this.DoubleClick += new EventHandler(TextBoxExt_DoubleClick);
            this.TextChanged += new EventHandler(TextBoxExt_TxtChanged);
        }
        #region  成员属性
        /// <summary>
        /// 当输入框绑定变化时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxExt_TxtChanged(object sender, EventArgs e)
        {
            // Text that is empty or only whitespace clears the rows instead of querying, and
            // leaves the list's visibility as it is.
            if (!string.IsNullOrEmpty(this.Text.Trim()))
            {
                // ListBoxUiti must run before ChoiceArray is assigned, because the setter only
                // refills rows when the ListBox already exists.
                ListBoxUiti();
                bPageIndex = 1;
                ChoiceArray = BLLBarCode.BindTextList(Filed, this.Text.Trim(), bPageIndex);
            }
            else
            {
                if (m_lstShowChoice != null)
                    m_lstShowChoice.Items.Clear();
            }
        }

        private void lstBox_MouseUp(object sender, MouseEventArgs e)
        {
            ListBox pb = (ListBox)sender;
            // A ReadOnly box ignores clicks; MouseMove has already selected the row under the
            // pointer, so that row is the one taken.
            if (pb.SelectedIndex > -1 && !ReadOnly)
            {
                // The row index is used directly as an index into ChoiceArray, which relies on the
                // rows having been filled from ChoiceArray in the same order.
                ValueItem vl = ChoiceArray[pb.SelectedIndex] as ValueItem;
                if (vl != null)
                {
                    this.Text = vl.DisplayText;
                    if (Value_Selected != null)
                    {
                        Value_Selected(this, vl);
                    }
                }
                // Focus returns to the text box after the click, so keyboard navigation carries on
                // there.
                Focus();
            }
        }
        private void lstBox_MouseMove(object sender, MouseEventArgs e)
        {
            ListBox pb = (ListBox)sender;
            Point p = new Point(e.X, e.Y);
            int index = pb.IndexFromPoint(p);
            // IndexFromPoint returns ListBox.NoMatches (65535) when no row is under the pointer,
            // and in that case the selection is left unchanged.
            if (index >= 65535) { }
            else if (index >= 0)
                pb.SelectedIndex = index;
        }
        private Color PromptForeColor
        {
            get
            {
                return m_lstForColor;
            }
            set
            {
                m_lstForColor = value;
                ListBox pb = (m_lstShowChoice);
                if (pb != null)
                    pb.BackColor = m_lstForColor;
            }
        }
        private Color PromptBackColor
        {
            get
            {
                return m_lstBackColor;
            }
            set
            {
                m_lstBackColor = value;
                ListBox pb = (m_lstShowChoice);
                if (pb != null)
                    pb.BackColor = m_lstBackColor;
            }
        }
        /// <summary>
        /// Builds the suggestion list once, as wide as the box and 160 pixels high, and adds it
        /// hidden to the form; the KeyUp and DoubleClick handlers show it later.
        /// </summary>
        public ListBox ListBoxUiti()
        {
            // With no Parent, no position can be computed, so this returns null and the callers'
            // null checks skip all list work.
            if (m_lstShowChoice == null && Parent != null)
            {
                m_lstShowChoice = new ListBox();
                m_lstShowChoice.Parent = Parent;
                m_lstShowChoice.Visible = false;

                Point npoint = Point2Form();
                if (OffsetY == 0)
                {
                    // With OffsetY at 0 the list sits one pixel below the box, for example a box
                    // at Y=40 with Height 20 puts the list at Y=61.
                    npoint.Y += Height + 1;
                }
                else
                {
                    npoint.Y += OffsetY;
                }
                m_lstShowChoice.Location = npoint;
                m_lstShowChoice.Height = 160;
                m_lstShowChoice.Width = this.Width;
                m_lstShowChoice.TabStop = false;
                m_lstShowChoice.Sorted = false;
                m_lstShowChoice.BorderStyle = BorderStyle.FixedSingle;
                m_lstShowChoice.DrawMode = DrawMode.OwnerDrawVariable;
                m_lstShowChoice.DrawItem += new System.Windows.Forms.DrawItemEventHandler(m_lstShowChoice_DrawItem);
                m_lstShowChoice.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(m_lstShowChoice_MeasureItem);
                // If the list would reach more than 20 pixels past the form height, it is moved
                // above the box instead; this uses the box's own Top rather than the form-relative
                // point.
                if (m_lstShowChoice.Bottom > FindForm().Height + 20)
                    m_lstShowChoice.Top = Top - m_lstShowChoice.Height + 8;
                m_lstShowChoice.MouseUp += new MouseEventHandler(lstBox_MouseUp);
                m_lstShowChoice.MouseMove += new MouseEventHandler(lstBox_MouseMove);
                // Adding the list to the form's Controls makes the form its parent in place of the
                // Parent set above, so it can overlap sibling containers, and BringToFront keeps
                // it above them.
                FindForm().Controls.Add(m_lstShowChoice);
                FindForm().ResumeLayout(false);
                m_lstShowChoice.BringToFront();
            }
            return m_lstShowChoice;
        }

        /// <summary>
        /// Converts the box location to form coordinates by adding only the immediate parent's
        /// location, for example a box at (10,5) in a panel at (100,50) maps to (110,55).
        /// </summary>
        private Point Point2Form()
        {
            if (this.Parent is Form)
                return this.Location;
            return new Point
            {
                X =  this.Location.X + this.Parent.Location.X,
                Y =  this.Location.Y + this.Parent.Location.Y
            };
        }

        /// <summary>
        /// Distance from the box's top to the list; 0 means the list goes just under the box's
        /// bottom edge.
        /// </summary>
        public int OffsetY { get; set; }

        void m_lstShowChoice_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0) return;
            // Owner drawing fills each row's background and draws its text vertically centred; a
            // negative index arrives when the list is empty and is skipped.
            e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
            StringFormat sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;

            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, sf);
            e.DrawFocusRectangle();
        }
        void m_lstShowChoice_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Each row is made 15 pixels taller than the default, so the 160-pixel list shows
            // fewer rows.
            e.ItemHeight = e.ItemHeight + 15;
        }

        /// <summary>
        /// 按字段过滤
        /// </summary>
        public string Filed
        {
            get { return filed; }
            set { filed = value; }
        }
        public ArrayList ChoiceArray
        {
            get
            {
                return m_ForChoice;
            }
            set
            {
                // Stores a shallow copy of the assigned list, so later changes to the caller's
                // ArrayList do not reach the box, then rebuilds the rows from each ValueItem's
                // DisplayText if the ListBox exists.
                m_ForChoice = (ArrayList)value.Clone();
                ListBox pb = m_lstShowChoice;
                if (pb != null)
                {
                    pb.Items.Clear();
                    foreach (Object obj in m_ForChoice)
                    {
                        ValueItem vl = obj as ValueItem;
                        pb.Items.Add(vl.DisplayText);
                    }
                }

            }
        }

        public event ValueSelectedHandle Value_Selected;
        public bool AllowSpace
        {
            get
            {
                return m_AllowSpace;
            }
            set
            {
                m_AllowSpace = value;
            }
        }
        public bool ChoicOnly
        {
            get
            {
                return m_bChoiceOnly;
            }
            set
            {
                m_bChoiceOnly = value;
            }
        }
        #endregion
        #region  成员函数
        void TextBoxExt_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown only handles paging; the rest of the key handling happens in KeyUp, guarded
            // by bKeyDown.
            m_nOldPos = this.SelectionStart;
            bKeyDown = true;

            // Key value 37 is Left and 39 is Right; Left goes back a page only from page 2 onward.
            if (e.KeyValue == 37)//左
            {
                if (bPageIndex > 1)
                {
                    bPageIndex += -1;
                    ListBoxUiti();
                    ChoiceArray = BLLBarCode.BindTextList(Filed, this.Text.Trim(), bPageIndex);
                }
            }
            else if (e.KeyValue == 39)//右
            {
                // Right advances only while the current page returned items, so paging stops one
                // step after the last non-empty page.
                if (ChoiceArray.Count > 0)
                {
                    bPageIndex++;
                    ListBoxUiti();
                    ChoiceArray = BLLBarCode.BindTextList(Filed, this.Text.Trim(), bPageIndex);
                }
            }
        }
        /// <summary>
        /// 填充提示信息
        /// </summary>
        /// <param name="p_strText"></param>
        void FillPrompt(string p_strText)
        {
            ListBox pb = m_lstShowChoice;
            if (pb != null)
            {
                pb.Items.Clear();
                foreach (Object obj in ChoiceArray)
                {
                    ValueItem vl = obj as ValueItem;
                    pb.Items.Add(vl.DisplayText);
                }
            }
        }
        void TextBoxExt_KeyUp(object sender, KeyEventArgs e)
        {
            if (!bKeyDown) return;
            bKeyDown = false;
            ListBox pb = m_lstShowChoice;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    // Up and Down move the list selection only in single-line boxes, and the first
                    // press also shows a hidden list; Up from index 0 sets -1, which clears the
                    // selection.
                    if (pb != null && !Multiline)
                    {
                        if (e.KeyCode == Keys.Up && pb.SelectedIndex > -1)
                            pb.SelectedIndex -= 1;
                        else if (e.KeyCode == Keys.Down && pb.SelectedIndex < pb.Items.Count - 1)
                            pb.SelectedIndex += 1;
                        SelectionStart = m_nOldPos;
                        if (!pb.Visible)
                        {
                            if (pb.Width != this.Width)
                                pb.Width = Width;
                            pb.Visible = true;
                        }
                    }
                    break;
                case Keys.Escape:
                    if (pb != null)
                        if (pb.Visible)
                            pb.Hide();
                    break;
                case Keys.Enter:
                    // Enter with the list hidden moves focus on by sending Tab; with the list open
                    // it accepts the highlighted row, selects all text and hides the list.
                    if (pb == null || Multiline) return;
                    if (!pb.Visible)
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                    else
                    {
                        if (pb.SelectedIndex > -1)
                        {
                            ValueItem vl = ChoiceArray[pb.SelectedIndex] as ValueItem;
                            if (vl != null)
                            {
                                this.Text = vl.DisplayText;
                                if (Value_Selected != null)
                                {
                                    Value_Selected(this, vl);
                                }
                            }
                        }
                        SelectionStart = Text.Length;
                        SelectAll();
                        pb.Hide();
                    }
                    break;
                // Right and all other keys end up here. Spaces are stripped unless AllowSpace is
                // set, and the caret is clamped to the new length, for example caret 6 in "ab cd
                // e" becomes caret 5 in "abcde". Assigning Text fires TextChanged, which reloads
                // page 1 before FillPrompt redraws, and a hidden list is shown only if it has
                // rows.
                case Keys.Right:
                default:

                    string strText = this.Text;
                    if (!AllowSpace)
                        strText = this.Text.Replace(" ", ""); //控制输入的空格
                    int curPos = SelectionStart;
                    if (strText != m_strOldText)
                    {
                        Text = strText;
                        if (curPos > Text.Length)
                            curPos = Text.Length;
                        SelectionStart = curPos;

                        if (pb != null)
                        {
                            FillPrompt(strText);
                            if (!pb.Visible)
                            {
                                if (pb.Width != Width)
                                {
                                    pb.Width = Width;
                                }
                                if (pb.Items.Count > 0)
                                {
                                    pb.Visible = true;
                                }

                            }
                        }

                    }

                    break;
            }
        }
        void TextBoxExt_Leave(object sender, EventArgs e)
        {
            // With ChoicOnly set, leaving the box clears any text that matches no DisplayText in
            // ChoiceArray; nIndex only records whether at least one match was found.
            if (ChoicOnly)
            {
                //必需选择文本框中的有效值
                int nIndex = -1;
                foreach (Object obj in ChoiceArray)
                {
                    ValueItem vl = obj as ValueItem;
                    if (obj != null && vl.DisplayText == this.Text)
                    {
                        nIndex++;
                    }
                }
                if (nIndex < 0) //当输入的值为无效值时
                    this.Text = "";
            }
            ListBox pb = (ListBox)(m_lstShowChoice);
            // Leaving the box always hides the list.
            if (pb != null) pb.Visible = false;
        }
        /// <summary>
        /// 实现双击弹出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void TextBoxExt_DoubleClick(object sender, EventArgs e)
        {
            // Double-click only reveals a list that already exists; it does not load any items.
            if (this.ReadOnly) return;
            ListBox pb = m_lstShowChoice;
            if (pb != null && !pb.Visible)
            {
                if (pb.Width != Width)
                    pb.Width = Width;
                pb.Visible = true;
            }
        }
        #endregion
    }
}
