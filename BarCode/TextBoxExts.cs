using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
namespace BarCode
{
    /// <summary>
    /// TextBox with a drop-down ListBox of ValueItem choices. The list is added to the owning Form
    /// the first time non-blank text appears.
    /// </summary>
    public class TextBoxExts : TextBox
    {
        private ListBox m_lstShowChoice = null;
        private Color m_lstForColor = System.Drawing.SystemColors.InfoText;
        private Color m_lstBackColor = System.Drawing.SystemColors.Info;
        private string filed = string.Empty;//绑定库对应到Form的字段名
        private ArrayList m_ForChoice = new ArrayList();
        private bool m_AllowSpace = false;
        private bool m_bChoiceOnly = false;
        /// <summary>
        /// Caret position saved on KeyDown and restored after Up/Down, so the arrows move the list
        /// selection and not the caret.
        /// </summary>
        private int m_nOldPos = 0;
        /// <summary>
        /// KeyUp acts only when this control also got the KeyDown. A key pressed elsewhere that
        /// moves focus here is therefore ignored on release.
        /// </summary>
        private bool bKeyDown = false;
        /// <summary>
        /// Starts at 1. Left never takes it below 1, Right has no upper bound, and text changes
        /// reset it to 1.
        /// </summary>
        private int bPageIndex = 1;
        private string m_strOldText = "";
        /// <summary>
        /// 委托选择的事件
        /// </summary>
        public event ValueSelectedHandle Value_Selected;
        private int ioffsetY;

        public int OffsetY
        {
            get { return ioffsetY; }
            set { ioffsetY = value; }
        }

