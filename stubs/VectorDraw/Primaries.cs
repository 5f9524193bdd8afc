// Stand-in for VectorDraw's primaries (VectorDraw.Professional.vdPrimaries): figures, layers,
// layouts with their view settings, and blocks, all kept in memory. Nothing is rendered.
using System;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Render;

namespace VectorDraw.Professional.vdPrimaries
{
    /// <summary>A drawable entity.</summary>
    public class vdFigure : vdPrimary
    {
        public vdLayer Layer { get; set; }

        public vdColor PenColor { get; set; }

        public double PenWidth { get; set; }

        /// <summary>A deleted figure stays in its collection, marked.</summary>
        public bool Deleted { get; set; }

        /// <summary>Recomputes what the renderer draws; the stand-in keeps nothing to recompute.</summary>
        public virtual void Update()
        {
        }

        public void Invalidate()
        {
            if (Document != null) Document.Redraw(false);
        }

        /// <summary>Applies a transformation to the figure's geometry.</summary>
        public virtual void Transformby(Matrix m)
        {
        }

        // A direction angle and a length after a transformation: the image of the vector
        // (length, angle) placed at the point p.
        internal static void TransformDirection(Matrix m, gPoint p, ref double angle, ref double length)
        {
            gPoint a = m.Transform(p);
            gPoint b = m.Transform(new gPoint(p.x + length * Math.Cos(angle), p.y + length * Math.Sin(angle), p.z));
            angle = Math.Atan2(b.y - a.y, b.x - a.x);
            length = a.Distance3D(b);
        }
    }

    public class vdLayer : vdPrimary
    {
        public string Name { get; set; }
    }

    /// <summary>A model or paper space with its entities and its view.</summary>
    public class vdLayout : vdPrimary
    {
        private Matrix m_World2View = new Matrix();

        public vdLayout(vdDocument doc, string name)
        {
            Document = doc;
            Name = name;
            Entities = new vdEntities(doc);
            Render = new vdRender(this);
            ViewCenter = new gPoint();
            ViewSize = 100.0;
        }

        public string Name { get; set; }

        public vdEntities Entities { get; private set; }

        public vdRender Render { get; private set; }

        /// <summary>World to view coordinates; the getter gives the layout's own matrix, the setter stores a copy.</summary>
        public Matrix World2ViewMatrix
        {
            get { return m_World2View; }
            set { m_World2View = new Matrix(value); }
        }

        public vdRender.VdConstPerspectiveMod PerspectiveMod { get; set; }
        public double FocalLength { get; set; }
        public double LensAngle { get; set; }
        public vdRender.Mode RenderMode { get; set; }

        /// <summary>The height of the view in drawing units.</summary>
        public double ViewSize { get; set; }

        /// <summary>The center of the view, in view coordinates.</summary>
        public gPoint ViewCenter { get; set; }
    }

    /// <summary>A named set of entities that inserts show.</summary>
    public class vdBlock : vdPrimary
    {
        public vdBlock(vdDocument doc, string name)
        {
            Name = name;
            Entities = new vdEntities(doc);
        }

        public string Name { get; set; }

        public vdEntities Entities { get; private set; }
    }
}
