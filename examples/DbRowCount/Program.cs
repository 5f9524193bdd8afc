using System;
using aldenor.DataBase;

namespace DbRowCount
{
    /// <summary>
    /// Usage: DbRowCount.exe SETTINGS.xdb TABLE
    /// Connects with the settings that FRM_DB_Login saves (.xdb) and prints the count of rows of TABLE.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: DbRowCount SETTINGS.xdb TABLE");
                return 2;
            }

            CL_aldenorDBI clDBI = new CL_aldenorDBI();
            if (!clDBI.Deserialize(args[0]))
            {
                Console.Error.WriteLine("cannot read " + args[0]);
                return 1;
            }

            try
            {
                CL_aldenorDB clDB = CL_aldenorDB.DefineDataBase(clDBI, true, true, false,
                    (strMsg, bShow) => Console.Error.WriteLine(strMsg),
                    (strMsg1, strMsg2, bShow) => Console.Error.WriteLine(strMsg1 + ": " + strMsg2));
                // A table name is no value and cannot be a parameter.
                Console.WriteLine(clDB.GetCount("SELECT COUNT(*) FROM " + args[1]));
                return 0;
            }
            catch (Exception exc)
            {
                Console.Error.WriteLine(exc.Message);
                return 1;
            }
        }
    }
}
