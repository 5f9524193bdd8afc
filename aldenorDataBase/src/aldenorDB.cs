using System;
using System.Collections;
using System.Data.Odbc;
using System.Windows.Forms;

using MySql.Data.MySqlClient;

using System.Data.SqlClient;
using System.Data.OleDb;

using aldenor.GEO.Properties;

namespace aldenor.DataBase
{
    /// <summary>
    /// The dialog shows and parses these values by name, so renaming a member changes the type
    /// entries. Enum.GetValues sorts by unsigned value, so Unknown (-1) is listed last. No member
    /// is 0, so a default-initialised field holds no named provider.
    /// </summary>
    public enum aldenorDbProvider
    {
        Unknown     = -1,
        MySQL       =  1,
        Oracle      =  2,
        Access      =  3,
        SqlServer   =  4,
        ODBC        =  5
    };

    public enum aldenorDbType
    {
        Int16       = 1,
        Int32       = 2,
        Double      = 3,
        Decimal     = 4,
        VarChar     = 5,
        Datetime    = 6,
        VarBinary   = 7
    }

    public delegate void    aldenorDB_Load_Delegate(CL_aldenorDB clDb);                     // zum Laden von Datensaetzen
    public delegate void    aldenorDB_Load_IdCond_Delegate(CL_aldenorDB clDb, int nId);     // zum Laden von Datensaetzen anhand einer ID
    public delegate ArrayList aldenorDB_Load_ArrayList_Delegate(CL_aldenorDB clDb);         // zum Laden von Datensaetzen
    public delegate void    aldenorDB_Load_BoolCond_Delegate(CL_aldenorDB clDb, bool bCond);// zum Laden von Datensaetzen anhand einer Bedingung
    public delegate void    aldenorDB_Save_Delegate(CL_aldenorDB clDb);                     // zum Sichern von Datensaetzen
    public delegate void    aldenorDB_Save_NewId_Delegate(CL_aldenorDB clDb, int nNewId);   // zum Sichern von Datensaetzen anhand einer ID

    public delegate void    aldenorDB_LogMessage1_Delegate(string strMsg, bool bShowFrmErrMsg);        // zum Eintrag einer Meldung in eine Log-Datei (1)
    public delegate void    aldenorDB_LogMessage2_Delegate(string strMsg1, string strMsg2, bool bShowFrmErrMsg);    // zum Eintrag einer Meldung in eine Log-Datei (2)

    public delegate void    aldenorDB_LocalSave_Delegate();    
}
