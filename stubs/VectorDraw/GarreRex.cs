// Stand-in for VectorDraw, continued: what GarreRex (011) calls of the CAD component on its map
// (document setup, zoom, pan, grip selection, layers, line types, polylines with hatch, point
// lists and their outline). As everywhere in this stand-in nothing is rendered and no drawing
// file is read: Open only checks that the file is there.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Geometry
{
    /// <summary>A list of points.</summary>
    public class gPoints : List<gPoint>, ICloneable
    {
        public gPoints()
        {
        }

        public gPoints(IEnumerable<gPoint> points)
            : base(points)
        {
        }

        /// <summary>A copy with copies of the points.</summary>
        public object Clone()
        {
            gPoints c = new gPoints();
            foreach (gPoint p in this) c.Add(new gPoint(p));
            return c;
        }

        /// <summary>The convex outline of the points (counter-clockwise, without repeating the first).</summary>
        public gPoints GetOutlineBoundary()
        {
            List<gPoint> p = new List<gPoint>(this);
            p.Sort((a, b) => a.x != b.x ? a.x.CompareTo(b.x) : a.y.CompareTo(b.y));
            gPoints hull = new gPoints();
            if (p.Count < 3)
            {
                hull.AddRange(p);
                return hull;
            }
            gPoint[] h = new gPoint[2 * p.Count];
            int k = 0;
            for (int i = 0; i < p.Count; i++)
            {
                while (k >= 2 && Cross(h[k - 2], h[k - 1], p[i]) <= 0) k--;
                h[k++] = p[i];
            }
            for (int i = p.Count - 2, t = k + 1; i >= 0; i--)
            {
                while (k >= t && Cross(h[k - 2], h[k - 1], p[i]) <= 0) k--;
                h[k++] = p[i];
            }
            for (int i = 0; i < k - 1; i++) hull.Add(h[i]);
            return hull;
        }

        private static double Cross(gPoint o, gPoint a, gPoint b)
        {
            return (a.x - o.x) * (b.y - o.y) - (a.y - o.y) * (b.x - o.x);
        }

        /// <summary>The signed area of the polygon through the points (positive counter-clockwise).</summary>
        public double Area()
        {
            double a = 0;
            for (int i = 0; i < Count; i++)
            {
                gPoint p = this[i], q = this[(i + 1) % Count];
                a += p.x * q.y - q.x * p.y;
            }
            return a / 2.0;
        }

        /// <summary>The bounding box of the points; an empty box for no points.</summary>
        public Box GetBox()
        {
            Box b = new Box();
            foreach (gPoint p in this) b.AddPoint(p);
            return b;
        }
    }

    /// <summary>An axis-parallel box.</summary>
    public class Box
    {
        public bool IsEmpty { get; private set; } = true;
        public double Left { get; private set; }
        public double Right { get; private set; }
        public double Bottom { get; private set; }
        public double Top { get; private set; }

        public void AddPoint(gPoint p)
        {
            if (IsEmpty)
            {
                Left = Right = p.x;
                Bottom = Top = p.y;
                IsEmpty = false;
                return;
            }
            Left = Math.Min(Left, p.x);
            Right = Math.Max(Right, p.x);
            Bottom = Math.Min(Bottom, p.y);
            Top = Math.Max(Top, p.y);
        }
    }

    public partial class Matrix
    {
        /// <summary>The translation part of the matrix.</summary>
        public gPoint Offset
        {
            get { return new gPoint(A03, A13, A23); }
            set { A03 = value.x; A13 = value.y; A23 = value.z; }
        }
    }
}

namespace VectorDraw.Professional.Constants
{
    public enum VdConstPlineFlag
    {
        PlFlagOPEN = 0,
        PlFlagCLOSE = 1,
    }

