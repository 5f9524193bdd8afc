using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LanraVex;

// A question box (OK / Abbrechen; Esc or the close picture cancel), then a dropdown box; each result is printed.
static class Program
{
    [STAThread]
    static void Main()
    {
        using (ObmenoMessageBox box = new ObmenoMessageBox(MsgTitle.Frage, ButLayout.OK_CANCEL, "\r\nPunkt schon vorhanden.\r\nÜberschreiben ?", new Point(0, 0), new Size(0, 0), "de-DE"))
            Console.WriteLine("ObmenoMessageBox: {0}", box.ShowDialog());

        List<string> werte = new List<string> { "Punkt 1", "Punkt 2", "Punkt 3" };
        using (OBMENODropdownBox box = new OBMENODropdownBox(werte, "Punkt 2", "Auswahl", "Punkt wählen", 0, 0))
            Console.WriteLine("OBMENODropdownBox: {0}", box.ShowDialog());
    }
}
