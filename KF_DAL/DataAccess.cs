/*
 * Runs SQL Server commands through ADO.NET and returns the results as a DataSet, a live
 * SqlDataReader, a success flag or a scalar string. The constructor copies the connection string
 * from GlobalSetting.Connection. Each execution method builds its own new SqlConnection from that
 * string, so no connection is shared between calls. Each method closes its connection itself,
 * except the reader method, which leaves closing to the caller through the returned reader. An
 * empty command text returns null, false or "" without touching the database.
 */
using System.Data.SqlClient;
using System.Data;

namespace KF_DAL
{
    public class DataAccess
    {
        private string p;
        /// <summary>
        /// Set once by the constructor. It stays "" if that read fails, and later changes to
        /// GlobalSetting.Connection do not reach an existing instance.
        /// </summary>
        private string strConnectionString = "";

        public DataAccess()
        {
            // Any exception while reading the setting is discarded, so a bad configuration only
            // shows up later, when a method opens a connection with the empty string.
            try
            {
                strConnectionString = GlobalSetting.Connection;


            }

            catch
            {

            }


        }

        public string ConnectionString()
        {

            return strConnectionString;
        }

        /// <summary>
        /// Returns a new, closed connection on each call; the caller owns it and must close it.
        /// </summary>
        public SqlConnection connection()
        {
            SqlConnection sqlcon = new SqlConnection(strConnectionString);
            return sqlcon;
        }
        public DataSet ExecuteDataSetDB(string Query)
        {
            // Only the exact empty string is skipped; a null query falls through to the command.
            if (Query != "")
            {
                SqlConnection sqlcon = connection();
                SqlCommand sqlCmd = new SqlCommand(Query, sqlcon);
                DataSet dtst = new DataSet();
                SqlDataAdapter da = new SqlDataAdapter(sqlCmd);
                // Fill opens the closed connection itself and closes it again when done, so this
                // check normally finds it already closed.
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
                // A null array calls the procedure with no parameters.
                if (Parameters != null)
                {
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
                    // With CloseConnection, closing or disposing the returned reader also closes
                    // the connection, so the caller must do that. If execution throws, there is no
                    // reader to do it, so the catch closes the connection before rethrowing.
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
                    sqlcon.Close();
                }
                // ExecuteNonQuery reports rows affected. Three updated rows give true, while 0, or
                // -1 when the procedure sets NOCOUNT ON, give false.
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
                // ExecuteScalar yields the first column of the first row, or null when there are
                // no rows. Both null and a database NULL (DBNull) end up as "", and a value such
                // as 42 becomes "42".
                return i == null ? "" : i.ToString();
            }
            else
            {
                return "";
            }
        }

    }
}
