/*
 * Pins the behaviour of DataAccess that its callers depend on. A batch returns one table per
 * SELECT, and readers yield procedure rows. Non-query calls report true only when a row changed,
 * and scalar calls turn a null first value into an empty string. An empty procedure name returns
 * null, false or "" without a server call. Two tests swap the static GlobalSetting.Connection,
 * once for a one-connection pool and once for an unreachable server, and put it back in finally so
 * later tests in the collection see the normal string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KF_BAL;
using KF_DAL;
using Xunit;

namespace BackEnd.Tests
{
    // KF_DAL.DataAccess against the SQL Server stand-in, and the rules its callers rest on.
    [Collection("SQL Server stand-in")]
    public class DataAccessTests
    {
        static SqlParameter[] JobNo(string jobNo)
        {
            return new[] { new SqlParameter("@JobNo", SqlDbType.NVarChar, 20) { Value = jobNo } };
        }

        [Fact]
        public void Query_ReturnsEveryResultSetOfTheBatch()
        {
            // Two SELECTs joined by a semicolon run as one batch, and the DataSet holds one table
            // per SELECT in batch order.
            DataSet ds = new DataAccess().ExecuteDataSetDB("SELECT CustomerName FROM Customer WHERE CustomerId = 'C00003'; SELECT PlantName FROM Plant WHERE PlantId = 'QUAVIZA'");

            Assert.Equal(2, ds.Tables.Count);
            Assert.Equal("Coast Cladding", ds.Tables[0].Rows[0][0].ToString());
            Assert.Equal("Quaviza", ds.Tables[1].Rows[0][0].ToString());
        }

        [Fact]
        public void Reader_ReadsTheProcedureRows()
        {
            SqlParameter[] type = { new SqlParameter("@Type", SqlDbType.Int) { Value = 1 } };
            int rows = 0;
            // The reader is closed inside the using block so IsClosed can still be checked on it.
            using (SqlDataReader dr = new DataAccess().ExecuteReaderSPDB("KF_SP_Job__List", type))
            {
                while (dr.Read()) rows++;
                dr.Close();
                Assert.True(dr.IsClosed);
            }
            // A lower bound keeps this true when other tests have added jobs.
            Assert.True(rows >= 4);
        }

        [Fact]
        public void NonQuery_IsTrueOnlyWhenARowChanged()
        {
            DataAccess da = new DataAccess();
            SqlParameter[] missing = {
                new SqlParameter("@MsgType", SqlDbType.Int) { Value = 99 },
                new SqlParameter("@MsgTemplate", SqlDbType.NVarChar, 500) { Value = "none" },
                new SqlParameter("@IsOnOff", SqlDbType.Bit) { Value = true } };
            // Template type 99 is expected to match no row, so the update returns false instead of
            // throwing.
            Assert.False(da.ExecuteNonQuerySPDB("SP_SMSTemplate_Update", missing));
            Assert.False(Run_db.KFSP_Run_Staff_Avail_Update(true, 999, "TRUCK-9"));
            Assert.True(Run_db.KFSP_RefreshMapAddress(2));
        }

        [Fact]
        public void Scalar_GivesTheFirstValueAsText_AndNullAsEmpty()
        {
            DataAccess da = new DataAccess();
            // The highest line number of job J2612001 comes back as the text "2".
            Assert.Equal("2", da.ExecuteScalarSPDB("KF_SP_Job_LinesMax", JobNo("J2612001")));
            SqlParameter[] noJobs = { new SqlParameter("@strDate", SqlDbType.NVarChar, 6) { Value = "ZZZZZZ" } };
            // The value ZZZZZZ leaves the procedure's first value null, and the scalar call
            // returns that as "".
            Assert.Equal("", da.ExecuteScalarSPDB("KF_SP_JobNo_Max", noJobs));
        }

        [Fact]
        public void EmptyProcedureName_GivesNullFalseOrEmpty_WithoutCallingTheServer()
        {
            DataAccess da = new DataAccess();
            // None of these calls opens a connection, and null parameter arrays are accepted on
            // this path.
            Assert.Null(da.ExecuteDataSetDB(""));
            Assert.Null(da.ExecuteDataSetSPDB("", null));
            Assert.Null(da.ExecuteReaderSPDB("", null));
            Assert.False(da.ExecuteNonQuerySPDB("", null));
            Assert.Equal("", da.ExecuteScalarSPDB("", null));
        }

        [Fact]
        public void FailedCalls_GiveTheirConnectionBackToThePool()
        {
            // Kept so finally can restore the connection string, even when an assertion fails.
            string saved = GlobalSetting.Connection;
            try
            {
                // A pool of one: a failed call that kept its connection leaves the next call
                // waiting for the pool until the timeout, instead of reaching the server.
                GlobalSetting.Connection = saved + "Max Pool Size=1;Connect Timeout=3;Application Name=pool-of-one;";
                DataAccess da = new DataAccess();
                DataAccessGlobalDefault gd = new DataAccessGlobalDefault();
                // Both DataAccess and DataAccessGlobalDefault are exercised on the non-query,
                // scalar and reader paths. The closing successful call returns "2" only if all six
                // failed calls released the single pooled connection.
                Assert.Throws<SqlException>(() => da.ExecuteNonQuerySPDB("KF_SP_No_Such_Procedure", null));
                Assert.Throws<SqlException>(() => da.ExecuteScalarSPDB("KF_SP_No_Such_Procedure", null));
                Assert.Throws<SqlException>(() => da.ExecuteReaderSPDB("KF_SP_No_Such_Procedure", null));
                Assert.Throws<SqlException>(() => gd.ExecuteNonQuerySPDB("KF_SP_No_Such_Procedure", null));
                Assert.Throws<SqlException>(() => gd.ExecuteScalarSPDB("KF_SP_No_Such_Procedure", null));
                Assert.Throws<SqlException>(() => gd.ExecuteReaderSPDB("KF_SP_No_Such_Procedure", null));
                Assert.Equal("2", da.ExecuteScalarSPDB("KF_SP_Job_LinesMax", JobNo("J2612001")));
            }
            finally
            {
                GlobalSetting.Connection = saved;
            }
        }

        [Fact]
        public void OutputCalls_ReturnTheErrorTextWhenTheServerCannotBeReached()
        {
            string saved = GlobalSetting.Connection;
            try
            {
                // Nothing listens on the given port, and the two-second connect timeout keeps the
                // failure quick.
                GlobalSetting.Connection = "data source=127.0.0.1,1;initial catalog=Keyflash_db;User ID=standin;Password=standin;Connect Timeout=2;";
                // This insert returns the exception text instead of an id, so the result contains
                // the type name SqlException.
                Assert.Contains("SqlException", JobScan_db.KF_SP_Job_Insert_NEW("T-NONE", "E0009", 1, 1, "ST-09"));
            }
            finally
            {
                GlobalSetting.Connection = saved;
            }
        }
    }
}
