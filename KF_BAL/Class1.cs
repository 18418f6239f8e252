/*
 * Holds shared SQL and HTTP plumbing plus thin stored-procedure wrappers. WDataAccess opens a new
 * SqlConnection per call, using the connection string it read at construction. KFWApp_db and
 * Run_db build typed parameter arrays, pass them to WDataAccess or KF_DAL.DataAccess, and return
 * the first result table or a bool. GlobalCompany keeps process-wide static text and session
 * values that any caller can overwrite. RestServices logs in to an ERP REST endpoint in its
 * constructor, keeps the session cookie for later GET calls and logs out on disposal. The
 * KF_BAL.Myob classes each carry at most one property named value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using Newtonsoft.Json.Linq;
namespace KF_BAL
{
    public class Class1
    {
    }
}

namespace KF_BAL
{
    #region Global Data
    /// <summary>
    /// Every helper creates its own SqlConnection from strConnectionString, so no connection is
    /// shared between calls or between instances.
    /// </summary>
    public class WDataAccess
    {
        private string p;

        /// <summary>
        /// Stays empty when reading GlobalSetting.Connection throws, because the constructor
        /// swallows that exception. The error then shows up only when a later call tries to open a
        /// connection with an empty connection string.
        /// </summary>
        private string strConnectionString = "";

        public WDataAccess()
        {
            try
            {
                strConnectionString = KF_DAL.GlobalSetting.Connection;

            }
            catch { };


        }
        public string ConnectionString()
        {
            return strConnectionString;
        }
        /// <summary>
        /// Returns a new, closed connection on every call. Whoever receives it owns opening,
        /// closing and disposing it.
        /// </summary>
        public SqlConnection connection()
        {
            SqlConnection sqlConn;
            sqlConn = new SqlConnection(strConnectionString);
            return sqlConn;       
        }

        /// <summary>
        /// Runs Query as plain SQL text. An empty string returns null instead of a DataSet, so
        /// callers must check for null before reading tables.
        /// </summary>
        public DataSet ExecuteDataSetDB(string Query)
        {
            if (Query != "")
            {
                SqlConnection sqlConn;
                SqlCommand cmd;
                DataSet ds = new DataSet();
                sqlConn = connection();
                cmd = new SqlCommand(Query, sqlConn);
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again when
                // done. The connection is therefore normally already closed by the next line,
                // which only handles the open case.
                da.Fill(ds);
                if (sqlConn.State == ConnectionState.Open) { sqlConn.Close(); }
                return ds;
            }
            else { return null; }
        }
        /// <summary>
        /// Follows the same flow as ExecuteDataSetDB but for a stored procedure. An empty name
        /// returns null, and a null Parameters array runs the procedure with no arguments. Each
        /// result set the procedure returns becomes a table in the DataSet, in order.
        /// </summary>
        public DataSet ExecuteDataSetSPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlConn;
                SqlCommand cmd;
                DataSet ds = new DataSet();
                sqlConn = connection();
                cmd = new SqlCommand(ProcedureName, sqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                if (Parameters != null)
                {
                    foreach (SqlParameter para in Parameters)
                    {
                        // A SqlParameter can sit in only one SqlParameterCollection at a time, so
                        // passing the same array to a second command throws ArgumentException. The
                        // wrappers below build a new array on every call, which keeps them clear
                        // of this.
                        cmd.Parameters.Add(para);
                    }
                }
                SqlDataAdapter da = new SqlDataAdapter(cmd);
                da.Fill(ds);
                if (sqlConn.State == ConnectionState.Open) { sqlConn.Close(); }
                return ds;
            }
            else { return null; }
        }
        /// <summary>
        /// Returns an open SqlDataReader rather than a filled DataSet, and an empty name returns
        /// null. The connection stays open until the caller closes or disposes the reader, so a
        /// reader that is never closed keeps its connection out of the pool.
        /// </summary>
        public SqlDataReader ExecuteReaderSPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlConn;
                SqlCommand cmd;
                sqlConn = connection();
                cmd = new SqlCommand(ProcedureName, sqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                if (Parameters != null)
                {
                    foreach (SqlParameter para in Parameters)
                    {
                        cmd.Parameters.Add(para);
                    }
                }
                // The reader closes the connection when it is closed.
                SqlDataReader ds;
                try
                {
                    ds = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                }
                catch
                {
                    // If ExecuteReader throws, no reader exists to close the connection. It is
                    // therefore closed here before the exception is rethrown unchanged.
                    sqlConn.Close();
                    throw;
                }
                return ds;
            }
            else { return null; }
        }
        /// <summary>
        /// Reports success as the affected-row count from ExecuteNonQuery being above zero. A
        /// procedure that updates 2 rows gives 2 and true, and one that touches nothing gives 0 and
        /// false. One running with SET NOCOUNT ON gives -1 and false even when it completes. An
        /// empty procedure name returns false without touching the database.
        /// </summary>
        public bool ExecuteNonQuerySPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlConn;
                SqlCommand cmd;
                sqlConn = connection();
                cmd = new SqlCommand(ProcedureName, sqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                if (Parameters != null)
                {
                    foreach (SqlParameter para in Parameters)
                    {
                        cmd.Parameters.Add(para);
                    }
                }
                int rnt;
                try
                {
                    rnt = cmd.ExecuteNonQuery();
                }
                finally
                {
                    // The connection is closed whether or not the procedure throws, and any
                    // exception still propagates to the caller.
                    sqlConn.Close();
                }
                if (rnt > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else { return false; }
        }
        /// <summary>
        /// Returns the first column of the first row as text, and a DBNull value becomes an empty
        /// string. An empty procedure name returns an empty string without a database call.
        /// </summary>
        public string ExecuteScalarSPDB(string ProcedureName, SqlParameter[] Parameters)
        {
            if (ProcedureName != "")
            {
                SqlConnection sqlConn;
                SqlCommand cmd;

                sqlConn = connection();
                cmd = new SqlCommand(ProcedureName, sqlConn);
                cmd.CommandType = CommandType.StoredProcedure;
                Object rnt;
                if (Parameters != null)
                {
                    foreach (SqlParameter para in Parameters)
                    {
                        cmd.Parameters.Add(para);
                    }
                }
                if (sqlConn.State != ConnectionState.Open) sqlConn.Open();
                try
                {
                    rnt = cmd.ExecuteScalar();
                }
                finally
                {
                    sqlConn.Close();
                }

                return rnt.ToString();
            }
            else { return ""; }
        }

    }
    /// <summary>
    /// Mixes fixed display and configuration strings with settable session values. All of them are
    /// static, so a value set by one part of the process, such as StaffName or LoginID, is seen by
    /// every other part until it is overwritten.
    /// </summary>
    public class GlobalCompany
    {
        public static string GlobalVersion = "(MOM-IXRIRIO.SOLLETRO.V-6.3.1.1 DT-25/03/2026)";
        public static string GlobalAllApplicationIndividualOpen = "0";    //"0" OR "1"
        //****************COPY RIGHT SECTION****************//
        public static string GlobalCopyRight = "©MelneTro 2026-27";
        public static string Global_ProjectTitle = "Quaviza Order Manager 2026 (MC-Melnetro)";
        public static string Footer = "©MOM-IXRIRIO 2025-26";

        public static string Form_Title = "MOM-IXRIRIO";
        public static string devEmail = "developer@mail.example";

        public static string PaymentResponsible = "Please Select A Person Responsible For Payment!";
        //Print Sticker Form Print Setting Address
        public static string StickerFooterAddressBays = "A-66 , Sampleville";
        public static string StickerFooterAddressLave = "A-67 , Sampleville";

        public static string GlobalPickUpAddress = "1 Sample st, Sampletown , VIC 3000  (PICKUP)";

        private static string _PrinterName = "";
        public static string PrinterDefaultName { get { return _PrinterName; } set { _PrinterName = value; } }
        private static string _StaffName = "";
        public static string StaffName { get { return _StaffName; } set { _StaffName = value; } }
        private static string _StaffImageName = "";
        public static string StaffImageName { get { return _StaffImageName; } set { _StaffImageName = value; } }

        //Public Global Security Login
        public static int LoginID { get; set; }

        public static string GlobalDeTrackAPIKey = "YOUR_DETRACK_API_KEY";
    }
    #endregion
    #region KFWApp_db

    /// <summary>
    /// These wrappers run their procedures through WDataAccess, so they use the connection string
    /// that WDataAccess captured from GlobalSetting.Connection.
    /// </summary>
    public class KFWApp_db
    {

        public static DataTable KFSP_WApp_Login(string UserId, string PassCode, int Type)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param ={
                new SqlParameter("@UserId",SqlDbType.NVarChar,100),
                new SqlParameter("@PassCode",SqlDbType.VarChar,4),
                new SqlParameter("@Type",SqlDbType.Int),
            };

            param[0].Value = UserId;
            param[1].Value = PassCode;
            param[2].Value = Type;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_WApp_Login", param);
            return ds.Tables[0];
        }

        public static DataTable KF_SP_Customer_Load(int Type,string CustomerId, string SearchKey)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Type",SqlDbType.Int),
                new SqlParameter("@CustomerId",SqlDbType.NVarChar,10),
                new SqlParameter("@SearchKey",SqlDbType.VarChar,50),
            };

            param[0].Value = Type;
            param[1].Value = CustomerId;
            param[2].Value = SearchKey;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KF_SP_Customer_Load", param);
            return ds.Tables[0];
        }

    }
    #endregion

    #region RestServices  
    /// <summary>
    /// The service class for REST API calling.
    /// </summary>
    public class RestServices : IDisposable
    {
        /// <summary>
        /// One HttpClient carries the session for the whole instance. The cookie set by the login
        /// call lives in its CookieContainer and is sent with every later request, so all calls
        /// must go through the same RestServices object that logged in.
        /// </summary>
        private readonly HttpClient _httpClient;
        private readonly string _acumaticaBaseUrl;
        /// <summary>
        /// RestServices constructor.
        /// </summary> 
        ///<param name="acumaticaBaseUrl">The base url of the Acumatica instance.</param> 
        ///<param name="userName">The user name that connects to the Acumatica instance.</param> 
        ///<param name="password">The password of the user.</param> 
        ///<param name="company">The company name of the Acumatica instance.</param> 
        ///<param name="branch">The branch name of the Acumatica instance.</param> 
        ///<param name="locale">The locale of the Acumatica instance.</param> 
        public RestServices(string acumaticaBaseUrl, string userName, string password, string company, string branch, string locale)
        {

            // Kept for building the absolute URL of every request. An absolute URI passed to
            // GetAsync or PostAsync takes precedence over BaseAddress.
            _acumaticaBaseUrl = acumaticaBaseUrl;

            // UseCookies with an explicit CookieContainer lets the session cookie from the login
            // response flow into later requests.
            _httpClient = new HttpClient(new HttpClientHandler()
            {
                UseCookies = true,
                CookieContainer = new System.Net.CookieContainer()
            });
            _httpClient.BaseAddress = new Uri(acumaticaBaseUrl + "/entity/Default/6.00.001/");

            // Added to DefaultRequestHeaders, so every request from this client, including login
            // and logout, sends this Accept value.
            _httpClient.DefaultRequestHeaders.Accept.Add(MediaTypeWithQualityHeaderValue.Parse("text/json"));

            //--Log in to Acumatica ERP--                
            try
            {
                // Blocks on .Result, so the constructor returns only after the login round trip,
                // and a transport failure surfaces as an AggregateException. The anonymous object
                // is serialized to a JSON body with the property names as written.
                var response =
                    _httpClient.PostAsJsonAsync(
                        acumaticaBaseUrl + "/entity/auth/login",
                            new
                            {
                                name = userName,
                                password = password,
                                company = company,
                                branch = branch,
                                locale = locale
                            }).Result;

                // Turns any non-2xx login response into HttpRequestException. The catch then
                // disposes the client and rethrows, so a failed login leaves no usable instance
                // with an open client.
                response.EnsureSuccessStatusCode();
            }
            catch
            {
                _httpClient.Dispose();
                throw;
            }
        }
        /// <summary>
        /// Reachable only through IDisposable, for example a using block, while TDispose does the
        /// same work under a public name. Calling both, or either one twice, posts logout on an
        /// already disposed client, which throws ObjectDisposedException.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Log out from Acumatica ERP.
            _httpClient.PostAsync(_acumaticaBaseUrl + "/entity/auth/logout", new ByteArrayContent(new byte[0])).Wait();
            _httpClient.Dispose();
        }
        /// <summary>
        /// Public counterpart of the explicit Dispose. It posts an empty body to the logout
        /// endpoint, waits for the reply, then disposes the client.
        /// </summary>
        public void TDispose()
        {
            // Log out from Acumatica ERP.
            _httpClient.PostAsync(_acumaticaBaseUrl + "/entity/auth/logout", new ByteArrayContent(new byte[0])).Wait();
            _httpClient.Dispose();
        }
        /// <summary>
        /// parameters is appended as-is after the entity path, so it must already carry any key
        /// segment or query string in escaped form. For example, "?$top=10" yields the base URL
        /// plus "/entity/Default/23.200.001/SalesOrder/?$top=10". Each GET method fixes its own
        /// endpoint version in the path rather than using BaseAddress.
        /// </summary>
        public string GetSalesOrderListByCustomer(string CustomerId, string parameters)
        {
            var response = _httpClient.GetAsync(_acumaticaBaseUrl +
                "/entity/Default/23.200.001/SalesOrder/" + parameters).Result;
            // Any non-2xx status throws HttpRequestException. On success the raw JSON body is
            // returned as a string without parsing.
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().Result;
        }
        public string GetContactByContactId(string CustomerId, string parameters)
        {
            var response = _httpClient.GetAsync(_acumaticaBaseUrl +
                "/entity/Default/23.200.001/Contact/" + parameters).Result;
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().Result;
        }
        /// <summary>
        /// entityName is appended to the StockItem path unescaped, in the same way parameters is
        /// used in the methods above.
        /// </summary>
        public string GetStockDetails(string entityName)
        {
            var response = _httpClient.GetAsync(_acumaticaBaseUrl +
                "/entity/Default/23.200.001/StockItem/" + entityName).Result;
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().Result;
        }
        /// <summary>
        /// Uses the same pattern against the nonStockItem entity, with the path segment sent in
        /// exactly this casing.
        /// </summary>
        public string GetNonStockDetails(string entityName)
        {
            var response = _httpClient.GetAsync(_acumaticaBaseUrl +
                "/entity/Default/23.200.001/nonStockItem/" + entityName).Result;
            response.EnsureSuccessStatusCode();

            return response.Content.ReadAsStringAsync().Result;
        }
    }
    #endregion

    #region Run_db
    /// <summary>
    /// Mixes two data helpers, with some methods using KF_DAL.DataAccess and others WDataAccess.
    /// Each method creates a fresh helper and a fresh parameter array per call.
    /// </summary>
    public class Run_db
    {
        public static DataTable SP_RunOrg_Sync_Process_StartEnd_Load(int Type)
        {
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Type", SqlDbType.Int),

                
            };
            param[0].Value = Type;
            


            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("SP_RunOrg_Sync_Process_StartEnd_Load", param);
            return ds.Tables[0];
        }
        
        /// <summary>
        /// A null parameter array makes the helper add no parameters, so the procedure runs with no
        /// arguments.
        /// </summary>
        public static DataTable KFSP_RunConfig_AutoTimer()
        {
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            SqlParameter[] param = null;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_RunConfig_AutoTimer", param);
            return ds.Tables[0];
        }

        /// <summary>
        /// Returns the bool from KF_DAL.DataAccess.ExecuteNonQuerySPDB. A FileExportPath longer
        /// than 200 characters is cut to 200.
        /// </summary>
        public static bool KFSP_RunConfig_AutoTimer_Update(int Type, string FileExportPath)
        {
            SqlParameter[] param ={
                new SqlParameter("@Type",SqlDbType.Int),
                new SqlParameter("@FileExportPath",SqlDbType.NVarChar,200)

            };
            param[0].Value = Type;
            param[1].Value = FileExportPath;

            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_RunConfig_AutoTimer_Update", param);
        }


        public static bool KFSP_RefreshMapAddress(int LoginID)
        {
            SqlParameter[] param ={
                new SqlParameter("@LoginID",SqlDbType.Int)
            };
            param[0].Value = LoginID;

            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_RefreshMapAddress", param);
        }

        public static bool KFSP_RefreshMapAddress_Plant(int LoginID,string BranchId)
        {
            SqlParameter[] param ={
                new SqlParameter("@LoginID",SqlDbType.Int),
                new SqlParameter("@BranchId",SqlDbType.NVarChar,20)
            };
            param[0].Value = LoginID;
            param[1].Value = BranchId;
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_RefreshMapAddress_Plant", param);
        }


        public static DataTable KFSP_RunManagement_Runs_LoadAll(int XRUNNUMBER)
        {
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Status",SqlDbType.Bit),
                new SqlParameter("@TypeID",SqlDbType.Int),
                new SqlParameter("@PlantID",SqlDbType.Int)
            };
            param[0].Value = false;
            param[1].Value = XRUNNUMBER;
            param[2].Value = 0;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_RunManagement_Runs_LoadAll", param);
            return ds.Tables[0];
        }

        public static DataTable KFSP_RunManagement_Staff_ByRunCycle(int RunNumber, int RunCycle,string RunDate)
        {
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            SqlParameter[] param ={
                new SqlParameter("@RunNumber",SqlDbType.Int),
                new SqlParameter("@RunCycle",SqlDbType.Int),
                new SqlParameter("@RunDate",SqlDbType.NVarChar,10)
            };
            param[0].Value = RunNumber;
            param[1].Value = RunCycle;
            param[2].Value = RunDate;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_RunManagement_Staff_ByRunCycle", param);
            return ds.Tables[0];
        }

        public static DataTable KFSP_RunManagement_Staff_ByRunCycle_Plant(int RunNumber, int RunCycle, string RunDate,string PlantId)
        {
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            SqlParameter[] param ={
                new SqlParameter("@RunNumber",SqlDbType.Int),
                new SqlParameter("@RunCycle",SqlDbType.Int),
                new SqlParameter("@RunDate",SqlDbType.NVarChar,10),
                new SqlParameter("@PlantId",SqlDbType.NVarChar,20)
            };
            param[0].Value = RunNumber;
            param[1].Value = RunCycle;
            param[2].Value = RunDate;
            param[3].Value = PlantId;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_RunManagement_Staff_ByRunCycle_Plant", param);
            return ds.Tables[0];
        }

        public static bool KFSP_RunDeTrack_Vehicles(string Vehicles, int Type)
        {
            SqlParameter[] param ={
                new SqlParameter("@Vehicles",SqlDbType.NVarChar,100),
                new SqlParameter("@Type",SqlDbType.Int)
            };
            param[0].Value = Vehicles;
            param[1].Value = Type;
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_RunDeTrack_Vehicles", param);
        }

        /// <summary>
        /// Builds a WDataAccess only to read the string it captured, which is empty if
        /// GlobalSetting.Connection threw.
        /// </summary>
        public static string ConnectionString()
        {
            WDataAccess da = new WDataAccess();
            return da.ConnectionString();
        }
        public static DataTable KF_SP_Runs_LoadAll(bool Status, int TypeID, int PlantID, string DueDate)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Status",SqlDbType.Bit),
                new SqlParameter("@TypeID",SqlDbType.Int),
                new SqlParameter("@PlantID",SqlDbType.Int),
                new SqlParameter("@DueDate",SqlDbType.NVarChar,10)
            };
            param[0].Value = Status;
            param[1].Value = TypeID;            
            param[2].Value = PlantID;
            param[3].Value = DueDate;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KF_SP_Runs_LoadAll", param);
            return ds.Tables[0];
        }

        public static DataTable KF_SP_Runs_LoadAll_Plant(bool Status, int TypeID, int PlantID, string DueDate,string BranchID)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Status",SqlDbType.Bit),
                new SqlParameter("@TypeID",SqlDbType.Int),
                new SqlParameter("@PlantID",SqlDbType.Int),
                new SqlParameter("@DueDate",SqlDbType.NVarChar,10),
                new SqlParameter("@BranchID",SqlDbType.NVarChar,50)
            };
            param[0].Value = Status;
            param[1].Value = TypeID;
            param[2].Value = PlantID;
            param[3].Value = DueDate;
            param[4].Value = BranchID;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KF_SP_Runs_LoadAll_Plant", param);
            return ds.Tables[0];
        }
        
        public static DataTable KFSP_SalesOrder_Search(int Type, string SalesOrderId, string RequestedOn)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Type",SqlDbType.Int),
                new SqlParameter("@SalesOrderId",SqlDbType.NVarChar,10),
                new SqlParameter("@RequestedOn",SqlDbType.NVarChar,10)
            };
            param[0].Value = Type;
            param[1].Value = SalesOrderId;
            param[2].Value = RequestedOn;
            
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_SalesOrder_Search", param);
            return ds.Tables[0];
        }
        
        public static DataTable KFSP_Run_SalesOrders_Load(int Type,string SalesOrderId,string DueDate,string SearchKey,int RunNumber,int RunCycle)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Type",SqlDbType.Int),
                new SqlParameter("@SalesOrderId",SqlDbType.NVarChar,15),
                new SqlParameter("@DueDate",SqlDbType.NVarChar,10),
                new SqlParameter("@SearchKey",SqlDbType.NVarChar,10),
                new SqlParameter("@RunNumber",SqlDbType.Int),
                new SqlParameter("@RunCycle",SqlDbType.Int)
            };
            param[0].Value = Type;
            param[1].Value = SalesOrderId;
            param[2].Value = DueDate;
            param[3].Value = SearchKey;
            param[4].Value = RunNumber;
            param[5].Value = RunCycle;
            
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_Run_SalesOrders_Load", param);
            return ds.Tables[0];
        }

        public static DataTable KFSP_Run_SalesOrders_Load_Plant(int Type, string SalesOrderId, string DueDate, string SearchKey, int RunNumber, int RunCycle, string BranchID)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Type",SqlDbType.Int),
                new SqlParameter("@SalesOrderId",SqlDbType.NVarChar,15),
                new SqlParameter("@DueDate",SqlDbType.NVarChar,10),
                new SqlParameter("@SearchKey",SqlDbType.NVarChar,10),
                new SqlParameter("@RunNumber",SqlDbType.Int),
                new SqlParameter("@RunCycle",SqlDbType.Int),
                new SqlParameter("@BranchID",SqlDbType.NVarChar,50)
            };
            param[0].Value = Type;
            param[1].Value = SalesOrderId;
            param[2].Value = DueDate;
            param[3].Value = SearchKey;
            param[4].Value = RunNumber;
            param[5].Value = RunCycle;
            param[6].Value = BranchID;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_Run_SalesOrders_Load_Plant", param);
            return ds.Tables[0];
        }
        /// <summary>
        /// The method's argument is named param, so the parameter array is named param1. The value
        /// goes in as NVarChar(500).
        /// </summary>
        public static DataTable KF_SP_Run_RunOrgDriver(string param)
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param1 ={
                new SqlParameter("@param",SqlDbType.NVarChar,500)

            };
            param1[0].Value = param;

            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KF_SP_Run_RunOrgDriver", param1);
            return ds.Tables[0];
        }
        public static DataTable KFSP_Run_Staff_LoadAll()
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param = null;

            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_Run_Staff_LoadAll", param);
            return ds.Tables[0];
        }
        public static DataTable KFSP_RunDeTrack_Vehicles_Load()
        {
            WDataAccess da = new WDataAccess();
            SqlParameter[] param = null;

            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("KFSP_RunDeTrack_Vehicles_Load", param);
            return ds.Tables[0];
        }

        /// <summary>
        /// Runs through WDataAccess and returns true only when the procedure reports at least one
        /// affected row.
        /// </summary>
        public static bool KFSP_Run_Staff_Avail_Update(bool Status, int STAFFNO,string DeTrackVehicles)
        {
            SqlParameter[] param ={
                new SqlParameter("@Status",SqlDbType.Bit),
                new SqlParameter("@STAFFNO",SqlDbType.Int),
                new SqlParameter("@DeTrackVehicles",SqlDbType.NVarChar,50)

            };
            param[0].Value = Status;
            param[1].Value = STAFFNO;
            param[2].Value = DeTrackVehicles;

            WDataAccess da = new WDataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_Run_Staff_Avail_Update", param);
        }
        public static bool KFSP_Run_Driver_Lines_InsertUpdate(int OrderNo, int XRunNumber, int XRunCycle, int StaffNo, string DueDate)
        {
            SqlParameter[] param ={
                new SqlParameter("@OrderNo",SqlDbType.Int),
                new SqlParameter("@XRunNumber",SqlDbType.Int),
                new SqlParameter("@XRunCycle",SqlDbType.Int),
                new SqlParameter("@StaffNo",SqlDbType.Int),
                new SqlParameter("@DueDate",SqlDbType.NVarChar,10)

            };
            param[0].Value = OrderNo;
            param[1].Value = XRunNumber;
            param[2].Value = XRunCycle;
            param[3].Value = StaffNo;
            param[4].Value = DueDate;

            WDataAccess da = new WDataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_Run_Driver_Lines_InsertUpdate", param);
        }

        public static bool KFSP_Run_Driver_Lines_InsertUpdate_Plant(int OrderNo, int XRunNumber, int XRunCycle, int StaffNo, string DueDate,string BranchID)
        {
            SqlParameter[] param ={
                new SqlParameter("@OrderNo",SqlDbType.Int),
                new SqlParameter("@XRunNumber",SqlDbType.Int),
                new SqlParameter("@XRunCycle",SqlDbType.Int),
                new SqlParameter("@StaffNo",SqlDbType.Int),
                new SqlParameter("@DueDate",SqlDbType.NVarChar,10),
                 new SqlParameter("@BranchID",SqlDbType.NVarChar,50)
            };
            param[0].Value = OrderNo;
            param[1].Value = XRunNumber;
            param[2].Value = XRunCycle;
            param[3].Value = StaffNo;
            param[4].Value = DueDate;
            param[5].Value = BranchID;
            WDataAccess da = new WDataAccess();
            return da.ExecuteNonQuerySPDB("KFSP_Run_Driver_Lines_InsertUpdate_Plant", param);
        }

        /// <summary>
        /// Uses KF_DAL.DataAccess with three parameters, where ContactId and SearchKey are each
        /// limited to 50 characters.
        /// </summary>
        public static DataTable MYOB_SP_Sync_Contacts_Load(int Type, string ContactId, string SearchKey)
        {
            KF_DAL.DataAccess da = new KF_DAL.DataAccess();
            SqlParameter[] param ={
                new SqlParameter("@Type",SqlDbType.Int),
                new SqlParameter("@ContactId",SqlDbType.NVarChar,50),
                new SqlParameter("@SearchKey",SqlDbType.NVarChar,50),
            };

            param[0].Value = Type;
            param[1].Value = ContactId;
            param[2].Value = SearchKey;
            DataSet ds = new DataSet();
            ds = da.ExecuteDataSetSPDB("MYOB_SP_Sync_Contacts_Load", param);
            return ds.Tables[0];
        }

        /// <summary>
        /// TrackDate travels as NVarChar(20) text rather than a date type, so its format is
        /// whatever the caller supplies.
        /// </summary>
        public static bool KF_SP_KFTrack_Update(int Type, string SalesOrderId,int LoginId,string TrackDate)
        {
            SqlParameter[] param ={
                new SqlParameter("@Type",SqlDbType.Int),
                new SqlParameter("@SalesOrderId",SqlDbType.NVarChar,20),
                new SqlParameter("@LoginId",SqlDbType.Int),
                new SqlParameter("@TrackDate",SqlDbType.NVarChar,20)
            };
            param[0].Value = Type;
            param[1].Value = SalesOrderId;
            param[2].Value = LoginId;
            param[3].Value = TrackDate;
            WDataAccess da = new WDataAccess();
            return da.ExecuteNonQuerySPDB("KF_SP_KFTrack_Update", param);
        }
    }
    #endregion
}

