using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BarCode
{
    /// <summary>
    /// 可勾选的下拉列表：文本框显示已勾选项，按钮下拉出复选框列表（如多选仓库）
    /// </summary>
    public class ComCheckBoxList : UserControl
    {
        private readonly TextBox txtItems;
        private readonly Button btnDrop;
        private readonly CheckedListBox lstItems;
        private readonly ToolStripDropDown ddItems;
        private readonly ToolStripControlHost hostItems;
        private object _dataSource;

        public ComCheckBoxList()
        {
            txtItems = new TextBox();
            txtItems.Name = "txtItems";
            txtItems.ReadOnly = true;
            txtItems.BackColor = SystemColors.Window;
            txtItems.Dock = DockStyle.Fill;
            // The text box is read-only, so clicking it opens the list just like the button.
            txtItems.Click += new EventHandler(btnDrop_Click);

            btnDrop = new Button();
            btnDrop.Name = "btnDrop";
            btnDrop.Text = "▼";
            btnDrop.Width = 20;
            btnDrop.Dock = DockStyle.Right;
            btnDrop.Click += new EventHandler(btnDrop_Click);

            lstItems = new CheckedListBox();
            lstItems.Name = "lstItems";
            lstItems.CheckOnClick = true;
            lstItems.BorderStyle = BorderStyle.None;
            lstItems.ItemCheck += new ItemCheckEventHandler(lstItems_ItemCheck);

            hostItems = new ToolStripControlHost(lstItems);
            // Auto-size is off so the size set after showing the drop-down is kept.
            hostItems.AutoSize = false;
            hostItems.Padding = Padding.Empty;
            hostItems.Margin = Padding.Empty;
            ddItems = new ToolStripDropDown();
            ddItems.Padding = Padding.Empty;
            ddItems.Items.Add(hostItems);

            Controls.Add(txtItems);
            Controls.Add(btnDrop);
        }

        /// <summary>
        /// 数据源（DataTable 或列表），每行一项
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                lstItems.Items.Clear();
                // A DataTable or other list source gives its rows through GetList; any other
                // non-list value leaves the list empty.
                IList list = value is IListSource ? ((IListSource)value).GetList() : value as IList;
                if (list != null)
                {
                    foreach (object item in list)
                    {
                        lstItems.Items.Add(item);
                    }
                }
                // All checks go with the old items, so the shown text is reset.
                txtItems.Text = "";
            }
        }

        /// <summary>
        /// 显示的字段
        /// </summary>
        public string DisplayMember
        {
            get { return lstItems.DisplayMember; }
            set { lstItems.DisplayMember = value; }
        }

        /// <summary>
        /// 取值的字段
        /// </summary>
        public string ValueMember { get; set; }

        public CheckedListBox.ObjectCollection Items
        {
            get { return lstItems.Items; }
        }

        /// <summary>
        /// 项的显示文本
        /// </summary>
        public string GetItemText(object item)
        {
            return lstItems.GetItemText(item);
        }

        /// <summary>
        /// 勾选项的值，每个后跟逗号，如 "3,7,"；未勾选为空
        /// </summary>
        public string GetItemValue()
        {
            StringBuilder sb = new StringBuilder();
            foreach (object item in lstItems.CheckedItems)
            {
                // Every value, the last included, is followed by a comma; callers must allow for
                // the trailing one.
                sb.Append(Field(item, ValueMember)).Append(',');
            }
            return sb.ToString();
        }

        private static object Field(object item, string member)
        {
            if (string.IsNullOrEmpty(member))
            {
                return item;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            // The member is found ignoring case; if the item has no such property, the item itself
            // is used.
            return property == null ? item : property.GetValue(item);
        }

        // Sized once shown: the list's item height is known only then, and a size set before Show leaves the list
        // outside the drop-down under Mono.
        private void btnDrop_Click(object sender, EventArgs e)
        {
            ddItems.Show(this, new Point(0, Height));
            // One row is kept for an empty list and the height is capped at 200; e.g. 5 items of
            // 16 pixels give 5*16+4 = 84.
            int height = Math.Min(Math.Max(lstItems.Items.Count, 1) * lstItems.ItemHeight + 4, 200);
            hostItems.Size = new Size(Width, height);
        }

        // ItemCheck comes before the check changes, so the text is built with the new state of e.Index.
        private void lstItems_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < lstItems.Items.Count; i++)
            {
                bool isChecked = i == e.Index ? e.NewValue == CheckState.Checked : lstItems.GetItemChecked(i);
                if (isChecked)
                {
                    // Commas go only between entries here, unlike the value string.
                    sb.Append(sb.Length > 0 ? "," : "").Append(GetItemText(lstItems.Items[i]));
                }
            }
            txtItems.Text = sb.ToString();
        }
    }
}