    public enum VdConstFill
    {
        VdFillModeNone = 0,
        VdFillModeSolid = 1,
        VdFillModeHatch = 2,
    }
}

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>The colours of a document.</summary>
    public class vdPalette
    {
        public Color Background { get; set; } = Color.Black;
    }

    /// <summary>A line type (dash pattern) of a document.</summary>
    public class vdLinetype : vdPrimary
    {
        public string Name { get; set; }
    }

    /// <summary>How a filled figure is filled.</summary>
    public class vdHatchProperties
    {
        public vdHatchProperties(VdConstFill fillMode)
        {
            FillMode = fillMode;
        }

        public VdConstFill FillMode { get; set; }

        public vdColor FillColor { get; set; }

        /// <summary>False hides the fill, the outline stays.</summary>
        public bool Visible { get; set; } = true;
    }

    /// <summary>Settings of the render that user actions draw with.</summary>
    public class vdActionRender
    {
        private readonly vdDocument m_Doc;

        internal vdActionRender(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>Drawing units per pixel of the control showing the active layout.</summary>
        public double PixelSize
        {
            get
            {
                int h = m_Doc.m_Control == null ? 0 : m_Doc.m_Control.ClientSize.Height;
                return m_Doc.ActiveLayOut.ViewSize / Math.Max(1, h);
            }
        }

        public vdGlobalRenderProperties GlobalProperties { get; } = new vdGlobalRenderProperties();
    }

    public class vdGlobalRenderProperties
    {
        /// <summary>The size of a grip in pixels.</summary>
        public int GripSize { get; set; } = 10;
    }

    public partial class vdDocument
    {
        public enum InsUnitsEnum
        {
            ieUnitless = 0,
            ieMeters = 6,
        }

        public delegate void GripSelectionModifiedEventHandler(object sender, vdLayout layout, vdSelection gripSelection);

        /// <summary>Raised when figures are picked on the control (see VectorDrawBaseControl.EnableAutoGripOn).</summary>
        public event GripSelectionModifiedEventHandler GripSelectionModified;

        private vdPalette m_Palette;
        private vdLinetypes m_LineTypes;
        private vdActionRender m_ActionRender;
        internal bool m_bPanning;
        internal Point m_PanLast;

        public vdPalette Palette { get { return m_Palette ?? (m_Palette = new vdPalette()); } }

        public vdLinetypes LineTypes { get { return m_LineTypes ?? (m_LineTypes = new vdLinetypes(this)); } }

        public vdActionRender ActiveActionRender { get { return m_ActionRender ?? (m_ActionRender = new vdActionRender(this)); } }

        /// <summary>The layout user actions work in: the active one.</summary>
        public vdLayout ActionLayout { get { return ActiveLayOut; } }

        public bool EnableAutoFocus { get; set; }

        public bool ShowUCSAxis { get; set; } = true;

        public InsUnitsEnum InsUnits { get; set; }

        /// <summary>The file the document was opened from, empty for a new one.</summary>
        public string FileName { get; private set; } = string.Empty;

        /// <summary>The drawing point under a pixel of the control showing the document.</summary>
        public gPoint CursorPos(Point pixel)
        {
            return m_Control != null ? m_Control.PixelToWorld(pixel.X, pixel.Y) : new gPoint(pixel.X, pixel.Y);
        }

        /// <summary>Removes every figure, block, group and layer but "0"; the view is kept.</summary>
        public void ClearAll()
        {
            Leeren(Model.Entities);
            foreach (vdLayout l in LayOuts) Leeren(l.Entities);
            Leeren(Blocks);
            Leeren(Groups);
            Leeren(Selections);
            foreach (vdLayer l in new List<vdLayer>(Layers))
                if (!string.Equals(l.Name, "0")) Layers.RemoveItem(l);
            ActiveLayer = Layers.FindName("0");
        }

        private static void Leeren<T>(vdCollection<T> c) where T : class
        {
            foreach (T item in new List<T>(c)) c.RemoveItem(item);
        }

        /// <summary>An empty document with a fresh view.</summary>
        public void New()
        {
            ClearAll();
            Model.World2ViewMatrix = new Matrix();
            Model.ViewCenter = new gPoint();
            Model.ViewSize = 100.0;
            FileName = string.Empty;
        }

        /// <summary>Takes the drawing file's name; the stand-in reads no drawing, false when the file is not there.</summary>
        public bool Open(string fileName)
        {
            if (string.IsNullOrEmpty(fileName) || !System.IO.File.Exists(fileName)) return false;
            FileName = fileName;
            return true;
        }

        internal void OnGripSelection(vdSelection selection)
        {
            if (GripSelectionModified != null) GripSelectionModified(this, ActiveLayOut, selection);
        }

        /// <summary>Sets the view to the window of the two corners (drawing coordinates).</summary>
        internal void ZoomWindow(gPoint a, gPoint b)
        {
            vdLayout layout = ActiveLayOut;
            gPoint va = layout.World2ViewMatrix.Transform(a), vb = layout.World2ViewMatrix.Transform(b);
            double w = Math.Abs(vb.x - va.x), h = Math.Abs(vb.y - va.y);
            double aspect = m_Control != null && m_Control.ClientSize.Height > 0 ? (double)m_Control.ClientSize.Width / m_Control.ClientSize.Height : 1.0;
            layout.ViewCenter = new gPoint((va.x + vb.x) / 2, (va.y + vb.y) / 2, 0);
            double size = Math.Max(h, w / aspect);
            if (size > 0 && !double.IsInfinity(size) && !double.IsNaN(size)) layout.ViewSize = size;
            Redraw(true);
        }

        /// <summary>The box of the points that make up the figures of the active layout.</summary>
        internal Box Extents()
        {
            Box b = new Box();
            foreach (vdFigure f in ActiveLayOut.Entities)
            {
                if (f.Deleted) continue;
                if (f is vdLine) { b.AddPoint(((vdLine)f).StartPoint); b.AddPoint(((vdLine)f).EndPoint); }
                else if (f is vdCircle) { vdCircle c = (vdCircle)f; b.AddPoint(new gPoint(c.Center.x - c.Radius, c.Center.y - c.Radius)); b.AddPoint(new gPoint(c.Center.x + c.Radius, c.Center.y + c.Radius)); }
                else if (f is vdInsert) b.AddPoint(((vdInsert)f).InsertionPoint);
                else if (f is vdText) b.AddPoint(((vdText)f).InsertionPoint);
                else if (f is vdPolyline) foreach (gPoint p in ((vdPolyline)f).VertexList) b.AddPoint(p);
            }
            return b;
        }
    }

    public partial class vdActionUtility
    {
        /// <summary>Starts panning: dragging on the control moves the view until CommandAction.Cancel1.</summary>
        public void getUserPan()
        {
            m_Doc.m_bPanning = true;
        }
    }

    public partial class vdCommandAction
    {
        /// <summary>
        /// Zoom: "W" to the window of two points, "S" by a scale factor (above 1 zooms in), "E" to
        /// the extents of the drawing.
        /// </summary>
        public bool Zoom(string mode, object arg1, object arg2)
        {
            vdLayout layout = m_Doc.ActiveLayOut;
            switch ((mode ?? string.Empty).ToUpperInvariant())
            {
                case "W":
                    gPoint a = arg1 as gPoint, b = arg2 as gPoint;
                    if (a == null || b == null) return false;
                    m_Doc.ZoomWindow(a, b);
                    return true;
                case "S":
                    double f;
                    if (!TryNumber(arg1, out f) || f <= 0) return false;
                    layout.ViewSize /= f;
                    m_Doc.Redraw(true);
                    return true;
                case "E":
                    Box box = m_Doc.Extents();
                    if (box.IsEmpty) return false;
                    m_Doc.ZoomWindow(new gPoint(box.Left, box.Bottom), new gPoint(box.Right, box.Top));
                    return true;
            }
            return false;
        }

        /// <summary>Cancels the running user action (point request or pan).</summary>
        public void Cancel1()
        {
            m_Doc.m_bPanning = false;
            Cancel();
        }
    }
}

