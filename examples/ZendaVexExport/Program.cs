using System;
using System.Windows.Forms;
using ZendaVex;

// FRM_Export: pick a format; the result and the format ("<caption>|<extension>") are printed.
static class Program
{
    [STAThread]
    static void Main()
    {
        using (FRM_Export export = new FRM_Export())
        {
            DialogResult ergebnis = export.ShowDialog();
            Console.WriteLine("{0}: {1}", ergebnis, export.ExportFormat);
        }
    }
}
