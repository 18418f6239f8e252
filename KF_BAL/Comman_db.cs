/*
 * Runs the KFSP_WindowApp_Login procedure through WDataAccess with a fresh three-parameter array
 * and returns its first result table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KF_DAL;


namespace KF_BAL
{
    public class Comman_db
    {
        public static DataTable KFSP_WindowApp_Login(string UserId, string PassCode, int Type)
        {
            SqlParameter[] ParamsObj = new SqlParameter[3];
            ParamsObj[0] = new SqlParameter("@UserId", SqlDbType.NVarChar, 100);
            // @PassCode is VarChar(4), so a longer code reaches the procedure cut to its first
            // four characters.
            ParamsObj[1] = new SqlParameter("@PassCode", SqlDbType.VarChar, 4);
            ParamsObj[2] = new SqlParameter("@Type", SqlDbType.Int);

            ParamsObj[0].Value = UserId;
            ParamsObj[1].Value = PassCode;
            ParamsObj[2].Value = Type;

            WDataAccess dAccessObj = new WDataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KFSP_WindowApp_Login", ParamsObj);
            return dsObj.Tables[0];
        }
    }
}
