/*
 * Two static methods pass one integer @Type parameter to a stored procedure through
 * DataAccessGlobalDefault and return the first table of the resulting data set. They share no
 * state and need no call order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using KF_DAL;

namespace KFUPDATE_BAL
{
    public class ftp_db
    {
        public static DataTable SP_Dorsalin_Global_FTP_Info_Load(int Type,int ID)
        {
            DataAccessGlobalDefault dbAccess = new DataAccessGlobalDefault();
            // Declaring @Type as SqlDbType.Int fixes the parameter type instead of leaving it to
            // be inferred from the value.
            SqlParameter[] sqlParameter = { new SqlParameter("@Type", SqlDbType.Int) };
            sqlParameter[0].Value = Type;
            
            DataSet dsGetData = new DataSet();
            dsGetData = dbAccess.ExecuteDataSetSPDB("SP_Dorsalin_FTP_Info_Load", sqlParameter);
            // Only the first result set is returned, and indexing throws if the data set holds no
            // tables.
            return dsGetData.Tables[0];
        }

        public static DataTable SP_Dorsalin_Global_SoftwareDownload(int Type)
        {
            DataAccessGlobalDefault dbAccess = new DataAccessGlobalDefault();
            SqlParameter[] sqlParameter = { new SqlParameter("@Type", SqlDbType.Int) };
            sqlParameter[0].Value = Type;

            DataSet dsGetData = new DataSet();
            dsGetData = dbAccess.ExecuteDataSetSPDB("SP_Dorsalin_SoftwareDownload", sqlParameter);
            return dsGetData.Tables[0];
        }
    }
}
