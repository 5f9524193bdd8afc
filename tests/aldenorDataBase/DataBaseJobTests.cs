/*
 * Exercises CL_aldenorDB against live MySQL and ODBC servers; each theory runs once per provider
 * from DbServers.Providers. Every test starts from DbServers.FreshTable, which rebuilds
 * aldenor_job with rows 1 and 2 and routes errors into m_log instead of a message box. An empty
 * log therefore shows that no call reported an error. The tests pin down that a failing call
 * returns a neutral value (0 or false) and logs an error, and that calls leave the connection
 * closed, as IsClosed shows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using aldenor.DataBase;
using Xunit;

namespace ScientificComputing.Tests.aldenorDataBase
{
    /// <summary>The jobs through CL_aldenorDB.DefineDataBase on MySQL (MariaDB) and ODBC (PostgreSQL).</summary>
    [Collection("aldenorDataBase")]
    public class DataBaseJobTests
    {
        /// <summary>
        /// xunit creates a new instance for each test, so every test starts with an empty log.
        /// </summary>
        readonly List<string> m_log = new List<string>();

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void GetCountCountsTheRows(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            // FreshTable inserted exactly two rows.
            Assert.Equal(2, clDB.GetCount("SELECT COUNT(*) FROM aldenor_job"));
            Assert.Empty(m_log);
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void GetNewIdFollowsTheHighestId(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            // GetNewId is expected to give the queried maximum plus one: 2 + 1 = 3 with rows 1 and
            // 2. Once the table is empty and MAX gives NULL, it must give 1.
            Assert.Equal(3, clDB.GetNewId("SELECT MAX(id) FROM aldenor_job"));
            Assert.True(clDB.Delete("DELETE FROM aldenor_job"));
            Assert.Equal(1, clDB.GetNewId("SELECT MAX(id) FROM aldenor_job"));
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void GetStringAndGetDateReadTheFirstColumn(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            Assert.Equal("Passpunkt", clDB.GetString("SELECT name FROM aldenor_job WHERE id = 2"));
            Assert.Equal(new DateTime(2024, 3, 5, 10, 20, 30), clDB.GetDate("SELECT created FROM aldenor_job WHERE id = 1"));
            // Row 2 was inserted with DBNull, which GetDate is expected to return as
            // DateTime.MinValue.
            Assert.Equal(DateTime.MinValue, clDB.GetDate("SELECT created FROM aldenor_job WHERE id = 2"));
            Assert.Empty(m_log);
        }

        // A failing query is logged like any other error, and the connection that the call opened
        // is closed again.
        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void FailingQueryIsLoggedAndItsConnectionClosed(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            // Nothing is open before the call, so a closed state afterwards shows that the failing
            // call closed what it opened.
            Assert.True(clDB.IsClosed);
            // The error is not thrown: GetCount gives 0 and writes to the log.
            Assert.Equal(0, clDB.GetCount("SELECT COUNT(*) FROM no_such_table"));
            Assert.NotEmpty(m_log);
            Assert.True(clDB.IsClosed);
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void SaveWritesParametersInATransaction(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            DateTime datNow = new DateTime(2025, 11, 30, 23, 59, 58);
            // Save hands the lambda the new id taken from the MAX query, 3 here. The name contains
            // a quote and a semicolon, and must come back exactly as written, which shows it
            // travelled as a parameter value.
            Assert.True(clDB.Save((c, nId) => DbServers.InsertJob(c, nId, "O'Brien; DROP TABLE x", datNow), "SELECT MAX(id) FROM aldenor_job"));
            Assert.True(clDB.IsClosed);
            Assert.Equal("O'Brien; DROP TABLE x", clDB.GetString("SELECT name FROM aldenor_job WHERE id = 3"));
            Assert.Equal(datNow, clDB.GetDate("SELECT created FROM aldenor_job WHERE id = 3"));
            Assert.Empty(m_log);
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void FailingStatementInsideSaveRollsBack(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            // The insert of id 7 succeeds and the insert of id 1 collides with the primary key.
            // The whole transaction must roll back, so the count stays 2 and exactly one error is
            // logged.
            bool bOk = clDB.Save(c =>
            {
                DbServers.InsertJob(c, 7, "kommt nicht an", DateTime.Now);
                DbServers.InsertJob(c, 1, "doppelte Id", DateTime.Now);
            });
            Assert.False(bOk);
            Assert.Single(m_log);
            Assert.Equal(2, clDB.GetCount("SELECT COUNT(*) FROM aldenor_job"));
            Assert.True(clDB.IsClosed);
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void DeleteRemovesTheRows(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            Assert.True(clDB.Delete("DELETE FROM aldenor_job WHERE id = 1"));
            Assert.Equal(1, clDB.GetCount("SELECT COUNT(*) FROM aldenor_job"));
            // A delete on a missing table returns false and logs once; the successful delete
            // before it logged nothing.
            Assert.False(clDB.Delete("DELETE FROM no_such_table"));
            Assert.Single(m_log);
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void CreateDataSetHoldsTheRows(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            DataSet clSet = clDB.CreateDataSet("SELECT id, name FROM aldenor_job ORDER BY id", "Jobs");
            DataTable clTable = clSet.Tables["Jobs"];
            Assert.Equal(2, clTable.Rows.Count);
            Assert.Equal("Festpunkt", clTable.Rows[0]["name"]);
            // CreateDataSet is expected to set the table's primary key from the database, here id.
            Assert.Equal("id", clTable.PrimaryKey[0].ColumnName);
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void ReaderWalksTheRows(aldenorDbProvider eProvider)
        {
            CL_aldenorDB clDB = DbServers.FreshTable(eProvider, m_log);
            var names = new List<string>();
            clDB.Load(c =>
            {
                string strSql = "SELECT id, name, created FROM aldenor_job WHERE id >= ?p1? ORDER BY id";
                // NewParameterArray takes the SQL by ref, so it can rewrite the ?pN? markers. It
                // returns the names that the Parameters_ calls below must use.
                string[] strPar = c.NewParameterArray(1, 1, ref strSql);
                CL_aldenorDB_Command clCmd = c.NewCommand(strSql);
                clCmd.Parameters_Add(strPar[0], aldenorDbType.Int32);
                clCmd.Parameters_Value(strPar[0], 1);
                CL_aldenorDB_SqlReader clReader = clCmd.ExecuteReader();
                while (clReader.Read())
                    names.Add(clReader.GetInt32(clReader.GetOrdinal("id")) + " " + clReader.GetString(1) + " " + clReader.IsDBNull(2));
                clReader.Close();
            });
            Assert.Equal(new[] { "1 Festpunkt False", "2 Passpunkt True" }, names);
            Assert.True(clDB.IsClosed);
        }

        [Fact]
        public void SerializeSavesTheSettingsThatDeserializeReads()
        {
            // Only a connection is needed here, no table. Serialize writes its settings to a file
            // that CL_aldenorDBI.Deserialize reads back.
            CL_aldenorDB clDB = DbServers.Connect(DbServers.Settings(aldenorDbProvider.MySQL), m_log);
            string strFile = Path.Combine(Path.GetTempPath(), "aldenor_" + Guid.NewGuid().ToString("N") + ".xdb");
            clDB.Serialize(strFile);
            CL_aldenorDBI clDBI = new CL_aldenorDBI();
            Assert.True(clDBI.Deserialize(strFile));
            File.Delete(strFile);
            Assert.Equal(aldenorDbProvider.MySQL, clDBI.Provider);
            Assert.Equal(DbServers.Database, clDBI.DSN);
            Assert.Equal(DbServers.Password, clDBI.Password);
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void WrongPasswordIsRefused(aldenorDbProvider eProvider)
        {
            // With bThrow false, the failure shows in VerbindungOk and in the log; with the
            // default true, Connect throws instead.
            CL_aldenorDB clDB = DbServers.Connect(DbServers.Settings(eProvider, "falsch"), m_log, false);
            Assert.False(clDB.VerbindungOk);
            Assert.NotEmpty(m_log);
            Assert.Throws<Exception>(() => DbServers.Connect(DbServers.Settings(eProvider, "falsch"), m_log));
        }

        [Theory, MemberData(nameof(DbServers.Providers), MemberType = typeof(DbServers))]
        public void NoServerIsRefused(aldenorDbProvider eProvider)
        {
            // Replaces MySQL's port 3306 with 3399 and appends port 5499 for ODBC, ports where the
            // test expects no server.
            string strPcs = CL_aldenorDB.Default_PCS(eProvider).Replace("port=3306", "port=3399") + (eProvider == aldenorDbProvider.ODBC ? ";Port=5499" : "");
            CL_aldenorDB clDB = DbServers.Connect(DbServers.Settings(eProvider, DbServers.Password, strPcs), m_log, false);
            Assert.False(clDB.VerbindungOk);
            Assert.NotEmpty(m_log);
        }
    }
}
