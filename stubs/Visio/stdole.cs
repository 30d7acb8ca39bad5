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
        public int Width { get { return (int)(image.Width * 2540L / (long)image.HorizontalResolution); } }
        public int Height { get { return (int)(image.Height * 2540L / (long)image.VerticalResolution); } }
    }
}