namespace VectorDraw.Professional.vdCollections
{
    public class vdLinetypes : vdNamedCollection<vdLinetype>
    {
        internal vdLinetypes(vdDocument owner)
            : base(owner, l => l.Name, n => new vdLinetype { Name = n })
        {
        }
    }
}

namespace VectorDraw.Professional.vdPrimaries
{
    public partial class vdLayer
    {
        /// <summary>A locked layer's figures cannot be picked or changed.</summary>
        public bool Lock { get; set; }

        public vdColor PenColor { get; set; }

        /// <summary>Belongs to the document without being registered in one of its collections yet.</summary>
        public void SetUnRegisterDocument(vdDocument doc)
        {
            Document = doc;
        }

        public void setDocumentDefaults()
        {
            if (Document != null) PenColor = Document.ActivePenColor;
        }
    }
}

namespace VectorDraw.Professional.vdFigures
{
    public partial class vdLine
    {
        public vdLinetype LineType { get; set; }

        public double LineTypeScale { get; set; } = 1.0;
    }

    /// <summary>A polyline through its vertices, closed by Flag, filled by HatchProperties.</summary>
    public class vdPolyline : vdFigure
    {
        public vdPolyline()
        {
        }

        public vdPolyline(vdDocument doc, gPoints vertices)
        {
            Document = doc;
            VertexList = vertices ?? new gPoints();
            if (doc != null) PenColor = doc.ActivePenColor;
        }

