// Stand-in for Microsoft Visio (not rebuilt): stdole.IPictureDisp, the picture Visio hands out (Page.Picture,
// Selection.Picture). The stand-in's pictures are StdPicture objects holding the rendering as a System.Drawing.Image;
// Mono has no AxHost picture conversion, so a converter takes StdPicture.Image.
using System.Drawing;

namespace stdole
{
    public interface IPictureDisp
    {
        /// <summary>Width in HIMETRIC units (0.01 mm).</summary>
        int Width { get; }
        /// <summary>Height in HIMETRIC units (0.01 mm).</summary>
        int Height { get; }
    }

    public sealed class StdPicture : IPictureDisp
    {
        private readonly Image image;

        public StdPicture(Image image)
        {
            this.image = image;
        }

        public Image Image { get { return image; } }
        public int Width { get { return Himetric(image.Width, image.HorizontalResolution); } }
        public int Height { get { return Himetric(image.Height, image.VerticalResolution); } }

        private static int Himetric(int pixels, float dpi)
        {
            return (int)(pixels * 2540.0 / (dpi > 0 ? dpi : 96));
        }
    }
}
