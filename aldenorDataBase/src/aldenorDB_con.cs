/*
 * Implements the aldenorDB abstraction twice, once for MySQL through MySql.Data and once for ODBC
 * through System.Data.Odbc. Each provider has a command wrapper, a data adapter wrapper and a
 * database class derived from CL_aldenorDB. The database class builds the connection string from
 * m_clDBI, creates commands and adapters bound to its m_clConnection, and copies the shared
 * m_clTransaction onto commands. Its GetInt, GetString and GetDate helpers run one query and
 * return the first column of the first row. They open the connection only if it was closed and
 * close it again afterwards, and on failure they report the error and return a fallback value. The
 * wrappers expose their ADO.NET objects untyped, and the database classes cast them back to the
 * provider type.
 */
namespace aldenor.DataBase
{
	/// <summary>
	/// Wraps one MySqlCommand; NewCommand uses the constructor that takes text and a connection, so
	/// the command uses the connection that was current at creation.
	/// </summary>
	public class CL_MySQL_Command : CL_aldenorDB_Command
	{
		private MySql.Data.MySqlClient.MySqlCommand m_clSqlCmd= null;

		public CL_MySQL_Command()
		{
            m_clSqlCmd = new MySql.Data.MySqlClient.MySqlCommand();
        }
		public CL_MySQL_Command(string strSqlCmd, MySql.Data.MySqlClient.MySqlConnection clDbCon)
		{
            m_clSqlCmd = new MySql.Data.MySqlClient.MySqlCommand(strSqlCmd, clDbCon);
		}
		
		// aldenorDB intern
		public override object Command
		{
			// Returns the raw MySqlCommand as object; SetTransaction and NewDataAdapter cast it
			// back, so passing them a command of another provider throws InvalidCastException.
			get {return m_clSqlCmd;}
		}

		public override string CommandText
		{
			get {return m_clSqlCmd.CommandText;}
			set {m_clSqlCmd.CommandText = value;}
		}

		public override int ExecuteNonQuery()
		{
			return m_clSqlCmd.ExecuteNonQuery();
		}

