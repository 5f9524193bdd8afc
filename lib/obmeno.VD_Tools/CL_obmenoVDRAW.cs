using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace obmeno.VD_Tools
{
    /// <summary>
    /// The maker's drawing helpers, written from GarreRex's calls.
    /// </summary>
    public static class CL_obmenoVDRAW
    {
        /// <summary>
        /// Shows or hides every hatch (filled area) of the document: in the layouts and in the
        /// blocks that inserts draw.
        /// </summary>
        public static void SetVisibilityOfAllHatches(vdDocument doc, bool visible)
        {
            if (doc == null) return;
            foreach (vdFigure fig in doc.Model.Entities)
                if (fig.HatchProperties != null) fig.HatchProperties.Visible = visible;
            foreach (vdLayout layout in doc.LayOuts)
                foreach (vdFigure fig in layout.Entities)
                    if (fig.HatchProperties != null) fig.HatchProperties.Visible = visible;
            foreach (vdBlock block in doc.Blocks)
                foreach (vdFigure fig in block.Entities)
                    if (fig.HatchProperties != null) fig.HatchProperties.Visible = visible;
        }
    }
}
