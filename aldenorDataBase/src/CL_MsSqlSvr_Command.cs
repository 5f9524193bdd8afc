/*
 * Wraps a SqlCommand for the SQL Server back end behind the CL_aldenorDB_Command API, and both
 * constructors raise the command timeout to 120 seconds. Callers declare input parameters with
 * Parameters_Add or output parameters with Parameters_Add_Out, set values by name, and execute.
 * Output values are then read back through Get_ParameterValue, and readers are returned wrapped in
 * CL_MsSqlSvr_SqlReader.
 */
using System;

using System.Data.SqlClient;

namespace aldenor.DataBase
{
    public class CL_MsSqlSvr_Command : CL_aldenorDB_Command
    {
        #region Internal members 

        private SqlCommand m_clSqlCmd = null;

        #endregion

        #region + Constructores
        public CL_MsSqlSvr_Command()
        {
            m_clSqlCmd = new SqlCommand();
            // 120 seconds replaces the SqlCommand default of 30; CommandTimeOut can change it per
            // command, and 0 means wait without limit.
            m_clSqlCmd.CommandTimeout = 120;
        }
        public CL_MsSqlSvr_Command(String strSqlCmd, SqlConnection clDbCon)
        {
            m_clSqlCmd = new SqlCommand(strSqlCmd, clDbCon);
            m_clSqlCmd.CommandTimeout = 120;
        }
        #endregion

        #region + Public members

        public override object Command
        {
            get { return m_clSqlCmd; }
        }

        public override string CommandText
        {
            get { return m_clSqlCmd.CommandText; }
            set { m_clSqlCmd.CommandText = value; }
        }

        public override int CommandTimeOut
        {
            get { return m_clSqlCmd.CommandTimeout; }
            set { m_clSqlCmd.CommandTimeout = value; }
        }

        /// <summary>
        /// Set this to StoredProcedure to call a procedure named in CommandText; the default is
        /// Text.
        /// </summary>
        public override System.Data.CommandType CommandType
        {
            get { return m_clSqlCmd.CommandType; }
            set { m_clSqlCmd.CommandType = value; }
        }

        public override int ExecuteNonQuery()
        {
            return m_clSqlCmd.ExecuteNonQuery();
        }

        public override void Parameters_Add(String strName, aldenorDbType nDbType)
        {
            // Maps the neutral type to a SqlDbType: Int16 to SmallInt, Int32 to Int, Double to
            // Float and Datetime to DateTime, and an unlisted type adds nothing. VarChar and
            // VarBinary get no size here, so SqlClient infers it from the assigned value.
            switch (nDbType)
            {
                case aldenorDbType.Int16:
                    m_clSqlCmd.Parameters.Add(new SqlParameter(strName, System.Data.SqlDbType.SmallInt));
                    break;

                case aldenorDbType.Int32:
                    m_clSqlCmd.Parameters.Add(new SqlParameter(strName, System.Data.SqlDbType.Int));
                    break;

                case aldenorDbType.Double:
                    m_clSqlCmd.Parameters.Add(new SqlParameter(strName, System.Data.SqlDbType.Float));
                    break;

                case aldenorDbType.Decimal:
                    m_clSqlCmd.Parameters.Add(new SqlParameter(strName, System.Data.SqlDbType.Decimal));
                    break;

                case aldenorDbType.Datetime:
                    m_clSqlCmd.Parameters.Add(new SqlParameter(strName, System.Data.SqlDbType.DateTime));
                    break;

                case aldenorDbType.VarChar:
                    m_clSqlCmd.Parameters.Add(new SqlParameter(strName, System.Data.SqlDbType.VarChar));
                    break;

                case aldenorDbType.VarBinary:
                    m_clSqlCmd.Parameters.Add(new SqlParameter(strName, System.Data.SqlDbType.VarBinary));
                    break;
            }
        }

        public override void Parameters_Add_Out(String strName, aldenorDbType nDbType)
        {
            SqlParameter paramOut = null;
            switch (nDbType)
            {
                case aldenorDbType.Int16:
                    paramOut = new SqlParameter(strName, System.Data.SqlDbType.SmallInt);
                    break;

                case aldenorDbType.Int32:
                    paramOut = new SqlParameter(strName, System.Data.SqlDbType.Int);
                    break;

                case aldenorDbType.Double:
                    paramOut = new SqlParameter(strName, System.Data.SqlDbType.Float);
                    break;

                case aldenorDbType.Decimal:
                    paramOut = new SqlParameter(strName, System.Data.SqlDbType.Decimal);
                    break;

                case aldenorDbType.Datetime:
                    paramOut = new SqlParameter(strName, System.Data.SqlDbType.DateTime);
                    break;

                case aldenorDbType.VarChar:
                    // Size -1 declares varchar(max) or varbinary(max); variable-length output
                    // parameters need an explicit size, and -1 lets any returned length fit.
                    paramOut = new SqlParameter(strName, System.Data.SqlDbType.VarChar, -1);
                    break;

                case aldenorDbType.VarBinary:
                    paramOut = new SqlParameter(strName, System.Data.SqlDbType.VarBinary, -1);
                    break;
            }

            // Marking the parameter Output makes SqlClient fill its Value from the server after
            // execution.
            paramOut.Direction = System.Data.ParameterDirection.Output;
            m_clSqlCmd.Parameters.Add(paramOut);
        }   

        public override void Parameters_Value(string strName, object oValue)
        {
            // The name must match one added earlier by either Parameters_Add method; the
            // collection's name indexer throws for an unknown name.
            m_clSqlCmd.Parameters[strName].Value = oValue;
        }

        public override object Get_ParameterValue(string strName, aldenorDbType nDbType)
        {
            // Output values are present only after the command has run, and after ExecuteReader
            // only once that reader is closed.
            SqlParameter clParameter = (SqlParameter)m_clSqlCmd.Parameters[strName];
            if (clParameter != null)
                return clParameter.Value;
            else
                return null;
        }

        public override CL_aldenorDB_SqlReader ExecuteReader()
        {
            // The caller must close the returned wrapper, which closes the SqlDataReader and frees
            // the connection for other commands.
            return new CL_MsSqlSvr_SqlReader(m_clSqlCmd.ExecuteReader());
        }
        #endregion
    }
}
