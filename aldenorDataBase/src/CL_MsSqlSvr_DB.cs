/*
 * Implements the CL_aldenorDB connector for SQL Server over SqlClient, holding one SqlConnection
 * and an optional transaction in the base fields m_clConnection and m_clTransaction. The
 * connection string is a template with the DSN substituted, and configured credentials switch it
 * to SQL login in place of Windows authentication. GetInt, GetString and GetDate query that
 * connection inside the current transaction, open and close it only when it was closed on entry,
 * and report errors instead of throwing. The New... factories hand out wrappers bound to the same
 * connection, and Fill_ComboBox loads a combo box from a query.
 */
using System;
using System.Text;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;

namespace aldenor.DataBase
{
    /// <summary>
    /// DataBase declaration - DB Manager and Sql Commands.
    /// </summary>
    public class CL_MsSqlSvr_DB : CL_aldenorDB
    {
        #region + Public members

        /// <summary>
        /// Ctor.
        /// </summary>
        public CL_MsSqlSvr_DB()
        {
            SetDefault(aldenorDbProvider.SqlServer);
            // Starts with no connection string and m_clTransaction null, so commands run outside a
            // transaction until one is assigned.
            m_clConnection  = new SqlConnection();
            m_clTransaction = null;
        }

        /// <summary>
        /// Refesch connection parameters after data changed.
        /// </summary>
        public override void Refresh()
        {
            // Replaces the connection with a fresh, unconnected SqlConnection and drops the
            // transaction; commands and adapters created before keep the old connection object.
            m_clConnection = new SqlConnection();
            m_clTransaction = null;
        }
        #endregion

        #region + Protected members

        protected override void DefineConnectionString()
        {
            // For example, the template 'Data Source=%#DSN#%;Integrated Security=SSPI' with DSN
            // 'srv', user 'app' and password 'pw' becomes 'Data Source=srv;user
            // id=app;password=pw'. The SSPI removal matches only that exact, case-sensitive text.
            m_strConnection = m_clDBI.PCS.Replace("%#DSN#%", m_clDBI.DSN);
            if (m_clDBI.UseUserAndPw)
            {
                //use only local authentication (specific user defined in the DB )
                m_strConnection = m_strConnection.Replace(";Integrated Security=SSPI", "");
                m_strConnection = m_strConnection + ";user id=" + m_clDBI.User;
                m_strConnection = m_strConnection + ";password=" + m_clDBI.Password;
            }  
        }

