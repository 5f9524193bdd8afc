// Stand-in for OxyPlot.WindowsForms (not served here): writes an OxyPlot.Core model to a PNG file.
using System.Drawing;
using System.Drawing.Imaging;

namespace OxyPlot.WindowsForms
{
    public static class PngExporter
    {
        /// <summary>Draws the model at width x height pixels on the background (white if none) and saves it as PNG.</summary>
        public static void Export(IPlotModel model, string fileName, int width, int height, Brush background = null)
        {
            using (Bitmap bitmap = new Bitmap(width, height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    g.FillRectangle(background ?? Brushes.White, 0, 0, width, height);
                    model.Update(true);
                    model.Render(new GraphicsRenderContext(g), width, height);
                }
                bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
            }
        }
    }
}
