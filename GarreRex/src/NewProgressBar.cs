/*
 * Progress bar that draws itself: each paint renders the themed track and a gradient fill sized to
 * Value/Maximum onto an off-screen bitmap, then copies that bitmap to the control in one step.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GarreRex
{
    public class NewProgressBar : ProgressBar
    {
        public NewProgressBar()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Left empty so the background is not erased before OnPaint covers the whole control with
        /// the bitmap.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Image offscreenImage = new Bitmap(this.Width, this.Height))
            {
                using (Graphics offscreen = Graphics.FromImage(offscreenImage))
                {
                    Rectangle rect = new Rectangle(0, 0, this.Width, this.Height);

                    if (ProgressBarRenderer.IsSupported)
                        ProgressBarRenderer.DrawHorizontalBar(offscreen, rect);

                    rect.Inflate(new Size(-2, -2)); // Deflate inner rect.
                    // Example: Width 104, Height 20, Value 50 and Maximum 100 give an inner 100x16
                    // rectangle and a fill 50 pixels wide drawn at (2,2).
                    rect.Width = (int)(rect.Width * ((double)Value / (double)Maximum));
                    if (rect.Width == 0) rect.Width = 1; // Can't draw rec with width of 0.
                    LinearGradientBrush brush = new LinearGradientBrush(rect, this.BackColor, this.ForeColor, LinearGradientMode.Vertical);
                    offscreen.FillRectangle(brush, 2, 2, rect.Width, rect.Height);

                    e.Graphics.DrawImage(offscreenImage, 0, 0);
                    offscreenImage.Dispose();
                }
            }
        }
    }
}
