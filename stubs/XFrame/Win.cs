// Stand-in for the XFrame application framework (the maker's library): the form base classes, the MDI main window and the control helpers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using XFrame.Data;
using XFrame.Util;
using XFrame.Win.Controls;

namespace XFrame.Win.Controls
{
    /// <summary>The IO binding settings the Designer code attaches to each control; only Name is set.</summary>
    public class IOProperty
    {
        public string Name { get; set; }
    }

    /// <summary>The type of BaseForm._iop: keeps the IOProperty attached to each control.</summary>
    public class IOPropertyProvider
    {
        private readonly Dictionary<Control, IOProperty> _properties = new Dictionary<Control, IOProperty>();

        public void SetIOProperty(Control control, IOProperty property)
        {
            _properties[control] = property;
        }
    }
}

namespace XFrame.Win.Util
{
    /// <summary>Reads and writes the value a control shows (a combo box's selected value, else its text).</summary>
    public static class IOUtil
    {
        public static object GetValue(Control control)
        {
            return control.Text;
        }

        public static void SetValue(Control control, object value)
        {
            ComboBox combo = control as ComboBox;
            if (combo == null)
            {
                control.Text = _c.IfNull(value);
            }
            else if (string.IsNullOrEmpty(combo.ValueMember))
            {
                combo.SelectedItem = value;
            }
            else
            {
                combo.SelectedValue = value;
            }
        }
    }
}

namespace XFrame.Win.Forms
{
    /// <summary>
    /// Base of the project's forms. _iop and _ep exist before the derived InitializeComponent runs;
    /// Parameter is the menu entry's parameter the main window opened the form with.
    /// </summary>
    public class BaseForm : Form
    {
        protected IOPropertyProvider _iop;
        protected ErrorProvider _ep;

        public BaseForm()
        {
            _iop = new IOPropertyProvider();
            _ep = new ErrorProvider();
        }

        public string Parameter { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _ep.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The MDI main window: a menu bar whose first item is the system menu and whose last item is the
    /// settings menu, a top panel, and the menu entries of Menu.xml in the application folder:
    /// &lt;Menus&gt;&lt;Menu Text="采购入库单" Group="条码打印" Form="BarCode.frmBarCodeByBill" Parameter="PP"/&gt;&lt;/Menus&gt;.
    /// Each Group becomes a top-level item after the system menu; Form is the full class name of a form
    /// in the derived main window's assembly.
    /// </summary>
    public class FrmMain : BaseForm
    {
        protected Panel pnlMainTop;
        private readonly MenuStrip _menuStrip;
        private readonly List<ToolStripItem> _menuItems = new List<ToolStripItem>();
        private readonly List<SysMenu> _menus = new List<SysMenu>();

        public FrmMain()
        {
            IsMdiContainer = true;
            pnlMainTop = new Panel();
            pnlMainTop.Name = "pnlMainTop";
            pnlMainTop.Dock = DockStyle.Top;
            _menuStrip = new MenuStrip();
            _menuStrip.Name = "msMain";
            _menuStrip.Items.Add(new ToolStripMenuItem("系统") { Name = "tsSystem" });
            _menuStrip.Items.Add(new ToolStripMenuItem("设置") { Name = "tsSetting" });
            // Docking lays out the last added control first, so the menu bar ends up above the panel.
            Controls.Add(pnlMainTop);
            Controls.Add(_menuStrip);
            MainMenuStrip = _menuStrip;
        }

        /// <summary>
        /// The main window is maximized and does not size itself: under Mono a self-sizing window keeps its menu bar
        /// and MDI area at the first size.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            AutoSize = false;
            base.OnLoad(e);
        }

        /// <summary>The menu entries shown after the last InitializeMenu.</summary>
        public IList<SysMenu> Menus
        {
            get { return _menus.AsReadOnly(); }
        }

        /// <summary>Whether an entry is shown; the base shows every entry.</summary>
        protected virtual bool CheckPermission(SysMenu menu)
        {
            return true;
        }

        /// <summary>(Re)builds the entries from the menu file; the items others added to the menu bar stay.</summary>
        public void InitializeMenu()
        {
            foreach (ToolStripItem item in _menuItems)
            {
                _menuStrip.Items.Remove(item);
                item.Dispose();
            }
            _menuItems.Clear();
            _menus.Clear();
            Dictionary<string, ToolStripMenuItem> groups = new Dictionary<string, ToolStripMenuItem>();
            foreach (SysMenu menu in ReadMenuFile())
            {
                if (!CheckPermission(menu))
                {
                    continue;
                }
                _menus.Add(menu);
                SysMenu entry = menu;
                ToolStripMenuItem item = new ToolStripMenuItem(menu.Text);
                item.Click += delegate (object sender, EventArgs e)
                {
                    OpenMenu(entry);
                };
                ToolStripMenuItem group;
                if (!groups.TryGetValue(menu.Group, out group))
                {
                    group = new ToolStripMenuItem(menu.Group);
                    groups.Add(menu.Group, group);
                    _menuStrip.Items.Insert(1 + _menuItems.Count, group);
                    _menuItems.Add(group);
                }
                group.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Opens the entry's form as an MDI child (what a click on the entry does), or activates the open
        /// child of the same class and Parameter. Returns the form, or null when the class is missing.
        /// </summary>
        public Form OpenMenu(SysMenu menu)
        {
            Type type = GetType().Assembly.GetType(menu.FormName);
            if (type == null || !typeof(Form).IsAssignableFrom(type))
            {
                MessageBox.Show("找不到窗体：" + menu.FormName, Text);
                return null;
            }
            foreach (Form child in MdiChildren)
            {
                BaseForm baseChild = child as BaseForm;
                if (child.GetType() == type && (baseChild == null || baseChild.Parameter == menu.Parameter))
                {
                    child.Activate();
                    return child;
                }
            }
            Form form = (Form)Activator.CreateInstance(type);
            BaseForm baseForm = form as BaseForm;
            if (baseForm != null)
            {
                baseForm.Parameter = menu.Parameter;
            }
            form.Text = menu.Text;
            form.MdiParent = this;
            form.Show();
            return form;
        }

        private static List<SysMenu> ReadMenuFile()
        {
            List<SysMenu> list = new List<SysMenu>();
            string file = Path.Combine(EnvironmentUtil.FolderPath4App, "Menu.xml");
            if (!File.Exists(file))
            {
                return list;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement element in doc.SelectNodes("/Menus/Menu"))
            {
                list.Add(new SysMenu
                {
                    Text = element.GetAttribute("Text"),
                    Group = element.GetAttribute("Group"),
                    FormName = element.GetAttribute("Form"),
                    Parameter = element.GetAttribute("Parameter")
                });
            }
            return list;
        }
    }
}