namespace KF_BAL.Myob
{
    /// <summary>
    /// Shares its name with KF_BAL.Class1 but lives in KF_BAL.Myob, so the two are distinct types.
    /// Code that refers to both needs the namespace to pick one.
    /// </summary>
    public class Class1
    {
    }
    public class AutoIncrementalValue
    {
    }
    /// <summary>
    /// Each non-empty class in this namespace holds one lower-case property named value, typed
    /// double, string or bool. The empty classes carry no data at all.
    /// </summary>
    public class AverageCost1
    {
        public double value { get; set; }
    }
    public class BaseUOM
    {
        public string value { get; set; }
    }
    public class COGSAccount
    {
        public string value { get; set; }
    }
    public class Content
    {
    }
    public class CurrentStdCost
    {
        public double value { get; set; }
    }
    public class DefaultPrice
    {
        public double value { get; set; }
    }
    public class Description1
    {
        public string value { get; set; }
    }
    public class DimensionVolume
    {
        public double value { get; set; }
    }
    public class DimensionWeight
    {
        public double value { get; set; }
    }
    public class DiscountAccount
    {
    }
    public class DiscountSubaccount
    {
    }
    public class ImageUrl
    {
    }
    public class InventoryAccount
    {
        public string value { get; set; }
    }
    public class InventoryID1
    {
        public string value { get; set; }
    }
    public class IsAKit
    {
        public bool value { get; set; }
    }
    public class ItemClass
    {
        public string value { get; set; }
    }
}
