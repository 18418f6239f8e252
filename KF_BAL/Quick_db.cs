/*
 * Provides order access for quick entry. Order_LoadByGuid and Qk_SP_OrderItem_Insert go through
 * KF_DAL.DataAccess, while KF_SP_Order_InsertUpdate_Plant opens its own connection from
 * GlobalSetting.Connection to read the @OrderId output. The insert-update returns either that id
 * or the exception text as a string, so callers must check which one they received.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using KF_DAL;

namespace KF_BAL
{
    public class Quick_db
    {
        public static DataTable Order_LoadByGuid(Guid OrderGuid)
        {
            DataAccess dAccessObj = new DataAccess();

            SqlParameter[] ParamsObj = new SqlParameter[1];

            // DbType.Guid is not a SqlDbType, so this call binds to the SqlParameter(string,
            // object) constructor and briefly holds the enum as its value. Assigning the Guid on
            // the next step replaces that value, and SqlClient then infers UniqueIdentifier from
            // the Guid.
            ParamsObj[0] = new SqlParameter("@OrderGuid", DbType.Guid);

            ParamsObj[0].Value = OrderGuid;

            DataSet dsObj = new DataSet();
            dsObj = dAccessObj.ExecuteDataSetSPDB("KFSP_Order_LoadByGuid", ParamsObj);
            return dsObj.Tables[0];
        }


      

        /// <summary>
        /// Sends ten parameters, with the four decimal amounts going as SqlDbType.Decimal without
        /// explicit precision or scale. Returns the bool from DataAccess.ExecuteNonQuerySPDB.
        /// </summary>
        public static bool Qk_SP_OrderItem_Insert(int Type, Guid OrderGuid, string FilePath, string StockItem,
       string StockDescription, string SalesUOM, decimal EnterQty, decimal EnterDiscountPer, decimal UnitPrice, decimal DiscUnitPrice, decimal LineTotalAmount, int LoginId)
        {
            DataAccess Dobj = new DataAccess();

            SqlParameter[] ParamsObj = new SqlParameter[10];

            ParamsObj[0] = new SqlParameter("@Type", SqlDbType.Int);
            // Uses the same Guid binding as Order_LoadByGuid, so the value assigned below decides
            // the parameter's type.
            ParamsObj[1] = new SqlParameter("@OrderGuid", DbType.Guid);
            ParamsObj[2] = new SqlParameter("@StockItem", SqlDbType.NVarChar, 50);
            ParamsObj[3] = new SqlParameter("@StockDescription", SqlDbType.NVarChar, 500);
            ParamsObj[4] = new SqlParameter("@SalesUOM", SqlDbType.NVarChar, 10);
            ParamsObj[5] = new SqlParameter("@EnterQty", SqlDbType.Decimal);
            ParamsObj[6] = new SqlParameter("@EnterDiscountPer", SqlDbType.Decimal);
            ParamsObj[7] = new SqlParameter("@UnitPrice", SqlDbType.Decimal);
            ParamsObj[8] = new SqlParameter("@DiscUnitPrice", SqlDbType.Decimal);
            ParamsObj[9] = new SqlParameter("@LoginId", SqlDbType.Int);

            ParamsObj[0].Value = Type;
            ParamsObj[1].Value = OrderGuid;
            ParamsObj[2].Value = StockItem;
            ParamsObj[3].Value = StockDescription;
            ParamsObj[4].Value = SalesUOM;
            ParamsObj[5].Value = EnterQty;
            ParamsObj[6].Value = EnterDiscountPer;
            ParamsObj[7].Value = UnitPrice;
            ParamsObj[8].Value = DiscUnitPrice;
            ParamsObj[9].Value = LoginId;

            return Dobj.ExecuteNonQuerySPDB("Qk_SP_OrderItem_Insert", ParamsObj);
        }




        public static string KF_SP_Order_InsertUpdate_Plant(string OrderNumber, string AccCode, int AddressTypeId, string MapRef,
      string DELADDR1, string DELADDR2, string DELADDR3, string DELADDR4, string DELADDR5, string DELADDR6, string SiteContact,
      string Mobile, DateTime DateRequired, string TimeRequired, string OrderPlacedBy, string CraneOff, string SpecialNotes, int CreatedBy, Guid Order_GUID, string LoginID, int TypeID,
      string OrderRefBy, string TransportNotes, string TLocationId = "", string TContactId = "",
      bool IsCreditCardPayment = false, string WOMOrderNumber = "",
      bool isOrderQuote = false, string Quoter = "", string TierGroupId = "", bool IsQuickQuote = false, string PlantId = ""
            )
        {

            // Receives the @OrderId output as text, and a DBNull output gives an empty string.
            string _str = "";
            try
            {
                // Reads the connection string directly from GlobalSetting.Connection instead of
                // going through a data helper. An exception while reading it is caught below and
                // returned as text.
                string cs = GlobalSetting.Connection;
                using (SqlConnection con = new SqlConnection(cs))
                {
                    using (SqlCommand cmd = new SqlCommand("KF_SP_Order_InsertUpdate_Plant", con))
                    {

                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add("@OrderNumber", SqlDbType.NVarChar, 50).Value = OrderNumber;
                        cmd.Parameters.Add("@AccCode", SqlDbType.NVarChar, 10).Value = AccCode;
                        cmd.Parameters.Add("@AddressTypeId", SqlDbType.Int).Value = AddressTypeId;
                        cmd.Parameters.Add("@MapRef", SqlDbType.NVarChar, 100).Value = MapRef;
                        cmd.Parameters.Add("@DELADDR1", SqlDbType.NVarChar, 100).Value = DELADDR1;
                        cmd.Parameters.Add("@DELADDR2", SqlDbType.NVarChar, 100).Value = DELADDR2;
                        cmd.Parameters.Add("@DELADDR3", SqlDbType.NVarChar, 100).Value = DELADDR3;
                        cmd.Parameters.Add("@DELADDR4", SqlDbType.NVarChar, 100).Value = DELADDR4;
                        cmd.Parameters.Add("@DELADDR5", SqlDbType.NVarChar, 100).Value = DELADDR5;
                        cmd.Parameters.Add("@DELADDR6", SqlDbType.NVarChar, 100).Value = DELADDR6;
                        cmd.Parameters.Add("@SiteContact", SqlDbType.NVarChar, 200).Value = SiteContact;
                        cmd.Parameters.Add("@Mobile", SqlDbType.NVarChar, 15).Value = Mobile;
                        // @DateRequired is SqlDbType.DateTime, whose range starts far later than
                        // DateTime.MinValue. An unset date therefore fails at execution and comes
                        // back through the catch as exception text.
                        cmd.Parameters.Add("@DateRequired", SqlDbType.DateTime).Value = DateRequired;
                        cmd.Parameters.Add("@TimeRequired", SqlDbType.VarChar, 4).Value = TimeRequired;
                        cmd.Parameters.Add("@OrderPlacedBy", SqlDbType.NVarChar, 200).Value = OrderPlacedBy;
                        cmd.Parameters.Add("@CraneOff", SqlDbType.VarChar, 3).Value = CraneOff;
                        cmd.Parameters.Add("@SpecialNotes", SqlDbType.NVarChar, 500).Value = SpecialNotes;
                        cmd.Parameters.Add("@CreatedBy", SqlDbType.Int).Value = CreatedBy;
                        cmd.Parameters.Add("@LoginID", SqlDbType.NVarChar, 50).Value = LoginID;
                        // Binds to Parameters.Add(string, object) because DbType.Guid is not a
                        // SqlDbType. The Guid assigned as Value then sets the parameter's type.
                        cmd.Parameters.Add("@Order_GUID", DbType.Guid).Value = Order_GUID;
                        cmd.Parameters.Add("@TypeID", SqlDbType.Int).Value = TypeID;
                        cmd.Parameters.Add("@OrderRefBy", SqlDbType.NVarChar, 30).Value = OrderRefBy;

                        cmd.Parameters.Add("@TransportNotes", SqlDbType.NVarChar, 500).Value = TransportNotes;


                        // The optional string arguments default to empty strings, which go in as
                        // empty values, not NULL.
                        cmd.Parameters.Add("@TLocationId", SqlDbType.NVarChar, 5).Value = TLocationId;
                        cmd.Parameters.Add("@TContactId", SqlDbType.NVarChar, 5).Value = TContactId;



                        cmd.Parameters.Add("@IsCreditCardPayment", SqlDbType.Bit).Value = IsCreditCardPayment;
                        cmd.Parameters.Add("@WOMOrderNumber", SqlDbType.NVarChar, 10).Value = WOMOrderNumber;


                        cmd.Parameters.Add("@IsOrderQuote", SqlDbType.Bit).Value = isOrderQuote;
                        cmd.Parameters.Add("@Quoter", SqlDbType.NVarChar, 10).Value = Quoter;
                        cmd.Parameters.Add("@TierGroupId", SqlDbType.NVarChar, 5).Value = TierGroupId;
                        cmd.Parameters.Add("@IsQuickQuote", SqlDbType.Bit).Value = IsQuickQuote;
                        cmd.Parameters.Add("@PlantId", SqlDbType.NVarChar, 10).Value = PlantId; 

                        // @OrderId is an Int output and is read after the connection closes, so an
                        // id of 1234 is returned as "1234".
                        cmd.Parameters.Add("@OrderId", SqlDbType.Int);
                        cmd.Parameters["@OrderId"].Direction = ParameterDirection.Output;
                        con.Open();
                        cmd.ExecuteNonQuery();
                        con.Close();
                        _str = cmd.Parameters["@OrderId"].Value.ToString();

                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is returned as exception text instead of being thrown, so a result
                // that is not a number is either an empty output or exception text.
                return ex.ToString();
            }

            return _str;
        }



    }
}
