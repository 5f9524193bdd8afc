/*
 * Wraps an OleDbCommandBuilder behind the CL_aldenorDB_CmdBuilder base. The adapter constructor
 * ties the builder to that adapter, and CmdBuilder returns the underlying builder as a plain
 * object for callers to cast.
 */
using System.Data.OleDb;

namespace aldenor.DataBase
{
    public class CL_MsOle_CmdBuilder : CL_aldenorDB_CmdBuilder
    {
        #region Internal members 
        private OleDbCommandBuilder m_clSqlCmdBuilder = null;

        #endregion

        #region + Constructores
        public CL_MsOle_CmdBuilder()
        {
            m_clSqlCmdBuilder = new OleDbCommandBuilder();
        }

        public CL_MsOle_CmdBuilder(OleDbDataAdapter clDataAdapter)
        {
            m_clSqlCmdBuilder = new OleDbCommandBuilder(clDataAdapter);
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