        public TextBoxExts()
        {
            this.Leave += new EventHandler(TextBoxExt_Leave);
            this.KeyDown += new KeyEventHandler(TextBoxExt_KeyDown);
            this.KeyUp += new KeyEventHandler(TextBoxExt_KeyUp);
            this.DoubleClick += new EventHandler(TextBoxExt_DoubleClick);
            this.TextChanged += new EventHandler(TextBoxExt_TxtChanged);
        }
        /// <summary>
        /// The list is built only once. Blank or whitespace text just clears its items and leaves
        /// it in place.
        /// </summary>
        private void TextBoxExt_TxtChanged(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.Text.Trim()))
            {
                //构建弹出框
                ListBoxUiti();
                bPageIndex = 1;

            }
            else
            {
                if (m_lstShowChoice != null)
                    m_lstShowChoice.Items.Clear();
            }
        }
        private void lstBox_MouseUp(Object sender, MouseEventArgs e)
        {
            ListBox lstBox = (ListBox)sender;
            if (lstBox.SelectedIndex > -1 && !this.ReadOnly)
            {
                // List indexes map straight onto m_ForChoice. This holds because every fill adds
                // m_ForChoice items in their original order.
                ValueItem vChoice = m_ForChoice[lstBox.SelectedIndex] as ValueItem;
                if (vChoice != null)
                {
                    this.Text = vChoice.DisplayText;
                    if (Value_Selected != null)
                    {
                        Value_Selected(this, vChoice);
                    }
                }
                this.Focus();
            }
        }

        //鼠标在提示框中滚动时发生的事件
        private void lstBox_MouseMove(Object sender, MouseEventArgs e)
        {
            ListBox lstBox = (ListBox)sender;
            Point tPoint = new Point(e.X, e.Y);
            int nValue = lstBox.IndexFromPoint(tPoint);

            // IndexFromPoint returns ListBox.NoMatches (65535) when the point is below the last
            // item, so the selection is left as it is.
            if (nValue >= 65535)
            {//如果超出范围则退出移动程序

            }
            else if (nValue >= 0)
                lstBox.SelectedIndex = nValue;
        }
        #region 属性定义区
        //输入提示框的前景颜色
        private Color PromptForeColor
        {
            get
            {
                return m_lstForColor;
            }
            set
            {
                m_lstForColor = value;
                ListBox lstBox = m_lstShowChoice;
                if (lstBox != null)
                    lstBox.BackColor = m_lstForColor;
            }
        }
        //输入提示框的背景颜色
        private Color PromptBackColor
        {
            get
            {
                return m_lstBackColor;
            }
            set
            {
                m_lstBackColor = value;
                ListBox lstBox = m_lstShowChoice;
                if (lstBox != null)
                    lstBox.BackColor = m_lstBackColor;
            }
        }
        /// <summary>
        ///  创建以该文本框为基础的一个提示框,提示窗口的坐标系统是以该Form窗体左边框为Page坐标系的
        /// </summary>
        /// <returns></returns>
        /// 
        public ListBox ListBoxUiti()
        {
            // Created only once, and only after the TextBox has a parent. Before that this returns
            // null, which every caller checks for.
            if (m_lstShowChoice == null && this.Parent != null)
            {
                m_lstShowChoice = new ListBox();
                m_lstShowChoice.Visible = false;
                Point tPoint = Point2Form();
                // OffsetY 0 means the default gap of 10 pixels below the computed top.
                if (OffsetY == 0)
                {
                    tPoint.Y += 10;
                }
                else
                {
                    tPoint.Y += OffsetY;
                }
                m_lstShowChoice.Location = tPoint;
                m_lstShowChoice.Width = this.Width;
                m_lstShowChoice.TabStop = false;
                m_lstShowChoice.Sorted = false;
                m_lstShowChoice.BorderStyle = BorderStyle.FixedSingle;
                m_lstShowChoice.DrawMode = DrawMode.OwnerDrawVariable;
                m_lstShowChoice.DrawItem +=new DrawItemEventHandler(m_lstShowChoice_DrawItem);
                m_lstShowChoice.MeasureItem += new MeasureItemEventHandler(m_lstShowChoice_MeasureItem);
                // If the list would extend more than 20 pixels past the form's height, it is moved
                // above the TextBox using the TextBox's own Top.
                if (m_lstShowChoice.Bottom > this.FindForm().Height+20)
                    m_lstShowChoice.Top = this.Top - m_lstShowChoice.Height+8;
                m_lstShowChoice.MouseUp += new MouseEventHandler(lstBox_MouseUp);
                m_lstShowChoice.MouseMove += new MouseEventHandler(lstBox_MouseMove);
                this.FindForm().Controls.Add(m_lstShowChoice);
                this.FindForm().ResumeLayout(false);
                m_lstShowChoice.BringToFront();
            }
            return m_lstShowChoice;
        }

        /// <summary>
        /// 当前控件树中所有相入父控件的左上角到某个以父的左上角的距离
        /// </summary>
        /// <returns></returns>
        private Point Point2Form()
        {
            // Adds the offsets of every container up to, but not including, the Form. Example:
            // TextBox at (10,5) inside a panel at (20,50) gives (30,55).
            int x = 0, y = this.Location.Y;
            Control parent = this.Parent;
            while (parent != null && !(parent is Form))
            {
                x += parent.Location.X;
                y += parent.Location.Y;
                parent = parent.Parent;
            }
            return new Point(this.Location.X + x, y);
        }

        ///重画提示框的字符串
        private void m_lstShowChoice_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            // OwnerDraw mode means the background, text and focus rectangle must all be painted
            // here.
            e.Graphics.FillRectangle(new SolidBrush(e.BackColor), e.Bounds);
            StringFormat tStrPoint = new StringFormat();
            tStrPoint.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString(((ListBox)sender).Items[e.Index].ToString(), e.Font, new SolidBrush(e.ForeColor), e.Bounds, tStrPoint);
            e.DrawFocusRectangle();
        }

        private void m_lstShowChoice_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            // Makes every row 15 pixels taller than the default height.
            e.ItemHeight = e.ItemHeight + 15;
        }

        /// <summary>
        /// 操作的数据字段
        /// </summary>
        public string Filed
        {
            get
            {
                return filed;
            }
            set
            {
                filed = value;
            }
        }
        /// <summary>
        /// 选择项数据源
        /// </summary>
        public ArrayList ChoiceArray
        {
            get
            {
                return m_ForChoice;
            }
            set
            {
                // The list is copied, so later changes to the caller's ArrayList do not reach the
                // prompt. The copy is shallow, so the items themselves are shared. Every element
                // must be a ValueItem.
                m_ForChoice = (ArrayList)value.Clone();
                ListBox lstBox = m_lstShowChoice;
                if (lstBox != null)
                {
                    lstBox.Items.Clear();
                    ValueItem valTemp;
                    foreach (Object tTempItem in m_ForChoice)
                    {
                        valTemp = tTempItem as ValueItem;
                        lstBox.Items.Add(valTemp.DisplayText);
                    }
                }
            }
        }

        /// <summary>
        /// 是否允许间隔中输入时中间自动输入的空格
        /// </summary>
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
        /// <summary>
        /// 是否为必须选择项
        /// </summary>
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
        //按下键盘时发生的事件
        private void TextBoxExt_KeyDown(Object sender, KeyEventArgs e)
        {
            // 37 and 39 are the KeyValue codes of Keys.Left and Keys.Right.
            m_nOldPos = this.SelectionStart;
            bKeyDown = true;
            if (e.KeyValue == 37) //左翻页
            {
                if (bPageIndex > 1)
                {
                    bPageIndex = bPageIndex - 1;
                    this.ListBoxUiti();
                }
            }
            else if (e.KeyValue == 39) //右翻页
            {
                // Paging forward is allowed only when there is at least one choice.
                if (ChoiceArray.Count > 0)
                {
                    bPageIndex += 1;
                    this.ListBoxUiti();
                }

            }
        }
        /// <summary>
        /// Lists every choice in m_ForChoice, keeping list indexes aligned with m_ForChoice.
        /// </summary>
        private void FillPrompt(string p_strText)
        {
            ListBox lstBox = m_lstShowChoice;
            if (lstBox != null)
            {
                lstBox.Items.Clear();
                ValueItem valTemp;
                foreach (Object tTempItem in m_ForChoice)
                {
                    valTemp = tTempItem as ValueItem;
                    lstBox.Items.Add(valTemp.DisplayText);
                }
            }
        }

        //放开键盘时发生的事件
        private void TextBoxExt_KeyUp(Object sender, KeyEventArgs e)
        {
            if (!bKeyDown)
                return;
            bKeyDown = false;

            ListBox lstBox = m_lstShowChoice;
            ValueItem vChoice;
            switch (e.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                    if (lstBox != null && !this.Multiline)
                    {
                        // Up from index 0 gives -1, which clears the selection. Down stops at the
                        // last item.
                        if (e.KeyCode == Keys.Up && lstBox.SelectedIndex > -1)
                            lstBox.SelectedIndex -= 1;
                        else if (e.KeyCode == Keys.Down && lstBox.SelectedIndex < (lstBox.Items.Count - 1))
                            lstBox.SelectedIndex += 1;

                        this.SelectionStart = m_nOldPos;
                        if (!lstBox.Visible)
                        {
                            if (lstBox.Width != this.Width)
                                lstBox.Width = this.Width;
                            lstBox.Visible = true;
                        }
                    }
                    break;

                case Keys.Escape:
                    if (lstBox != null && lstBox.Visible)
                        lstBox.Hide();
                    break;
                case Keys.Enter:
                    //自动填入文本框
                    if (lstBox == null || this.Multiline)
                        return;
                    if (!lstBox.Visible)
                    {
                        // Enter with the list hidden moves focus to the next control.
                        SendKeys.Send("{TAB}");//模拟按下Tab键
                    }
                    else
                    {
                        if (lstBox.SelectedIndex > -1)
                        {
                            vChoice = m_ForChoice[lstBox.SelectedIndex] as ValueItem;
                            if (vChoice != null)
                            {
                                this.Text = vChoice.DisplayText;
                                if (Value_Selected != null)
                                {
                                    Value_Selected(this, vChoice);
                                }
                            }
                        }
                        // After a choice the whole text is selected, so typing replaces it.
                        this.SelectionStart = this.Text.Length;
                        this.SelectAll();
                        lstBox.Hide();
                    }
                    break;
                default:
                    //自动过滤空格
                    string strText = this.Text;
                    // Spaces are removed unless AllowSpace is set, so "a b" becomes "ab".
                    if (!AllowSpace) strText = this.Text.Replace(" ", "");
                    int nPos = this.SelectionStart;
                    if (strText != m_strOldText)
                    {//文本发生了改变
                        this.Text = strText;
                        // Removing spaces can shorten the text, so the caret is clamped. Example:
                        // caret 3 in "a b" becomes caret 2 in "ab".
                        if (nPos > this.Text.Length) nPos = this.Text.Length;
                        this.SelectionStart = nPos;
                        if (lstBox != null)
                        {
                            FillPrompt(strText);
                            if (!lstBox.Visible)
                            {//提示框隐藏
                                if (lstBox.Width != this.Width)
                                {//则显示它
                                    lstBox.Width = this.Width;
                                }
                                // The list is shown only when it has items.
                                if (lstBox.Items.Count > 0)
                                {
                                    lstBox.Visible = true;
                                }
                            }
                        }
                    }
                    break;
            }
        }

        //输入焦点离开时发生的事件
        private void TextBoxExt_Leave(Object sender, EventArgs e)
        {
            // With ChoicOnly set, the text is cleared on leave unless it exactly equals some
            // DisplayText. nValue stays -1 when nothing matches.
            if (ChoicOnly)
            {
                int nValue = -1;
                ValueItem vChoice = null;
                foreach (Object tTempItem in m_ForChoice)
                {
                    vChoice = tTempItem as ValueItem;
                    if (tTempItem != null && vChoice.DisplayText == this.Text)
                    {
                        nValue++;
                    }
                }
                if (nValue < 0) this.Text = "";
            }
            ListBox lstBox = m_lstShowChoice;
            if (lstBox != null)
                lstBox.Visible = false;
        }

        //鼠标双击
        private void TextBoxExt_DoubleClick(Object sender, EventArgs e)
        {
            // A read-only box never opens the list, matching the ReadOnly check on mouse
            // selection.
            if (this.ReadOnly)
                return;
            ListBox lstBox = m_lstShowChoice;
            if (lstBox != null && !lstBox.Visible)
            {
                if (lstBox.Width != this.Width)
                    lstBox.Width = this.Width;
                lstBox.Visible = true;
            }
        }
    }
}
