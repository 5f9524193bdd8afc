// Stand-in for OxyPlot.WindowsForms (not served here): renders an OxyPlot.Core model with
// System.Drawing, for PlotView and PngExporter.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace OxyPlot.WindowsForms
{
    /// <summary>Draws the primitives of an OxyPlot model on a System.Drawing.Graphics.</summary>
    public class GraphicsRenderContext : RenderContextBase
    {
        private readonly Graphics g;

        public GraphicsRenderContext(Graphics graphics)
        {
            g = graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            RendersToScreen = false;
        }

        private static Color Farbe(OxyColor c)
        {
            return Color.FromArgb(c.A, c.R, c.G, c.B);
        }

        private static PointF[] Punkte(IList<ScreenPoint> points)
        {
            return points.Select(p => new PointF((float)p.X, (float)p.Y)).ToArray();
        }

        private Pen Stift(OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin)
        {
            Pen pen = new Pen(Farbe(stroke), (float)Math.Max(thickness, 0.1));
            if (dashArray != null && dashArray.Length > 1) pen.DashPattern = dashArray.Select(d => (float)Math.Max(d, 0.1)).ToArray();
            pen.LineJoin = lineJoin == LineJoin.Round ? System.Drawing.Drawing2D.LineJoin.Round
                : lineJoin == LineJoin.Bevel ? System.Drawing.Drawing2D.LineJoin.Bevel : System.Drawing.Drawing2D.LineJoin.Miter;
            return pen;
        }

        /// <summary>
        /// In this stub the aliased flag is ignored, and lines are always drawn with the
        /// antialiasing the constructor sets. OxyPlot.WindowsForms instead switches smoothing off
        /// when aliased is true.
        /// </summary>
        public override void DrawLine(IList<ScreenPoint> points, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2 || !stroke.IsVisible() || thickness <= 0) return;
            using (Pen pen = Stift(stroke, thickness, dashArray, lineJoin))
                g.DrawLines(pen, Punkte(points));
        }

        /// <summary>
        /// Here too aliased is ignored, so polygon edges stay antialiased even when the caller asks
        /// for aliased drawing, unlike OxyPlot.WindowsForms.
        /// </summary>
        public override void DrawPolygon(IList<ScreenPoint> points, OxyColor fill, OxyColor stroke, double thickness, double[] dashArray, LineJoin lineJoin, bool aliased)
        {
            if (points.Count < 2) return;
            PointF[] pts = Punkte(points);
            if (fill.IsVisible())
                using (Brush brush = new SolidBrush(Farbe(fill)))
                    g.FillPolygon(brush, pts);
            if (stroke.IsVisible() && thickness > 0)
                using (Pen pen = Stift(stroke, thickness, dashArray, lineJoin))
                    g.DrawPolygon(pen, pts);
        }

        public override void DrawEllipse(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness)
        {
            RectangleF r = new RectangleF((float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
            if (fill.IsVisible())
                using (Brush brush = new SolidBrush(Farbe(fill)))
                    g.FillEllipse(brush, r);
            if (stroke.IsVisible() && thickness > 0)
                using (Pen pen = new Pen(Farbe(stroke), (float)thickness))
                    g.DrawEllipse(pen, r.X, r.Y, r.Width, r.Height);
        }

        public override void DrawRectangle(OxyRect rect, OxyColor fill, OxyColor stroke, double thickness)
        {
            if (fill.IsVisible())
                using (Brush brush = new SolidBrush(Farbe(fill)))
                    g.FillRectangle(brush, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
            if (stroke.IsVisible() && thickness > 0)
                using (Pen pen = new Pen(Farbe(stroke), (float)thickness))
                    g.DrawRectangle(pen, (float)rect.Left, (float)rect.Top, (float)rect.Width, (float)rect.Height);
        }

        private static Font Schrift(string fontFamily, double fontSize, double fontWeight)
        {
            FontStyle style = fontWeight >= 700 ? FontStyle.Bold : FontStyle.Regular;
            float size = (float)(fontSize > 0 ? fontSize : 12);
            try
            {
                return new Font(string.IsNullOrEmpty(fontFamily) ? FontFamily.GenericSansSerif.Name : fontFamily, size, style, GraphicsUnit.Pixel);
            }
            catch (ArgumentException)
            {
                return new Font(FontFamily.GenericSansSerif, size, style, GraphicsUnit.Pixel);
            }
        }

        public override void DrawText(ScreenPoint p, string text, OxyColor fill, string fontFamily, double fontSize, double fontWeight, double rotation, HorizontalAlignment halign, VerticalAlignment valign, OxySize? maxSize)
        {
            if (string.IsNullOrEmpty(text) || !fill.IsVisible()) return;
            using (Font font = Schrift(fontFamily, fontSize, fontWeight))
            using (Brush brush = new SolidBrush(Farbe(fill)))
            {
                SizeF size = g.MeasureString(text, font);
                if (maxSize.HasValue)
                    size = new SizeF((float)Math.Min(size.Width, maxSize.Value.Width), (float)Math.Min(size.Height, maxSize.Value.Height));
                float dx = halign == HorizontalAlignment.Center ? -size.Width / 2 : halign == HorizontalAlignment.Right ? -size.Width : 0;
                float dy = valign == VerticalAlignment.Middle ? -size.Height / 2 : valign == VerticalAlignment.Bottom ? -size.Height : 0;
                GraphicsState state = g.Save();
                g.TranslateTransform((float)p.X, (float)p.Y);
                if (Math.Abs(rotation) > double.Epsilon) g.RotateTransform((float)rotation);
                g.DrawString(text, font, brush, new RectangleF(dx, dy, size.Width, size.Height));
                g.Restore(state);
            }
        }

        public override OxySize MeasureText(string text, string fontFamily, double fontSize, double fontWeight)
        {
            if (string.IsNullOrEmpty(text)) return OxySize.Empty;
            using (Font font = Schrift(fontFamily, fontSize, fontWeight))
            {
                SizeF size = g.MeasureString(text, font);
                return new OxySize(size.Width, size.Height);
            }
        }

        public override bool SetClip(OxyRect clippingRect)
        {
            g.SetClip(new RectangleF((float)clippingRect.Left, (float)clippingRect.Top, (float)clippingRect.Width, (float)clippingRect.Height));
            return true;
        }

        public override void ResetClip()
        {
            g.ResetClip();
        }
    }
}
