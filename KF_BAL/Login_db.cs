/*
 * Writes a login log entry by running KF_SP_Login_Log through KF_DAL.DataAccess and returning its
 * non-query result as a bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace KF_BAL
{
    public class Login_db
    {
        public static bool KF_SP_Login_Log(int LoginId, string IPAddress, string HostName, int Type, string _ref, bool Locked, int ApplicationType)
        {
            SqlParameter[] ParamObj = new SqlParameter[7];

            ParamObj[0] = new SqlParameter("@LoginId", SqlDbType.Int);
            ParamObj[1] = new SqlParameter("@IPAddress", SqlDbType.NVarChar, 100);
            ParamObj[2] = new SqlParameter("@HostName", SqlDbType.NVarChar, 100);
            ParamObj[3] = new SqlParameter("@Type", SqlDbType.Int);
            ParamObj[4] = new SqlParameter("@ref", SqlDbType.NVarChar, 50);
            ParamObj[5] = new SqlParameter("@Locked", SqlDbType.Bit);
            ParamObj[6] = new SqlParameter("@ApplicationType", SqlDbType.Int);


            ParamObj[0].Value = LoginId;
            ParamObj[1].Value = IPAddress;
            ParamObj[2].Value = HostName;
            ParamObj[3].Value = Type;
            ParamObj[4].Value = _ref;
            ParamObj[5].Value = Locked;
            ParamObj[6].Value = ApplicationType;


            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            return da.ExecuteNonQuerySPDB("KF_SP_Login_Log", ParamObj);
        }

    }
}
