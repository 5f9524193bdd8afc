using System;

using System.Data.OleDb;

namespace aldenor.DataBase
{
    /// <summary>
    /// OLE DB wrapper that holds one OleDbDataAdapter behind the provider-neutral adapter type.
    /// </summary>
    public class CL_MsOle_DataAdapter : CL_aldenorDB_DataAdapter
    {
        #region Internal members 

        /// <summary>
        /// Always set by a constructor, so the members can use it without a null check.
        /// </summary>
        private OleDbDataAdapter m_clSqlDataAdapter = null;

        #endregion

        #region + Constructores
        public CL_MsOle_DataAdapter()
        {
            m_clSqlDataAdapter = new OleDbDataAdapter();
        }

        /// <summary>
        /// Builds the select command from the text and connection given; Fill opens and closes the
        /// connection itself when it is closed.
        /// </summary>
        public CL_MsOle_DataAdapter(String strSqlCmd, OleDbConnection clDbCon)
        {
            m_clSqlDataAdapter = new OleDbDataAdapter(strSqlCmd,clDbCon);
        }

        /// <summary>
        /// Reuses the caller's command, including its parameters and any transaction already set on
        /// it.
        /// </summary>
        public CL_MsOle_DataAdapter(OleDbCommand clSqlCmd)
        {
            m_clSqlDataAdapter = new OleDbDataAdapter(clSqlCmd);
        }

        #endregion

        #region + Public members
        /// <summary>
        /// Raw adapter, which the command builder needs so it can generate update commands.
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
            // Only adds the table structure to the data set; it reads no rows.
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
            // Rows land in a table named strScrTable; a second call on the same table adds to or
            // merges with the rows already there.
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
            // Needs insert, update and delete commands, for example from a command builder, or
            // rows with those changes will fail.
            return m_clSqlDataAdapter.Update(clDataSet, strScrTable);
        }
        #endregion

    }
}
