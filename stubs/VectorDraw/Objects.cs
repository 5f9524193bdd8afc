// Stand-in for VectorDraw's document objects (VectorDraw.Professional.vdObjects): the document
// keeps its layers, layouts, blocks, groups, selections, figures, handles and extended data in
// memory. Nothing is rendered and no drawing file (DXF) is read or written.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.vdObjects
{
    /// <summary>The number under which a document finds one of its primaries.</summary>
    public class vdHandle
    {
        public vdHandle(ulong value)
        {
            Value = value;
        }

        public ulong Value { get; private set; }

        public override bool Equals(object obj)
        {
            vdHandle h = obj as vdHandle;
            return h != null && h.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString("X");
        }
    }

    /// <summary>Anything a document holds: it has a handle there and extended data (XProperties).</summary>
    public class vdPrimary
    {
        private vdXProperties m_XProperties;

        public vdHandle Handle { get; internal set; }

        public vdDocument Document { get; internal set; }

        public vdXProperties XProperties
        {
            get
            {
                if (m_XProperties == null) m_XProperties = new vdXProperties();
                return m_XProperties;
            }
        }
    }

    /// <summary>One entry of extended data.</summary>
    public class vdXProperty
    {
        public string Name { get; set; }

        public object PropValue { get; set; }
    }

    /// <summary>A colour given by index (1 red ... 7 black/white, 8 dark grey, 9 light grey) or as a system colour.</summary>
    public class vdColor
    {
        private static readonly Color[] s_Index =
        {
            Color.Black, Color.Red, Color.Yellow, Color.Lime, Color.Cyan, Color.Blue, Color.Magenta,
            Color.Black, Color.DimGray, Color.LightGray,
        };

        public vdColor(Color color)
        {
            SystemColor = color;
            ColorIndex = -1;
        }

        public vdColor(short index)
        {
            ColorIndex = index;
            SystemColor = index >= 0 && index < s_Index.Length ? s_Index[index] : Color.Black;
        }

        /// <summary>The index, or -1 for a colour given as a system colour.</summary>
        public short ColorIndex { get; private set; }

        public Color SystemColor { get; private set; }
    }

    public class vdTextstyle : vdPrimary
    {
        public string Name { get; set; }

        public double Height { get; set; }
    }

    public class vdDocument
    {
        private readonly Dictionary<ulong, vdPrimary> m_Handles = new Dictionary<ulong, vdPrimary>();
        private ulong m_NextHandle = 1;
        private vdLayout m_ActiveLayOut;
        // The point the current user action waits for (see vdActionUtility.getUserPoint).
        internal bool m_bWaitingForPoint;
        internal gPoint m_UserPoint;
        internal Control.VectorDrawBaseControl m_Control;

        public vdDocument()
        {
            Layers = new vdLayers(this);
            LayOuts = new vdLayouts(this);
            Blocks = new vdBlocks(this);
            Groups = new vdGroups(this);
            Selections = new vdSelections(this);
            ActiveLayer = Layers.Add("0");
            Model = new vdLayout(this, "Model");
            Register(Model);
            ActiveTextStyle = new vdTextstyle { Name = "Standard", Height = 1.0 };
            Register(ActiveTextStyle);
            ActivePenColor = new vdColor(Color.Black);
            CommandAction = new vdCommandAction(this);
            ActionUtility = new vdActionUtility(this);
        }

        public vdLayers Layers { get; private set; }
        public vdLayouts LayOuts { get; private set; }
        public vdBlocks Blocks { get; private set; }
        public vdGroups Groups { get; private set; }
        public vdSelections Selections { get; private set; }
        public vdCommandAction CommandAction { get; private set; }
        public vdActionUtility ActionUtility { get; private set; }

        /// <summary>The model space layout.</summary>
        public vdLayout Model { get; private set; }

        /// <summary>The layout being shown; the model unless a layout of LayOuts is set.</summary>
        public vdLayout ActiveLayOut
        {
            get { return m_ActiveLayOut ?? Model; }
            set { m_ActiveLayOut = value; }
        }

        public vdLayer ActiveLayer { get; set; }
        public vdTextstyle ActiveTextStyle { get; set; }
        public vdColor ActivePenColor { get; set; }

        /// <summary>The world-to-view matrix of the active layout.</summary>
        public Matrix World2ViewMatrix
        {
            get { return ActiveLayOut.World2ViewMatrix; }
            set { ActiveLayOut.World2ViewMatrix = value; }
        }

        internal void Register(vdPrimary p)
        {
            p.Document = this;
            if (p.Handle == null) p.Handle = new vdHandle(m_NextHandle++);
            m_Handles[p.Handle.Value] = p;
        }

        internal void Unregister(vdPrimary p)
        {
            if (p.Handle != null) m_Handles.Remove(p.Handle.Value);
        }

        /// <summary>The primary with that handle if it is of the given type (or derived from it), else null; null for a null handle.</summary>
        public vdPrimary FindFromHandle(vdHandle handle, Type type)
        {
            vdPrimary p;
            if (handle == null || !m_Handles.TryGetValue(handle.Value, out p)) return null;
            return type == null || type.IsInstanceOfType(p) ? p : null;
        }

        /// <summary>Asks the control showing the document to paint again (the stand-in paints no figures).</summary>
        public void Redraw(bool refresh)
        {
            if (m_Control != null) m_Control.Invalidate();
        }

        /// <summary>Writes to the command line, here the console; null ends a prompt.</summary>
        public void Prompt(string text)
        {
            if (text != null) Console.Out.Write(text);
        }

        /// <summary>Hands typed input to the running user action: "x,y" or "x,y,z" answers a point request.</summary>
        public void SendCommandActionString(string text)
        {
            if (!m_bWaitingForPoint || text == null) return;
            string[] parts = text.Split(',');
            double[] v = new double[3];
            if (parts.Length < 2 || parts.Length > 3) return;
            for (int i = 0; i < parts.Length; i++)
                if (!double.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out v[i])) return;
            UserPoint(new gPoint(v[0], v[1], v[2]));
        }

        internal void UserPoint(gPoint p)
        {
            m_UserPoint = p;
            m_bWaitingForPoint = false;
        }
    }

    /// <summary>Interactive input of the document's user.</summary>
    public class vdActionUtility
    {
        private readonly vdDocument m_Doc;

        internal vdActionUtility(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>
        /// Waits for a point: a left click on the control showing the document, or typed
        /// coordinates (SendCommandActionString). Esc, a right click or CommandAction.Cancel cancel;
        /// a document shown by no control cannot be asked and gives Cancel.
        /// </summary>
        public StatusCode getUserPoint(out gPoint point)
        {
            point = null;
            Control.VectorDrawBaseControl control = m_Doc.m_Control;
            if (control == null || control.IsDisposed) return StatusCode.Cancel;
            m_Doc.m_UserPoint = null;
            m_Doc.m_bWaitingForPoint = true;
            while (m_Doc.m_bWaitingForPoint && !control.IsDisposed)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            m_Doc.m_bWaitingForPoint = false;
            point = m_Doc.m_UserPoint;
            return point != null ? StatusCode.Success : StatusCode.Cancel;
        }
    }

    /// <summary>The document's commands that the project runs.</summary>
    public class vdCommandAction
    {
        private readonly vdDocument m_Doc;

        // Standard views: azimuth and tilt in degrees (see Matrix.SetToViewAngles).
        private static readonly Dictionary<string, double[]> s_Views = new Dictionary<string, double[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "VTop", new[] { 270.0, 90.0 } },
            { "VBottom", new[] { 270.0, -90.0 } },
            { "VFront", new[] { 270.0, 0.0 } },
            { "VBack", new[] { 90.0, 0.0 } },
            { "VLeft", new[] { 180.0, 0.0 } },
            { "VRight", new[] { 0.0, 0.0 } },
        };

        internal vdCommandAction(vdDocument doc)
        {
            m_Doc = doc;
        }

        /// <summary>Sets the active layout to a standard view (VTop, VBottom, VFront, VBack, VLeft, VRight); false for another name.</summary>
        public bool View3D(string view)
        {
            double[] a;
            if (view == null || !s_Views.TryGetValue(view, out a)) return false;
            Matrix m = new Matrix();
            m.SetToViewAngles(Globals.DegreesToRadians(a[0]), Globals.DegreesToRadians(a[1]), 0.0);
            m_Doc.ActiveLayOut.World2ViewMatrix = m;
            return true;
        }

        /// <summary>Cancels the user action that waits for input.</summary>
        public void Cancel()
        {
            m_Doc.UserPoint(null);
        }

        /// <summary>Rotates the selection about the base point: by an angle in degrees, or "USER" to the direction of a point the user gives.</summary>
        public bool CmdRotate(vdSelection selection, gPoint basePoint, object angle)
        {
            double rad;
            gPoint p;
            if (TryNumber(angle, out rad)) rad = Globals.DegreesToRadians(rad);
            else if (m_Doc.ActionUtility.getUserPoint(out p) == StatusCode.Success) rad = Math.Atan2(p.y - basePoint.y, p.x - basePoint.x);
            else return false;
            Matrix m = new Matrix();
            m.TranslateMatrix(basePoint * -1.0);
            m.RotateZMatrix(rad);
            m.TranslateMatrix(basePoint);
            return Transform(selection, m);
        }

        /// <summary>Scales the selection about the base point: by a factor, or "USER" by the distance of a point the user gives.</summary>
        public bool CmdScale(vdSelection selection, gPoint basePoint, object factor)
        {
            double f;
            gPoint p;
            if (!TryNumber(factor, out f))
            {
                if (m_Doc.ActionUtility.getUserPoint(out p) != StatusCode.Success) return false;
                f = basePoint.Distance3D(p);
            }
            if (f <= 0) return false;
            Matrix m = new Matrix();
            m.TranslateMatrix(basePoint * -1.0);
            m.ScaleMatrix(f, f, f);
            m.TranslateMatrix(basePoint);
            return Transform(selection, m);
        }

        private static bool TryNumber(object value, out double d)
        {
            d = 0;
            if (value is double) { d = (double)value; return true; }
            string s = value as string;
            return s != null && double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        private bool Transform(vdSelection selection, Matrix m)
        {
            if (selection == null || selection.Count == 0) return false;
            foreach (vdFigure f in selection)
                f.Transformby(m);
            m_Doc.Redraw(true);
            return true;
        }
    }
}
