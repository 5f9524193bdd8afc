/*
 * Defines the provider-neutral database layer: base reader, command, adapter and command-builder
 * classes whose virtual members return sentinels or do nothing, a settings class (CL_aldenorDBI)
 * that tracks changes and persists itself as XML, and CL_aldenorDB, which owns the settings,
 * connection and current transaction. DefineDataBase picks a provider-specific subclass from the
 * settings' provider and copies the settings into it. Every settings change sets a modified flag
 * and clears the cached connection test, so the next Open rebuilds the connection string. The
 * Load, Save and ExecuteNonQuery helpers open the connection only when it is closed, run the work,
 * and close it again only in that case. Save and ExecuteNonQuery also wrap that work in a
 * transaction.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Collections;

namespace aldenor.DataBase
{
    /// <summary>
    /// Fallback reader with no data behind it: Read is false, IsDBNull is true, and getters return
    /// sentinels such as Int32.MinValue, NaN, null or DateTime.MinValue. The overloads taking a
    /// default return that default without reading, and CL_MsOle_SqlReader does not override them,
    /// so on that reader too they always yield the default.
    /// </summary>
    public class CL_aldenorDB_SqlReader
    {
        //- ------------------------------------------------------------------
        // - Konstruktors und Destructors
        // - ------------------------------------------------------------------

        public CL_aldenorDB_SqlReader()
        {
        }

        //- ------------------------------------------------------------------
        // - Funktionen
        // - ------------------------------------------------------------------

        public virtual void       Close()                                       { ;}
        /// <summary>
        /// Returning false makes a while (reader.Read()) loop run zero times.
        /// </summary>
        public virtual bool       Read()                                        { return false; }
        public virtual int        GetOrdinal( string csName )                   { return 0; }
        /// <summary>
        /// The 16-bit getter returns int, so it can share the Int32.MinValue sentinel with
        /// GetInt32.
        /// </summary>
        public virtual int        GetInt16( int nIndex )                        { return System.Int32.MinValue; }
        public virtual int        GetInt16( int nIndex, int nDefault )          { return nDefault; }
        public virtual int        GetInt32( int nIndex )                        { return System.Int32.MinValue; }
        public virtual int        GetInt32( int nIndex, int nDefault )          { return nDefault; }
        public virtual decimal    GetDecimal( int nIndex )                      { return System.Decimal.MinValue; }
        public virtual decimal    GetDecimal( int nIndex, decimal dDefault )    { return dDefault; }
        public virtual int        GetIntDecimal( int nIndex )                   { return System.Int32.MinValue; }
        public virtual int        GetIntDecimal( int nIndex, int nDefault )     { return nDefault; }
        public virtual double     GetDouble( int nIndex )                       { return System.Double.NaN; }
        public virtual double     GetDouble( int nIndex, double dDefault )      { return dDefault; }
        public virtual string     GetString( int nIndex )                       { return null; }
        public virtual string     GetString( int nIndex, string csDefault )     { return csDefault; }
        public virtual byte[]     GetVarBinary( int nIndex )                    { return null; }
        public virtual DateTime   GetDateTime( int nIndex )                     { return System.DateTime.MinValue; }
        public virtual DateTime   GetDateTime( int nIndex, DateTime dtDefault ) { return dtDefault; }
        public virtual bool       HasRows                                       { get { return false; } }
        /// <summary>
        /// Reporting every column as null lets callers that check IsDBNull first skip the sentinel
        /// getters.
        /// </summary>
        public virtual bool       IsDBNull( int nIndex )                        { return true; }
        public virtual int        FieldCount                                    { get { return 0; } }


    }

    /// <summary>
    /// No-op command base: the constructor arguments are discarded, properties return fixed values,
    /// setters and parameter methods do nothing, and execution returns -1 or an empty reader.
    /// </summary>
    public class CL_aldenorDB_Command
    {
        //- ------------------------------------------------------------------
        // - Konstruktors und Destructors
        // - ------------------------------------------------------------------

        public CL_aldenorDB_Command()
        {
        }
        /// <summary>
        /// Both arguments are ignored in this base class; nothing is stored.
        /// </summary>
        public CL_aldenorDB_Command( string strSqlCmd, IDbConnection m_clConnection )
        {
        }

        //- ------------------------------------------------------------------
        // - Member-Funktionen
        // - ------------------------------------------------------------------

        public virtual object Command
        {
            get { return null; }
        }

        public virtual string CommandText
        {
            get { return ""; }
            set { ;}
        }

        public virtual int CommandTimeOut
        {
            get { return -1; }
            set { ;}
        }

        public virtual CommandType CommandType
        {
            // TableDirect is only the fixed reply of this base class; the setter does not change
            // it.
            get { return CommandType.TableDirect; }
            set { ;}
        }

        public virtual int ExecuteNonQuery()
        {
            return -1;
        }

        /// <summary>
        /// The returned base reader has HasRows false and Read false, so callers see an empty
        /// result.
        /// </summary>
        public virtual CL_aldenorDB_SqlReader ExecuteReader()
        {
            return new CL_aldenorDB_SqlReader();
        }

        public virtual void Parameters_Add(string strName, aldenorDbType nType)
        {
            ;
        }

        public virtual void Parameters_Add_Out(string strName, aldenorDbType nType)
        {
            ;
        }

        public virtual void Parameters_Value(string strName, object oValue)
        {
            ;
        }

        /// <summary>
        /// Returns null for every name, since no parameters are ever stored here.
        /// </summary>
        public virtual object Get_ParameterValue(string strName, aldenorDbType nDbType)
        {
            return null;
        }
    }

    /// <summary>
    /// No-op adapter base: FillSchema returns null, and Fill and Update report 0 rows without
    /// touching the DataSet.
    /// </summary>
    public class CL_aldenorDB_DataAdapter
    {
        //- ------------------------------------------------------------------
        // - Konstruktors und Destructors
        // - ------------------------------------------------------------------

        public CL_aldenorDB_DataAdapter()
        {
        }
        public CL_aldenorDB_DataAdapter( string strSqlCmd, IDbConnection m_clConnection )
        {
        }
        public CL_aldenorDB_DataAdapter(CL_aldenorDB_Command clSqlCmd)
        {
        }

        //- ------------------------------------------------------------------
        // - Member-Funktionen
        // - ------------------------------------------------------------------

        public virtual object DataAdapter
        {
            get { return null; }
        }

        public virtual System.Data.DataTable[] FillSchema( System.Data.DataSet clDataSet, SchemaType eSchemaType, string strName )
        {
            return null;
        }

        public virtual int Fill( System.Data.DataSet clDataSet, string strName )
        {
            return 0;
        }

        public virtual int Update( System.Data.DataSet clDataSet, string strScrTable )
        {
            return 0;
        }
    }

    /// <summary>
    /// No-op command-builder base; the adapter passed in is not kept and CmdBuilder is null.
    /// </summary>
    public class CL_aldenorDB_CmdBuilder
    {
        //- ------------------------------------------------------------------
        // - Konstruktors und Destructors
        // - ------------------------------------------------------------------

        public CL_aldenorDB_CmdBuilder()
        {
        }
        public CL_aldenorDB_CmdBuilder(CL_aldenorDB_DataAdapter clDataAdapter)
        {
        }

        //- ------------------------------------------------------------------
        // - Member-Funktionen
        // - ------------------------------------------------------------------

        public virtual object CmdBuilder
        {
            get { return null; }
        }
    }

    //*******************************************************************************
    //- Start
    //- Class CL_aldenorDBI

    public class CL_aldenorDBI
    {
        //- ------------------------------------------------------------------
        // - Felder
        // - ------------------------------------------------------------------

        protected aldenorDbProvider         m_nProvider;
        /// <summary>
        /// Connection-string template; the defaults from CL_aldenorDB.Default_PCS contain a %#DSN#%
        /// placeholder.
        /// </summary>
        protected string                m_strDSN;
        protected string                m_strPCS;
        /// <summary>
        /// Set by each property setter only when the new value differs, and cleared by Deserialize
        /// after loading.
        /// </summary>
        protected bool                  m_bConStrModified;
        protected bool                  m_bUseUserAndPw;
        protected string                m_strUser;
        protected string                m_strPassword;

        //- ------------------------------------------------------------------
        // - Konstruktors und Destructors
        // - ------------------------------------------------------------------

        public CL_aldenorDBI()
        {
            // An empty, Unknown setup. CL_aldenorDB.SetDefault fills in the engine defaults
            // afterwards.
            m_nProvider     = aldenorDbProvider.Unknown;
            m_strDSN        = "";
            m_strPCS        = "";
            m_bConStrModified   = false;
            m_bUseUserAndPw = false;
            m_strUser       = "";
            m_strPassword   = "";
        }

        //- ------------------------------------------------------------------
        // - Properties
        // - ------------------------------------------------------------------

		public virtual aldenorDbProvider Provider
		{
			get { return m_nProvider; }
            // Assigning the same provider again leaves the modified flag untouched; only a real
            // change sets it.
            set
            {
                if( m_nProvider != value )
                {
                    m_nProvider = value;
                    m_bConStrModified = true;
                }
            }
		}

        public string DSN
        {
            get { return m_strDSN; }
            set
            {
                // String inequality here compares contents, so reassigning an equal string does
                // not mark the settings modified.
                if (m_strDSN != value)
                {
                    m_strDSN = value;
                    m_bConStrModified = true;
                }
            }
        }

        public string PCS
        {
            get { return m_strPCS; }
            set
            {
                if (m_strPCS != value)
                {
                    m_strPCS = value;
                    m_bConStrModified = true;
                }
            }
        }

        public bool UseUserAndPw
        {
            get { return m_bUseUserAndPw; }
            set
            {
                if( m_bUseUserAndPw != value)
                {
                    m_bUseUserAndPw = value;
                    m_bConStrModified = true;
                }
            }
        }
        
        public string User
        {
            get { return m_strUser; }
            set
            {
                if (m_strUser != value)
                {
                    m_strUser = value;
                    m_bConStrModified = true;
                }
            }
        }
        
        public string Password
        {
            get { return m_strPassword; }
            set
            {
                if (m_strPassword != value)
                {
                    m_strPassword = value;
                    m_bConStrModified = true;
                }
            }
        }

        /// <summary>
        /// Kept out of the XML, so a saved file holds only the six connection settings and not the
        /// change state.
        /// </summary>
        [XmlIgnore]
        public bool Modified
        {
            get { return m_bConStrModified; }
            set { m_bConStrModified = value; }
        }

        //- ------------------------------------------------------------------
        // - Functions
        // - ------------------------------------------------------------------

        public void Copy(CL_aldenorDBI clDBI)
        {
            // Fields are assigned directly, bypassing the setters, so the modified flag ends up
            // exactly as the source's rather than being set by the copy.
            m_nProvider = clDBI.Provider;
            m_strDSN = clDBI.DSN;
            m_strPCS = clDBI.PCS;
            m_bConStrModified = clDBI.Modified;
            m_bUseUserAndPw = clDBI.m_bUseUserAndPw;
            m_strUser = clDBI.m_strUser;
            m_strPassword = clDBI.m_strPassword;
        }

        //- ------------------------------------------------------------------
        // - Serialisierung und Deserialisierung in XML-Datei
        // - ------------------------------------------------------------------

        public void Serialize(string strFileName)
        {
            TextWriter clWriter = null;

            // A null or empty file name returns silently without writing anything.
            if (strFileName == null || strFileName.Length <= 0) return;

            try
            {
                // StreamWriter with a path creates the file or overwrites an existing one.
                clWriter = new StreamWriter(strFileName);

                XmlSerializer clSerializer = new XmlSerializer(typeof(CL_aldenorDBI));

                clSerializer.Serialize(clWriter, this);
            }
            catch (System.Exception exc)
            {
                string strMessage = exc.Message;
                if (exc.InnerException != null) strMessage = exc.InnerException.Message;

                // Every serialization or I/O error reaches the caller; the finally block still
                // closes the writer.
                throw exc;
            }
            finally
            {
                if (clWriter != null) clWriter.Close();
            }
        }

        /// <summary>
        /// Reports success as a bool and never throws. It returns false for an empty name, a file
        /// that cannot be opened (outer catch), or XML that does not deserialize (inner catch,
        /// which also closes the stream).
        /// </summary>
        public bool Deserialize(string strFilename)
        {
            if (string.IsNullOrEmpty(strFilename)) return false;

            try
            {
                CL_aldenorDBI clDBI;
                XmlSerializer clSerializer = new XmlSerializer(typeof(CL_aldenorDBI));
                FileStream clStream = new FileStream(strFilename, FileMode.Open, FileAccess.Read);

                try
                {
                    clDBI = (CL_aldenorDBI)clSerializer.Deserialize(clStream);

                    clStream.Close();
                    // The object built by XmlSerializer had its properties set through the
                    // setters, so its modified flag is normally true; Copy brings that flag over,
                    // and the next statement resets it.
                    Copy(clDBI);

                    // Freshly loaded settings count as unchanged, unlike the same values set by
                    // hand.
                    m_bConStrModified = false;

                    return true;
                }
                catch (System.Exception exc)
                {
                    string strMessage = exc.Message;
                    if (exc.InnerException != null) strMessage = exc.InnerException.Message;

                    if (clStream != null) clStream.Close();

                    return false;
                }
            }
            catch (System.Exception exc)
            {
                string strMessage = exc.Message;
                if (exc.InnerException != null) strMessage = exc.InnerException.Message;

                return false;
            }
        }
    }

    //- ------------------------------------------------------------------
    //- End
    //- Class CL_aldenorDBI
    //*******************************************************************************

    public class CL_aldenorDB
    {
        //- ------------------------------------------------------------------
        // - Felder
        // - ------------------------------------------------------------------

        protected CL_aldenorDBI m_clDBI;

        //- ------------------------------------------------------------------
        // - Felder
        // - ------------------------------------------------------------------

        protected string            m_strConnection;
        /// <summary>
        /// Separate from the DBI's own flag; Open reads this one to decide whether an open
        /// connection must be rebuilt.
        /// </summary>
        protected bool              m_bConStrModified;
        /// <summary>
        /// Cached result of the connection test in VerbindungOk; cleared by every settings change
        /// so the test runs again.
        /// </summary>
        protected bool              m_bVerbindungOk;
        protected IDbConnection     m_clConnection;
        protected IDbTransaction    m_clTransaction;
        protected char              m_chrSqlParameter;

		// Logmessages
		protected bool						m_bLogMessage         = false ;
		/// <summary>
		/// When m_bLogMessage is true and the matching delegate is set, errors go to that delegate
		/// with this flag passed along; otherwise they are shown in a MessageBox.
		/// </summary>
		protected bool						m_bShowLogMessage     = false ;
		protected aldenorDB_LogMessage1_Delegate  m_FncLogMessage1      = null ;
		protected aldenorDB_LogMessage2_Delegate  m_FncLogMessage2      = null ;

        //- ------------------------------------------------------------------
        // - Konstruktors und Destructors
        // - ------------------------------------------------------------------

        public CL_aldenorDB()
        {
            // The Unknown defaults give placeholder DSN and PCS values. This class never assigns
            // m_clConnection, so Open on a plain instance returns false.
            m_clDBI = new CL_aldenorDBI();

            SetDefault(aldenorDbProvider.Unknown);
        }

        //- Create CL_aldenorDB

        public static CL_aldenorDB DefineDataBase(CL_aldenorDBI clDBI, bool bThrowException )
        {
            // Access and Oracle share CL_MsOle_DB, which receives the provider. Settings are
            // copied through the property setters, which mark the connection string modified and
            // clear the cached connection test. UseUserAndPw goes straight to the DBI because this
            // class has no such property.
            CL_aldenorDB clDB = null;

			if( clDBI.Provider != aldenorDbProvider.Unknown )
            {
				switch( clDBI.Provider )
				{
					case aldenorDbProvider.Access: 
					case aldenorDbProvider.Oracle:
						clDB = new CL_MsOle_DB( clDBI.Provider );
						break;
					case aldenorDbProvider.MySQL:
						clDB = new CL_MySQL_DB();
						break;
					case aldenorDbProvider.SqlServer:
						clDB = new CL_MsSqlSvr_DB();
						break;
					case aldenorDbProvider.ODBC: clDB = new CL_ODBC_DB(); break;
					default:
						clDB = new CL_aldenorDB();
						break;
				}
            
				if( clDB != null )
				{
					clDB.PCS				= clDBI.PCS;
					clDB.DSN				= clDBI.DSN;
					clDB.DBI.UseUserAndPw	= clDBI.UseUserAndPw;
					clDB.User				= clDBI.User;
					clDB.Password			= clDBI.Password;
				}
			}
			else clDB = new CL_aldenorDB();

			// Reading VerbindungOk performs a real test open and close. When it fails, an
			// exception is thrown only if requested; otherwise the object is still returned and
			// the caller must check VerbindungOk. An Unknown provider always fails this test.
			if( clDB != null )
			{
				if( clDB.VerbindungOk == false )
				{
					if( bThrowException == true ) throw new Exception( "DB Verbindung nicht möglich !" );
				}
			}

            return clDB;
        }

        public static CL_aldenorDB DefineDataBase(		CL_aldenorDBI clDBI
												,	bool      bThrowException
												,	bool      bLogMessage
												,	bool      bShowLogMessage
												,	aldenorDB_LogMessage1_Delegate FncLogMessage1
												,	aldenorDB_LogMessage2_Delegate FncLogMessage2
												)
        {
            // Same as the two-argument overload, except that the logging switches and delegates
            // are also stored on the new object.
            CL_aldenorDB clDB = null;

			if( clDBI.Provider != aldenorDbProvider.Unknown )
			{
				switch( clDBI.Provider )
				{
					case aldenorDbProvider.Access: 
					case aldenorDbProvider.Oracle:
						clDB = new CL_MsOle_DB( clDBI.Provider );
						break;
					case aldenorDbProvider.MySQL:
						clDB = new CL_MySQL_DB();
						break;
					case aldenorDbProvider.SqlServer:
						clDB = new CL_MsSqlSvr_DB();
						break;
					case aldenorDbProvider.ODBC: clDB = new CL_ODBC_DB(); break;
					default:
						clDB = new CL_aldenorDB();
						break;
				}
            
				if( clDB != null )
				{
					clDB.PCS				= clDBI.PCS;
					clDB.DSN				= clDBI.DSN;
					clDB.DBI.UseUserAndPw	= clDBI.UseUserAndPw;
					clDB.User				= clDBI.User;
					clDB.Password			= clDBI.Password;
			
					// Logging is set only inside the known-provider branch; for Unknown the
					// returned base object keeps logging off and reports through MessageBox.
					clDB.m_bLogMessage		= bLogMessage;
					clDB.m_bShowLogMessage  = bShowLogMessage;
					clDB.m_FncLogMessage1   = FncLogMessage1 ;
					clDB.m_FncLogMessage2   = FncLogMessage2 ;
				}
			}
			else clDB = new CL_aldenorDB();

			if( clDB != null )
			{
				if( clDB.VerbindungOk == false )
				{
					if( bThrowException == true ) throw new Exception( "DB Verbindung nicht möglich !" );
				}
			}

            return clDB;
        }

        //- ------------------------------------------------------------------
        // - Properties
        // - ------------------------------------------------------------------

        //- DBI

        public virtual CL_aldenorDBI DBI { get { return m_clDBI; } }

        //- Provider

        public virtual aldenorDbProvider Provider
        {
            // The setter marks both the DBI and this object modified and drops the cached
            // connection test; SqlParameterChar is not adjusted to the new provider.
            get { return m_clDBI.Provider; }
            set
            {
                if (m_clDBI.Provider != value)
                {
                    m_clDBI.Provider = value;
                    m_bConStrModified = true;
                    m_bVerbindungOk = false;
                }
            }
        }

        //- User

        public virtual string User
        {
            // Like the other connection settings: a real change marks the connection string
            // modified and forces VerbindungOk to test again.
            get { return m_clDBI.User; }
            set
            {
                if (m_clDBI.User != value)
                {
                    m_clDBI.User = value;
                    m_bConStrModified = true;
                    m_bVerbindungOk = false;
                }
            }
        }

        //- Password

        public virtual string Password
        {
            get { return m_clDBI.Password; }
            set
            {
                if (m_clDBI.Password != value)
                {
                    m_clDBI.Password = value;
                    m_bConStrModified = true;
                    m_bVerbindungOk = false;
                }
            }
        }

        //- DSN

        public virtual string DSN
        {
            get { return m_clDBI.DSN; }
            set
            {
                if (m_clDBI.DSN != value)
                {
                    m_clDBI.DSN = value;
                    m_bConStrModified = true;
                    m_bVerbindungOk = false;
                }
            }
        }

        //- PCS

        public virtual string PCS
        {
            get { return m_clDBI.PCS; }
            set
            {
                if (m_clDBI.PCS != value)
                {
                    m_clDBI.PCS = value;
                    m_bConStrModified = true;
                    m_bVerbindungOk = false;
                }
            }
        }

        //- SQLParameterChar

        public virtual char SqlParameterChar
        {
            get { return m_chrSqlParameter; }
            set { m_chrSqlParameter = value; }
        }

        //- VerbindungOk

        public virtual bool VerbindungOk
        {
            // Lazy connection test. Unknown is false without opening. A cached true is returned as
            // is until a settings change clears it. Otherwise Open is tried, exceptions count as
            // false, and a successful test closes the connection again, even one that was already
            // open before this read. A failed Open may show a MessageBox or log message before its
            // exception is caught here.
            get
            {
                if( Provider == aldenorDbProvider.Unknown )
                {
                    m_bVerbindungOk = false;
                    return m_bVerbindungOk;
                }
                
                if( m_bVerbindungOk == false )
                {
                    try
                    {
                        m_bVerbindungOk = Open();
                    }
                    catch
                    {
                        m_bVerbindungOk = false;
                    }

                    if( m_bVerbindungOk == true ) Close();
                }

                return m_bVerbindungOk;
            }
        }

        //- IsOpen

        public virtual bool IsOpen
        {
            get
            {
                // Only ConnectionState.Open counts, so IsOpen and IsClosed can both be false, for
                // example for a Broken connection.
                if (m_clConnection == null) return false;

                return (m_clConnection.State == System.Data.ConnectionState.Open);
            }
        }

        //- IsClosed

        public virtual bool IsClosed
        {
            get
            {
                // No connection object counts as closed, which makes the Load and Save helpers
                // call Open, which then returns false.
                if (m_clConnection == null) return true;

                return (m_clConnection.State == System.Data.ConnectionState.Closed);
            }
        }

		// Logmessages
		public bool						DoLogMessage     { get { return m_bLogMessage ;     } set { m_bLogMessage     = value ; } }
		public bool						ShowLogMessage   { get { return m_bShowLogMessage ; } set { m_bShowLogMessage = value ; } }

		/// <summary>
		/// Write-only; the delegates are read only by the error paths of Open, Load and Save.
		/// </summary>
		public aldenorDB_LogMessage1_Delegate FncLogMessage1 { set { m_FncLogMessage1 = value ; } }
		public aldenorDB_LogMessage2_Delegate FncLogMessage2 { set { m_FncLogMessage2 = value ; } }

        //- ------------------------------------------------------------------
        // - Functions
        // - ------------------------------------------------------------------

        public void Set(CL_aldenorDBI clDBI)
        {
			// Copy bypasses the DBI setters, so this object's own modified flag and connection
			// test are reset explicitly here.
			DBI.Copy( clDBI ) ;

            m_bConStrModified = true;
            m_bVerbindungOk   = false;
        }

        public void Set(aldenorDbProvider eProvider, string csDSN, string csPCS, bool bUseUserAndPw, string csUser, string csPW )
        {
			// These go through the DBI setters, so the DBI's flag changes only for values that
			// differ, while this object's flag below is set in every case.
			DBI.Provider		= eProvider ;
			DBI.DSN				= csDSN ;
			DBI.PCS				= csPCS ;
			DBI.UseUserAndPw	= bUseUserAndPw ;
			DBI.User			= csUser ;
			DBI.Password		= csPW ;
		
			m_bConStrModified = true;
            m_bVerbindungOk   = false;
        }

        /// <summary>
        /// Default DSN per provider; any other value, including Unknown, gets the "? DSN ?"
        /// placeholder.
        /// </summary>
        public static string Default_DSN(aldenorDbProvider nProvider)
        {
            switch (nProvider)
            {
                case aldenorDbProvider.Access   : return "aldenorVisual.mdb";
                case aldenorDbProvider.MySQL    : return "aldenorVisual";
                case aldenorDbProvider.Oracle   : return "aldenorVisual_ora";
                case aldenorDbProvider.SqlServer: return "GroutControl";
                case aldenorDbProvider.ODBC     : return "BergGIS";
                default:                      return "? DSN ?";
            }
        }

        /// <summary>
        /// The %#DSN#% token marks where the DSN belongs; the base DefineConnectionString copies
        /// PCS unchanged and does not substitute it.
        /// </summary>
        public static string Default_PCS(aldenorDbProvider nProvider)
        {
            switch (nProvider)
            {
                case aldenorDbProvider.Access   : return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=%#DSN#%";
                case aldenorDbProvider.MySQL    : return "server=localhost;database=%#DSN#%; port=3306";
                case aldenorDbProvider.Oracle   : return "Provider=OraOLEDB.Oracle;Persist Security Info=False;Data Source=%#DSN#%;Extended Properties=\"\";OLEDB.NET=true";
                case aldenorDbProvider.SqlServer: return "Data Source=servername\\SQLEXPRESS;Initial Catalog=%#DSN#%;Integrated Security=SSPI;";
                case aldenorDbProvider.ODBC     : return "Dsn=%#DSN#%";
                default:                      return "? PCS ?";
            }
        }

        /// <summary>
        /// SQL Server and ODBC default to no user and password appended (the SQL Server template
        /// uses integrated security); all others, including Unknown, append them.
        /// </summary>
        public static bool Default_UseUserPW(aldenorDbProvider nProvider)
        {
            switch (nProvider)
            {
                case aldenorDbProvider.Access   : return true;
                case aldenorDbProvider.MySQL    : return true;
                case aldenorDbProvider.Oracle   : return true;
                case aldenorDbProvider.SqlServer: return false;
                case aldenorDbProvider.ODBC     : return false;
                default:                      return true;
            }
        }

        /// <summary>
        /// Providers without a listed user, including SQL Server, ODBC and Unknown, get an empty
        /// string.
        /// </summary>
        public static string Default_User(aldenorDbProvider nProvider)
        {
            switch (nProvider)
            {
                case aldenorDbProvider.Access: return "Admin";
                case aldenorDbProvider.MySQL: return "root";
                case aldenorDbProvider.Oracle: return "gtcvisual";
                default: return "";
            }
        }

        /// <summary>
        /// Providers not listed, and Access, get an empty password.
        /// </summary>
        public static string Default_Password(aldenorDbProvider nProvider)
        {
            switch (nProvider)
            {
                case aldenorDbProvider.Access: return "";
                case aldenorDbProvider.MySQL: return "<mysql-password>";
                case aldenorDbProvider.Oracle: return "<oracle-password>";
                default: return "";
            }
        }

        /// <summary>
        /// Picks the prefix NewParameterName puts in front of generated names: '@' for Access, SQL
        /// Server and ODBC, '?' otherwise.
        /// </summary>
        public static char Default_SqlParameterChar(aldenorDbProvider nProvider)
        {
            switch (nProvider)
            {
                case aldenorDbProvider.Access   : return '@';
                case aldenorDbProvider.MySQL    : return '?';
                case aldenorDbProvider.Oracle   : return '?';
                case aldenorDbProvider.SqlServer: return '@';
                case aldenorDbProvider.ODBC     : return '@';
                default                     : return '?';
            }
        }

        /// <summary>
        /// Resets every connection setting and the parameter prefix to the provider's defaults,
        /// clears the built string, and forces a rebuild and a new connection test. The connection
        /// object itself is left as it is.
        /// </summary>
        public virtual void SetDefault(aldenorDbProvider nProvider)
        {
			m_clDBI.Provider        = nProvider;
			m_strConnection         = "";
			m_clDBI.DSN             = Default_DSN(nProvider);
			m_clDBI.PCS             = Default_PCS(nProvider);
			m_clDBI.UseUserAndPw    = Default_UseUserPW(nProvider);
			m_clDBI.User            = Default_User(nProvider);
			m_clDBI.Password        = Default_Password(nProvider);
			
			m_chrSqlParameter = Default_SqlParameterChar(nProvider);

            m_bConStrModified = true;
            m_bVerbindungOk   = false;
        }

        public virtual void Refresh()
        {
            // The reference is dropped without closing it, and Open returns false until a
            // connection is assigned again.
            m_clConnection = null;
        }

        protected virtual void DefineConnectionString()
        {
            // Example: PCS "Dsn=X" with UseUserAndPw true, user "u" and password "p" gives
            // "Dsn=X;user id=u;password=p"; with the flag off the string is PCS alone.
            m_strConnection = m_clDBI.PCS;

            if (m_clDBI.UseUserAndPw)
            {
                m_strConnection += ";user id=" + m_clDBI.User;
                m_strConnection += ";password=" + m_clDBI.Password;
            }
        }

        public virtual bool Open()
        {
            // Without a connection object this reports false instead of throwing.
            if (m_clConnection == null) return false;

            if (IsOpen)
            {
                // An open connection is reused only while the settings are unchanged; after a
                // change it is closed and reopened with a rebuilt string.
                if (m_bConStrModified == false) return true;

                m_clConnection.Close();
            }

            DefineConnectionString();
            // Cleared before the attempt, so the flag does not stay set after a failed open; the
            // string is rebuilt anyway on the next Open of a closed connection.
            m_bConStrModified = false;

            try
            {
                m_clConnection.ConnectionString = m_strConnection;
                m_clConnection.Open();
            }
            catch (System.Exception exc)
            {
				// The failure is reported first (log delegate or MessageBox) and then rethrown, so
				// callers get both the message and the exception.
				if( m_bLogMessage && m_FncLogMessage1 != null ) m_FncLogMessage1( "Can not connect to database:" + m_clDBI.PCS, m_bShowLogMessage ) ; 
				else                                            MessageBox.Show(      "Can not connect to database:" + m_clDBI.PCS ) ;

                throw exc;
            }

            return IsOpen;
        }

        /// <summary>
        /// Returns true when the connection ends up closed, including when no connection object
        /// exists.
        /// </summary>
        public virtual bool Close()
        {
            if (IsOpen)
                m_clConnection.Close();

            return IsClosed;
        }

        public virtual void BeginTransaction()
        {
            // Nothing happens on a closed connection, and m_clTransaction then keeps whatever it
            // held before.
            if (IsOpen)
                m_clTransaction = m_clConnection.BeginTransaction();
        }

        public virtual void Commit()
        {
            // Skips when no transaction was begun or the transaction reports no connection.
            if (m_clTransaction != null && m_clTransaction.Connection != null)
                m_clTransaction.Commit();
        }

        public virtual void Rollback()
        {
            if (m_clTransaction != null && m_clTransaction.Connection != null)
                m_clTransaction.Rollback();
        }

        public virtual int GetInt(string strSqlGetIntCmd)
        {
            // This base class runs no query and returns the Int32.MinValue sentinel that GetMaxId
            // and GetCount check for.
            return System.Int32.MinValue;
        }

        public virtual string GetString(string strSqlGetStringCmd)
        {
            return "";
        }

        public virtual DateTime GetDate(string strSqlGetDateCmd)
        {
            return System.DateTime.MinValue;
        }

        public virtual int GetId(string strSqlGetIdCmd)
        {
            int nId = GetInt(strSqlGetIdCmd);
            
            return nId;
        }

        public virtual int GetMaxId(string strSqlMaxIdCmd)
        {
            int nMaxId = GetInt(strSqlMaxIdCmd);
            // Any negative value, including the Int32.MinValue sentinel from an empty result,
            // becomes 0.
            if (nMaxId < 0) nMaxId = 0;

            return nMaxId;
        }

        public virtual int GetNewId(string strSqlMaxIdCmd)
        {
            // Example: a max id of 41 gives 42; no rows give 0 + 1 = 1.
            int nNewId = GetMaxId(strSqlMaxIdCmd) + 1;

            return nNewId;
        }

        public virtual int GetCount(string strSqlCountCmd)
        {
            int nCount = GetInt(strSqlCountCmd);
            // Only the sentinel is mapped to 0; other negative values pass through unchanged.
            if (nCount == Int32.MinValue) nCount = 0;

            return nCount;
        }

        public virtual string NewParameterName(ref int nCount)
        {
            // The counter is incremented before formatting, so with '@' and nCount 2 the result is
            // "@p3" and nCount ends at 3.
            nCount += 1;

            return SqlParameterChar.ToString() + "p" + nCount.ToString();
        }

        public virtual string NewParameterName(string strCount)
        {
            // Uses the given text as is, with no counter and no check.
            return SqlParameterChar.ToString() + "p" + strCount;
        }

        public virtual string NewParameterList(int nFrom, int nTo)
        {
            // Example: nFrom 1, nTo 3 yields "@p1, @p2, @p3". When nTo is not above nFrom, the
            // list holds only the single name for nFrom.
            int nCount = nFrom - 1;
            string strParameterList = NewParameterName(ref nCount);

            for (int i = nFrom; i < nTo; i++)
                strParameterList += ", " + NewParameterName(ref nCount);

            return strParameterList;
        }

        public virtual string[] NewParameterArray(int nFrom, int nTo)
        {
            // nTo - nFrom + 1 names, numbered from nFrom. nTo equal to nFrom - 1 gives an empty
            // array, and a smaller nTo gives a negative size, which throws OverflowException.
            int nCount = nTo - nFrom + 1;
            int nParameter = nFrom - 1;

            string[] strName = new string[nCount];

            for (int i = 0; i < nCount; i++)
                strName[i] = NewParameterName(ref nParameter);

            return strName;
        }

        public virtual string[] NewParameterArray(int nFrom, int nTo, ref string strCmd)
        {
            int nCount = nTo - nFrom + 1;

            int nParameter = nFrom - 1;

            string[] strName = new string[nCount];

            for (int i = 0; i < nCount; i++)
            {
                strName[i] = NewParameterName(ref nParameter);
                // nParameter has already been incremented, so the token "?pN?" matches the name
                // just made. Example: "?p1?" becomes "@p1" with '@' and "?p1" with '?'.
                strCmd = strCmd.Replace("?p" + nParameter + "?", strName[i]);
            }

            return strName;
        }

        //- ------------------------------------------------------------------
        // - Datenbank Lade-Function generell (Vollzug der übergebenen Funktion)
        //   wird benutzt für Lade Funktionen ohne Parameterübergabe in die Datenbank
        //   wie "LoadAll" z.B.

        public bool Load(aldenorDB_Load_Delegate FktLoad)
        {
            // The initial state is recorded so that only a connection opened by this call is
            // closed again; nested calls on an open connection leave it open.
            bool bClosed = IsClosed;
            bool bResult = true;

            // Open's result is ignored, so the delegate runs even when no connection could be
            // opened; an exception from Open escapes before the try.
            if (bClosed) Open();

            try
            {
                FktLoad(this);
            }
            catch (System.Exception exc)
            {
                bResult = false;
				// The exception is rethrown, so this method either returns true or throws; the
				// false assignment never reaches the caller.
				throw exc ;
            }
            finally { if (bClosed && IsOpen) m_clConnection.Close(); }

            return bResult;
        }

        public bool Load( aldenorDB_Load_IdCond_Delegate FktLoad, int nID )
        {
            bool bClosed = IsClosed;
            bool bResult = true;

            if (bClosed) Open();

            try
            {
                FktLoad(this, nID);
            }
            catch (System.Exception exc)
            {
                bResult = false;
				throw exc ;
            }
            finally { if (bClosed && IsOpen) m_clConnection.Close(); }

            return bResult;
        }

        public bool Load(aldenorDB_Load_BoolCond_Delegate FktLoad, bool bCond)
        {
            bool bClosed = IsClosed;
            bool bResult = true;

            if (bClosed) Open();

            try
            {
                FktLoad(this, bCond);
            }
            catch (System.Exception exc)
            {
                bResult = false;
				throw exc ;
            }
            finally { if (bClosed && IsOpen) m_clConnection.Close(); }

            return bResult;
        }

        public System.Collections.ArrayList Load(aldenorDB_Load_ArrayList_Delegate FktLoad)
        {
            bool bClosed = IsClosed;

            // Unlike the bool overloads, errors here are reported through the log delegate or a
            // MessageBox, not rethrown, and the method then returns null.
            System.Collections.ArrayList clArrayList = null;

            if (bClosed) Open();

            try
            {
                clArrayList = FktLoad(this);
            }
            catch (System.Exception exc)
            {
				if( m_bLogMessage && m_FncLogMessage2 != null ) m_FncLogMessage2( "aldenorDB - Error:" + m_clDBI.DSN, exc.Message, m_bShowLogMessage );
                else                                            MessageBox.Show( exc.Message ) ;
            }
            finally { if (bClosed && IsOpen) m_clConnection.Close(); }

            return clArrayList;
        }

        //- ------------------------------------------------------------------
        // - Datenbank Speicher-Function in Transaction
        //   wird benutzt für Speicher Funktionen ohne Parameterübergabe in die Datenbank
        //   wie "Save" z.B.

        public bool Save(aldenorDB_Save_Delegate FktSave)
        {
            // A transaction is started only when this call opened the connection. On an already
            // open connection the delegate runs in the caller's context, and commit or rollback is
            // left to the caller.
            bool bClosed = IsClosed;
            bool bResult = true;

            if (bClosed)
            {
                Open();
                BeginTransaction();
            }


            try
            {
                FktSave(this);

                if (bClosed) Commit();
            }
            catch (System.Exception exc)
            {
				// Failures are reported, rolled back when this call owns the transaction, and
				// returned as false instead of thrown.
				if( m_bLogMessage && m_FncLogMessage2 != null ) m_FncLogMessage2( "aldenorDB - Error:" + m_clDBI.DSN, exc.Message, m_bShowLogMessage );
                else                                            MessageBox.Show( exc.Message ) ;

                if (bClosed) Rollback();

                bResult = false;
            }
            finally { if (bClosed && IsOpen) m_clConnection.Close(); }

            return bResult;
        }

        //- ------------------------------------------------------------------
        // - Datenbank Speicher-Function in Transaction mit lokaler Zusatzfunktion
        //   wird benutzt für Speicher Funktionen ohne Parameterübergabe in die Datenbank
        //   wie "Save" z.B.

        public bool Save(aldenorDB_Save_Delegate FktSave, aldenorDB_LocalSave_Delegate FktLocalSave)
        {
            // The outer try also catches failures of Open and BeginTransaction; that path always
            // uses a MessageBox, ignoring the logging settings.
            bool bClosed = IsClosed;
            bool bResult = true;

            try
            {

                if (bClosed)
                {
                    Open();
                    BeginTransaction();
                }

                try
                {
                    FktSave(this);

                    if (bClosed) Commit();
                }
                catch (System.Exception exc)
                {
					if( m_bLogMessage && m_FncLogMessage2 != null ) m_FncLogMessage2( "aldenorDB - Error:" + m_clDBI.DSN, exc.Message, m_bShowLogMessage );
                    else                                            MessageBox.Show( exc.Message ) ;

                    if (bClosed) Rollback();

                    // The local fallback runs after a failed save, and also from the outer catch
                    // when the connection could not be opened.
                    FktLocalSave();

                    bResult = false;
                }
                finally { if (bClosed && IsOpen) m_clConnection.Close(); }
            }
            catch( System.Exception exc)
            {
                MessageBox.Show( exc.Message );
                    FktLocalSave();

                bResult = false;
            }
            return bResult;
        }

        //- ------------------------------------------------------------------
        // - Datenbank Speicher-Function in Transaction
        //   wird benutzt für Speicher Funktionen mit Parameterübergabe "Id" in die Datenbank
        //   Neue nChild Id's werden erzeugt über MaxId(strSqlMaxId)+1 und dann dem Delegate übergeben.

        public bool Save(aldenorDB_Save_NewId_Delegate FktSave, string strSqlMaxId)
        {
            bool bClosed = IsClosed;
            bool bResult = true;

            if (bClosed)
            {
                Open();
                BeginTransaction();
            }

            try
            {
                // The id is read inside the same connection and transaction as the save, so the
                // delegate receives max + 1 from this connection's view.
                int nNewId = GetNewId(strSqlMaxId);

                FktSave(this, nNewId);

                if (bClosed) Commit();

            }
            catch (System.Exception exc)
            {
				if( m_bLogMessage && m_FncLogMessage2 != null ) m_FncLogMessage2( "aldenorDB - Error:" + m_clDBI.DSN, exc.Message, m_bShowLogMessage );
                else                                            MessageBox.Show( exc.Message ) ;

                if (bClosed) Rollback();

                bResult = false;
            }
            finally { if (bClosed && IsOpen) m_clConnection.Close(); }

            return bResult;
        }

        //- ------------------------------------------------------------------
        // - Sql-Statement in Datenbank generell ausführen
        //

        public virtual bool ExecuteNonQuery(string strSqlStmt)
        {
            bool bClosed = IsClosed;
            bool bResult = true;

            if (bClosed)
            {
                Open();
                BeginTransaction();
            }

            try
            {
                CL_aldenorDB_Command clCommand = NewCommand(strSqlStmt);

                // Attaches the current transaction to the command; the base version does nothing,
                // and subclasses can override it.
                SetTransaction(clCommand);

                // The affected-row count is discarded; callers only learn success or failure.
                clCommand.ExecuteNonQuery();

                if (bClosed) Commit();
            }
            catch (System.Exception exc)
            {
				if( m_bLogMessage && m_FncLogMessage2 != null ) m_FncLogMessage2( "aldenorDB - Error:" + m_clDBI.DSN, exc.Message, m_bShowLogMessage );
                else                                            MessageBox.Show( exc.Message ) ;

                if (bClosed) Rollback();

                bResult = false;
            }
            finally { if (bClosed && IsOpen) m_clConnection.Close(); }

            return bResult;
        }

        //- ------------------------------------------------------------------
        // - Datenbank Delete-Function generell (Vollzug der übergebenen Funktion)
        //   wird benutzt für Delete Funktionen ohne Parameterübergabe in die Datenbank
        //   wie "Delete" z.B.
        //
        //   direktes Ausführen des Sql Statements

        public virtual bool Delete(string strSqlStmt)
        {
            // Runs the statement through ExecuteNonQuery, so it gets the same transaction handling
            // and error reporting.
            return ExecuteNonQuery(strSqlStmt);
        }

        //- ------------------------------------------------------------------
        // - Virtuelle Datenbank-Funktionen

        public virtual CL_aldenorDB_Command NewCommand(string strSqlStmt) { return new CL_aldenorDB_Command(); }
        /// <summary>
        /// The base NewCommand ignores the SQL and returns a no-op command, and the base adapters
        /// and builder do nothing.
        /// </summary>
        public virtual CL_aldenorDB_DataAdapter NewDataAdapter(string strSqlStmt ) { return new CL_aldenorDB_DataAdapter( strSqlStmt, m_clConnection ) ; }
        public virtual CL_aldenorDB_DataAdapter NewDataAdapter(CL_aldenorDB_Command clSqlStmt) { return new CL_aldenorDB_DataAdapter( clSqlStmt ) ; }
        public virtual CL_aldenorDB_CmdBuilder NewCmdBuilder(CL_aldenorDB_DataAdapter clDataAdapter) { return new CL_aldenorDB_CmdBuilder( clDataAdapter ) ; }
        public virtual void SetTransaction(CL_aldenorDB_Command clCommand) { ; }

        //- ------------------------------------------------------------------
        // - DataSet erzeugen

        public virtual System.Data.DataSet CreateDataSet( string csSqlCmd, string csName )
        {
            System.Data.DataSet           clDataSet    = new System.Data.DataSet();
            CL_aldenorDB_DataAdapter          clDataAdapter = null;
            CL_aldenorDB_Command              clSelectCmd   = null;

            clSelectCmd   = NewCommand(csSqlCmd);
            clDataAdapter = NewDataAdapter(clSelectCmd);

            // The schema is loaded before the data so the table named csName gets its columns and
            // keys first; with the base adapter both calls do nothing and an empty DataSet is
            // returned.
            clDataAdapter.FillSchema(clDataSet, System.Data.SchemaType.Source, csName);
            clDataAdapter.Fill(clDataSet, csName);

            return clDataSet;
        }

		/// <summary>
		/// Empty in this base class; the ComboBox is left unchanged.
		/// </summary>
		public virtual void Fill_ComboBox( ComboBox clComboBox, string strSqlStmt )
		{
        }

		public static string CreateIdListe( int nFirstId, int nLastId )
		{
			// Example: 3 and 5 give "3,4,5"; when nLastId is below nFirstId only nFirstId is
			// returned.
			string strIdList = nFirstId.ToString();
			for( int i = nFirstId + 1; i <= nLastId; i++ ) strIdList += "," + i.ToString();

			return strIdList;
		}

        //- ------------------------------------------------------------------
        // - Serialisierung und Deserialisierung in XML-Datei
        // - ------------------------------------------------------------------

        public void Serialize(string strFileName)
        {
            TextWriter clWriter = null;

            // A null or empty name returns silently, as in CL_aldenorDBI.Serialize.
            if (strFileName == null || strFileName.Length <= 0) return;

            try
            {
                clWriter = new StreamWriter(strFileName);

                // Serializes the DBI, as CL_aldenorDBI.Serialize does. Errors are rethrown and the
                // writer is closed in the finally block.
                XmlSerializer clSerializer = new XmlSerializer(typeof(CL_aldenorDBI));

                // Only the DBI settings are written, not the connection, logging switches or
                // parameter prefix; CL_aldenorDBI.Deserialize can read the file back.
                clSerializer.Serialize(clWriter, m_clDBI);
            }
            catch (System.Exception exc)
            {
                string strMessage = exc.Message;
                if (exc.InnerException != null) strMessage = exc.InnerException.Message;

                throw exc;
            }
            finally
            {
                if (clWriter != null) clWriter.Close();
            }
        }
    }
}
