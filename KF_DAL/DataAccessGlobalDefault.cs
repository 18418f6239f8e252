/*
 * Runs SQL Server text queries and stored procedures and returns the results as a DataSet, an open
 * SqlDataReader, a success flag or a scalar string. The constructor reads
 * GlobalSetting.Connection, the same source DataAccess uses, not
 * GlobalSetting.DataAccessGlobalDefault, so both classes reach the same database. A method call
 * creates, opens and closes its own connection. The exception is the reader method, whose
 * connection stays open until the caller closes the reader. Empty command text short-circuits to
 * null, false or "".
 */
using System.Data.SqlClient;
using System.Data;

namespace KF_DAL
{
    public class DataAccessGlobalDefault
    {
        private string p;
        /// <summary>
        /// Filled once when the instance is built; remains "" if reading the setting throws.
        /// </summary>
        private string strConnectionString = "";

        public DataAccessGlobalDefault()
        {
            try
            {
                // Reads GlobalSetting.Connection; a failure here is swallowed by the empty catch,
                // leaving the string empty.
                strConnectionString = GlobalSetting.Connection;

            }

            catch {

            }


        }

        public string ConnectionString() {

            return strConnectionString;
        }

        /// <summary>
        /// Each call yields a separate, unopened connection that the caller must close.
        /// </summary>
        public SqlConnection connection()
        {
            SqlConnection sqlcon = new SqlConnection(strConnectionString);
            return sqlcon;
        }
        public DataSet ExecuteDataSetDB(string Query)
        {
            // A null query is not caught by this comparison and reaches SqlCommand.
            if (Query != "")
            {
                SqlConnection sqlcon = connection();
                SqlCommand sqlCmd = new SqlCommand(Query, sqlcon);
                DataSet dtst = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(sqlCmd);
                // The adapter opens and then recloses the connection around Fill, so the State
                // test below is only a guard.
                da.Fill(dtst);
                if (sqlcon.State == ConnectionState.Open)
                {
                    sqlcon.Close();
                }
                return dtst;
            }
            return null;
        }
        public DataSet ExecuteDataSetSPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlcon = connection();
                SqlCommand sqlCmd = new SqlCommand(ProcedureName, sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                DataSet dtst = new DataSet();
                if (Parameters != null)
                {
                    // Each SqlParameter joins this command's collection; SqlClient rejects adding
                    // one that already belongs to another command's collection.
                    foreach (SqlParameter Param in Parameters)
                        sqlCmd.Parameters.Add(Param);
                }
                SqlDataAdapter da = new SqlDataAdapter(sqlCmd);
                da.Fill(dtst);
                if (sqlcon.State == ConnectionState.Open)
                {
                    sqlcon.Close();
                }
                return dtst;
            }
            return null;
        }
        public SqlDataReader ExecuteReaderSPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlcon = connection();
                SqlCommand sqlCmd = new SqlCommand(ProcedureName, sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                if (sqlcon.State != System.Data.ConnectionState.Open)
                    sqlcon.Open();

                SqlDataReader dr;
                if (Parameters != null)
                {
                    foreach (SqlParameter Param in Parameters)
                        sqlCmd.Parameters.Add(Param);
                }
                try
                {
                    // The reader owns the connection from here: disposing it closes the
                    // connection. If ExecuteReader fails, no reader exists, so the catch closes
                    // the connection and rethrows.
                    dr = sqlCmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch
                {
                    sqlcon.Close();
                    throw;
                }

                return dr;
            }
            return null;
        }
        public bool ExecuteNonQuerySPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlcon = connection();
                SqlCommand sqlCmd = new SqlCommand(ProcedureName, sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                if (sqlcon.State != System.Data.ConnectionState.Open)
                    sqlcon.Open();
                int i;
                if (Parameters != null)
                {
                    foreach (SqlParameter Param in Parameters)
                        sqlCmd.Parameters.Add(Param);
                }
                try
                {
                    i = sqlCmd.ExecuteNonQuery();
                }
                finally
                {
                    // Runs even when the procedure throws, so the connection never stays open
                    // after this method.
                    sqlcon.Close();
                }
                // Positive affected-row counts mean success; 0 and -1, which SQL Server reports
                // under SET NOCOUNT ON, both return false.
                if (i > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public string ExecuteScalarSPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlcon = connection();
                SqlCommand sqlCmd = new SqlCommand(ProcedureName, sqlcon);
                sqlCmd.CommandType = CommandType.StoredProcedure;
                object i;
                if (Parameters != null)
                {
                    foreach (SqlParameter Param in Parameters)
                        sqlCmd.Parameters.Add(Param);
                }
                // Parameters are attached before opening here; the order makes no difference to
                // the call.
                if (sqlcon.State != System.Data.ConnectionState.Open)
                    sqlcon.Open();
                try
                {
                    i = sqlCmd.ExecuteScalar();
                }
                finally
                {
                    sqlcon.Close();
                }
                // No rows gives null and a NULL column gives DBNull, and both come back as "".
                // Other values come back through ToString, so 7 becomes "7".
                return i == null ? "" : i.ToString();
            }
            else
            {
                return "";
            }
        }

    }
}
