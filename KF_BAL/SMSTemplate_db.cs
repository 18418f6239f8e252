/*
 * Handles SMS settings, templates and send logs. Each method builds a fresh, typed SqlParameter
 * array and runs a stored procedure through KF_DAL.DataAccess. Load methods return the first
 * result table, which throws IndexOutOfRangeException when the procedure returns none, and write
 * methods return the helper's bool.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KF_DAL;

namespace KF_BAL
{
    public class SMSTemplate_db
    {
       
       
       public static DataTable SMS_Setting_Load(int Type, int SMSSettingId)
        {
            DataAccess dAccessObj = new DataAccess();

            SqlParameter[] ParamsObj = new SqlParameter[2];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamsObj[1] = new SqlParameter("@SMSSettingId", SqlDbType.Int);


            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = SMSSettingId;
           
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("SMS_Setting_Load", ParamsObj);
            return dsObj.Tables[0];
        }



       public static DataTable SP_SMS_Send_Log_Load(int Type, string SalesOrderId)
        {
            DataAccess dAccessObj = new DataAccess();

            SqlParameter[] ParamsObj = new SqlParameter[2];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamsObj[1] = new SqlParameter("@SalesOrderId", SqlDbType.NVarChar,20);

            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = SalesOrderId;

            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("SP_SMS_Send_Log_Load", ParamsObj);
            return dsObj.Tables[0];
        }



       public static DataTable SP_SMSTemplate_Load(int Type, int MsgType)
        {
            DataAccess dAccessObj = new DataAccess();

            SqlParameter[] ParamsObj = new SqlParameter[2];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamsObj[1] = new SqlParameter("@MsgType", SqlDbType.Int);


            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = MsgType;
           
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("SP_SMSTemplate_Load", ParamsObj);
            return dsObj.Tables[0];
        }






       /// <summary>
       /// MsgTemplate is limited to 500 characters, so a longer template reaches the procedure cut
       /// at that length. IsOnOff goes in as a bit.
       /// </summary>
       public static bool SP_SMSTemplate_Update(int MsgType, string MsgTemplate, bool IsOnOff)
        {
            SqlParameter[] ParamObj = new SqlParameter[3];

            ParamObj[0] = new SqlParameter("@MsgType", SqlDbType.Int);
            ParamObj[1] = new SqlParameter("@MsgTemplate", SqlDbType.NVarChar, 500);
            ParamObj[2] = new SqlParameter("@IsOnOff", SqlDbType.Bit);

            ParamObj[0].Value = MsgType;
            ParamObj[1].Value = MsgTemplate;
            ParamObj[2].Value = IsOnOff;

            DataAccess da = new DataAccess();
            return da.ExecuteNonQuerySPDB("SP_SMSTemplate_Update", ParamObj);
        }




        /// <summary>
        /// Logs one send attempt. MsgData and MsgResponse allow 500 characters, while ToPhone,
        /// SalesOrderId and MsgSource allow 20 each, and longer values are cut. IsSend goes in as a
        /// bit, and the result is the bool from DataAccess.ExecuteNonQuerySPDB.
        /// </summary>
        public static bool SP_Dorsalin_SMS_Send_Log_Insert(string SalesOrderId, string MsgData, string ToPhone, bool IsSend, string MsgSource, string MsgResponse)
        {
            SqlParameter[] ParamsObj = new SqlParameter[6];
            ParamsObj[0] = new SqlParameter("@SalesOrderId", SqlDbType.NVarChar, 20);
            ParamsObj[1] = new SqlParameter("@MsgData", SqlDbType.NVarChar, 500);
            ParamsObj[2] = new SqlParameter("@ToPhone", SqlDbType.NVarChar, 20);
            ParamsObj[3] = new SqlParameter("@IsSend", SqlDbType.Bit);
            ParamsObj[4] = new SqlParameter("@MsgSource", SqlDbType.NVarChar, 20);
            ParamsObj[5] = new SqlParameter("@MsgResponse", SqlDbType.NVarChar, 500);


            ParamsObj[0].Value = SalesOrderId;
            ParamsObj[1].Value = MsgData;
            ParamsObj[2].Value = ToPhone;
            ParamsObj[3].Value = IsSend;
            ParamsObj[4].Value = MsgSource;
            ParamsObj[5].Value = MsgResponse;


            DataAccess dAccessObj = new DataAccess();
            return dAccessObj.ExecuteNonQuerySPDB("SP_Dorsalin_SMS_Send_Log_Insert", ParamsObj);
        }
    }

  
}
