using System;
using System.Drawing;
using System.Runtime;
using System.Windows.Forms;
using System.Resources;namespace VisioLibrary {
    public class AxHostConverter : AxHost {
        private AxHostConverter() : base(string.Empty) { }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CLSCompliant(false)]
        public static stdole.IPictureDisp ImageToPictureDisp(Image image) {
            return (stdole.IPictureDisp)ToIPictureDisp(image);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [CLSCompliant(false)]
        public static Image PictureDispToImage(stdole.IPictureDisp pictureDisp) {
            return (Image)ToPicture(pictureDisp);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToIPictureDisp(object n) {
            return GetIPictureDispFromPicture((Image)n);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ToPicture(object n) {
            return GetPictureFromIPicture(n);
        }
    }
}