        public override int GetInt(string strSqlGetIntCmd)
        {
            // Int32.MinValue stands for no row, a NULL first column or an error.
            int     nData   = Int32.MinValue;
            // True when the connection was closed on entry; the method then opens it and closes it
            // in finally, so a caller's open connection and its transaction stay as they were.
            bool    bOpened = IsClosed;

            SqlCommand clCmd = new SqlCommand(strSqlGetIntCmd, (SqlConnection)m_clConnection);
            // Open is outside the try, so a connection failure propagates to the caller.
            if (bOpened) Open();
            clCmd.Transaction = (SqlTransaction)m_clTransaction;
            // Runs inside the try, so a failing query is reported like any other error and the
            // connection opened here is closed again.
            SqlDataReader clReader = null;
            try
            {
                clReader = clCmd.ExecuteReader();
                if (clReader.Read())
                {
                    if (!clReader.IsDBNull(0))
                    {
                        // A DECIMAL column is truncated toward zero, so 12.7 becomes 12, and a
                        // value beyond the Int32 range throws OverflowException and is reported
                        // like other errors. Other types go to GetInt32, which throws for anything
                        // but a 32-bit int, such as bigint.
                        string tp = clReader.GetDataTypeName(0);
                        switch(tp.ToUpper())
                        {
                            case "DECIMAL":
                                nData = (Int32)clReader.GetDecimal(0);
                                break;
                            default:
                                    nData = clReader.GetInt32(0);
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are swallowed. They are logged through m_FncLogMessage2 with the DSN when
                // logging is on and a delegate is set, otherwise shown in a message box, and the
                // sentinel is then returned.
                if (m_bLogMessage && m_FncLogMessage2 != null)
                    m_FncLogMessage2("aldenorDB (SQL Server) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
                else
                    MessageBox.Show("aldenorDB (SQL Server) - Fatal-ERROR" + e.Message);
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
            // An empty string covers no row, a NULL value and an error alike.
            string  strData     = "";
            bool    bOpened     = IsClosed;

            SqlCommand clCmd = new SqlCommand(strSqlGetStringCmd, (SqlConnection)m_clConnection);
            if (bOpened) Open();
            clCmd.Transaction = (SqlTransaction)m_clTransaction;
            SqlDataReader clReader = null;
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
                    m_FncLogMessage2("aldenorDB (SQL Server) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
                else
                    MessageBox.Show("aldenorDB (SQL Server) - Fatal-ERROR" + e.Message);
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

            SqlCommand clCmd = new SqlCommand(strSqlGetDateCmd, (SqlConnection)m_clConnection);
            if (bOpened) Open();
            clCmd.Transaction = (SqlTransaction)m_clTransaction;
            SqlDataReader clReader = null;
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
                    m_FncLogMessage2("aldenorDB (SQL Server) - Fatal-Error:" + m_clDBI.DSN, e.Message, m_bShowLogMessage);
                else
                    MessageBox.Show("aldenorDB (SQL Server) - Fatal-ERROR" + e.Message);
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
            // The command shares the current connection but gets no transaction; call
            // SetTransaction before executing it while one is active.
            CL_MsSqlSvr_Command clNewCommand = new CL_MsSqlSvr_Command(strSqlStmt, (SqlConnection)m_clConnection);
            return clNewCommand;
        }

        /// <summary>
        /// Create a new Data Adapter
        /// </summary>
        /// <param name="strSqlCmd">New SQL</param>
        /// <returns>The new dataAdapter</returns>
        public override CL_aldenorDB_DataAdapter NewDataAdapter(String strSqlCmd)
        {
            CL_MsSqlSvr_DataAdapter clDataAdapter = new CL_MsSqlSvr_DataAdapter(strSqlCmd, (SqlConnection)m_clConnection);
            return clDataAdapter;
        }


        /// <summary>
        /// Create a new Dtat Adapter with a command 
        /// </summary>
        /// <param name="clSqlCmd">Sql-Command</param>
        /// <returns>The new dataAdapter</returns>
        public override CL_aldenorDB_DataAdapter NewDataAdapter(CL_aldenorDB_Command clSqlCmd)
        {
            CL_MsSqlSvr_DataAdapter clDataAdapter = new CL_MsSqlSvr_DataAdapter((SqlCommand)clSqlCmd.Command);
            return clDataAdapter;
        }

        /// <summary>
        /// Create a new Command builder
        /// </summary>
        /// <param name="clDataAdapter"> dataadapter </param>
        /// <returns>The new command builder</returns>
        public override CL_aldenorDB_CmdBuilder NewCmdBuilder(CL_aldenorDB_DataAdapter clDataAdapter)
        {
            // Building SqlCommandBuilder on the adapter registers it to derive insert, update and
            // delete commands from the adapter's select when Update runs.
            CL_MsSqlSvr_CmdBuilder clCmdBuilder = new CL_MsSqlSvr_CmdBuilder((SqlDataAdapter)clDataAdapter.DataAdapter);
            return clCmdBuilder;
        }

        /// <summary>
        /// Set transaction (if it's defined) to command
        /// </summary>
        /// <param name="clCommand"></param>
        public override void SetTransaction(CL_aldenorDB_Command clCommand)
        {
            SqlCommand clSqlcommand = (SqlCommand)clCommand.Command;
            // Copies the current transaction, or null, onto the command; SqlClient refuses to
            // execute a command on a connection with a pending transaction unless the command
            // carries it.
            clSqlcommand.Transaction =  (SqlTransaction)m_clTransaction;
        }

        /// <summary>
        /// Fill a comboBox with application defaults definition
        /// </summary>
        /// <param name="clComboBox"></param>
        /// <param name="strSqlStmt"></param>
        public override void Fill_ComboBox(ComboBox clComboBox, 
                                           String   strSqlStmt)
        {
            bool bOpened = IsClosed;
            if (bOpened) Open();

            // Items are cleared before the query runs, so an error leaves the combo box empty.
            clComboBox.Items.Clear();
            try
            {
                SqlCommand      clCmd = new SqlCommand(strSqlStmt, (SqlConnection)m_clConnection);
                SqlDataReader   clReader = clCmd.ExecuteReader();

                string strField;
                while (clReader.Read())
                {
                    // Each row adds the text of its first column, and a NULL value adds an empty
                    // string.
                    strField = clReader.GetValue(0).ToString();
                    clComboBox.Items.Add(strField);
                }
                clReader.Close();
            }
            catch (Exception e)
            {
                // Unlike the scalar getters, this method rethrows errors to the caller rather than
                // logging them.
                throw e;
            }
            finally
            {
                // Closes only a connection this method opened, and only if it is still open.
                if (bOpened && IsOpen) m_clConnection.Close();
            }
        }
        #endregion
    }
}
