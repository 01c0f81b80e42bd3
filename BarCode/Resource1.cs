using System.Drawing;
using System.Resources;

namespace BarCode
{
    /// <summary>
    /// 样式卡片的图片资源（关闭、复制）
    /// </summary>
    internal static class Resource1
    {
        /// <summary>
        /// Resources are looked up under "BarCode.Resource1" in this assembly, so renaming the
        /// class or namespace does not move them.
        /// </summary>
        private static readonly ResourceManager ResourceManager = new ResourceManager("BarCode.Resource1", typeof(Resource1).Assembly);

        internal static Bitmap close
        {
            // A missing entry gives null. The cast throws if the entry is not a Bitmap.
            get { return (Bitmap)ResourceManager.GetObject("close"); }
        }

        internal static Bitmap copy
        {
            get { return (Bitmap)ResourceManager.GetObject("copy"); }
        }
    }
}
