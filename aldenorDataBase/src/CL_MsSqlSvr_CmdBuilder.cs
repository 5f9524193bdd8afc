/*
 * Wraps a SqlCommandBuilder behind CL_aldenorDB_CmdBuilder. Built from a SqlDataAdapter, it
 * generates that adapter's insert, update and delete commands, and CmdBuilder returns the raw
 * builder as an object for casting.
 */
using System.Data.SqlClient;

namespace aldenor.DataBase
{
    public class CL_MsSqlSvr_CmdBuilder : CL_aldenorDB_CmdBuilder
    {
        #region Internal members 
        private SqlCommandBuilder m_clSqlCmdBuilder = null;

        #endregion

        #region + Constructores
        public CL_MsSqlSvr_CmdBuilder()
        {
            m_clSqlCmdBuilder = new SqlCommandBuilder();
        }

        public CL_MsSqlSvr_CmdBuilder(SqlDataAdapter clDataAdapter)
        {
            m_clSqlCmdBuilder = new SqlCommandBuilder(clDataAdapter);
        }
        #endregion

        #region + Public members

        public override object CmdBuilder
        {
            get { return m_clSqlCmdBuilder; }
        }
        #endregion
    }
}
