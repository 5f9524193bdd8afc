using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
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
            HatchesSetzen(doc.Model.Entities, visible);
            foreach (vdLayout layout in doc.LayOuts) HatchesSetzen(layout.Entities, visible);
            foreach (vdBlock block in doc.Blocks) HatchesSetzen(block.Entities, visible);
        }

        private static void HatchesSetzen(vdEntities entities, bool visible)
        {
            foreach (vdFigure fig in entities)
            {
                vdPolyline pl = fig as vdPolyline;
                if (pl != null && pl.HatchProperties != null) pl.HatchProperties.Visible = visible;
            }
        }
    }
}
