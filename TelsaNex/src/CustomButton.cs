// TelsaNex.CustomButton: the maker's flat, rounded touch button, written from the designers and
// the code that use it (002, 007, 009, 010, 011, 014, 015).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace TelsaNex
{
    /// <summary>
    /// Corners of a button (rounded corners, marker corner).
    /// </summary>
    [Flags]
    public enum Corners
    {
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight,
        /// <summary>
        /// The upper-case aliases carry the same bits as the named corners, so TOP_LEFT and TopLeft
        /// pass the same HasFlag tests.
        /// </summary>
        TOP_LEFT = TopLeft,
        TOP_RIGHT = TopRight,
        BOTTOM_LEFT = BottomLeft,
        BOTTOM_RIGHT = BottomRight,
    }

    /// <summary>
    /// Flat touch button with rounded corners. While pressed, or while a toggle button is Active, it
    /// shows its Active* look; disabled, its Disabled* colours. With LongPressedEnabled, holding it
    /// for LongPressTime flashes it in BlinkColor and the following Click sees IsLongPressed; the
    /// MarkerCorner triangle tells the user that a long press is possible.
    /// </summary>
    public class CustomButton : Button
    {
        /// <summary>
        /// Milliseconds a press must last to count as a long press.
        /// </summary>
        public const int LongPressTime = 1000;

        /// <summary>
        /// Started on a left press and stopped on release, on leave, or by its own first tick, so
        /// it fires at most once per press.
        /// </summary>
        private readonly Timer m_LongPressTimer = new Timer { Interval = LongPressTime };
        /// <summary>
        /// True between a left MouseDown and the next MouseUp or MouseLeave; gives the button the
        /// Active colour for the duration of the press.
        /// </summary>
        private bool m_Pressed;
        /// <summary>
        /// Set when the timer tick reaches a long press and cleared on release; in AktuelleFarbe it
        /// outranks both pressed and Active.
        /// </summary>
        private bool m_Blink;
        private bool m_Active;
        private Color m_ActiveBackColor = Color.FromArgb(255, 204, 0);
        private Image m_ActiveBackgroundImage;
        /// <summary>
        /// -1 means no separate image; at paint time an index beyond ImageList's count is ignored
        /// too.
        /// </summary>
        private int m_ActiveImageIndex = -1;
        /// <summary>
        /// Never null, because the setter turns null into empty; OnPaint reads empty as "use Text".
        /// </summary>
        private string m_ActiveText = "";
        private Color m_BorderColor = Color.Black;
        private int m_BorderWidth = 1;
        private int m_CornerRadius = 15;
        private Corners m_RoundCorners = Corners.All;
        private Color m_DisabledBackColor = Color.LightGray;
        private Color m_DisabledTextColor = Color.White;
        private bool m_DisableImage = true;
        private Color m_MarkerColor = Color.Red;
        /// <summary>
        /// The default value 0 draws no marker.
        /// </summary>
        private Corners m_MarkerCorner;

        public CustomButton()
        {
            // OnPaint draws the whole face itself, starting with a clear to the parent's colour,
            // so double buffering keeps the repaint from flickering.
            FlatStyle = FlatStyle.Flat;
            DoubleBuffered = true;
            m_LongPressTimer.Tick += LongPressTimer_Tick;
        }

        #region Eigenschaften
        /// <summary>Background while pressed or Active.</summary>
        public Color ActiveBackColor { get { return m_ActiveBackColor; } set { m_ActiveBackColor = value; Invalidate(); } }

        /// <summary>Background image while Active (null: BackgroundImage).</summary>
        public Image ActiveBackgroundImage { get { return m_ActiveBackgroundImage; } set { m_ActiveBackgroundImage = value; Invalidate(); } }

        /// <summary>Index in ImageList of the image while Active (-1: the normal image).</summary>
        public int ActiveImageIndex { get { return m_ActiveImageIndex; } set { m_ActiveImageIndex = value; Invalidate(); } }

        /// <summary>Text while Active (empty: Text).</summary>
        public string ActiveText { get { return m_ActiveText; } set { m_ActiveText = value ?? ""; Invalidate(); } }

        /// <summary>Colour the button flashes in when a long press is reached.</summary>
        public Color BlinkColor { get; set; } = Color.FromArgb(255, 204, 0);

        public Color BorderColor { get { return m_BorderColor; } set { m_BorderColor = value; Invalidate(); } }

        /// <summary>Width of the border in pixels (0: none).</summary>
        public int BorderWidth { get { return m_BorderWidth; } set { m_BorderWidth = value; Invalidate(); } }

        /// <summary>
        /// RundesRechteck caps the arc diameter at the shorter side, so large radii yield a pill
        /// shape rather than overlapping arcs.
        /// </summary>
        public int CornerRadius { get { return m_CornerRadius; } set { m_CornerRadius = value; Invalidate(); } }

        /// <summary>The corners drawn rounded.</summary>
        public Corners RoundCorners { get { return m_RoundCorners; } set { m_RoundCorners = value; Invalidate(); } }

        public Color DisabledBackColor { get { return m_DisabledBackColor; } set { m_DisabledBackColor = value; Invalidate(); } }

        public Color DisabledTextColor { get { return m_DisabledTextColor; } set { m_DisabledTextColor = value; Invalidate(); } }

        /// <summary>The image is drawn greyed while the button is disabled.</summary>
        public bool DisableImage { get { return m_DisableImage; } set { m_DisableImage = value; Invalidate(); } }

        public Color MarkerColor { get { return m_MarkerColor; } set { m_MarkerColor = value; Invalidate(); } }

        /// <summary>The corners marked with a triangle in MarkerColor (0: none).</summary>
        public Corners MarkerCorner { get { return m_MarkerCorner; } set { m_MarkerCorner = value; Invalidate(); } }

        /// <summary>The text is handed to the translation.</summary>
        public bool Translate { get; set; } = true;

        /// <summary>Each click switches Active.</summary>
        public bool IsToggle { get; set; }

        /// <summary>State of a toggle button; a Click handler sees the new state.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Active { get { return m_Active; } set { m_Active = value; Invalidate(); } }

        /// <summary>Holding the button is told apart from a short press.</summary>
        public bool LongPressedEnabled { get; set; }

        /// <summary>The click being handled ended a long press.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsLongPressed { get; private set; }
        #endregion

        #region Bedienung
        /// <summary>
        /// Cleared for any mouse button so a flag left from a press that produced no Click cannot
        /// carry over; only the left button starts the pressed look and the timer.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            IsLongPressed = false;
            if (mevent.Button == MouseButtons.Left)
            {
                m_Pressed = true;
                if (LongPressedEnabled)
                    m_LongPressTimer.Start();
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            Loslassen();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving counts as a release: the look resets and the timer stops, so dragging off
            // before LongPressTime cancels the pending long press.
            Loslassen();
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// End of a press; IsLongPressed stays for the Click that follows.
        /// </summary>
        private void Loslassen()
        {
            // Stopping here means a release before 1000 ms never sets IsLongPressed.
            m_LongPressTimer.Stop();
            m_Pressed = false;
            m_Blink = false;
            Invalidate();
        }

        private void LongPressTimer_Tick(object sender, EventArgs e)
        {
            // Stopped on the first tick, so the flag and flash happen once, 1000 ms after
            // MouseDown; the flash lasts until release.
            m_LongPressTimer.Stop();
            IsLongPressed = true;
            m_Blink = true;
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // Active flips before base raises Click, so handlers read the new state.
            if (IsToggle)
                Active = !Active;
            base.OnClick(e);
            // Cleared only after the handlers ran, so a long press counts for just the one Click
            // that follows it.
            IsLongPressed = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The timer belongs to this button and is released only on the disposing path.
            if (disposing)
                m_LongPressTimer.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Zeichnen
        /// <summary>
        /// Background colour drawn now: disabled, flashing, pressed or Active, else BackColor.
        /// </summary>
        private Color AktuelleFarbe
        {
            get
            {
                // The checks run in priority order: a disabled button never flashes or shows
                // pressed, and a flash outranks pressed and Active.
                if (!Enabled) return DisabledBackColor;
                if (m_Blink) return BlinkColor;
                if (m_Pressed || Active) return ActiveBackColor;
                return BackColor;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            Graphics g = pevent.Graphics;
            // The whole client area is cleared to the parent's colour first, so the pixels outside
            // the rounded outline blend into the container.
            g.Clear(Parent != null ? Parent.BackColor : BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // Width-1 and Height-1 keep the right and bottom edges of the path on drawable pixels.
            Rectangle Rahmen = new Rectangle(0, 0, Width - 1, Height - 1);
            using (GraphicsPath Pfad = RundesRechteck(Rahmen))
            {
                using (Brush Pinsel = new SolidBrush(AktuelleFarbe))
                    g.FillPath(Pinsel, Pfad);

                // The Active background image needs Active; merely pressing shows the normal one.
                Image Hintergrund = Active && ActiveBackgroundImage != null ? ActiveBackgroundImage : BackgroundImage;
                if (Hintergrund != null)
                {
                    // Clipping to the outline stops the image from spilling past the rounded
                    // corners.
                    g.SetClip(Pfad);
                    g.DrawImage(Hintergrund, Einpassen(Hintergrund.Size, ClientRectangle, BackgroundImageLayout));
                    g.ResetClip();
                }

                // Falls back to Image unless Active with an index inside ImageList; e.g. index 3
                // with three images uses Image.
                Image Bild = Active && ActiveImageIndex >= 0 && ImageList != null && ActiveImageIndex < ImageList.Images.Count
                    ? ImageList.Images[ActiveImageIndex] : Image;
                if (Bild != null)
                {
                    Rectangle Ziel = Ausrichten(Bild.Size, ClientRectangle, ImageAlign);
                    // The greyed image is drawn at its natural size from the target's corner,
                    // against the disabled background colour.
                    if (!Enabled && DisableImage)
                        ControlPaint.DrawImageDisabled(g, Bild, Ziel.X, Ziel.Y, AktuelleFarbe);
                    else
                        g.DrawImage(Bild, Ziel);
                }

                string Beschriftung = Active && ActiveText.Length > 0 ? ActiveText : Text;
                // Each side is inset by half the padding plus 2 px; e.g. Padding 10 all round
                // (Horizontal 20) leaves the text 12 px from every edge.
                TextRenderer.DrawText(g, Beschriftung, Font, Rectangle.Inflate(ClientRectangle, -Padding.Horizontal / 2 - 2, -Padding.Vertical / 2 - 2),
                    Enabled ? ForeColor : DisabledTextColor, TextFormat(TextAlign) | TextFormatFlags.WordBreak);

                // Inset alignment keeps a wide pen inside the path so it is not cut at the client
                // edge. It is drawn after the image and text, so it lies over them.
                if (BorderWidth > 0)
                    using (Pen Stift = new Pen(BorderColor, BorderWidth) { Alignment = PenAlignment.Inset })
                        g.DrawPath(Stift, Pfad);
            }
            // Called after the border, so the markers lie on top of everything else.
            Markieren(g);
        }

        /// <summary>
        /// Outline of the button, the corners in RoundCorners rounded with CornerRadius.
        /// </summary>
        private GraphicsPath RundesRechteck(Rectangle r)
        {
            // The arc diameter is twice the radius, capped at the shorter side and kept
            // non-negative. E.g. a 100x40 button (rectangle 99x39) gives d 30 at radius 15 and d
            // 39 at radius 30.
            int d = Math.Max(0, Math.Min(2 * CornerRadius, Math.Min(r.Width, r.Height)));
            GraphicsPath p = new GraphicsPath();
            // A square corner is a zero-length line at the corner point, so the path still passes
            // through it. The arcs run clockwise from top-left (180°, 270°, 0°, 90°).
            if (d > 0 && RoundCorners.HasFlag(Corners.TopLeft)) p.AddArc(r.Left, r.Top, d, d, 180, 90); else p.AddLine(r.Left, r.Top, r.Left, r.Top);
            if (d > 0 && RoundCorners.HasFlag(Corners.TopRight)) p.AddArc(r.Right - d, r.Top, d, d, 270, 90); else p.AddLine(r.Right, r.Top, r.Right, r.Top);
            if (d > 0 && RoundCorners.HasFlag(Corners.BottomRight)) p.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90); else p.AddLine(r.Right, r.Bottom, r.Right, r.Bottom);
            if (d > 0 && RoundCorners.HasFlag(Corners.BottomLeft)) p.AddArc(r.Left, r.Bottom - d, d, d, 90, 90); else p.AddLine(r.Left, r.Bottom, r.Left, r.Bottom);
            // Closing joins bottom-left back to top-left, which draws the left edge.
            p.CloseFigure();
            return p;
        }

        /// <summary>
        /// Triangles in MarkerColor in the corners of MarkerCorner.
        /// </summary>
        private void Markieren(Graphics g)
        {
            // Each leg s is a quarter of the shorter side, and the inset a keeps the triangle
            // clear of the rounded corner. E.g. 120x80 with radius 15 gives s 20 and a 15/3+2 = 7,
            // so top-left spans (7,7), (27,7), (7,27).
            int s = Math.Min(Width, Height) / 4;
            int a = Math.Min(CornerRadius, s) / 3 + 2;
            using (Brush Pinsel = new SolidBrush(MarkerColor))
            {
                // Each triangle has its right angle toward the corner, with its legs along the two
                // edges.
                if (MarkerCorner.HasFlag(Corners.TopLeft)) g.FillPolygon(Pinsel, new[] { new Point(a, a), new Point(a + s, a), new Point(a, a + s) });
                if (MarkerCorner.HasFlag(Corners.TopRight)) g.FillPolygon(Pinsel, new[] { new Point(Width - a, a), new Point(Width - a - s, a), new Point(Width - a, a + s) });
                if (MarkerCorner.HasFlag(Corners.BottomLeft)) g.FillPolygon(Pinsel, new[] { new Point(a, Height - a), new Point(a + s, Height - a), new Point(a, Height - a - s) });
                if (MarkerCorner.HasFlag(Corners.BottomRight)) g.FillPolygon(Pinsel, new[] { new Point(Width - a, Height - a), new Point(Width - a - s, Height - a), new Point(Width - a, Height - a - s) });
            }
        }

        /// <summary>
        /// Stretch fills the field, Zoom scales uniformly and centres, and Center centres at
        /// natural size. Any other layout, Tile included, draws the image once at natural size at
        /// the field's top-left.
        /// </summary>
        private static Rectangle Einpassen(Size Bild, Rectangle Feld, ImageLayout Layout)
        {
            switch (Layout)
            {
                case ImageLayout.Stretch:
                    return Feld;
                case ImageLayout.Zoom:
                    // The smaller ratio keeps the whole image visible; e.g. a 50x50 image in a
                    // 100x40 field gives f 0.8, i.e. 40x40 at x 30, y 0.
                    double f = Math.Min((double)Feld.Width / Bild.Width, (double)Feld.Height / Bild.Height);
                    return Ausrichten(new Size((int)(Bild.Width * f), (int)(Bild.Height * f)), Feld, ContentAlignment.MiddleCenter);
                case ImageLayout.Center:
                    return Ausrichten(Bild, Feld, ContentAlignment.MiddleCenter);
                default:
                    return new Rectangle(Feld.Location, Bild);
            }
        }

        private static Rectangle Ausrichten(Size Bild, Rectangle Feld, ContentAlignment Ausrichtung)
        {
            // Starts centred, then overrides x for the left or right column and y for the top or
            // bottom row. E.g. field 0,0,100,40 with a 20x20 image at BottomRight gives x 80, y
            // 20.
            int x = Feld.X + (Feld.Width - Bild.Width) / 2, y = Feld.Y + (Feld.Height - Bild.Height) / 2;
            if ((Ausrichtung & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0) x = Feld.X;
            if ((Ausrichtung & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) x = Feld.Right - Bild.Width;
            if ((Ausrichtung & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0) y = Feld.Y;
            if ((Ausrichtung & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) y = Feld.Bottom - Bild.Height;
            return new Rectangle(new Point(x, y), Bild);
        }

        private static TextFormatFlags TextFormat(ContentAlignment Ausrichtung)
        {
            TextFormatFlags f = TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
            // Left and Top are zero in TextFormatFlags, so removing the centre flag is what
            // actually moves the text; e.g. TopLeft yields plain Left|Top.
            if ((Ausrichtung & (ContentAlignment.TopLeft | ContentAlignment.MiddleLeft | ContentAlignment.BottomLeft)) != 0) f = (f & ~TextFormatFlags.HorizontalCenter) | TextFormatFlags.Left;
            if ((Ausrichtung & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0) f = (f & ~TextFormatFlags.HorizontalCenter) | TextFormatFlags.Right;
            if ((Ausrichtung & (ContentAlignment.TopLeft | ContentAlignment.TopCenter | ContentAlignment.TopRight)) != 0) f = (f & ~TextFormatFlags.VerticalCenter) | TextFormatFlags.Top;
            if ((Ausrichtung & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0) f = (f & ~TextFormatFlags.VerticalCenter) | TextFormatFlags.Bottom;
            return f;
        }
        #endregion
    }
}
