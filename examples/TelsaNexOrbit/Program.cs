/*
 * Opens the orbit window on an empty document and hooks a handler to seven named buttons; each
 * click reads the document's world-to-view matrix and prints its azimuth, tilt and rotation in
 * degrees. Main returns once the modal window closes.
 */
using System;
using System.Windows.Forms;
using TelsaNex;
using VectorDraw.Geometry;
using VectorDraw.Professional.vdObjects;

// FRM_Orbit (PC layout) on a document; every button click prints the document's view angles.
// Close the window to end.
static class Program
{
    [STAThread]
    static void Main()
    {
        vdDocument plan = new vdDocument();
        FRM_Orbit orbit = new FRM_Orbit(true, plan, "de-DE");
        foreach (string name in new[] { "BTN_Up", "BTN_Down", "BTN_Left", "BTN_Right", "BTN_TurnLeft", "BTN_TurnRight", "BTN_Top" })
        {
            string knopf = name;
            // Find searches nested controls too (true) and takes the first match.
            orbit.Controls.Find(knopf, true)[0].Click += (s, e) =>
            {
                Vector versatz;
                double azimut, neigung, drehung;
                // The angles come out in radians and are converted only for printing.
                plan.World2ViewMatrix.GetWorldToViewProperties(out versatz, out azimut, out neigung, out drehung);
                Console.WriteLine("{0}: Azimut {1:F1}°, Neigung {2:F1}°, Drehung {3:F1}°", knopf,
                    Globals.RadiansToDegrees(azimut), Globals.RadiansToDegrees(neigung), Globals.RadiansToDegrees(drehung));
            };
        }
        orbit.ShowDialog();
    }
}
