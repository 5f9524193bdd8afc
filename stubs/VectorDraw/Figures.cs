// Stand-in for VectorDraw's figures (VectorDraw.Professional.vdFigures): geometry kept in memory
// and transformed for real; the renderer that would draw them is not rebuilt.
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Render;

namespace VectorDraw.Professional.vdFigures
{
    public class vdLine : vdFigure
    {
        public gPoint StartPoint { get; set; } = new gPoint();
        public gPoint EndPoint { get; set; } = new gPoint();

        public override void Transformby(Matrix m)
        {
            StartPoint = m.Transform(StartPoint);
            EndPoint = m.Transform(EndPoint);
        }
    }

    public class vdCircle : vdFigure
    {
        public gPoint Center { get; set; } = new gPoint();
        public double Radius { get; set; }

        public override void Transformby(Matrix m)
        {
            double angle = 0, r = Radius;
            TransformDirection(m, Center, ref angle, ref r);
            Center = m.Transform(Center);
            Radius = r;
        }
    }

    public class vdText : vdFigure
    {
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public string TextString { get; set; } = "";
        public double Height { get; set; } = 1.0;
        /// <summary>The angle of the text's base line, in radians.</summary>
        public double Rotation { get; set; }
        public VdConstVerJust VerJustify { get; set; }
        public VdConstHorJust HorJustify { get; set; }

        public override void Transformby(Matrix m)
        {
            double angle = Rotation + System.Math.PI / 2.0, h = Height;
            TransformDirection(m, InsertionPoint, ref angle, ref h);
            InsertionPoint = m.Transform(InsertionPoint);
            Rotation = angle - System.Math.PI / 2.0;
            Height = h;
        }
    }

    /// <summary>A block shown at a point, scaled and turned.</summary>
    public class vdInsert : vdFigure
    {
        public vdBlock Block { get; set; }
        public gPoint InsertionPoint { get; set; } = new gPoint();
        public double Xscale { get; set; } = 1.0;
        public double Yscale { get; set; } = 1.0;
        public double Zscale { get; set; } = 1.0;
        /// <summary>In radians.</summary>
        public double Rotation { get; set; }
        public string Label { get; set; }

        public override void Transformby(Matrix m)
        {
            double angle = Rotation, s = 1.0;
            TransformDirection(m, InsertionPoint, ref angle, ref s);
            InsertionPoint = m.Transform(InsertionPoint);
            Rotation = angle;
            Xscale *= s;
            Yscale *= s;
            Zscale *= s;
        }
    }

    /// <summary>A view of the model placed on a paper layout.</summary>
    public class vdViewport : vdFigure
    {
        private Matrix m_World2View = new Matrix();

        public Matrix World2ViewMatrix
        {
            get { return m_World2View; }
            set { m_World2View = new Matrix(value); }
        }

        public vdRender.VdConstPerspectiveMod PerspectiveMod { get; set; }
        public double FocalLength { get; set; }
        public double LensAngle { get; set; }
        public vdRender.Mode RenderMode { get; set; }
        public double ViewSize { get; set; } = 100.0;
        public gPoint ViewCenter { get; set; } = new gPoint();
    }
}
