/*
 * Supplies the images and texts that the forms use. Every image property returns a new blank 16×16
 * bitmap, and the string properties return fixed names of a Visio page and a shape cell.
 * StrKeoOpen and StrKeyVersion return the same cell name, so the existence check and the version
 * read both address one cell.
 */
using System.Drawing;

namespace MELNEMEX.EDNMS.UI.Properties
{
    /// <summary>
    /// 窗体用到的图片和文字资源(没有资源文件: 图片是空白的占位图)
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Every call makes a new Bitmap, so each read of an image property yields a separate
        /// object that the caller owns and may dispose.
        /// </summary>
        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        internal static Bitmap Add { get { return Blank(); } }
        internal static Bitmap Approve { get { return Blank(); } }
        internal static Bitmap CLOSE { get { return Blank(); } }
        internal static Bitmap DATA { get { return Blank(); } }
        internal static Bitmap DATABASE { get { return Blank(); } }
        internal static Bitmap DELETE { get { return Blank(); } }
        internal static Bitmap NEW { get { return Blank(); } }
        internal static Bitmap OPEN { get { return Blank(); } }
        internal static Bitmap Refresh { get { return Blank(); } }
        internal static Bitmap Remove { get { return Blank(); } }
        internal static Bitmap TEXTBOX { get { return Blank(); } }
        internal static Bitmap View8 { get { return Blank(); } }
        internal static Bitmap standard11 { get { return Blank(); } }

        /// <summary>
        /// 记录图纸信息的页面
        /// </summary>
        internal static string PageTitle { get { return "StationDetailInformation"; } }

        /// <summary>
        /// 记录图纸版本的单元格(判断是否存在)
        /// </summary>
        internal static string StrKeoOpen { get { return "Prop.Version"; } }

        /// <summary>
        /// 记录图纸版本的单元格
        /// </summary>
        internal static string StrKeyVersion { get { return "Prop.Version"; } }
    }
}
