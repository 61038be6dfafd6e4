/*
 * Supplies the bitmaps the main window uses for its icons; each property builds a blank 16 by 16
 * bitmap when read.
 */
using System.Drawing;

namespace test_program_for_Falcon.Properties
{
    /// <summary>
    /// 主窗口的图标。图标文件不在项目中，每个图标是一个空白的占位图。
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Every read makes a new Bitmap, so two reads of the same property never return the same
        /// instance, and each caller owns the one it gets.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap CHAT { get { return Blank(); } }
        internal static Bitmap Connection { get { return Blank(); } }
        internal static Bitmap Disconnect { get { return Blank(); } }
        internal static Bitmap Download { get { return Blank(); } }
        internal static Bitmap ErrorOrDelete { get { return Blank(); } }
        internal static Bitmap File { get { return Blank(); } }
        internal static Bitmap Help { get { return Blank(); } }
        internal static Bitmap IRC { get { return Blank(); } }
        internal static Bitmap OpenFile { get { return Blank(); } }
        internal static Bitmap Property { get { return Blank(); } }
        internal static Bitmap Test { get { return Blank(); } }
        internal static Bitmap ToolBar { get { return Blank(); } }
        internal static Bitmap View { get { return Blank(); } }
    }
}
