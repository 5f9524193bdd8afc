using System;

using System.Data.SqlClient;

namespace aldenor.DataBase
{
    /// <summary>
    /// SQL Server wrapper that holds one SqlDataAdapter behind the provider-neutral adapter type.
    /// </summary>
    public class CL_MsSqlSvr_DataAdapter : CL_aldenorDB_DataAdapter
    {
        #region Internal members 

        /// <summary>
        /// Always set by a constructor, so the members can use it without a null check.
        /// </summary>
        private SqlDataAdapter m_clSqlDataAdapter = null;

        #endregion

        #region + Constructores
        public CL_MsSqlSvr_DataAdapter()
        {
            m_clSqlDataAdapter = new SqlDataAdapter();
        }

        public CL_MsSqlSvr_DataAdapter(String strSqlCmd, SqlConnection clDbCon)
        {
            // Fill opens and closes the connection itself when it is closed.
            m_clSqlDataAdapter = new SqlDataAdapter(strSqlCmd, clDbCon);
        }

        /// <summary>
        /// Reuses the caller's command, including its parameters, timeout and transaction.
        /// </summary>
        public CL_MsSqlSvr_DataAdapter(SqlCommand clSqlCmd)
        {
            m_clSqlDataAdapter = new SqlDataAdapter(clSqlCmd);
        }
        #endregion

        #region + Public members
        /// <summary>
        /// Raw adapter, which the command builder needs.
        /// </summary>
        public override object DataAdapter
        {
            get { return m_clSqlDataAdapter; }
        }

        /// <summary>
        /// Fill the Dataset with the table schema.
        /// </summary>
        /// <param name="clDataSet">Destination Dataset</param>
        /// <param name="eSchemaType">Schema type</param>
        /// <param name="strScrTable">Source table name</param>
        /// <returns>DataTable array</returns>
        public override System.Data.DataTable[] FillSchema(System.Data.DataSet clDataSet, 
                                                    System.Data.SchemaType      eSchemaType, 
                                                    String                      strScrTable)
        {
            // Only adds the table structure; it reads no rows.
            return m_clSqlDataAdapter.FillSchema(clDataSet, eSchemaType, strScrTable);
        }

        /// <summary>
        /// Fill the dataset.
        /// </summary>
        /// <param name="clDataSet">Destination Dataset</param>
        /// <param name="strScrTable">Source table name</param>
        /// <returns>Number of records retrieved.</returns>
        public override int Fill(System.Data.DataSet clDataSet, String strScrTable)
        {
            // Rows land in the table strScrTable; repeated calls add to or merge with the rows
            // already there.
            return m_clSqlDataAdapter.Fill(clDataSet, strScrTable);
        }

        /// <summary>
        /// Update the modified dataset
        /// </summary>
        /// <param name="clDataSet">Source Dataset</param>
        /// <param name="strScrTable">Source table name</param>
        /// <returns></returns>
        public override int Update(System.Data.DataSet clDataSet, String strScrTable)
        {
            // Needs generated or assigned insert, update and delete commands for changed rows.
            return m_clSqlDataAdapter.Update(clDataSet, strScrTable);
        }
        #endregion

    }
}
