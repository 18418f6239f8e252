/*
 * Provides data access for job scanning. Most methods build a typed SqlParameter array, pass it to
 * KF_DAL.DataAccess and return either the first result table or the non-query bool.
 * KF_SP_Job_Insert_NEW instead opens its own SqlConnection from DataAccess.ConnectionString() so
 * it can read an output parameter, and returns that value or the exception text as a string.
 * String parameters carry fixed sizes, and values longer than a declared size are cut before they
 * reach the procedure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using KF_DAL;

namespace KF_BAL
{
    public class JobScan_db
    {

        /// <summary>
        /// OrderNo goes in as NVarChar(50). Tables[0] throws IndexOutOfRangeException if the
        /// procedure returns no result set.
        /// </summary>
        public static DataTable KFSP_Job_TrackOrder_Status(string OrderNo)
        {
            SqlParameter[] ParamsObj = new SqlParameter[1];
            ParamsObj[0] = new SqlParameter("@OrderNo", SqlDbType.NVarChar, 50);



            ParamsObj[0].Value = OrderNo;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KFSP_Job_TrackOrder_Status", ParamsObj);
            return dsObj.Tables[0];
        }

        public static DataTable KF_SP_Job_Rolled_Location(int Type,int RolledType)
        {
            SqlParameter[] ParamsObj = new SqlParameter[2];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamsObj[1] = new SqlParameter("@RolledType", SqlDbType.Int);

            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = RolledType;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_Job_Rolled_Location", ParamsObj);
            return dsObj.Tables[0];
        }


        public static DataTable KF_SP_Dorsalin_Transport_Location(int Type)
        {
            SqlParameter[] ParamsObj = new SqlParameter[1];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);            

            ParamsObj[0].Value = Type;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_Dorsalin_Transport_Location", ParamsObj);
            return dsObj.Tables[0];
        }


        public static DataTable KF_SP_Job_PutAway_Location(int Type)
        {
            SqlParameter[] ParamsObj = new SqlParameter[1];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            
            ParamsObj[0].Value = Type;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_Job_PutAway_Location", ParamsObj);
            return dsObj.Tables[0];
        }



        public static DataTable KF_SP_JobNo_Max(string strDate)
        {
            SqlParameter[] ParamsObj = new SqlParameter[1];
            ParamsObj[0] = new SqlParameter("@strDate", SqlDbType.NVarChar, 6);

            ParamsObj[0].Value = strDate;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_JobNo_Max", ParamsObj);
            return dsObj.Tables[0];
        }

        public static DataTable KF_SP_Job__List(int Type)
        {
            SqlParameter[] ParamsObj = new SqlParameter[1];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);

            ParamsObj[0].Value = Type;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_Job__List", ParamsObj);
            return dsObj.Tables[0];
        }



        public static DataTable KF_SP_Job_List_BySO(int Type,string OrderNo)
        {
            SqlParameter[] ParamsObj = new SqlParameter[2];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamsObj[1] = new SqlParameter("@OrderNo", SqlDbType.NVarChar,20);

            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = OrderNo;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_Job_List_BySO", ParamsObj);
            return dsObj.Tables[0];
        }

        public static DataTable KF_SP_Job_LinesMax(string JobNo)
        {
            SqlParameter[] ParamsObj = new SqlParameter[1];
            ParamsObj[0] = new SqlParameter("@JobNo", SqlDbType.NVarChar, 20);

            ParamsObj[0].Value = JobNo;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_Job_LinesMax", ParamsObj);
            return dsObj.Tables[0];
        }

        public static DataTable KF_SP_Job_LinesChecked(string  SalesOrderNo)
        {
            SqlParameter[] ParamsObj = new SqlParameter[1];
            ParamsObj[0] = new SqlParameter("@SalesOrderNo", SqlDbType.NVarChar, 20);

            ParamsObj[0].Value = SalesOrderNo;

            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_Job_LinesChecked", ParamsObj);
            return dsObj.Tables[0];
        }

        /// <summary>
        /// Sends eight parameters in a fixed order, with EmpId limited to 5 characters and
        /// CutListNo to 100, and longer values cut. The result is the bool from
        /// DataAccess.ExecuteNonQuerySPDB.
        /// </summary>
        public static bool KF_SP_Job_LinesInsert(string JobNo, int JobLineNo, string SalesOrderNo, string EmpId, string CutListNo, int Type, int PlantId, string StationId)
        {
            SqlParameter[] ParamObj = new SqlParameter[8];

            ParamObj[0] = new SqlParameter("@JobNo", SqlDbType.NVarChar, 20);
            ParamObj[1] = new SqlParameter("@JobLineNo", SqlDbType.Int);
            ParamObj[2] = new SqlParameter("@SalesOrderNo", SqlDbType.NVarChar, 20);
            ParamObj[3] = new SqlParameter("@EmpId", SqlDbType.NVarChar, 5);
            ParamObj[4] = new SqlParameter("@CutListNo", SqlDbType.NVarChar, 100);
            ParamObj[5] = new SqlParameter("@Type", SqlDbType.Int);
            ParamObj[6] = new SqlParameter("@PlantId", SqlDbType.Int);
            ParamObj[7] = new SqlParameter("@StationId ", SqlDbType.NVarChar, 20);


            ParamObj[0].Value = JobNo;
            ParamObj[1].Value = JobLineNo;
            ParamObj[2].Value = SalesOrderNo;
            ParamObj[3].Value = EmpId;
            ParamObj[4].Value = CutListNo; 
            ParamObj[5].Value = Type;
            ParamObj[6].Value = PlantId;
            ParamObj[7].Value = StationId;


            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            return da.ExecuteNonQuerySPDB("KF_SP_Job_LinesInsert", ParamObj);
        }


        /// <summary>
        /// Uses its own connection from ConnectionString instead of the DataAccess helpers, so it
        /// can read the output parameter.
        /// </summary>
        public static string KF_SP_Job_Insert_NEW(string JobNo, string EmployeeId,int Status, int Plant, string StationId )
        {
            // Stays empty unless the procedure runs. On success it holds the output value as text.
            string strReturn = "";
            try
            {
                var db = new KF_DAL.DataAccess();
                string cs = db.ConnectionString();
                // Both using blocks dispose the command and connection even if ExecuteNonQuery
                // throws, so the catch below sees a released connection.
                using (SqlConnection con = new SqlConnection(cs))
                {
                    using (SqlCommand cmd = new SqlCommand("KF_SP_Job_Insert_NEW", con))
                    {

                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add("@JobNo", SqlDbType.NVarChar, 20).Value = JobNo;
                        cmd.Parameters.Add("@EmployeeId", SqlDbType.NVarChar, 5).Value = EmployeeId;
                        cmd.Parameters.Add("@Status", SqlDbType.Int).Value = Status;
                        cmd.Parameters.Add("@Plant", SqlDbType.Int).Value = Plant;
                        cmd.Parameters.Add("@StationId", SqlDbType.NVarChar, 20).Value = StationId;

                        // @strReturn is declared Int and marked Output. SqlClient fills its Value
                        // after the procedure finishes, and the Value is DBNull when the procedure
                        // never assigns it.
                        cmd.Parameters.Add("@strReturn", SqlDbType.Int);
                        cmd.Parameters["@strReturn"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        // Output values stay readable after ExecuteNonQuery returns, even once the
                        // connection is closed. An output of 42 becomes "42", and a DBNull output
                        // becomes an empty string.
                        strReturn = cmd.Parameters["@strReturn"].Value.ToString();

                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception, from opening the connection to running the procedure, is returned
                // as its full ToString text rather than thrown. Callers can tell success from
                // failure only by whether the string parses as a number.
                return ex.ToString();
            }

            return strReturn;
        }

        /// <summary>
        /// TransportLocation is optional and defaults to an empty string. It travels as
        /// NVarChar(5), while the other location fields allow 20 characters. Returns the bool from
        /// DataAccess.ExecuteNonQuerySPDB.
        /// </summary>
        public static bool KF_SP_Job_Update(string JobNo, string EmpId, int Type, string SalesOrderNo,string PutAwayLocation, int X_LOADFAILREASONCODE,int PlantId, string StationId, string RolledLocation, string TransportLocation="")
        {
            SqlParameter[] ParamObj = new SqlParameter[10];

            ParamObj[0] = new SqlParameter("@JobNo", SqlDbType.NVarChar, 20);
            ParamObj[1] = new SqlParameter("@EmpId", SqlDbType.NVarChar, 5);
            ParamObj[2] = new SqlParameter("@Type", SqlDbType.Int);
            ParamObj[3] = new SqlParameter("@SalesOrderNo", SqlDbType.NVarChar, 20);
            ParamObj[4] = new SqlParameter("@PutAwayLocation", SqlDbType.NVarChar, 20);
            ParamObj[5] = new SqlParameter("@X_LOADFAILREASONCODE", SqlDbType.Int);
            ParamObj[6] = new SqlParameter("@PlantId", SqlDbType.Int);
            ParamObj[7] = new SqlParameter("@StationId", SqlDbType.NVarChar, 20);
            ParamObj[8] = new SqlParameter("@RolledLocation", SqlDbType.NVarChar, 20);
            ParamObj[9] = new SqlParameter("@TransportLocation", SqlDbType.NVarChar, 5);


            ParamObj[0].Value = JobNo;
            ParamObj[1].Value = EmpId;
            ParamObj[2].Value = Type;
            ParamObj[3].Value = SalesOrderNo;
            ParamObj[4].Value = PutAwayLocation;
            ParamObj[5].Value = X_LOADFAILREASONCODE;
            ParamObj[6].Value = PlantId;
            ParamObj[7].Value = StationId;
            ParamObj[8].Value = RolledLocation;
            ParamObj[9].Value = TransportLocation;

            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            return da.ExecuteNonQuerySPDB("KF_SP_Job_Update", ParamObj);
        }






    }
}
