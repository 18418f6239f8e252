/*
 * Loads customers by running KF_SP_Customer_Load through WDataAccess and returning the first
 * result table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KF_DAL;

namespace KF_BAL
{
    public class Customer_db
    {
        public static DataTable KF_SP_Customer_Load(int Type, string CustomerId, string SearchKey)
        {
            SqlParameter[] ParamsObj = new SqlParameter[3];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamsObj[1] = new SqlParameter("@CustomerId", SqlDbType.NVarChar,10);
            // @SearchKey is NVarChar(20) here, unlike the VarChar(50) used by
            // KFWApp_db.KF_SP_Customer_Load, so text beyond 20 characters is cut.
            ParamsObj[2] = new SqlParameter("@SearchKey", SqlDbType.NVarChar, 20);

            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = CustomerId;
            ParamsObj[2].Value = SearchKey;

            WDataAccess da = new WDataAccess();
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KF_SP_Customer_Load", ParamsObj);
             return ds.Tables[0];           
        }


    }
}
