using System;
using System.Drawing;

using aldenor.GEO;

using VectorDraw.Actions;
using VectorDraw.Geometry;
using VectorDraw.Professional.Constants;
using VectorDraw.Professional.vdCollections;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

namespace aldenor.VDRAW
{
    /// <summary>
    /// Drawing helpers: each Create method adds one figure to the active layout of the document, on
    /// the named layer (made if the document has none of that name), writes the given extended
    /// data onto it and returns its handle.
    /// </summary>
    public static class CL_aldenorVDRAW
    {
        public static vdHandle CreateLine(vdDocument clVdDocument, Point3D clStart, Point3D clEnde, double dLineWidth, string csLayer, short sColor, CL_aldenorXData clXData)
        {
            vdLine clLine = new vdLine();
            clLine.StartPoint = New_gPoint(clStart);
            clLine.EndPoint = New_gPoint(clEnde);
            clLine.PenWidth = dLineWidth;
            clLine.PenColor = new vdColor(sColor);
            return AddFigure(clVdDocument, clLine, csLayer, clXData);
        }

        public static vdHandle CreateLine(vdDocument clVdDocument, Point3D clStart, Point3D clEnde, string csLayer, short sColor, double dLineWidth, CL_aldenorXData clXData)
        {
            return CreateLine(clVdDocument, clStart, clEnde, dLineWidth, csLayer, sColor, clXData);
        }

        /// <summary>A text; the angle is in radians.</summary>
        public static vdHandle CreateText(vdDocument clVdDocument, Point3D clPunkt, string csText, VdConstVerJust eVerJust, VdConstHorJust eHorJust, double dHeight, double dAngle, string csLayer, short sColor, CL_aldenorXData clXData)
        {
            return CreateText(clVdDocument, clPunkt, csText, eVerJust, eHorJust, dHeight, dAngle, csLayer, new vdColor(sColor), clXData);
        }

        public static vdHandle CreateText(vdDocument clVdDocument, Point3D clPunkt, string csText, VdConstVerJust eVerJust, VdConstHorJust eHorJust, double dHeight, double dAngle, string csLayer, Color clColor, CL_aldenorXData clXData)
        {
            return CreateText(clVdDocument, clPunkt, csText, eVerJust, eHorJust, dHeight, dAngle, csLayer, new vdColor(clColor), clXData);
        }

        private static vdHandle CreateText(vdDocument clVdDocument, Point3D clPunkt, string csText, VdConstVerJust eVerJust, VdConstHorJust eHorJust, double dHeight, double dAngle, string csLayer, vdColor clColor, CL_aldenorXData clXData)
        {
            vdText clText = new vdText();
            clText.InsertionPoint = New_gPoint(clPunkt);
            clText.TextString = csText ?? "";
            clText.VerJustify = eVerJust;
            clText.HorJustify = eHorJust;
            clText.Height = dHeight;
            clText.Rotation = dAngle;
            clText.PenColor = clColor;
            return AddFigure(clVdDocument, clText, csLayer, clXData);
        }

        public static vdHandle CreateCircle(vdDocument clVdDocument, Point3D clMitte, double dRadius, string csLayer)
        {
            vdCircle clCircle = new vdCircle();
            clCircle.Center = New_gPoint(clMitte);
            clCircle.Radius = dRadius;
            clCircle.PenColor = clVdDocument.ActivePenColor;
            return AddFigure(clVdDocument, clCircle, csLayer, null);
        }

        /// <summary>
        /// Inserts the named block at the point, scaled and turned (radians). A block the document
        /// does not hold is added empty under that name, so the insert keeps its name.
        /// </summary>
        public static vdHandle BlockInsert_HDL(vdDocument clVdDocument, string csBlockName, Point3D clPunkt, double dScale, double dAngle, string csLayer, CL_aldenorXData clXData = null)
        {
            vdInsert clInsert = new vdInsert();
            clInsert.Block = clVdDocument.Blocks.FindName(csBlockName) ?? clVdDocument.Blocks.Add(csBlockName);
            clInsert.InsertionPoint = New_gPoint(clPunkt);
            clInsert.Xscale = dScale;
            clInsert.Yscale = dScale;
            clInsert.Zscale = dScale;
            clInsert.Rotation = dAngle;
            clInsert.PenColor = clVdDocument.ActivePenColor;
            return AddFigure(clVdDocument, clInsert, csLayer, clXData);
        }

        /// <summary>Asks the user for a point, showing the prompt on the command line.</summary>
        public static StatusCode GetPoint(vdDocument clVdDocument, out gPoint clPunkt, string csPrompt)
        {
            clVdDocument.Prompt(csPrompt);
            StatusCode enStatus = clVdDocument.ActionUtility.getUserPoint(out clPunkt);
            clVdDocument.Prompt(null);
            return enStatus;
        }

        public static Point3D New_Point3D(gPoint clPunkt)
        {
            return new Point3D(clPunkt.x, clPunkt.y, clPunkt.z);
        }

        /// <summary>Adds the figure to the group of that name, made if the document has none; a member is not added twice.</summary>
        public static void AddToGroup(vdDocument clVdDocument, string csGroup, vdFigure clFigure)
        {
            vdGroup clGroup = clVdDocument.Groups.FindName(csGroup) ?? clVdDocument.Groups.Add(csGroup);
            clGroup.AddItem(clFigure);
        }

        /// <summary>True when the figure is of that type or derived from it.</summary>
        public static bool IsTypeOf(vdFigure clFigure, Type clType)
        {
            return clFigure != null && clType.IsInstanceOfType(clFigure);
        }

        private static gPoint New_gPoint(Point3D clPunkt)
        {
            return new gPoint(clPunkt.X, clPunkt.Y, clPunkt.Z);
        }

        private static vdHandle AddFigure(vdDocument clVdDocument, vdFigure clFigure, string csLayer, CL_aldenorXData clXData)
        {
            clFigure.Layer = string.IsNullOrEmpty(csLayer) ? clVdDocument.ActiveLayer
                : clVdDocument.Layers.FindName(csLayer) ?? clVdDocument.Layers.Add(csLayer);
            clVdDocument.ActiveLayOut.Entities.AddItem(clFigure);
            if (clXData != null) clXData.AppendList(clFigure);
            return clFigure.Handle;
        }
    }
}
