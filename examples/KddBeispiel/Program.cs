// Example for DorraNix: clKDD against the NTRIP caster given on the command line; prints the
// correction bytes received. The profile is stored as KorrekturdatenParameter.xml under
// $SystemDrive/obmeno-pilot-data/OBMENO-Korrekturdaten, where clKDD reads it.
using System;
using System.Threading;
using DorraNix;
using Zustand = DorraNix.Connector.Daten;
using obmeno.Korrekturdatendienst;

class Program
{
    static int Main(string[] args)
    {
        if (args.Length < 5)
        {
            Console.WriteLine("KddBeispiel host port mountpoint user password [seconds [GGA]]");
            return 1;
        }
        Zustand.ParameterListe = new ParameterListe { LetzteAuswahl = "Beispiel" };
        Zustand.ParameterListe.Liste["Beispiel"] = new Daten
        {
            Aktiv = true, Flatrate = true, Adresse = args[0], Port = int.Parse(args[1]), Mountpoint = args[2],
            User = args[3], Passwort = DorraNix.Util.pwdKodieren(args[4]),
        };
        DatenListe.Schreiben();

        clKDD kdd = new clKDD();
        kdd.OnReceiving += (s, e) => Console.WriteLine(e.Response.Length + " bytes: " + BitConverter.ToString(e.Response));
        if (!kdd.Starten_Lokalisierung(obmeno.Util.eRoverType.Normal, 1000))
        {
            Console.WriteLine("login failed, status " + kdd.Status);
            return 2;
        }
        Console.WriteLine("logged in (NTRIP v" + Zustand.Parameter.AnmeldeVersion + ")");
        if (args.Length > 6) kdd.GGA = args[6];
        Thread.Sleep(1000 * (args.Length > 5 ? int.Parse(args[5]) : 10));
        kdd.Beenden_Lokalisierung();
        return 0;
    }
}
