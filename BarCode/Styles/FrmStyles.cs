using System;
using System.Data;
using System.Windows.Forms;
using BarCode.Controls;
using XFrame.Util;

namespace BarCode.Styles
{
    /// <summary>
    /// 编辑样式：单据类型的每个样式一张卡片，复制、删除、设为默认后重新列出
    /// </summary>
    public class FrmStyles : Form
    {
        private readonly string _billCode;
        private readonly DataTable _data;
        private readonly FlowLayoutPanel pnlStyles;

        /// <summary>
        /// data is handed to every card as its DataSource, including cards added with btnAdd.
        /// </summary>
        public FrmStyles(string billCode, DataTable data)
        {
            _billCode = billCode;
            _data = data;
            this.Text = "编辑样式";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(860, 680);

            pnlStyles = new FlowLayoutPanel();
            pnlStyles.Name = "pnlStyles";
            pnlStyles.Dock = DockStyle.Fill;
            pnlStyles.AutoScroll = true;

            Button btnAdd = new Button();
            btnAdd.Name = "btnAdd";
            btnAdd.Text = "新增样式";
            btnAdd.Dock = DockStyle.Top;
            btnAdd.Click += new EventHandler(btnAdd_Click);

            this.Controls.Add(pnlStyles);
            this.Controls.Add(btnAdd);
            // Styles are listed on Load, so the server call runs when the form is shown rather
            // than when it is constructed.
            this.Load += delegate (object s, EventArgs e) { BindStyles(); };
        }

        /// <summary>
        /// 列出单据类型的样式
        /// </summary>
        private void BindStyles()
        {
            // The panel is cleared first, so re-listing never duplicates cards. A null table
            // leaves it empty.
            pnlStyles.Controls.Clear();
            DataTable dt = new BLLBarCode().BarCodeStylesNew(_billCode);
            if (dt == null)
            {
                return;
            }
            foreach (DataRow dr in dt.Rows)
            {
                // The "state" column fills Enabled. BT always takes this form's bill code, not the
                // row's billtype.
                AddStyle(new StyleInfo()
                {
                    ID = _c.ToInt(dr["id"]),
                    Name = _c.IfNull(dr["reportname"]),
                    Typeno = _c.ToInt(dr["typeno"]),
                    Columns = _c.ToInt(dr["columns"]),
                    ColumnSpace = _c.ToDouble(dr["columnspace"]),
                    Width = _c.ToDouble(dr["width"]),
                    Height = _c.ToDouble(dr["height"]),
                    IsDefault = _c.ToInt(dr["isdefault"]),
                    Sysflag = _c.ToInt(dr["sysflag"]),
                    Enabled = _c.ToInt(dr["state"]),
                    TypeFlag = _c.IfNull(dr["billtype"]),
                    BT = _billCode,
                    DataSource = _data,
                    ReportContent = dr["reports"] as byte[]
                });
            }
        }

        private void AddStyle(StyleInfo info)
        {
            StyleTitleCtrl card = new StyleTitleCtrl(info);
            // Copy, delete and save all rebuild the whole list from the server, which throws away
            // the card that raised the event.
            card.StyleCopyEvent += delegate (StyleInfo copy) { BindStyles(); };
            card.StyleDeleteEvent += delegate (object s, EventArgs e) { BindStyles(); };
            card.StyleSaveEvent += delegate (object s, EventArgs e) { BindStyles(); };
            pnlStyles.Controls.Add(card);
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // No server call happens here. The card has ID 0 and no template, and it disappears at
            // the next rebuild unless it is saved.
            AddStyle(new StyleInfo()
            {
                Name = "新样式",
                Typeno = AppUtil.CheckTypeno(_billCode),
                Columns = 1,
                Width = 60,
                Height = 40,
                Enabled = 1,
                TypeFlag = _billCode,
                BT = _billCode,
                DataSource = _data
            });
        }
    }
}
