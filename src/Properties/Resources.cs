/*
 * Image resources as fixed-size blank bitmaps; every property read creates a new Bitmap, so each
 * caller gets a separate object to dispose.
 */
using System.Drawing;

namespace Medical.Resident.Main.Properties
{
    /// <summary>程序的图片资源；原图缺失，均为空白占位图。</summary>
    internal static class Resources
    {
        private static Bitmap Blank(int width, int height)
        {
            // Makes a bitmap of the given size in the default 32-bit ARGB format, with nothing
            // drawn on it.
            return new Bitmap(width, height);
        }

        internal static Bitmap _111 { get { return Blank(1024, 30); } }
        internal static Bitmap background { get { return Blank(800, 600); } }
        internal static Bitmap success { get { return Blank(16, 16); } }
        internal static Bitmap save { get { return Blank(16, 16); } }
        internal static Bitmap exit { get { return Blank(16, 16); } }
        internal static Bitmap 确认 { get { return Blank(16, 16); } }
    }
}