        public gPoints VertexList { get; set; } = new gPoints();

        public VdConstPlineFlag Flag { get; set; }

        public vdHatchProperties HatchProperties { get; set; }

        public override void Transformby(Matrix m)
        {
            for (int i = 0; i < VertexList.Count; i++) VertexList[i] = m.Transform(VertexList[i]);
        }
    }
}

namespace VectorDraw.Professional.Control
{
    public partial class VectorDrawBaseControl
    {
        private bool m_AutoGrip;

        /// <summary>The stand-in reads no DXF anyway.</summary>
        public bool DisableVdrawDxf { get; set; }

        /// <summary>
        /// A left click near an insert of the active layout (within a grip size) picks it: the
        /// document raises GripSelectionModified with it. Dragging while panning moves the view.
        /// </summary>
        public bool EnableAutoGripOn
        {
            get { return m_AutoGrip; }
            set
            {
                if (value && !m_AutoGrip) { MouseDown += Grip_MouseDown; MouseMove += Pan_MouseMove; }
                if (!value && m_AutoGrip) { MouseDown -= Grip_MouseDown; MouseMove -= Pan_MouseMove; }
                m_AutoGrip = value;
            }
        }

        private void Grip_MouseDown(object sender, MouseEventArgs e)
        {
            vdDocument doc = ActiveDocument;
            doc.m_PanLast = e.Location;
            if (e.Button != MouseButtons.Left || doc.m_bPanning || doc.m_bWaitingForPoint) return;
            gPoint p = PixelToWorld(e.X, e.Y);
            double tolerance = doc.ActiveActionRender.PixelSize * doc.ActiveActionRender.GlobalProperties.GripSize;
            vdInsert best = null;
            double bestDistance = tolerance;
            foreach (vdFigure f in doc.ActiveLayOut.Entities)
            {
                vdInsert ins = f as vdInsert;
                if (ins == null || ins.Deleted || (ins.Layer != null && ins.Layer.Lock)) continue;
                double d = Math.Sqrt(Math.Pow(ins.InsertionPoint.x - p.x, 2) + Math.Pow(ins.InsertionPoint.y - p.y, 2));
                if (d <= bestDistance) { best = ins; bestDistance = d; }
            }
            if (best == null) return;
            vdSelection selection = doc.Selections.Add("GripSelection");
            selection.AddItem(best);
            doc.OnGripSelection(selection);
        }

        private void Pan_MouseMove(object sender, MouseEventArgs e)
        {
            vdDocument doc = ActiveDocument;
            if (!doc.m_bPanning || e.Button != MouseButtons.Left) return;
            double s = doc.ActiveActionRender.PixelSize;
            gPoint c = doc.ActiveLayOut.ViewCenter;
            doc.ActiveLayOut.ViewCenter = new gPoint(c.x - (e.X - doc.m_PanLast.X) * s, c.y + (e.Y - doc.m_PanLast.Y) * s, c.z);
            doc.m_PanLast = e.Location;
            doc.Redraw(true);
        }
    }
}
