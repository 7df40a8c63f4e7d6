/*
 * Loads images from the image folder under the startup directory. A missing file yields a blank
 * 48×48 bitmap instead of an error, so callers always get an Image.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DALDETRO.Client.ModuleBase
{
    /// <summary>
    /// 公共资源
    /// </summary>
    public static class Globals
    {
        /// <summary>
        /// 读取程序目录 image 下的图片；没有该文件时给一张空白图
        /// </summary>
        public static Image GetImage(string fileName)
        {
            string path = Path.Combine(Path.Combine(Application.StartupPath, "image"), fileName);
            if (!File.Exists(path))
                return new Bitmap(48, 48);
            // 先读入内存，不锁定图片文件
            return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
        }
    }
}
