using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;

namespace Client.BELROBEX.Controls
{
    /// <summary>
    /// 窗体与网络辅助：ping、按标题查找窗口、激活窗口
    /// </summary>
    public class FrmHelper
    {
        /// <summary>
        /// ping 指定主机
        /// </summary>
        public static PingReply Ping(string host)
        {
            using (Ping ping = new Ping())
            {
                // Waits at most 1000 ms; a timeout comes back as a reply with a non-success
                // status, not an exception.
                return ping.Send(host, 1000);
            }
        }

        /// <summary>
        /// 按类名（null为任意）和标题查找本程序打开的窗口，找不到返回 IntPtr.Zero
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            // Only forms of this process are searched, never other programs' windows; the first
            // match wins.
            foreach (Form form in Application.OpenForms)
            {
                if (form.Text == windowName && (className == null || form.GetType().Name == className))
                {
                    return form.Handle;
                }
            }
            return IntPtr.Zero;
        }

        /// <summary>
        /// 把窗口调到前台
        /// </summary>
        public static void ActiveWin(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form != null)
            {
                // BeginInvoke queues Activate on the form's UI thread, so any thread may call
                // this; it returns before activation.
                form.BeginInvoke(new MethodInvoker(form.Activate));
            }
        }
    }
}
