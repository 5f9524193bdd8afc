// Stand-in for VectorDraw's drawing control (VectorDraw.Professional.Control): a plain control
// that holds a document, raises the mouse events and turns clicks into drawing points for user
// actions. It paints no figures: the renderer is not rebuilt.
using System.Windows.Forms;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace VectorDraw.Professional.Control
{
    public delegate void MouseMoveEventHandler(MouseEventArgs e, ref bool cancel);

    public delegate void MouseDownEventHandler(MouseEventArgs e, ref bool cancel);

    public class VectorDrawBaseControl : UserControl
    {
        public VectorDrawBaseControl()
        {
            ActiveDocument = new vdDocument();
            ActiveDocument.m_Control = this;
        }

        public vdDocument ActiveDocument { get; private set; }

        public event MouseMoveEventHandler vdMouseMove;

        public event MouseDownEventHandler vdMouseDown;

        /// <summary>The drawing point under a pixel of the control, through the active layout's view.</summary>
        public gPoint PixelToWorld(int px, int py)
        {
            vdLayout layout = ActiveDocument.ActiveLayOut;
            int h = System.Math.Max(1, ClientSize.Height);
            double s = layout.ViewSize / h;
            gPoint c = layout.ViewCenter;
            gPoint view = new gPoint(c.x + (px - ClientSize.Width / 2.0) * s, c.y + (h / 2.0 - py) * s, c.z);
            return layout.World2ViewMatrix.GetInvertion().Transform(view);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool cancel = false;
            if (vdMouseMove != null) vdMouseMove(e, ref cancel);
            if (!cancel) base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            bool cancel = false;
            if (vdMouseDown != null) vdMouseDown(e, ref cancel);
            if (cancel) return;
            if (ActiveDocument.m_bWaitingForPoint)
            {
                if (e.Button == MouseButtons.Left) ActiveDocument.UserPoint(PixelToWorld(e.X, e.Y));
                else if (e.Button == MouseButtons.Right) ActiveDocument.UserPoint(null);
            }
            base.OnMouseDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && ActiveDocument.m_bWaitingForPoint) ActiveDocument.UserPoint(null);
            base.OnKeyDown(e);
        }
    }
}
