/*
 * Names two options as enum members, numbered 1 and 2.
 */
using VectorDraw.Geometry;
using VectorDraw.Render;

namespace aldenor.DGM_VD
{
    public enum eDynDGM_Algorithmus
    {
        /// <summary>
        /// Numbering starts at 1, so the default value 0 matches no member.
        /// </summary>
        Using_DGM = 1,
        Using_Grid2D = 2,
    }
}