        /// <summary>
        /// Maps each aldenorDbType to the MySqlDbType of the same name; an enum value with no case
        /// adds nothing, so Parameters_Value later finds no parameter of that name.
        /// </summary>
        public override void Parameters_Add(string strName, aldenorDbType nDbType)
        {
            switch (nDbType)
            {
                case aldenorDbType.Int16:
                    m_clSqlCmd.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(strName, MySql.Data.MySqlClient.MySqlDbType.Int16));
                    break;
                case aldenorDbType.Int32:
                    m_clSqlCmd.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(strName, MySql.Data.MySqlClient.MySqlDbType.Int32));
                    break;
                case aldenorDbType.Double:
                    m_clSqlCmd.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(strName, MySql.Data.MySqlClient.MySqlDbType.Double));
                    break;
                case aldenorDbType.Decimal:
                    m_clSqlCmd.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(strName, MySql.Data.MySqlClient.MySqlDbType.Decimal));
                    break;
                case aldenorDbType.Datetime:
                    m_clSqlCmd.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(strName, MySql.Data.MySqlClient.MySqlDbType.DateTime));
                    break;
                case aldenorDbType.VarChar:
                    m_clSqlCmd.Parameters.Add(new MySql.Data.MySqlClient.MySqlParameter(strName, MySql.Data.MySqlClient.MySqlDbType.VarChar));
                    break;
            }
        }
        /// <summary>
        /// Looks the parameter up by the exact name given to Parameters_Add, so Parameters_Add must
        /// come first.
        /// </summary>
        public override void Parameters_Value(string strName, object oValue)
        {
            m_clSqlCmd.Parameters[strName].Value = oValue;
        }
        /// <summary>
        /// Passes the live MySqlDataReader into the reader wrapper; the caller receives it open and
        /// is responsible for closing it.
        /// </summary>
        public override CL_aldenorDB_SqlReader ExecuteReader()
        {
            CL_MySQL_SqlReader clSqlReder = new CL_MySQL_SqlReader(m_clSqlCmd.ExecuteReader());
            return clSqlReder;
        }
    }
	public class CL_MySql_DataAdapter : CL_aldenorDB_DataAdapter
	{
		private MySql.Data.MySqlClient.MySqlDataAdapter m_clSqlDataAdapter = null;
        public CL_MySql_DataAdapter()
		{
            m_clSqlDataAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter();
        }
		public CL_MySql_DataAdapter(string strSqlCmd, MySql.Data.MySqlClient.MySqlConnection clDbCon)
		{
            m_clSqlDataAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter(strSqlCmd, clDbCon);
		}
        public CL_MySql_DataAdapter(MySql.Data.MySqlClient.MySqlCommand clSqlCmd)
        {
            m_clSqlDataAdapter = new MySql.Data.MySqlClient.MySqlDataAdapter(clSqlCmd);
        }

        // Doku gibts unter den Klassen ... .Net MySqlDataAdapter
        public override System.Data.DataTable[] FillSchema(System.Data.DataSet clDataSet, System.Data.SchemaType eSchemaType, string strScrTable)
        {
            return m_clSqlDataAdapter.FillSchema(clDataSet, eSchemaType, strScrTable);
        }
        public override int Fill(System.Data.DataSet clDataSet, string strScrTable)
		{
			return m_clSqlDataAdapter.Fill(clDataSet, strScrTable);
        }
	}
	/// <summary>
	/// Exposes a MySqlCommandBuilder untyped; built with an adapter, it can generate that adapter's
	/// insert, update and delete commands from its select command.
	/// </summary>
	public class CL_MySql_CmdBuilder : CL_aldenorDB_CmdBuilder
	{
		private MySql.Data.MySqlClient.MySqlCommandBuilder m_clSqlCmdBuilder= null;

		public CL_MySql_CmdBuilder()
		{
            m_clSqlCmdBuilder = new MySql.Data.MySqlClient.MySqlCommandBuilder();
        }
		public CL_MySql_CmdBuilder(MySql.Data.MySqlClient.MySqlDataAdapter clDataAdapter)
		{
            m_clSqlCmdBuilder = new MySql.Data.MySqlClient.MySqlCommandBuilder(clDataAdapter);
		}

		public override object CmdBuilder
		{
			get {return m_clSqlCmdBuilder;}
		}
	}
	public class CL_MySQL_DB : CL_aldenorDB
	{
		/// <summary>
		/// SetDefault runs before the fields are set, then a new unopened connection with no
		/// transaction is stored.
		/// </summary>
		public CL_MySQL_DB()
		{
            SetDefault( aldenorDbProvider.MySQL);
            m_clConnection = new MySql.Data.MySqlClient.MySqlConnection();
			m_clTransaction = null;
		}
		public override void Refresh()
		{
            // Only the field is replaced, so commands and adapters created earlier keep a
            // reference to the previous connection object.
            m_clConnection = new MySql.Data.MySqlClient.MySqlConnection();
			m_clTransaction = null;
		}

		protected override void DefineConnectionString()
		{
			// Substitutes the DSN into the "%#DSN#%" token of the PCS template; for example
			// "server=%#DSN#%" with DSN "db1" gives "server=db1", and with UseUserAndPw ";user
			// id=" and ";password=" follow with the user and password.
			m_strConnection  = m_clDBI.PCS.Replace("%#DSN#%", m_clDBI.DSN );
			if (m_clDBI.UseUserAndPw) 
			{
				m_strConnection += ";user id="  +m_clDBI.User;
				m_strConnection += ";password=" +m_clDBI.Password;
			}
		}

		/// <summary>
		/// Returns int.MinValue when the query yields no row, when column 0 is NULL, or when the
		/// query fails, so callers must treat int.MinValue as "no value".
		/// </summary>
		public override int GetInt(string strSqlGetIntCmd)
		{
			int nRetVal = int.MinValue;
            // Remembers whether the connection was closed so that finally closes only a connection
            // this method opened; an open connection, for example during a transaction, stays
            // open.
            bool bOpenByRead = IsClosed;
            MySql.Data.MySqlClient.MySqlCommand clSqlCmd = new MySql.Data.MySqlClient.MySqlCommand(strSqlGetIntCmd, 
                                                                                          (MySql.Data.MySqlClient.MySqlConnection)m_clConnection);
            if (bOpenByRead) this.Open();
            // Attaches the current transaction, null when none is running, so the query runs as
            // part of it.
            clSqlCmd.Transaction = (MySql.Data.MySqlClient.MySqlTransaction)m_clTransaction;
            // Errors from Open come before the try block and go straight to the caller; a failing
            // query is logged or shown like any other error.
            MySql.Data.MySqlClient.MySqlDataReader dr = null;
			try 
			{
				dr = clSqlCmd.ExecuteReader();
				if (dr.Read()) 
				{
                    // Only column 0 of the first row is read; further rows and columns are
                    // ignored, and a value GetInt32 cannot deliver throws into the catch below.
                    if (!dr.IsDBNull(0)) nRetVal = dr.GetInt32(0);
				}
			}
			catch (System.Exception e) 
			{
				// The exception is never rethrown: it goes to the log callback when logging is on
				// and a callback is set, otherwise to a message box, and the caller only sees the
				// fallback value.
				if (m_bLogMessage && m_FncLogMessage2 != null)
					m_FncLogMessage2("aldenorDB (MySQL) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
				else
					System.Windows.Forms.MessageBox.Show("aldenorDB (MySQL) - Fatal-ERROR" + e.Message);
			}
			finally 
			{
                clSqlCmd.Dispose();
                if (dr != null) dr.Close();
                // Closing here happens after the reader is closed, so the connection is not closed
                // under an open reader.
                if (bOpenByRead) m_clConnection.Close();
			}
			return nRetVal;
		}

        /// <summary>
        /// Returns "" for no row, a NULL value or a failed query, so an empty string from the
        /// database looks the same as a missing one.
        /// </summary>
        public override string GetString(string strSqlGetStringCmd)
        {
            string strRetVal = "";
            bool bOpenByRead = IsClosed;
            MySql.Data.MySqlClient.MySqlCommand clSqlCmd = new MySql.Data.MySqlClient.MySqlCommand(strSqlGetStringCmd, 
                                                                                          (MySql.Data.MySqlClient.MySqlConnection)m_clConnection);
            if (bOpenByRead) this.Open();
            clSqlCmd.Transaction = (MySql.Data.MySqlClient.MySqlTransaction)m_clTransaction;
            MySql.Data.MySqlClient.MySqlDataReader dr = null;
            try 
            {
                dr = clSqlCmd.ExecuteReader();
                if (dr.Read()) 
                {
                    if (!dr.IsDBNull(0)) strRetVal = dr.GetString(0);
                }
            }
            catch (System.Exception e) 
            {
                if (m_bLogMessage && m_FncLogMessage2 != null)
                    m_FncLogMessage2("aldenorDB (MySQL) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
                else
                    System.Windows.Forms.MessageBox.Show("aldenorDB (MySQL) - Fatal-ERROR" + e.Message);
            }
            finally 
            {
                clSqlCmd.Dispose();
                if (dr != null) dr.Close();
                if (bOpenByRead) m_clConnection.Close();
            }
            return strRetVal;
        }

		/// <summary>
		/// Same pattern as GetInt, with DateTime.MinValue as the value for no row, NULL or error.
		/// </summary>
		public override System.DateTime GetDate(string strSqlGetDateCmd)
		{
			System.DateTime datRetVal = System.DateTime.MinValue;
            bool bOpenByRead = IsClosed;
            MySql.Data.MySqlClient.MySqlCommand clSqlCmd = new MySql.Data.MySqlClient.MySqlCommand(strSqlGetDateCmd, 
                                                                                          (MySql.Data.MySqlClient.MySqlConnection)m_clConnection);
            if (bOpenByRead) this.Open();
            clSqlCmd.Transaction = (MySql.Data.MySqlClient.MySqlTransaction)m_clTransaction;
            MySql.Data.MySqlClient.MySqlDataReader dr = null;
			try 
			{
				dr = clSqlCmd.ExecuteReader();
				if (dr.Read()) 
				{
                    if (!dr.IsDBNull(0)) datRetVal = dr.GetDateTime(0);
				}
			}
			catch (System.Exception e) 
			{
				if (m_bLogMessage && m_FncLogMessage2 != null)
					m_FncLogMessage2("aldenorDB (MySQL) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
				else
					System.Windows.Forms.MessageBox.Show("aldenorDB (MySQL) - Fatal-ERROR" + e.Message);
			}
			finally 
			{
                if (dr != null) dr.Close();
                clSqlCmd.Dispose();
                if (bOpenByRead) m_clConnection.Close();
			}
			return datRetVal;
		}

		public override CL_aldenorDB_Command NewCommand(string strSqlStmt)
		{
			// The command does not get the current transaction here; call SetTransaction on it
			// when a transaction is running.
			CL_MySQL_Command clAldenorDbCmd = new CL_MySQL_Command( strSqlStmt, (MySql.Data.MySqlClient.MySqlConnection)m_clConnection);
			return clAldenorDbCmd;
		}

		public override CL_aldenorDB_DataAdapter NewDataAdapter (string strSqlCmd)
		{
            return new CL_MySql_DataAdapter(strSqlCmd, (MySql.Data.MySqlClient.MySqlConnection)m_clConnection);
        }
		public override CL_aldenorDB_DataAdapter NewDataAdapter (CL_aldenorDB_Command clSqlCmd)
		{
            // The adapter uses the wrapped command itself, so it runs with that command's
            // connection and transaction.
            return new CL_MySql_DataAdapter((MySql.Data.MySqlClient.MySqlCommand)clSqlCmd.Command);
        }
        public override CL_aldenorDB_CmdBuilder NewCmdBuilder(CL_aldenorDB_DataAdapter clDataAdapter)
		{
            // The adapter's DataAdapter property must hold a MySqlDataAdapter, otherwise the cast
            // throws.
            return new CL_MySql_CmdBuilder((MySql.Data.MySqlClient.MySqlDataAdapter)clDataAdapter.DataAdapter);
        }

        public override void SetTransaction(CL_aldenorDB_Command clCommand)
		{
            MySql.Data.MySqlClient.MySqlCommand clMySql = (MySql.Data.MySqlClient.MySqlCommand)clCommand.Command;
            // Copies whatever m_clTransaction holds at call time; a command prepared earlier keeps
            // its old transaction until this is called again.
            clMySql.Transaction = (MySql.Data.MySqlClient.MySqlTransaction)m_clTransaction;
		}
    }
	/// <summary>
	/// Wraps an OdbcDataReader; after the parameterless constructor the field is null and every
	/// member call throws NullReferenceException.
	/// </summary>
	public class CL_ODBC_SqlReader : CL_aldenorDB_SqlReader
	{
        private System.Data.Odbc.OdbcDataReader m_clSqlReader = null;

		public CL_ODBC_SqlReader()
		{
            m_clSqlReader = null;
        }
		public CL_ODBC_SqlReader(System.Data.Odbc.OdbcDataReader clSqlReader)
		{
            m_clSqlReader = clSqlReader;
        }

		public override void Close()
		{
			m_clSqlReader.Close();
		}
		public override bool Read()
		{
			return m_clSqlReader.Read();
        }
		public override int GetOrdinal(string csName)
		{
			return m_clSqlReader.GetOrdinal(csName);
		}
        /// <summary>
        /// The short from the reader is widened to int by the return type.
        /// </summary>
        public override int GetInt16(int nIndex)
        {
            return m_clSqlReader.GetInt16(nIndex);
        }

        public override int GetInt32(int nIndex)
		{
			return m_clSqlReader.GetInt32(nIndex);
        }
        public override decimal GetDecimal(int nIndex)
        {
            return m_clSqlReader.GetDecimal(nIndex);
        }

        /// <summary>
        /// Tries three typed reads in turn: Int32, then Decimal, then Int16; the decimal path
        /// truncates toward zero, so 12.7 gives 12 and -12.7 gives -12.
        /// </summary>
        public override int GetIntDecimal(int nIndex)
		{
			int nRetVal = int.MinValue;
			try
			{
                nRetVal = (int)m_clSqlReader.GetInt32(nIndex);
			}
			catch
			{
				try
				{
					// A decimal outside the int range makes the cast throw OverflowException,
					// which falls through to the Int16 attempt.
					nRetVal = (int)m_clSqlReader.GetDecimal(nIndex);
				}
				catch
				{
					try
					{
						nRetVal = (int)m_clSqlReader.GetInt16(nIndex);
					}
					catch (System.Exception ex)
					{
						// Only the exception from the last attempt, the Int16 read, reaches the
						// caller.
						throw ex;
					}
				}
			}
			return nRetVal;
        }
        public override double GetDouble(int nIndex)
        {
            return m_clSqlReader.GetDouble(nIndex);
        }

        public override string GetString(int nIndex)
		{
			return m_clSqlReader.GetString(nIndex);
		}

        public override System.DateTime GetDateTime(int nIndex)
        {
            return m_clSqlReader.GetDateTime(nIndex);
        }
        public override bool HasRows
		{
			get { return m_clSqlReader.HasRows;}
        }
        public override bool IsDBNull(int nIndex)
        {
            return m_clSqlReader.IsDBNull(nIndex);
        }
    }
	public class CL_ODBC_Command : CL_aldenorDB_Command
	{
		private System.Data.Odbc.OdbcCommand m_clSqlCmd= null;

		public CL_ODBC_Command()
		{
            m_clSqlCmd = new System.Data.Odbc.OdbcCommand();
        }
		public CL_ODBC_Command(string strSqlCmd, System.Data.Odbc.OdbcConnection clDbCon)
		{
            m_clSqlCmd = new System.Data.Odbc.OdbcCommand(strSqlCmd, clDbCon);
        }

		// aldenorDB intern
		public override object Command
		{
			get {return m_clSqlCmd;}
        }
        public override string CommandText
		{
			get {return m_clSqlCmd.CommandText;}
			set {m_clSqlCmd.CommandText = value;}
		}
        public override int ExecuteNonQuery()
		{
			// Runs through Positional so named markers are replaced by '?' before ODBC sees the
			// text.
			return Positional().ExecuteNonQuery();
        }
        /// <summary>
        /// Int16 maps to OdbcType.Int and Int32 to OdbcType.BigInt, each one size wider than the
        /// aldenorDbType name; the other types map by name.
        /// </summary>
        public override void Parameters_Add(string strName, aldenorDbType nDbType)
        {
            switch (nDbType)
            {
                case aldenorDbType.Int16:
                    m_clSqlCmd.Parameters.Add(new System.Data.Odbc.OdbcParameter(strName,  System.Data.Odbc.OdbcType.Int));
                    break;
                case aldenorDbType.Int32:
                    m_clSqlCmd.Parameters.Add(new System.Data.Odbc.OdbcParameter(strName,  System.Data.Odbc.OdbcType.BigInt));
                    break;
                case aldenorDbType.Double:
                    m_clSqlCmd.Parameters.Add(new System.Data.Odbc.OdbcParameter(strName,  System.Data.Odbc.OdbcType.Double));
                    break;
                case aldenorDbType.Decimal:
                    m_clSqlCmd.Parameters.Add(new System.Data.Odbc.OdbcParameter(strName,  System.Data.Odbc.OdbcType.Decimal));
                    break;
                case aldenorDbType.Datetime:
                    m_clSqlCmd.Parameters.Add(new System.Data.Odbc.OdbcParameter(strName,  System.Data.Odbc.OdbcType.DateTime));
                    break;
                case aldenorDbType.VarChar:
                    m_clSqlCmd.Parameters.Add(new System.Data.Odbc.OdbcParameter(strName,  System.Data.Odbc.OdbcType.VarChar));
                    break;
            }
        }
        public override void Parameters_Value(string strName, object oValue)
        {
            m_clSqlCmd.Parameters[strName].Value = oValue;
        }
        public override CL_aldenorDB_SqlReader ExecuteReader()
        {
            // The reader is created after the same marker rewrite as ExecuteNonQuery.
            CL_ODBC_SqlReader clSqlReder = new CL_ODBC_SqlReader(Positional().ExecuteReader());
            return clSqlReder;
        }
        /// <summary>
        /// ODBC binds '?' markers by position and ignores names: each parameter's name in the text
        /// becomes '?', so the parameters are added in the order their names stand there.
        /// </summary>
        private System.Data.Odbc.OdbcCommand Positional()
        {
            // CommandText is rewritten in place, so after the first execution it holds '?' markers
            // and the CommandText getter returns that form.
            foreach (System.Data.Odbc.OdbcParameter clPar in m_clSqlCmd.Parameters)
                m_clSqlCmd.CommandText = System.Text.RegularExpressions.Regex.Replace(m_clSqlCmd.CommandText,
                    System.Text.RegularExpressions.Regex.Escape(clPar.ParameterName) + @"(?!\w)", "?");
            return m_clSqlCmd;
        }
    }
	/// <summary>
	/// Thin wrapper around OdbcDataAdapter, as CL_MySql_DataAdapter is for MySQL; CreateDataSet
	/// fills through it.
	/// </summary>
	public class CL_ODBC_DataAdapter : CL_aldenorDB_DataAdapter
	{
		private System.Data.Odbc.OdbcDataAdapter m_clSqlDataAdapter = null;
        /// <summary>
        /// Only a command-based constructor exists, so ODBC adapters are always built from an
        /// existing ODBC command.
        /// </summary>
        public CL_ODBC_DataAdapter(System.Data.Odbc.OdbcCommand clSqlCmd)
        {
            m_clSqlDataAdapter = new System.Data.Odbc.OdbcDataAdapter(clSqlCmd);
        }
        public override System.Data.DataTable[] FillSchema(System.Data.DataSet clDataSet, System.Data.SchemaType eSchemaType, string strScrTable)
        {
            return m_clSqlDataAdapter.FillSchema(clDataSet, eSchemaType, strScrTable);
        }
        public override int Fill(System.Data.DataSet clDataSet, string strScrTable)
		{
			return m_clSqlDataAdapter.Fill(clDataSet, strScrTable);
        }
	}
    // http://technet.microsoft.com/en-us/library/ms131687.aspx
	public class CL_ODBC_DB : CL_aldenorDB
	{
		public CL_ODBC_DB()
		{
            SetDefault(aldenorDbProvider.ODBC);
            // SetDefault runs before the fields are set, then a new unopened OdbcConnection with
            // no transaction is stored.
            m_clConnection = new System.Data.Odbc.OdbcConnection();
			m_clTransaction = null;
		}
		public override void Refresh()
		{
            // Only the field is replaced; commands and adapters created earlier keep the previous
            // connection.
            m_clConnection = new System.Data.Odbc.OdbcConnection();
			m_clTransaction = null;
		}

		protected override void DefineConnectionString()
		{
			// Same DSN substitution as the MySQL class; for example "DSN=%#DSN#%" with DSN "dsn1"
			// gives "DSN=dsn1", followed by ";PWD=" and ";UID=" when UseUserAndPw is set.
			m_strConnection  = m_clDBI.PCS.Replace("%#DSN#%", m_clDBI.DSN );
			if (m_clDBI.UseUserAndPw) 
			{
				// UID and PWD are the keywords that ODBC defines for every driver.
				m_strConnection  += ";PWD=" + m_clDBI.Password;
				m_strConnection  += ";UID=" + m_clDBI.User;
			}
		}

		public override int GetInt(string strSqlGetIntCmd)
		{
			int nRetVal = int.MinValue;
            // Opens and closes the connection only if it was closed, as in the MySQL helpers.
            bool bOpenByRead = IsClosed;
            System.Data.Odbc.OdbcCommand clSqlCmd = new System.Data.Odbc.OdbcCommand(strSqlGetIntCmd,
                (System.Data.Odbc.OdbcConnection)m_clConnection);
            if (bOpenByRead) this.Open();
            clSqlCmd.Transaction = (System.Data.Odbc.OdbcTransaction)m_clTransaction;
            System.Data.Odbc.OdbcDataReader dr = null;
			try 
			{
				dr = clSqlCmd.ExecuteReader();
				if (dr.Read()) 
				{
					// Convert.ToInt32 accepts any numeric type, so a COUNT(*) of 5 delivered as
					// Int64 gives 5; a value beyond the int range throws OverflowException into
					// the catch and the method returns int.MinValue.
					if (!dr.IsDBNull(0)) nRetVal = System.Convert.ToInt32(dr.GetValue(0));  // COUNT(*) comes as Int64
				}
			}
			catch (System.Exception e) 
			{
				// Errors are logged or shown, never rethrown; the caller only sees int.MinValue.
				if (m_bLogMessage && m_FncLogMessage2 != null)
					m_FncLogMessage2("aldenorDB (Odbc) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
				else
					System.Windows.Forms.MessageBox.Show("aldenorDB (Odbc) - Fatal-ERROR" + e.Message);
			}
			finally 
			{
                clSqlCmd.Dispose();
                if (dr != null) dr.Close();
                if (bOpenByRead) m_clConnection.Close();
			}
			return nRetVal;
		}

		/// <summary>
		/// Returns "" for no row, a NULL value or a failed query.
		/// </summary>
		public override string GetString(string strSqlGetStringCmd)
		{
			string strRetVal = "";
            bool bOpenByRead = IsClosed;
            System.Data.Odbc.OdbcCommand clSqlCmd = new System.Data.Odbc.OdbcCommand(strSqlGetStringCmd,
                (System.Data.Odbc.OdbcConnection)m_clConnection);
            if (bOpenByRead) this.Open();
            clSqlCmd.Transaction = (System.Data.Odbc.OdbcTransaction)m_clTransaction;
            System.Data.Odbc.OdbcDataReader dr  = null;
			try 
			{
				dr = clSqlCmd.ExecuteReader();
				if (dr.Read()) 
				{
					if (!dr.IsDBNull(0)) strRetVal = dr.GetString(0);
				}
			}
			catch (System.Exception e) 
			{
				if (m_bLogMessage && m_FncLogMessage2 != null)
					m_FncLogMessage2("aldenorDB (Odbc) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
				else
					System.Windows.Forms.MessageBox.Show("aldenorDB (Odbc) - Fatal-ERROR" + e.Message);
			}
			finally 
			{
                clSqlCmd.Dispose();
                if (dr != null) dr.Close();
                if (bOpenByRead) m_clConnection.Close();
			}
			return strRetVal;
		}

		/// <summary>
		/// Returns DateTime.MinValue for no row, a NULL value or a failed query.
		/// </summary>
		public override System.DateTime GetDate(string strSqlGetDateCmd)
		{
			System.DateTime datRetVal = System.DateTime.MinValue;
			bool bOpenByRead = IsClosed;
            System.Data.Odbc.OdbcCommand clSqlCmd = new System.Data.Odbc.OdbcCommand(strSqlGetDateCmd,
                (System.Data.Odbc.OdbcConnection)m_clConnection);
            if (bOpenByRead) this.Open();
            clSqlCmd.Transaction = (System.Data.Odbc.OdbcTransaction)m_clTransaction;
            System.Data.Odbc.OdbcDataReader dr = null;
			try 
			{
				dr = clSqlCmd.ExecuteReader();
				if (dr.Read()) 
				{
					if (!dr.IsDBNull(0)) datRetVal = dr.GetDateTime(0);
				}
			}
			catch (System.Exception e) 
			{
				if (m_bLogMessage && m_FncLogMessage2 != null)
					m_FncLogMessage2("aldenorDB (Odbc) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
				else
					System.Windows.Forms.MessageBox.Show("aldenorDB (Odbc) - Fatal-ERROR" + e.Message);
			}
			finally 
			{
                if (dr != null) dr.Close();
                clSqlCmd.Dispose();
                if (bOpenByRead) m_clConnection.Close();
			}
			return datRetVal;
		}

		public override CL_aldenorDB_Command NewCommand(string strSqlStmt)
		{
			// The command starts without a transaction; SetTransaction attaches the current one.
			CL_ODBC_Command clAldenorDbCmd = new CL_ODBC_Command(strSqlStmt, (System.Data.Odbc.OdbcConnection)m_clConnection);
			return clAldenorDbCmd;
		}

		public override CL_aldenorDB_DataAdapter NewDataAdapter (CL_aldenorDB_Command clSqlCmd)
		{
            // The command must wrap an OdbcCommand, otherwise the cast throws.
            return new CL_ODBC_DataAdapter((System.Data.Odbc.OdbcCommand)clSqlCmd.Command);
        }

		public override void SetTransaction(CL_aldenorDB_Command clCommand)
		{
            // Takes the transaction current at call time; null when none is running.
            System.Data.Odbc.OdbcCommand clOdbc = (System.Data.Odbc.OdbcCommand)clCommand.Command;
            clOdbc.Transaction = (System.Data.Odbc.OdbcTransaction)m_clTransaction;
		}
	}
}
