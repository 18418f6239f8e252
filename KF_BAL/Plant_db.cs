/*
 * Loads plant master rows by sending Type and PlantId, the latter as NVarChar(10), to
 * KF_SP_PlantMaster_Load through KF_DAL.DataAccess and returning the first result table.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using KF_DAL;

namespace KF_BAL
{
    public class Plant_db
    {
        public static DataTable KF_SP_PlantMaster_Load(int Type, string PlantId)
        {
            SqlParameter[] ParamsObj = new SqlParameter[2];
            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            ParamsObj[1] = new SqlParameter("@PlantId", SqlDbType.NVarChar, 10);


            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = PlantId;
            



            KF_DAL.DataAccess dAccessObj = new KF_DAL.DataAccess();
            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KF_SP_PlantMaster_Load", ParamsObj);
            return dsObj.Tables[0];

       
        }
    }
}
