using System.Drawing;
using System.Resources;

namespace Client.BELROBEX.Properties
{
    /// <summary>
    /// 单据打印的图片资源（远程打印按钮）
    /// </summary>
    internal static class Resources
    {
        private static readonly ResourceManager ResourceManager = new ResourceManager("Client.BELROBEX.Properties.Resources", typeof(Resources).Assembly);

        internal static Bitmap pr8881
        {
            // A missing name gives null; an object of another type makes the cast throw.
            get { return (Bitmap)ResourceManager.GetObject("pr8881"); }
        }
    }
}
