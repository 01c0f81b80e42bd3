// Stand-in for the Stimulsoft report viewer, report designer and toolbar (DotNetBar) controls: plain WinForms text views.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using Stimulsoft.Controls.Win.DotNetBar;

namespace Stimulsoft.Controls.Win.DotNetBar
{
    /// <summary>A toolbar item; the bar shows it as a button.</summary>
    public class BaseItem
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
        public Image Image { get; set; }
        public bool Enabled { get; set; } = true;

        public event EventHandler Click;

        /// <summary>A new item of the same type with the same properties (click handlers are not copied).</summary>
        public virtual BaseItem Copy()
        {
            BaseItem item = (BaseItem)Activator.CreateInstance(GetType());
            item.Name = Name;
            item.Text = Text;
            item.Tooltip = Tooltip;
            item.Image = Image;
            item.Enabled = Enabled;
            return item;
        }

        internal void RaiseClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ButtonItem : BaseItem
    {
    }

    /// <summary>The items of a bar: by index or by name; every change rebuilds the bar's buttons.</summary>
    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Bar owner;

        internal SubItemsCollection(Bar owner)
        {
            this.owner = owner;
        }

        public BaseItem this[string name]
        {
            get
            {
                foreach (BaseItem item in this)
                {
                    if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        public void Remove(string name)
        {
            BaseItem item = this[name];
            if (item != null)
            {
                Remove(item);
            }
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            base.InsertItem(index, item);
            owner.Rebuild();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Rebuild();
        }
    }

    /// <summary>A toolbar: one button per item, left to right.</summary>
    public class Bar : FlowLayoutPanel
    {
        private readonly ToolTip toolTip = new ToolTip();

        public Bar()
        {
            Items = new SubItemsCollection(this);
            Dock = DockStyle.Top;
            Height = 30;
            WrapContents = false;
        }

        public SubItemsCollection Items { get; private set; }

        internal void Rebuild()
        {
            while (Controls.Count > 0)
            {
                Control old = Controls[0];
                Controls.RemoveAt(0);
                old.Dispose();
            }
            foreach (BaseItem item in Items)
            {
                BaseItem clicked = item;
                Button button = new Button()
                {
                    Text = item.Text ?? item.Name,
                    Image = item.Image,
                    TextImageRelation = TextImageRelation.ImageBeforeText,
                    Enabled = item.Enabled,
                    AutoSize = true
                };
                button.Click += (s, e) => clicked.RaiseClick();
                toolTip.SetToolTip(button, item.Tooltip ?? "");
                Controls.Add(button);
            }
        }
    }
}

namespace Stimulsoft.Report.Viewer
{
    /// <summary>Shows a report's rendered pages as read-only text under a toolbar whose "tbPrint" prints it.</summary>
    public class StiViewerControl : UserControl
    {
        private readonly TextBox text;
        private StiReport report;

        public StiViewerControl()
        {
            text = new TextBox() { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
            ToolBar = new Bar();
            Controls.Add(text);
            Controls.Add(ToolBar);
            ButtonItem print = new ButtonItem() { Name = "tbPrint", Text = "打印", Tooltip = "打印" };
            print.Click += (s, e) =>
            {
                if (report != null)
                {
                    report.Print();
                }
            };
            ToolBar.Items.Add(print);
        }

        public Bar ToolBar { get; private set; }

        public StiReport Report
        {
            get { return report; }
            set
            {
                report = value;
                // Shows the rendered text only, unlike the Stimulsoft viewer, which draws the
                // report pages.
                text.Text = report == null ? "" : report.RenderedText;
            }
        }

        /// <summary>Shows the report from its first page.</summary>
        public void FirstPage()
        {
            text.Text = report == null ? "" : report.RenderedText;
            text.SelectionStart = 0;
            text.SelectionLength = 0;
            text.ScrollToCaret();
        }

        /// <summary>
        /// These Show flags are only stored and hide nothing in this stub, unlike the Stimulsoft
        /// viewer, where each shows or hides that part.
        /// </summary>
        public bool ShowBookmarksPanel { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowComboBoxZoom { get; set; }
        public bool ShowContextMenu { get; set; }
        public bool ShowDotMatrixModeButton { get; set; }
        public bool ShowEditor { get; set; }
        public bool ShowExport { get; set; }
        public bool ShowFind { get; set; }
        public bool ShowFirstPage { get; set; }
        public bool ShowFullScreen { get; set; }
        public bool ShowHorScrollBar { get; set; }
        public bool ShowLastPage { get; set; }
        public bool ShowNextPage { get; set; }
        public bool ShowOpen { get; set; }
        public bool ShowPageControl { get; set; }
        public bool ShowPageDelete { get; set; }
        public bool ShowPageDesign { get; set; }
        public bool ShowPageNew { get; set; }
        public bool ShowPageSize { get; set; }
        public bool ShowPageViewMode { get; set; }
        public bool ShowPreviousPage { get; set; }
        public bool ShowSave { get; set; }
        public bool ShowSaveDocumentFile { get; set; }
        public bool ShowSendEMail { get; set; }
        public bool ShowSendEMailDocumentFile { get; set; }
        public bool ShowSliderZoom { get; set; }
        public bool ShowStatusBar { get; set; }
        public bool ShowThumbsPanel { get; set; }
        public bool ShowViewModeContinuous { get; set; }
        public bool ShowViewModeMultiplePages { get; set; }
        public bool ShowViewModeSinglePage { get; set; }
        public bool ShowZoom { get; set; }
        public bool ShowZoomMultiplePages { get; set; }
        public bool ShowZoomOnePage { get; set; }
        public bool ShowZoomPageWidth { get; set; }
        public bool ShowZoomTwoPages { get; set; }
        public bool ThumbsPanelEnabled { get; set; }
    }
}

namespace Stimulsoft.Report.Design
{
    /// <summary>Edits a report's template as text; every edit goes back into the report's template.</summary>
    public class StiDesignerControl : UserControl
    {
        private readonly TextBox text;
        private StiReport report;
        private bool loading;

        public StiDesignerControl()
        {
            text = new TextBox() { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, AcceptsReturn = true, AcceptsTab = true };
            text.TextChanged += (s, e) =>
            {
                if (!loading && report != null)
                {
                    report.LoadText(text.Text, report.ReportGuid);
                }
            };
            Controls.Add(text);
            Report = new StiReport();
        }

        public StiReport Report
        {
            get { return report; }
            set
            {
                report = value;
                loading = true;
                text.Text = report == null ? "" : report.TemplateText();
                loading = false;
            }
        }

        /// <summary>
        /// Only scales the text font from a 9-point base, e.g. zoom 1.5 gives 13.5 points; the
        /// Stimulsoft designer zooms the report page instead.
        /// </summary>
        public void SetZoom(double zoom)
        {
            text.Font = new Font(text.Font.FontFamily, (float)(9 * zoom));
        }

        /// <summary>
        /// These toolbar flags are only stored and change nothing here, unlike the Stimulsoft
        /// designer, where they show or hide toolbars.
        /// </summary>
        public bool ShowToolbarBorders { get; set; }
        public bool ShowToolbarFormatting { get; set; }
        public bool ShowToolbarLayout { get; set; }
        public bool ShowToolbarStandard { get; set; }
        public bool ShowToolbarStatusBar { get; set; }
        public bool ShowToolbarStyle { get; set; }
    }
}
