/*
 * Wraps an OleDbCommand for the OLE DB back end behind the provider-neutral CL_aldenorDB_Command
 * API. Callers declare parameters by name and aldenorDbType with Parameters_Add, then give them
 * values with Parameters_Value, before ExecuteNonQuery or ExecuteReader runs the command. Readers
 * come back wrapped in CL_MsOle_SqlReader.
 */
using System;

using System.Data.OleDb;

namespace aldenor.DataBase
{
    public class CL_MsOle_Command : CL_aldenorDB_Command
    {
        #region Internal members 
        private OleDbCommand m_clSqlCmd = null;

        #endregion

        #region + Constructores
        public CL_MsOle_Command()
        {
            m_clSqlCmd = new OleDbCommand();
        }

        public CL_MsOle_Command(string strSqlCmd, OleDbConnection clDbCon)
        {
            m_clSqlCmd = new OleDbCommand(strSqlCmd, clDbCon);
        }
        #endregion

        #region + Public members

        /// <summary>
        /// Returns the inner OleDbCommand as object; CL_MsOle_DB casts it back to OleDbCommand to
        /// attach a transaction or to build a data adapter.
        /// </summary>
        public override object Command
        {
            get { return m_clSqlCmd; }
        }

        public override string CommandText
        {
            get { return m_clSqlCmd.CommandText; }
            set { m_clSqlCmd.CommandText = value; }
        }

        public override int ExecuteNonQuery()
        {
            return m_clSqlCmd.ExecuteNonQuery();
        }

        public override void Parameters_Add(String strName, aldenorDbType nDbType)
        {
            // Any aldenorDbType without a case here, VarBinary included, adds no parameter.
            switch (nDbType)
            {
                // Int16 maps to OleDbType.Integer and Int32 to BigInt, one size wider than the
                // aldenor type in each case.
                case aldenorDbType.Int16:
                    m_clSqlCmd.Parameters.Add(new OleDbParameter(strName, OleDbType.Integer));
                    break;

                case aldenorDbType.Int32:
                    m_clSqlCmd.Parameters.Add(new OleDbParameter(strName, OleDbType.BigInt));
                    break;

                case aldenorDbType.Double:
                    m_clSqlCmd.Parameters.Add(new OleDbParameter(strName, OleDbType.Double));
                    break;

                case aldenorDbType.Decimal:
                    m_clSqlCmd.Parameters.Add(new OleDbParameter(strName, OleDbType.Decimal));
                    break;

                case aldenorDbType.Datetime:
                    m_clSqlCmd.Parameters.Add(new OleDbParameter(strName, OleDbType.Date));
                    break;

                case aldenorDbType.VarChar:
                    m_clSqlCmd.Parameters.Add(new OleDbParameter(strName, OleDbType.VarChar));
                    break;
            }
        }

        /// <summary>
        /// The name must match one already added through Parameters_Add; the value is stored on
        /// that OleDbParameter and sent on the next execution.
        /// </summary>
        public override void Parameters_Value(string strName, object oValue)
        {
            m_clSqlCmd.Parameters[strName].Value = oValue;            
        }

        /// <summary>
        /// The caller owns and closes the returned wrapper, and the command's connection must
        /// already be open.
        /// </summary>
        public override CL_aldenorDB_SqlReader ExecuteReader()
        {
            return new CL_MsOle_SqlReader(m_clSqlCmd.ExecuteReader());
        }
        #endregion
    }
}
