/*
 * Paging bar for a list: it keeps a page size, a record total, a page count and the current page,
 * shows them as text, and raises PageChanged when navigation or a page-size change selects a page.
 * The host sets RecordCount or PageSize, calls InitPageInfo to recompute the page count and clamp
 * the current page, and handles PageChanged to load the rows for CurrentPage. Every navigation
 * path ends in RefreshData, which updates the display before raising the event. InitPageInfo alone
 * updates the display without raising it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using XFrame.Util;

namespace BarCode
{
    /// <summary>
    /// Window分页控件
    /// </summary>
    public class WinFormPager : UserControl
    {
        /// <summary>
        /// _pageSize
        /// </summary>
        private int _pageSize;

        /// <summary>
        /// _pageCount
        /// </summary>
        private int _pageCount;

        /// <summary>
        /// _recordCount
        /// </summary>
        private int _recordCount;

        /// <summary>
        /// _currentPage
        /// </summary>
        private int _currentPage;

        #region 事件

        /// <summary>
        /// Raised by RefreshData after the current page is stored, so handlers can read CurrentPage
        /// directly.
        /// </summary>
        public event PageChangedEventHandler PageChanged;

        #endregion

        #region 构造函数

        /// <summary>
        /// WinFormPager
        /// </summary>
        public WinFormPager()
        {
            InitializeComponent();
            // The pager starts at 30 rows per page and no records, and Initializer then resets it
            // to page 1.
            this._pageSize = 30;
            this._recordCount = 0;
            this.Initializer();
        }

        /// <summary>
        /// WinFormPager
        /// </summary>
        /// <param name="recordCount"></param>
        /// <param name="pageSize"></param>
        public WinFormPager(int recordCount, PageSizeRange pageSize) {
            InitializeComponent();
            this._recordCount = recordCount;
            // The enum value is cast straight to a row count, so its underlying integer is the
            // page size.
            this._pageSize = (int)pageSize;
            this.Initializer();
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// Initializer
        /// </summary>
        public void Initializer()
        {
            this._currentPage = 1;
            this.cbPageSize.DisplayMember = "Text";
            this.cbPageSize.ValueMember = "Value";
            // Setting DataSource can raise SelectedIndexChanged, whose handler overwrites
            // _pageSize from the selected entry. The size saved here is written back afterwards so
            // the constructor's value wins.
            int pageSize = this._pageSize;
            this.cbPageSize.DataSource = new List<ComboxItem>() {
                    new ComboxItem("30", "PageSize30")
                    , new ComboxItem("50", "PageSize50")
                    , new ComboxItem("100", "PageSize100") };
            this._pageSize = pageSize;

            this.InitPageInfo();
        }

        /// <summary>
        /// OnPageChanged
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPageChanged(EventArgs e)
        {
            // With no subscribers the event is skipped instead of invoking a null delegate.
            if (this.PageChanged != null)
            {
                PageChanged(this, e);
            }
        }
        #endregion

        #region 属性

        /// <summary>
        /// 分页大小
        /// </summary>
        public PageSizeRange PageSize
        {
            get
            { return (PageSizeRange)_pageSize; }
            // Only stores the size; the page count and the display stay stale until InitPageInfo
            // runs.
            set
            { _pageSize = (int)value; }
        }

        /// <summary>
        /// 页数
        /// </summary>
        public int PageCount
        {
            get
            { return _pageCount; }
        }

        /// <summary>
        /// 记录总数
        /// </summary>
        public int RecordCount
        {
            get
            { return _recordCount; }
            // Only stores the total; call InitPageInfo, or InitPageInfo(int) instead, to recompute
            // the page count.
            set
            { _recordCount = value; }
        }

        /// <summary>
        /// 当前第几页
        /// </summary>
        public int CurrentPage
        {
            get
            { return _currentPage; }
            // Not clamped and raises nothing; RefreshData is the path that also updates the
            // display and notifies handlers.
            set
            { _currentPage = value; }
        }

        #endregion

        /// <summary>
        /// 重新计算页数，刷新界面
        /// </summary>
        /// <param name="recordCount"></param>
        public void InitPageInfo(int recordCount)
        {
            this._recordCount = recordCount;
            InitPageInfo();
        }

        /// <summary>
        /// 重新计算页数，刷新界面
        /// </summary>
        public void InitPageInfo()
        {
            if (_pageSize < 1)
                _pageSize = 30;
            if (_recordCount < 0)
                _recordCount = 0;
            // Ceiling division: 95 records at 30 per page give 3 full pages plus 1 for the
            // remaining 5, so 4 pages, while 90 records give exactly 3.
            if (_recordCount % _pageSize == 0)
                _pageCount = _recordCount / _pageSize;
            else
                _pageCount = _recordCount / _pageSize + 1;
            // With 0 records the page count is 0, so the current page drops to 0 here and the next
            // check lifts it back to 1, showing page 1 of 0.
            if(_currentPage > _pageCount)
                _currentPage = _pageCount;
            if (_currentPage < 1)
                _currentPage = 1;

            // Selects the combo entry whose value equals the string form of the current
            // PageSizeRange.
            this.cbPageSize.SelectedValue = (Convert.ToString((PageSizeRange)_pageSize));

            this.textFormat();
        }

        public void RefreshData(int page)
        {
            // The page is taken as given, without clamping; the button and key handlers bound it
            // before calling.
            _currentPage = page;
            this.txtCurrentPage.Text = this._currentPage.ToString();

            this.textFormat();
            EventArgs e = new EventArgs();
            this.OnPageChanged(e);
        }

        #region 制表格式相关

        /// <summary>
        /// 格式化显示文本
        /// </summary>
        private void textFormat()
        {
            this.txtCurrentPage.Text = _currentPage.ToString();
            // The template is rewritten before each format because formatting the label's own text
            // in place would lose the {0} placeholder after the first call.
            this.lblPageInfo.Text = "共 {0} 条记录，每页 ";
            this.lblPageInfo.Text = string.Format(this.lblPageInfo.Text, _recordCount);
            this.lbPagend.Text = string.Format(" 条，共 {0} 页", _pageCount);
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// First
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFirst_Click(object sender, EventArgs e)
        {
            RefreshData(1);
        }

        /// <summary>
        /// Previous
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // Only the CurrentPage setter can leave the page below 1, and that case goes to page 1
            // rather than back one page.
            if (_currentPage == 1)
            {
                MessageBox.Show("已经是第一页了！");
            }
            else if (_currentPage > 1)
                RefreshData(_currentPage - 1);
            else
                RefreshData(1);
        }

        /// <summary>
        /// Next
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNext_Click(object sender, EventArgs e)
        {
            // With 0 pages the current page is 1, so the first two branches fail and the pageCount
            // < 1 branch reloads page 1. A current page past the end is pulled back to the last
            // page.
            if (_currentPage == _pageCount)
            {
                MessageBox.Show("已经是最后一页了！");
            }
            else if (_currentPage < _pageCount)
                RefreshData(_currentPage + 1);
            else if (_pageCount < 1)
                RefreshData(1);
            else
                RefreshData(_pageCount);
        }

        /// <summary>
        /// Last
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLast_Click(object sender, EventArgs e)
        {
            // With no pages, Last still reloads page 1, so handlers get a refresh.
            if (_pageCount > 0)
                RefreshData(_pageCount);
            else
                RefreshData(1);
        }

        /// <summary>
        /// txtCurrentPage_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCurrentPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int page = 0;
                try
                {
                    // Text that is not a whole number, or is outside the Int16 range, throws and
                    // is reported instead of navigating.
                    page = Convert.ToInt16(txtCurrentPage.Text);
                }
                catch (Exception)
                {
                    MessageBox.Show("请输入整数页码！");
                    return;
                }

                // An out-of-range page restores the box to the current page. Entering the page
                // already shown returns without raising PageChanged.
                if (page > _pageCount || page < 1)
                {
                    this.txtCurrentPage.Text = CurrentPage.ToString();
                    MessageBox.Show("超过页码范围！");
                    return;
                }
                else
                {
                    if (page == _currentPage)
                        return;
                    if (page > _pageCount)
                        page = _pageCount;
                    if (page < 1)
                        page = 1;
                    RefreshData(page);
                }
            }
        }

        private void cbPageSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            // If the value read from the selected entry is below 1, InitPageInfo falls back to 30.
            // The handler then recomputes pages for the new size and always returns to page 1,
            // raising PageChanged.
            this._pageSize = _c.ToInt(cbPageSize.SelectedItem);
            this.InitPageInfo();
            RefreshData(1);
        }
        #endregion

        #region 由 Windows 窗体设计器生成的代码

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        #region Visual Studio Generated Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPageInfo = new System.Windows.Forms.Label();
            this.txtCurrentPage = new System.Windows.Forms.TextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.lbPagend = new System.Windows.Forms.Label();
            this.cbPageSize = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // lblPageInfo
            // 
            this.lblPageInfo.Location = new System.Drawing.Point(1, 4);
            this.lblPageInfo.Name = "lblPageInfo";
            this.lblPageInfo.Size = new System.Drawing.Size(131, 16);
            this.lblPageInfo.TabIndex = 0;
            this.lblPageInfo.Text = "共 {0} 条记录，每页";
            this.lblPageInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCurrentPage
            // 
            this.txtCurrentPage.Location = new System.Drawing.Point(346, 2);
            this.txtCurrentPage.Name = "txtCurrentPage";
            this.txtCurrentPage.Size = new System.Drawing.Size(25, 20);
            this.txtCurrentPage.TabIndex = 5;
            this.txtCurrentPage.Text = "1";
            this.txtCurrentPage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCurrentPage.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCurrentPage_KeyDown);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(374, 2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(30, 20);
            this.btnNext.TabIndex = 6;
            this.btnNext.Text = ">";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(282, 2);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(30, 20);
            this.btnFirst.TabIndex = 7;
            this.btnFirst.Text = "|<";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(314, 2);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(30, 20);
            this.btnPrevious.TabIndex = 8;
            this.btnPrevious.Text = "<";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(406, 2);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(30, 20);
            this.btnLast.TabIndex = 9;
            this.btnLast.Text = ">|";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // lbPagend
            // 
            this.lbPagend.Location = new System.Drawing.Point(185, 4);
            this.lbPagend.Name = "lbPagend";
            this.lbPagend.Size = new System.Drawing.Size(90, 16);
            this.lbPagend.TabIndex = 10;
            this.lbPagend.Text = "条，共 {0} 页";
            this.lbPagend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbPageSize
            // 
            this.cbPageSize.FormattingEnabled = true;
            this.cbPageSize.Location = new System.Drawing.Point(135, 2);
            this.cbPageSize.Name = "cbPageSize";
            this.cbPageSize.Size = new System.Drawing.Size(45, 20);
            this.cbPageSize.TabIndex = 11;
            this.cbPageSize.SelectedIndexChanged += new System.EventHandler(this.cbPageSize_SelectedIndexChanged);
            // 
            // WinFormPager
            // 
            this.Controls.Add(this.cbPageSize);
            this.Controls.Add(this.lbPagend);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.txtCurrentPage);
            this.Controls.Add(this.lblPageInfo);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Name = "WinFormPager";
            this.Size = new System.Drawing.Size(450, 24);
            this.ResumeLayout(false);
        }
        #endregion
        private System.Windows.Forms.Label lblPageInfo;
        private System.Windows.Forms.TextBox txtCurrentPage;
        private System.Windows.Forms.Button btnFirst;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnLast;
        private System.Windows.Forms.Label lbPagend;
        private System.Windows.Forms.ComboBox cbPageSize;
        #endregion
    }
}
