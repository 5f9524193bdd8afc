using System;
using System.Threading;

namespace JaldaFenExample
{
    /// <summary>
    /// Connects to a rover at the address and port given on the command line and prints the
    /// receiver type, position and accuracy each time a position arrives (stop with Ctrl+C).
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: JaldaFenExample.exe <address> <port>");
                return 2;
            }
            var rover = new JaldaFen.JaldaFen();
            if (!rover.TCP_IP(args[0], int.Parse(args[1])))
            {
                Console.Error.WriteLine("no connection to " + args[0] + ":" + args[1]);
                return 1;
            }
            int shown = 0;
            while (rover.Koordinaten.Verbindung)
            {
                if (rover.AnzahlGGA != shown)
                {
                    shown = rover.AnzahlGGA;
                    JaldaFen.Punkte p = rover.Koordinaten;
                    Console.WriteLine("{0}  lat {1:F7}  lon {2:F7}  h {3:F3} m  {4}  accuracy H {5:F3} m  V {6:F3} m",
                        rover.roverSettings.RoverSetting.Type, p.Koordinaten.WGS84_L, p.Koordinaten.WGS84_B,
                        p.Koordinaten.WGS84_H, p.Loesung, p.Genauigkeit_H, p.Genauigkeit_V);
                }
                Thread.Sleep(100);
            }
            rover.Close();
            return 0;
        }
    }
}
