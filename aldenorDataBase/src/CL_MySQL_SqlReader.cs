/*
 * Wraps a MySqlDataReader behind CL_aldenorDB_SqlReader and offers only the plain getters by
 * zero-based column index. None of them takes a default, so callers test IsDBNull before reading a
 * column that may hold NULL. Read must have returned true before any getter is used.
 */
using System;
using System.Text;

using MySql.Data.MySqlClient;

namespace aldenor.DataBase
{
    public class CL_MySQL_SqlReader : CL_aldenorDB_SqlReader
    {
        #region Internal members 

        private MySqlDataReader m_clSqlReader = null;

        #endregion

        #region + Constructores
        public CL_MySQL_SqlReader()
        {
            m_clSqlReader = null;
        }

        public CL_MySQL_SqlReader(MySqlDataReader clSqlReader)
        {
            m_clSqlReader = clSqlReader;
        }
        #endregion

        #region + Public members

        public override void Close()
        {
            // Closing the reader frees the connection for the next command.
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

        public override int GetInt32(int nIndex)
        {
            return m_clSqlReader.GetInt32(nIndex);
        }

 
        public override decimal GetDecimal(int nIndex)
        {
            return m_clSqlReader.GetDecimal(nIndex);
        }


        public override int GetIntDecimal(int nIndex)
        {
            // GetInt32 is tried first; when it throws, the column is read as decimal and truncated
            // toward zero, so 7.8 becomes 7, and a failure there is rethrown to the caller.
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

        public override String GetString(int nIndex)
        {
            return m_clSqlReader.GetString(nIndex);
        }


        public override DateTime GetDateTime(int nIndex)
        {
            return m_clSqlReader.GetDateTime(nIndex);
        }

  
        public override bool HasRows
        {
            // Reports whether the result has rows without moving the reader.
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
