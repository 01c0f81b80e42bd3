using System.Windows.Forms;
using System;
using System.IO;

namespace Client.BELROBEX
{
    /// <summary>
    /// 文件操作类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 获取指定目录下所有文件的总大小
        /// </summary>
        /// <param name="dirPath">目录的物理路径</param>
        /// <returns></returns>
        public static long GetDirectoryLength(string dirPath)
        {
            //判断给定的路径是否存在,如果不存在则退出
            if (!Directory.Exists(dirPath))
                return 0;
            // The result is in bytes and counts files only. For example, a 100-byte file plus a
            // 50-byte file in a subfolder gives 150. A missing path gives 0, and access errors
            // from GetFiles or GetDirectories are not caught.
            long len = 0;
            var di = new DirectoryInfo(dirPath);
            //获取该目录下所有文件的总大小
            foreach (var fileitem in di.GetFiles())
            {
                len += fileitem.Length;
            }
            //获取该目录下所有文件夹的总大小
            var dis = di.GetDirectories();
            if (dis.Length > 0)
            {
                for (int i = 0; i < dis.Length; i++)
                {
                    // Recurses into every subfolder at any depth.
                    len += GetDirectoryLength(dis[i].FullName);
                }
            }
            return len;
        }

        /// <summary>
        /// 清理指定缓存目录下指定时间之前的缓存
        /// </summary>
        /// <param name="cachePath">缓存目录</param>
        /// <param name="n">指定n个月前的缓存 -n</param>
        public static void ClearCacheFiles(string cachePath, int n)
        {
            if (Directory.Exists(cachePath))
            {
                // The cutoff is n months before now. With n = 3, files written within the last
                // three months stay. With n = 0 almost everything goes, and a negative n moves the
                // cutoff into the future, so every file goes.
                var dt = DateTime.Now.AddMonths(-n);
                var dir = new DirectoryInfo(cachePath);
                //删除该目录下指定时间之前的文件
                foreach (var d in dir.GetFiles())
                {
                    if (d.LastWriteTime < dt)
                    {
                        // DeleteFile logs its own errors, so a locked file does not stop the
                        // sweep.
                        DeleteFile(d.FullName);
                    }
                }
                //清理子文件夹中指定时间之前的文件
                var ds = dir.GetDirectories();
                if (ds.Length > 0)
                {
                    foreach (var d in ds)
                    {
                        // Only files are removed; folders stay, even when they end up empty.
                        ClearCacheFiles(d.FullName, n);
                    }
                }
            }
        }

        /// <summary>
        /// 清理指定缓存目录下所有缓存
        /// </summary>
        /// <param name="cachePath">缓存目录</param>
        public static void ClearCacheAllFiles(string cachePath)
        {
            if (Directory.Exists(cachePath))
            {
                var dir = new DirectoryInfo(cachePath);
                //删除该目录下所有文件
                foreach (var d in dir.GetFiles())
                {
                    // Folders are kept; only the files inside them are deleted.
                    DeleteFile(d.FullName);
                }
                //清理子文件夹中的所有文件
                var ds = dir.GetDirectories();
                if (ds.Length > 0)
                {
                    foreach (var d in ds)
                    {
                        ClearCacheAllFiles(d.FullName);
                    }
                }
            }
        }

        /// <summary>
        /// 删除文件
        /// </summary>
        /// <param name="filePath">文件的物理路径</param>
        public static void DeleteFile(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers cannot tell whether the file was
                // removed.
                Loger.WriteServerLog(string.Format("[删除文件][路径:{0}]异常:", filePath) + ex.Message.ToString(), "FileHelper.DeleteFile", ex);
            }
        }

        /// <summary>
        /// 文件夹复制
        /// </summary>
        /// <param name="sourcePath">源文件夹</param>
        /// <param name="savePath">目标文件夹</param>
        /// <returns></returns>
        public static bool CopyFilesToNew(string sourcePath, string savePath)
        {
            // This runs outside the try, so a failure to create the target throws instead of
            // returning false.
            if (!Directory.Exists(savePath))
            {
                Directory.CreateDirectory(savePath);
            }
            try
            {
                // Paths are joined with "\\", so this assumes Windows-style paths.
                string[] folds = Directory.GetDirectories(sourcePath);
                string[] files = Directory.GetFiles(sourcePath);
                if (files.Length > 0)
                {
                    for (int j = 0; j < files.Length; j++)
                    {
                        // Existing target files are overwritten.
                        File.Copy(sourcePath + "\\" + Path.GetFileName(files[j]), savePath + "\\" + Path.GetFileName(files[j]), true);
                    }
                }
                if (folds.Length > 0)
                {
                    for (int i = 0; i < folds.Length; i++)
                    {
                        Directory.GetDirectories(sourcePath + "\\" + Path.GetFileName(folds[i]));
                        // Each subfolder is copied recursively into a folder of the same name
                        // under savePath.
                        CopyFilesToNew(sourcePath + "\\" + Path.GetFileName(folds[i]), savePath + "\\" + Path.GetFileName(folds[i]));
                    }
                }
            }
            catch (Exception)
            {
                // The first failure stops the copy. Files already copied are left in place.
                return false;
            }
            return true;
        }

    }
}
