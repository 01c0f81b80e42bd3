/*
 * Shows a borderless progress dialog that other code drives while an import runs. ShowMessage
 * updates a timestamped status line and the bar, SetBtnClose reveals the hidden confirm button
 * whose click closes the form, and CloseFrm closes it directly. From a worker thread these three
 * go through Invoke, which blocks the caller until the UI thread has applied the change. SetTitle
 * and the constructors write the label directly, so they belong on the UI thread.
 */
using System;
using System.Windows.Forms;


namespace BarCode
{
    public partial class FrmImportLoading : Form
    {
        public FrmImportLoading()
        {
            InitializeComponent();
        }
        public FrmImportLoading(string title)
        {
            InitializeComponent();
            // Prepends a fixed phrase to the caller's title, replacing the designer's default
            // label text.
            this.lb_title.Text = "正在进行" + title;
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 设置标题
        /// </summary>
        /// <param name="title"></param>
        public void SetTitle(string title)
        {
            this.lb_title.Text = title;
        }

        #region 关闭按钮是否可用
        /// <summary>
        /// 关闭按钮是否可用
        /// </summary>
        /// <param name="visible"></param>
        public void SetBtnClose(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    btn_ok.Visible = visible;
                }));
            }
            else
            {
                btn_ok.Visible = visible;
            }
        }
        #endregion

        #region 关闭窗口
        /// <summary>
        /// 关闭窗口
        /// </summary>
        public void CloseFrm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    this.Close();
                }));
            }
            else
            {
                this.Close();
            }
        }
        #endregion

        #region 显示进度
        /// <summary>
        /// 显示导入进度
        /// </summary>
        /// <param name="msg">信息</param>
        /// <param name="progress">进度</param>
        public void ShowMessage(string msg, int progress = 0)
        {
            // A null or empty msg keeps the previous status text but still sets the bar, so the
            // default progress of 0 empties it. A value outside the bar's Minimum–Maximum range
            // makes ProgressBar throw, and the designer leaves that range at its defaults.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() =>
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        this.txt_msg.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + msg;
                    }
                    this.prg_loading.Value = progress;
                }));
            }
            else
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    this.txt_msg.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + ":" + msg;
                }
                this.prg_loading.Value = progress;
            }


        }
        #endregion


    }

}
