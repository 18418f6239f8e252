/*
 * Two static wrappers around KF_DAL.DataAccess. Each builds a fresh, typed SqlParameter array,
 * fills it from its arguments in declaration order and runs a named stored procedure. One returns
 * the first result table and the other returns the bool from the non-query helper.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KF_DAL;

namespace KF_BAL
{
    public class Application_db
    {
        /// <summary>
        /// The token goes in as NVarChar(100), so a longer token is cut to 100 characters. If the
        /// procedure returns no result set, Tables[0] throws IndexOutOfRangeException.
        /// </summary>
        public static DataTable KFSP_Application_Token_Use_Window (string token,int Type,int AppMngrId)
        {
            DataAccess da = new DataAccess();
            SqlParameter[] ParamsObj = new SqlParameter[3];
            ParamsObj[0] = new SqlParameter("@token", SqlDbType.NVarChar, 100);
            ParamsObj[1] = new SqlParameter("@Type ", SqlDbType.Int);
            ParamsObj[2] = new SqlParameter("@AppMngrId ", SqlDbType.Int);



            ParamsObj[0].Value = token;
            ParamsObj[1].Value = Type;
            ParamsObj[2].Value = AppMngrId;


            DataSet dsObj = new DataSet();
            dsObj = da.ExecuteDataSetSPDB("KFSP_Application_Token_Use_Window", ParamsObj);
            return dsObj.Tables[0];
        }

        /// <summary>
        /// The six parameters are built fresh on each call, because a SqlParameter can belong to
        /// only one command's collection at a time.
        /// </summary>
        public static bool KFSP_ApplicationUserAuth_Window_Created(int Type, int AppId, int LoginId, string token, string IPAddress, string HostName)
        {
            SqlParameter[] ParamObj = new SqlParameter[6];

            ParamObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamObj[1] = new SqlParameter("@AppId", SqlDbType.Int);
            ParamObj[2] = new SqlParameter("@LoginId", SqlDbType.Int);
            ParamObj[3] = new SqlParameter("@token", SqlDbType.NVarChar, 100);
            ParamObj[4] = new SqlParameter("@IPAddress", SqlDbType.NVarChar, 100);
            ParamObj[5] = new SqlParameter("@HostName", SqlDbType.NVarChar, 100);

            ParamObj[0].Value = Type;
            ParamObj[1].Value = AppId;
            ParamObj[2].Value = LoginId;
            ParamObj[3].Value = token;
            ParamObj[4].Value = IPAddress;
            ParamObj[5].Value = HostName;


            DataAccess da = new DataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_ApplicationUserAuth_Window_Created", ParamObj);
        }        
    }
}
