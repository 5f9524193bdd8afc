/*
 * Implements the CL_aldenorDB connector over OLE DB and picks Access or Oracle connection-string
 * rules by provider. It keeps one OleDbConnection and an optional transaction in the base fields
 * m_clConnection and m_clTransaction, and binds every command and adapter it creates to that
 * connection. GetInt, GetString and GetDate also attach the current transaction and open the
 * connection only when it is closed on entry. They read the first column of the first row and
 * report failures instead of throwing, falling back to a sentinel value.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.OleDb;

namespace aldenor.DataBase
{
    /// <summary>
    /// DB Connector for Microsoft Access and Oracle
    /// </summary>
    public class CL_MsOle_DB : CL_aldenorDB
    {
        #region + Public members

        /// <summary>
        /// Ctor.
        /// </summary>
        public CL_MsOle_DB()
        {
            SetDefault(aldenorDbProvider.Access);
            // The new OleDbConnection has no connection string yet, and m_clTransaction starts
            // null, so commands run outside a transaction.
            m_clConnection  = new OleDbConnection();
            m_clTransaction = null;
        }

        /// <summary>
        /// Ctor.
        /// </summary>
        public CL_MsOle_DB(aldenorDbProvider nProvider)
        {
            SetDefault(nProvider);
            m_clConnection  = new OleDbConnection();
            m_clTransaction = null;
        }

        /// <summary>
        /// Refesch connection parameters after data changed.
        /// </summary>
        public override void Refresh()
        {
            // Swaps in a fresh, unconnected OleDbConnection and drops the transaction reference;
            // commands and adapters made earlier keep the old connection object, so they must be
            // recreated afterwards.
            m_clConnection = new OleDbConnection();
            m_clTransaction = null;
        }
        #endregion

        #region + Protected members

        protected override void DefineConnectionString()
        {
            // Builds m_strConnection by replacing the %#DSN#% token in the PCS template with the
            // DSN, so 'Data Source=%#DSN#%' with DSN 'orders.mdb' becomes 'Data
            // Source=orders.mdb'. Credential keys are appended only when UseUserAndPw is set, and
            // any other provider gives an empty string.
            switch (m_clDBI.Provider)
            {
                case aldenorDbProvider.Access:
                    m_strConnection = m_clDBI.PCS.Replace("%#DSN#%", m_clDBI.DSN);
                    if (m_clDBI.UseUserAndPw)
                    {
                        m_strConnection = m_strConnection + ";Password= " ;
                        m_strConnection = m_strConnection + ";User ID=" + m_clDBI.User;
                    }
                    break;

                case aldenorDbProvider.Oracle:
                    m_strConnection = m_clDBI.PCS.Replace("%#DSN#%", m_clDBI.DSN);
                    if (m_clDBI.UseUserAndPw)
                    {
                        m_strConnection = m_strConnection + ";User ID=" + m_clDBI.User;
                        m_strConnection = m_strConnection + ";Password=" + m_clDBI.Password;
                    }
                    break;
                default:
                    m_strConnection = "";
                    break;
            }    

        }

        public override int GetInt(string strSqlGetIntCmd)
        {
            // Int32.MinValue is the result when the query returns no row, returns a NULL first
            // column, or fails.
            int     nData = Int32.MinValue;
            // bOpened is true when the connection was closed on entry; only then does this method
            // open it, and the finally block closes it again, leaving a connection the caller
            // opened untouched.
            bool    bOpened = IsClosed;

            OleDbCommand clCmd = new OleDbCommand(strSqlGetIntCmd, (OleDbConnection)m_clConnection);
            // Open runs before the try, so a failure to open propagates to the caller instead of
            // being logged.
            if (bOpened) Open();
            clCmd.Transaction = (OleDbTransaction)m_clTransaction;
            // Runs inside the try, so a failing query is reported like any other error and the
            // connection opened here is closed again.
            OleDbDataReader clReader = null;
            try
            {
                clReader = clCmd.ExecuteReader();
                if (clReader.Read())
                {
                    // Only column 0 of the first row is read; GetInt32 needs a 32-bit integer
                    // column, and any other type throws and is reported in the catch.
                    if (!clReader.IsDBNull(0))
                        nData = clReader.GetInt32(0);
                }
            }
            catch (Exception e)
            {
                // Errors are not rethrown. With logging on and a delegate set they go to
                // m_FncLogMessage2 with the DSN in the title, otherwise to a message box, and the
                // sentinel is returned.
                if (m_bLogMessage && m_FncLogMessage2 != null)
                    m_FncLogMessage2("aldenorDB (OleDB) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
                else
                    MessageBox.Show("aldenorDB (OleDB) - Fatal-ERROR" + e.Message);
            }
            finally
            {
                clCmd.Dispose();
                if (clReader != null) clReader.Close();
                if (bOpened) m_clConnection.Close();
            }
            return nData;
        }

        public override string GetString(string strSqlGetStringCmd)
        {
            // An empty string covers no row, a NULL first column and a failed query alike.
            string  strData     = "";
            bool    bOpened     = IsClosed;

            OleDbCommand clCmd = new OleDbCommand(strSqlGetStringCmd, (OleDbConnection)m_clConnection);
            if (bOpened) Open();
            clCmd.Transaction = (OleDbTransaction)m_clTransaction;
            OleDbDataReader clReader = null;
            try
            {
                clReader = clCmd.ExecuteReader();
                if (clReader.Read())
                {
                    if (!clReader.IsDBNull(0))
                        strData = clReader.GetString(0);
                }
            }
            catch (Exception e)
            {
                if (m_bLogMessage && m_FncLogMessage2 != null)
                    m_FncLogMessage2("aldenorDB (OleDB) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
                else
                    MessageBox.Show("aldenorDB (OleDB) - Fatal-ERROR" + e.Message);
            }
            finally
            {
                clCmd.Dispose();
                if (clReader != null) clReader.Close();
                if (bOpened) m_clConnection.Close();
            }
            return strData;
        }

        public override DateTime GetDate(string strSqlGetDateCmd)
        {
            DateTime dtData  = DateTime.MinValue;
            bool    bOpened     = IsClosed;

            OleDbCommand clCmd = new OleDbCommand(strSqlGetDateCmd, (OleDbConnection)m_clConnection);
            if (bOpened) Open();
            clCmd.Transaction = (OleDbTransaction)m_clTransaction;
            OleDbDataReader clReader = null;
            try
            {
                clReader = clCmd.ExecuteReader();
                if (clReader.Read())
                {
                    if (!clReader.IsDBNull(0))
                        dtData = clReader.GetDateTime(0);
                }
            }
            catch (Exception e)
            {
                if (m_bLogMessage && m_FncLogMessage2 != null)
                    m_FncLogMessage2("aldenorDB (OleDB) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
                else
                    MessageBox.Show("aldenorDB (OleDB) - Fatal-ERROR" + e.Message);
            }
            finally
            {
                if (clReader != null) clReader.Close();
                clCmd.Dispose();
                if (bOpened) m_clConnection.Close();
            }
            return dtData;        
        }

        /// <summary>
        /// Create a new SQL command
        /// </summary>
        /// <param name="strSqlStmt">SQL - Statement</param>
        /// <returns>Command</returns>
        public override CL_aldenorDB_Command NewCommand(String strSqlStmt)
        {
            // The command is bound to the current connection object but gets no transaction; pass
            // it to SetTransaction when one is active.
            CL_MsOle_Command clNewCommand = new CL_MsOle_Command(strSqlStmt, (OleDbConnection)m_clConnection);
            return clNewCommand;
        }

        /// <summary>
        /// Create a new Data Adapter
        /// </summary>
        /// <param name="strSqlCmd">New SQL</param>
        /// <returns>The new dataAdapter</returns>
        public override CL_aldenorDB_DataAdapter NewDataAdapter(String strSqlCmd)
        {
            CL_MsOle_DataAdapter clDataAdapter = new CL_MsOle_DataAdapter(strSqlCmd, (OleDbConnection)m_clConnection);
            return clDataAdapter;
        }


        /// <summary>
        /// Create a new Dtat Adapter with a command 
        /// </summary>
        /// <param name="clSqlCmd">Sql-Command</param>
        /// <returns>The new dataAdapter</returns>
        public override CL_aldenorDB_DataAdapter NewDataAdapter(CL_aldenorDB_Command clSqlCmd)
        {
            // The wrapped command must come from this OLE DB connector, since its Command object
            // is cast to OleDbCommand.
            CL_MsOle_DataAdapter clDataAdapter = new CL_MsOle_DataAdapter((OleDbCommand)clSqlCmd.Command);
            return clDataAdapter;
        }

        /// <summary>
        /// Create a new Command builder
        /// </summary>
        /// <param name="clDataAdapter"> dataadapter </param>
        /// <returns>The new command builder</returns>
        public override CL_aldenorDB_CmdBuilder NewCmdBuilder(CL_aldenorDB_DataAdapter clDataAdapter)
        {
            // Constructing OleDbCommandBuilder with the adapter registers it to generate insert,
            // update and delete commands from the adapter's select command when Update runs.
            CL_MsOle_CmdBuilder clCmdBuilder = new CL_MsOle_CmdBuilder((OleDbDataAdapter)clDataAdapter.DataAdapter);
            return clCmdBuilder;
        }

        /// <summary>
        /// Set transaction (if it's defined) to command
        /// </summary>
        /// <param name="clCommand"></param>
        public override void SetTransaction(CL_aldenorDB_Command clCommand)
        {
            // Copies the current transaction, or null when none is active, onto the command.
            // ADO.NET rejects a command on a connection with a pending transaction unless the
            // command carries that transaction.
            OleDbCommand clSqlcommand = (OleDbCommand)clCommand.Command;
            clSqlcommand.Transaction =  (OleDbTransaction)m_clTransaction;
        }
        #endregion

 
    }
}
