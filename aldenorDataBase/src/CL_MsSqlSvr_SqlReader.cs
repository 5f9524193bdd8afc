/*
 * Wraps a SqlDataReader behind CL_aldenorDB_SqlReader so callers read rows without referencing
 * SqlClient. Each getter reads a column by zero-based index from the current row, so Read must
 * have returned true first. The overloads that take a default check IsDBNull and return that
 * default for NULL, and the others behave as SqlDataReader does on NULL. Close must run before
 * another command uses the connection.
 */
using System;
using System.Text;

using System.Data.SqlClient;

namespace aldenor.DataBase
{
    public class CL_MsSqlSvr_SqlReader : CL_aldenorDB_SqlReader
    {
        #region Internal members 

        private SqlDataReader m_clSqlReader = null;

        #endregion

        #region + Constructores
        public CL_MsSqlSvr_SqlReader()
        {
            m_clSqlReader = null;
        }

        public CL_MsSqlSvr_SqlReader(SqlDataReader clSqlReader)
        {
            m_clSqlReader = clSqlReader;
        }
        #endregion

        #region + Public members

        public override void Close()
        {
            m_clSqlReader.Close();
        }

        public override bool Read()
        {
            return m_clSqlReader.Read();
        }

        public override int GetOrdinal(String csName)
        {
            return m_clSqlReader.GetOrdinal(csName);
        }

        public override int GetInt16(int nIndex)
        {
            // Reads a smallint column, and the return type widens the short to int.
            return m_clSqlReader.GetInt16(nIndex);
        }

        public override int GetInt16(int nIndex, int nDefault)
        {
            // Returns nDefault for NULL, so GetInt16(2, -1) gives -1 when column 2 is NULL.
            if (IsDBNull(nIndex))
                return nDefault;

            return m_clSqlReader.GetInt16(nIndex);
        }

        public override int GetInt32(int nIndex)
        {
            return m_clSqlReader.GetInt32(nIndex);
        }

        public override int GetInt32(int nIndex, int nDefault)
        {
            if (IsDBNull(nIndex))
                return nDefault;

            return m_clSqlReader.GetInt32(nIndex);
        }

 
        public override decimal GetDecimal(int nIndex)
        {
            return m_clSqlReader.GetDecimal(nIndex);
        }

        public override decimal GetDecimal(int nIndex, decimal dDefault)
        {
            if (IsDBNull(nIndex))
                return dDefault;

            return m_clSqlReader.GetDecimal(nIndex);
        }

        public override int GetIntDecimal(int nIndex)
        {
            // Tries the column as a 32-bit int first. If that throws, for example on a decimal
            // column, it reads a decimal and truncates toward zero, so 42.9 becomes 42. A failure
            // of that second read is rethrown, and a decimal outside the Int32 range throws
            // OverflowException.
            int nValue = Int32.MinValue;
            try
            {
                nValue = m_clSqlReader.GetInt32(nIndex);
            }
            catch
            {
                try
                {
                    nValue = (int)m_clSqlReader.GetDecimal(nIndex);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            return nValue;
        }

        public override int GetIntDecimal(int nIndex, int nDefault)
        {
            // NULL yields nDefault before either read is tried; otherwise the same
            // int-then-decimal fallback as the one-argument overload applies.
            if (IsDBNull(nIndex))
                return nDefault;

            int nValue = Int32.MinValue;
            try
            {
                nValue = m_clSqlReader.GetInt32(nIndex);
            }
            catch
            {
                try
                {
                    nValue = (int)m_clSqlReader.GetDecimal(nIndex);
                }
                catch (Exception e)
                {
                    throw e;
                }
            }

            return nValue;
        }

        public override double GetDouble(int nIndex)
        {
            return m_clSqlReader.GetDouble(nIndex);
        }

        public override double GetDouble(int nIndex, double dDefault)
        {
            if (IsDBNull(nIndex))
                return dDefault;

            return m_clSqlReader.GetDouble(nIndex);
        }

        public override String GetString(int nIndex)
        {
            return m_clSqlReader.GetString(nIndex);
        }

        public override String GetString(int nIndex, String csDefault)
        {
            if (IsDBNull(nIndex))
                return csDefault;

            return m_clSqlReader.GetString(nIndex);
        }
        
        public override Byte[] GetVarBinary(int nIndex)
        {
            // Returns null for NULL; otherwise the SqlBinary value becomes a byte array through
            // its explicit conversion.
            if (IsDBNull(nIndex))
                return null;

            return (byte[]) m_clSqlReader.GetSqlBinary(nIndex);
        }

        public override DateTime GetDateTime(int nIndex)
        {
            return m_clSqlReader.GetDateTime(nIndex);
        }

        public override DateTime GetDateTime(int nIndex, DateTime dtDefault)
        {
            if (IsDBNull(nIndex))
                return dtDefault;

            return m_clSqlReader.GetDateTime(nIndex);
        }

        

        public override bool HasRows
        {
            // True when the result set has at least one row, whatever the read position.
            get { return m_clSqlReader.HasRows; }
        }

        public override bool IsDBNull(int nIndex)
        {
            return m_clSqlReader.IsDBNull(nIndex);
        }

        public override int FieldCount
        {
            get { return m_clSqlReader.FieldCount; }
        }

        #endregion
    }
}
