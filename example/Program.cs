/*
 * Takes an order number and a yyyy-MM-dd day from the command line and prints what the data-layer
 * helpers return for them, one console line per lookup. The lookups run in a fixed order: jobs,
 * tracking status, the day's runs, the first run's orders, the SMS log, software downloads, one
 * raw SQL query and the ERP order with its lines. It then inserts one quick order under a new GUID
 * and loads it back by that GUID. Every table is turned into text by List. An ERP 404 is reported
 * as a missing order, and any other ERP failure ends Main after the REST client is disposed.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using KF_BAL;
using KF_BAL.Myob;
using KF_DAL;
using KFUPDATE_BAL;
using Newtonsoft.Json;

namespace Example
{
    // A caller of KF_DAL, KF_BAL and KFUPDATE_BAL: reads what they hold on one order and one
    // delivery date, then writes one quick order and reads it back.
    class Program
    {
        /// <summary>
        /// Joins the named columns of each row with spaces and the rows with ", ". For example,
        /// rows (J1, 2) and (J2, 3) with columns JobNo and JobStatus give "J1 2, J2 3". An empty
        /// table gives "none", and a column name the table lacks throws from the row indexer.
        /// </summary>
        static string List(DataTable dt, params string[] columns)
        {
            return dt.Rows.Count == 0 ? "none" : string.Join(", ", dt.Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => r[c].ToString()))));
        }

        static int Main(string[] args)
        {
            DateTime date;
            // The exact invariant-culture parse accepts only yyyy-MM-dd, so the same text can go
            // on unchanged as day to the run calls, while the parsed date feeds the order insert.
            if (args.Length != 2 || !DateTime.TryParseExact(args[1], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                Console.WriteLine("usage: Example.exe ORDER DATE   (DATE as yyyy-MM-dd)");
                // A non-zero exit code marks rejected arguments, and nothing has been read or
                // written yet.
                return 1;
            }
            string order = args[0], day = args[1];
            Console.WriteLine("jobs holding " + order + ": " + List(JobScan_db.KF_SP_Job_List_BySO(1, order), "JobNo"));
            Console.WriteLine("tracking status of " + order + " (job, status): " + List(JobScan_db.KFSP_Job_TrackOrder_Status(order), "JobNo", "JobStatus"));
            DataTable runs = Run_db.KF_SP_Runs_LoadAll(false, 0, 0, day);
            Console.WriteLine("runs on " + day + ": " + List(runs, "RunName"));
            // The first run's RunNumber and RunCycle are read only when at least one run exists,
            // and they choose which run's orders to load.
            if (runs.Rows.Count > 0)
                Console.WriteLine("orders of run " + runs.Rows[0]["RunName"] + ": " + List(Run_db.KFSP_Run_SalesOrders_Load(1, "", day, "",
                    Convert.ToInt32(runs.Rows[0]["RunNumber"]), Convert.ToInt32(runs.Rows[0]["RunCycle"])), "SalesOrderId"));
            Console.WriteLine("SMS sent for " + order + ": " + List(SMSTemplate_db.SP_SMS_Send_Log_Load(1, order), "MsgData"));
            Console.WriteLine("software downloads: " + List(ftp_db.SP_Dorsalin_Global_SoftwareDownload(1), "FileName"));
            DataSet query = new DataAccess().ExecuteDataSetDB("SELECT CustomerId, CustomerName FROM Customer ORDER BY CustomerId");
            Console.WriteLine("customers (query): " + List(query.Tables[0], "CustomerId", "CustomerName"));
            // The client is built from the static Settings values and is disposed in finally,
            // whether the ERP call succeeds, returns 404 or fails.
            RestServices rest = new RestServices(Settings.AcumaticaBaseUrl, Settings.UserName, Settings.Password, Settings.Company, Settings.Branch, Settings.Locale);
            try
            {
                // The second argument carries the entity path SO/{order} with $expand=Details, so
                // the response holds the order and its lines in one object.
                Root_OrderDetails erp = JsonConvert.DeserializeObject<Root_OrderDetails>(rest.GetSalesOrderListByCustomer("", "SO/" + order + "?$expand=Details"));
                Console.WriteLine("ERP order " + erp.OrderNbr.value + ": " + string.Join(", ", erp.Details.Select(d => d.LineNbr.value + " " + d.InventoryID.value + " x" + d.OrderQty.value)));
            }
            catch (HttpRequestException ex) when (ex.Message.Contains("404"))
            {
                // Only an HttpRequestException whose message contains 404 is caught here; any
                // other failure leaves Main.
                Console.WriteLine("ERP order " + order + ": not in the ERP");
            }
            finally { rest.TDispose(); }
            // A fresh GUID keys the insert, so the load by GUID finds only the row this run wrote.
            Guid guid = Guid.NewGuid();
            string id = Quick_db.KF_SP_Order_InsertUpdate_Plant(order, "C00001", 1, "", "1 Sample st", "", "", "", "", "",
                "Pat Site", "0400000100", date, "0900", "Example", "No", "", 2, guid, "2", 1, "", "");
            DataTable saved = Quick_db.Order_LoadByGuid(guid);
            Console.WriteLine("quick order " + id + " written, read back: " + List(saved, "OrderNumber") + " for " + List(saved, "CustomerName"));
            return 0;
        }
    }
}
