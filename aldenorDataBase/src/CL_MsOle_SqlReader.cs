/*
 * Wraps an OleDbDataReader behind the CL_aldenorDB_SqlReader interface, passing each overridden
 * member straight to the wrapped reader. GetIntDecimal is the one member with its own logic: it
 * reads an integer column whatever its stored numeric type by trying Int32, then Decimal, then
 * Int16.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace aldenor.DataBase
{
    public class CL_MsOle_SqlReader : CL_aldenorDB_SqlReader
    {
        //- ------------------------------------------------------------------
        // - Felder
        // - ------------------------------------------------------------------

        private OleDbDataReader m_clSqlReader = null;

        //- ------------------------------------------------------------------
        // - Konstruktors und Destructors
        // - ------------------------------------------------------------------

        public CL_MsOle_SqlReader()
        {
            // No reader is held here, so every overridden member would dereference a null field;
            // only the other constructor gives this wrapper something to forward to.
            m_clSqlReader = null;
        }

        /// <summary>
        /// The reader is stored as given, and Close on this wrapper closes that same reader.
        /// </summary>
        public CL_MsOle_SqlReader(OleDbDataReader clSqlReader)
        {
            m_clSqlReader = clSqlReader;
        }

        //- ------------------------------------------------------------------
        // - Member-Funktionen
        // - ------------------------------------------------------------------

        public override void     Close()                   { m_clSqlReader.Close() ; }
        public override bool     Read()                    { return m_clSqlReader.Read() ; }
        public override int      GetOrdinal( string csName )      { return m_clSqlReader.GetOrdinal( csName ) ; }

        /// <summary>
        /// The provider's Int16 value is widened to int to match the base class signature.
        /// </summary>
        public override int         GetInt16 (int nIndex)    { return m_clSqlReader.GetInt16   (nIndex); }
        public override int         GetInt32 (int nIndex)    { return m_clSqlReader.GetInt32   (nIndex); }
        public override decimal     GetDecimal (int nIndex)  { return m_clSqlReader.GetDecimal (nIndex); }
        /// <summary>
        /// Tries the three getters in turn until one succeeds. Example: a decimal column holding
        /// 12.7 makes GetInt32 throw, the decimal path then returns 12, and GetInt16 is never
        /// tried. If all three fail, the last exception propagates, so the Int32.MinValue start
        /// value is never returned.
        /// </summary>
        public override int GetIntDecimal(int nIndex)
        {
            int nData = Int32.MinValue;

            try
            {
                nData = m_clSqlReader.GetInt32(nIndex);
            }
            catch 
            {
                try
                {
                    // The int cast truncates toward zero (12.7 gives 12, -3.9 gives -3) and throws
                    // OverflowException outside the int range, which moves on to the Int16
                    // attempt.
                    nData = (int)m_clSqlReader.GetDecimal(nIndex);
                }
                catch 
                {
                    try
                    {
                        nData = m_clSqlReader.GetInt16(nIndex);
                    }
                    catch (System.Exception exc)
                    {
                        throw exc;
                    }
                }
            }
            return nData;
        }
        public override double   GetDouble (int nIndex)   { return m_clSqlReader.GetDouble  (nIndex); }
        public override string      GetString (int nIndex)   { return m_clSqlReader.GetString  (nIndex); }
        public override DateTime    GetDateTime (int nIndex) { return m_clSqlReader.GetDateTime(nIndex); }

        public override bool  HasRows                  { get { return m_clSqlReader.HasRows; } }
        public override bool IsDBNull (int nIndex)     { return m_clSqlReader.IsDBNull (nIndex); }

        public override int   FieldCount               { get { return m_clSqlReader.FieldCount; } }
    }
}
