using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using aldenor.Achse;
using aldenor.GEO;
using aldenor.VDRAW;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdFigures;
using VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;

// Draws a value axis with grid and point numbers into a document, saves and restores a named view,
// and prints what the document then holds.
static class Program
{
    static void Main()
    {
        vdDocument doc = new vdDocument();

        // A horizontal value axis from 0 to 60 m, ticks every 5, labels every 20.
        aldenorAchse achse = new aldenorAchse(eAchsTyp.Value, eAchsRichtung.Horizontal);
        achse.SetApplikation("Beispiel", 1, 1000, 1071);
        achse.Layer = "Achse";
        achse.MaxValue = 60;
        achse.StepTicksValue = 5;
        achse.StepTextValue = 20;
        achse.TextHeight = 1.0;
        achse.Legende = "Station [m]";
        achse.Prepare();
        achse.Draw(doc);

        // Point numbers of a measured line above the axis; their grid lines reach up to 20.
        aldenorPunktLinie linie = new aldenorPunktLinie();
        foreach (var p in new[] { ("P1", 3.0), ("P2", 17.5), ("P3", 31.0), ("P4", 52.25) })
            linie.Add(new aldenorMessPunkt { m_csPunktnr = p.Item1, m_dR = p.Item2, m_clKoordinaten = new Point3D(p.Item2, 0, 0) });
        achse.DrawPunktNr(doc, linie, 20.0);
        achse.DrawGrid(doc, new Point3D(60, 20, 0), new List<double>());

        // Save the view, turn to another, and restore it by name.
        doc.ActiveLayOut.ViewCenter = new gPoint(30, 10, 0);
        doc.ActiveLayOut.ViewSize = 40;
        CL_VdViewCollection views = new CL_VdViewCollection();
        views.SaveActualView("Achse", doc);
        doc.CommandAction.View3D("VFront");
        doc.ActiveLayOut.ViewSize = 5;
        Console.WriteLine("after VFront:  " + Describe(doc.ActiveLayOut));
        views.Find("Achse").SetLayout(doc.ActiveLayOut);
        Console.WriteLine("view restored: " + Describe(doc.ActiveLayOut));

        Console.WriteLine();
        Console.WriteLine("{0} entities in group ALDENOR_DIAGRAMM1:", doc.Groups.FindName("ALDENOR_DIAGRAMM1").Count);
        foreach (vdFigure f in doc.Model.Entities)
        {
            // XData: application, the axis mark 20000, and the element code (20001 line, 20003 tick, 20004 tick text, 20005 legend, 4 point number, 20002 grid).
            string xdata = string.Join(" ", f.XProperties.Take(7).Skip(2).Select(x => x.Name + "=" + x.PropValue));
            Console.WriteLine("{0,-7} layer {1}  {2,-28} XData {3}", f.GetType().Name, f.Layer.Name, Geometry(f), xdata);
        }

        // Any figure of the axis is enough to rebuild it.
        aldenorAchse gelesen = new aldenorAchse(eAchsTyp.Date, eAchsRichtung.Vertikal);
        bool ok = gelesen.GetExtData(doc.Model.Entities[0]);
        Console.WriteLine();
        Console.WriteLine("axis read back from XData: " + ok);
        Console.WriteLine(gelesen.Get_InfoText(false).Replace("\t", " "));
    }

    static string Describe(vdLayout l)
    {
        l.World2ViewMatrix.GetWorldToViewProperties(out Vector offset, out double az, out double tilt, out double twist);
        return string.Format(CultureInfo.InvariantCulture, "azimuth {0:F0} tilt {1:F0} twist {2:F0}, size {3}, center {4}",
            Globals.RadiansToDegrees(az), Globals.RadiansToDegrees(tilt), Globals.RadiansToDegrees(twist), l.ViewSize, l.ViewCenter);
    }

    static string Geometry(vdFigure f)
    {
        vdLine line = f as vdLine;
        if (line != null) return line.StartPoint + " - " + line.EndPoint;
        vdText text = f as vdText;
        return text != null ? "\"" + text.TextString + "\" at " + text.InsertionPoint : "";
    }
}
