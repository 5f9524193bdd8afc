namespace aldenor.VDRAW
{
    public partial class CL_VdView
    {
        /// <summary>
        /// Captures the view of the document's active layout (the model unless a paper layout is
        /// active) into this object; the name stays as it is.
        /// </summary>
        public void GetActiveLayOut(VectorDraw.Professional.vdObjects.vdDocument vdDocument)
        {
            GetLayOut(vdDocument.ActiveLayOut);
        }
    }
}
