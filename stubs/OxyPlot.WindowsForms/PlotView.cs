// Stand-in for OxyPlot.WindowsForms (not served here): a control that shows an OxyPlot.Core model.
using System.Drawing;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    public class PlotView : Control
    {
        private PlotModel model;

        public PlotView()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
        }

        /// <summary>The model shown; setting it updates and draws it.</summary>
        public PlotModel Model
        {
            get { return model; }
            set
            {
                model = value;
                InvalidatePlot(true);
            }
        }

        public Cursor PanCursor { get; set; } = Cursors.Hand;
        public Cursor ZoomHorizontalCursor { get; set; } = Cursors.SizeWE;
        public Cursor ZoomRectangleCursor { get; set; } = Cursors.SizeNWSE;
        public Cursor ZoomVerticalCursor { get; set; } = Cursors.SizeNS;

        /// <summary>Updates the model (its data too when updateData) and draws it again.</summary>
        public void InvalidatePlot(bool updateData)
        {
            if (model != null) ((IPlotModel)model).Update(updateData);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (model == null || ClientSize.Width <= 0 || ClientSize.Height <= 0) return;
            ((IPlotModel)model).Render(new GraphicsRenderContext(e.Graphics), ClientSize.Width, ClientSize.Height);
        }
    }
}
