/*
 * Holds the connection data and setup shared by the database tests. Providers feeds each theory
 * with MySQL and ODBC, and Settings builds the CL_aldenorDBI with user and password. Connect opens
 * it through DefineDataBase, with both error callbacks writing into the caller's list. FreshTable
 * drops and recreates aldenor_job and fills rows 1 and 2 in one Save. InsertJob is the insert path
 * both for FreshTable and for tests inside their own Save calls.
 */
using System;
using System.Collections.Generic;
using aldenor.DataBase;
using Xunit;

namespace ScientificComputing.Tests.aldenorDataBase
{
    /// <summary>
    /// The servers that .ci/databases starts: MariaDB for MySQL, PostgreSQL behind the ODBC DSN
    /// aldenor_test; database aldenor_test, user aldenor.
    /// </summary>
    static class DbServers
    {
        /// <summary>
        /// Also used by tests that compare read-back settings with these values.
        /// </summary>
        public const string Database = "aldenor_test", User = "aldenor", Password = "aldenor_pw";

        public static IEnumerable<object[]> Providers =>
            new[] { new object[] { aldenorDbProvider.MySQL }, new object[] { aldenorDbProvider.ODBC } };

        /// <summary>
        /// A null strPcs falls back to the provider's default connection string. Passing another
        /// password or strPcs builds the failing cases.
        /// </summary>
        public static CL_aldenorDBI Settings(aldenorDbProvider eProvider, string strPassword = Password, string strPcs = null)
        {
            return new CL_aldenorDBI
            {
                Provider = eProvider, DSN = Database, PCS = strPcs ?? CL_aldenorDB.Default_PCS(eProvider),
                UseUserAndPw = true, User = User, Password = strPassword,
            };
        }

        /// <summary>Connects through DefineDataBase with logging into the list, so no message box opens.</summary>
        public static CL_aldenorDB Connect(CL_aldenorDBI clDBI, List<string> log, bool bThrow = true)
        {
            // Both callbacks append one line per message, so a test can count the errors a call
            // reported.
            return CL_aldenorDB.DefineDataBase(clDBI, bThrow, true, false,
                (m, s) => log.Add(m), (m1, m2, s) => log.Add(m1 + " " + m2));
        }

        /// <summary>A fresh table aldenor_job with rows 1 and 2.</summary>
        public static CL_aldenorDB FreshTable(aldenorDbProvider eProvider, List<string> log)
        {
            CL_aldenorDB clDB = Connect(Settings(eProvider), log);
            // PostgreSQL has no DATETIME type, so ODBC gets TIMESTAMP.
            string strTime = eProvider == aldenorDbProvider.MySQL ? "DATETIME" : "TIMESTAMP";
            // Dropping first makes each test independent of what earlier tests left in the table.
            Assert.True(clDB.ExecuteNonQuery("DROP TABLE IF EXISTS aldenor_job"));
            Assert.True(clDB.ExecuteNonQuery("CREATE TABLE aldenor_job (id INT PRIMARY KEY, name VARCHAR(40) NOT NULL, created " + strTime + ")"));
            Assert.True(clDB.Save(c =>
            {
                InsertJob(c, 1, "Festpunkt", new DateTime(2024, 3, 5, 10, 20, 30));
                InsertJob(c, 2, "Passpunkt", DBNull.Value);
            }));
            return clDB;
        }

        /// <summary>Inserts one row through named parameters, inside the caller's transaction.</summary>
        public static void InsertJob(CL_aldenorDB clDb, int nId, string strName, object oCreated)
        {
            string strSql = "INSERT INTO aldenor_job (id, name, created) VALUES (?p1?, ?p2?, ?p3?)";
            string[] strPar = clDb.NewParameterArray(1, 3, ref strSql);
            CL_aldenorDB_Command clCmd = clDb.NewCommand(strSql);
            // Binds the command to the transaction of the enclosing Save; this is why InsertJob is
            // called only from inside a Save lambda.
            clDb.SetTransaction(clCmd);
            clCmd.Parameters_Add(strPar[0], aldenorDbType.Int32);
            clCmd.Parameters_Add(strPar[1], aldenorDbType.VarChar);
            clCmd.Parameters_Add(strPar[2], aldenorDbType.Datetime);
            clCmd.Parameters_Value(strPar[0], nId);
            clCmd.Parameters_Value(strPar[1], strName);
            clCmd.Parameters_Value(strPar[2], oCreated);
            clCmd.ExecuteNonQuery();
        }
    }
}
