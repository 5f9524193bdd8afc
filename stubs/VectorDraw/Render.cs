// Stand-in for VectorDraw's render (VectorDraw.Render): the view settings and the projection
// matrix of a layout. Nothing is drawn: the renderer is not rebuilt.
using VectorDraw.Geometry;

namespace VectorDraw.Render
{
    public class vdRender
    {
        public enum VdConstPerspectiveMod
        {
            vdParallel = 0,
            vdPerspective = 1,
        }

        public enum Mode
        {
            Wire2d = 0,
            Wire3d = 1,
            Hide = 2,
            Shade = 3,
            Render = 4,
        }

        private readonly Professional.vdPrimaries.vdLayout m_Layout;

        internal vdRender(Professional.vdPrimaries.vdLayout layout)
        {
            m_Layout = layout;
        }

        /// <summary>
        /// View coordinates to the unit square of the view (parallel projection): the view center
        /// goes to (0,0,0), and half the view size to 1.
        /// </summary>
        public Matrix ProjectionMatrix
        {
            get
            {
                Matrix p = new Matrix();
                gPoint c = m_Layout.ViewCenter;
                p.TranslateMatrix(-c.x, -c.y, -c.z);
                double s = m_Layout.ViewSize > 0 ? 2.0 / m_Layout.ViewSize : 1.0;
                p.ScaleMatrix(s, s, s);
                return p;
            }
        }
    }
}
