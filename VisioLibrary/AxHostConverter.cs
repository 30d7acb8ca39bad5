/*
 * Converts between GDI+ Image objects and COM IPictureDisp pictures by inheriting AxHost to reach
 * its protected static converters, which the internal object-typed wrappers call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace VisioLibrary {
    public class AxHostConverter : AxHost {
        /// <summary>
        /// The private constructor prevents instances, so the class is used only through its static
        /// methods.
        /// </summary>
        private AxHostConverter() : base(string.Empty) { }
        [CLSCompliant(false)]
        public static stdole.IPictureDisp ImageToPictureDisp(Image image) {
            return (stdole.IPictureDisp)ToIPictureDisp(image);
        }
        [CLSCompliant(false)]
        public static Image PictureDispToImage(stdole.IPictureDisp pictureDisp) {
            return (Image)ToPicture(pictureDisp);
        }
        internal static object ToIPictureDisp(object image) {
            // The cast throws InvalidCastException when the argument is not an Image.
            return GetIPictureDispFromPicture((Image)image);
        }
        internal static object ToPicture(object pictureDisp) {
            return GetPictureFromIPicture(pictureDisp);
        }
    }
}
