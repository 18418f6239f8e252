/*
 * Calls the business-layer data methods end to end against a seeded database. The areas covered
 * are sign-in tokens and logins, plant, customer and contact lookups, job scanning, delivery runs,
 * SMS templates and logs, quick orders, and update info. Read checks compare whole columns with
 * Assert.Equal, so row order is pinned as well as values. Write checks mostly pair two methods:
 * one writes under a key built by NewKey, a new GUID or a random order number, and another reads
 * the result back, so each test covers both sides. Because the keys change on every run, repeated
 * runs do not meet each other's rows.
 */
using System;
using System.Data;
using System.Linq;
using KF_BAL;
using KFUPDATE_BAL;
using Xunit;

namespace BackEnd.Tests
{
    // Data calls of the business classes against the SQL Server stand-in (127.0.0.1:14330).
    // Seed rows are read, never changed; writes use keys of their own.
    [Collection("SQL Server stand-in")]
    public class DataCallTests
    {
        /// <summary>
        /// Takes the first length hex digits of a new GUID in upper case. NewKey(8) gives eight
        /// characters from 0-9A-F, and a length over 32 throws from Substring.
        /// </summary>
        static string NewKey(int length) { return Guid.NewGuid().ToString("N").Substring(0, length).ToUpperInvariant(); }

        /// <summary>
        /// Gives each row's value in the named column as text, in table order. DBNull becomes "".
        /// </summary>
        static string[] Column(DataTable dt, string name) { return dt.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray(); }

        [Fact]
        public void SignIn_TokenGivesUserAndWindow_AndTheSessionIsRecordedUnderRequestedOrRoutedId()
        {
            // The token row carries the login id, plant id, staff name and WindowAppId, and the
            // session insert below reuses the same user id 2 and token.
            DataTable dt = Application_db.KFSP_Application_Token_Use_Window("TOKEN-JOB-10", 1, 7);

            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(2, Convert.ToInt32(dt.Rows[0]["LoginId"].ToString()));
            Assert.Equal(1, Convert.ToInt32(dt.Rows[0]["PlantId"].ToString()));
            Assert.Equal("Sam Staff", dt.Rows[0]["TName"].ToString());
            Assert.Equal(10, Convert.ToInt32(dt.Rows[0]["WindowAppId"].ToString()));
            Assert.True(Application_db.KFSP_ApplicationUserAuth_Window_Created(1, 7, 2, "TOKEN-JOB-10", "", ""));
            // The run management program records the session under the routed WindowAppId.
            Assert.True(Application_db.KFSP_ApplicationUserAuth_Window_Created(1, 9, 2, "TOKEN-RUN-9", "", ""));
        }

        [Fact]
        public void SignIn_TokenOfAnotherApplicationGivesNoRow_AndNoSession()
        {
            // With the same arguments, a token routed to another program yields no row. The
            // session insert for it then returns false, so nothing is recorded.
            Assert.Equal(0, Application_db.KFSP_Application_Token_Use_Window("TOKEN-RUN-9", 1, 7).Rows.Count);
            Assert.False(Application_db.KFSP_ApplicationUserAuth_Window_Created(1, 7, 2, "TOKEN-RUN-9", "", ""));
        }

        [Fact]
        public void Login_UserAndPassCodeGiveTheUser_WrongPassCodeNone_AndTheAttemptIsLogged()
        {
            // Both the web-app login and the window-app login take user, pass code and a third
            // argument of 1.
            DataTable ok = KFWApp_db.KFSP_WApp_Login("sam", "1234", 1);
            Assert.Equal("2", ok.Rows[0]["LoginId"].ToString());
            // A wrong pass code gives an empty table, not an exception.
            Assert.Equal(0, Comman_db.KFSP_WindowApp_Login("sam", "9999", 1).Rows.Count);
            // The fresh eight-character key keeps each run's log row distinct.
            Assert.True(Login_db.KF_SP_Login_Log(2, "127.0.0.1", "host", 1, NewKey(8), false, 7));
        }

        [Fact]
        public void Lookups_PlantsCustomersAndContacts()
        {
            // The plant name is found with DataTable.Select by id, so that check does not depend
            // on row order.
            DataTable plants = Plant_db.KF_SP_PlantMaster_Load(1, "");
            Assert.Contains("QUAVIZA", Column(plants, "PlantId"));
            Assert.Equal("Laverton", plants.Select("PlantId = 'LAVERTON'")[0]["PlantName"].ToString());

            // Exact array equality also fixes the customers' order as C00001, C00002, C00003.
            Assert.Equal(new[] { "C00001", "C00002", "C00003" }, Column(Customer_db.KF_SP_Customer_Load(1, "", ""), "CustomerId"));
            // Passing 2 with C00002 narrows the load to a single customer.
            DataTable one = KFWApp_db.KF_SP_Customer_Load(2, "C00002", "");
            Assert.Equal(new[] { "Bright Builders" }, Column(one, "CustomerName"));

            DataTable contact = Run_db.MYOB_SP_Sync_Contacts_Load(1, "100", "");
            Assert.Equal(new[] { "C00001" }, Column(contact, "CustomerId"));
        }

        [Fact]
        public void JobScan_ListsBySalesOrder()
        {
            Assert.Contains("J2612002", Column(JobScan_db.KF_SP_Job__List(1), "JobNo"));
            // One sales order can sit on several jobs: 10000001 is on two, 10000003 on one, and
            // 10000009 on none, which gives an empty table rather than null.
            Assert.Equal(new[] { "J2612001", "J2612002" }, Column(JobScan_db.KF_SP_Job_List_BySO(1, "10000001"), "JobNo"));
            Assert.Equal(new[] { "J2612002" }, Column(JobScan_db.KF_SP_Job_List_BySO(1, "10000003"), "JobNo"));
            Assert.Equal(0, JobScan_db.KF_SP_Job_List_BySO(1, "10000009").Rows.Count);
            // The location lists are checked only for being non-empty, and their contents are not
            // pinned.
            Assert.NotEmpty(Column(JobScan_db.KF_SP_Job_Rolled_Location(1, 0), "LocationId"));
            Assert.NotEmpty(Column(JobScan_db.KF_SP_Job_PutAway_Location(1), "LocationId"));
            Assert.NotEmpty(Column(JobScan_db.KF_SP_Dorsalin_Transport_Location(1), "LocationId"));
        }

        [Fact]
        public void JobScan_NewJobGetsAnId_LinesAndStatusAreKept()
        {
            // A T followed by ten hex digits for the job, and eight for the order, keeps both
            // apart from seed rows and from other runs.
            string jobNo = "T" + NewKey(10), order = NewKey(8);
            string id = JobScan_db.KF_SP_Job_Insert_NEW(jobNo, "E0009", 1, 1, "ST-09");
            Assert.True(int.Parse(id) > 0, id);
            // A second insert with the same job number returns "0" rather than a new id, so the
            // duplicate is refused without an exception.
            Assert.Equal("0", JobScan_db.KF_SP_Job_Insert_NEW(jobNo, "E0009", 1, 1, "ST-09"));

            // After one line insert, the max line number reads 1, and the checked-lines lookup
            // finds the job through the order key.
            Assert.True(JobScan_db.KF_SP_Job_LinesInsert(jobNo, 1, order, "E0009", "CL-T", 1, 1, "ST-09"));
            Assert.Equal("1", JobScan_db.KF_SP_Job_LinesMax(jobNo).Rows[0]["JobLineNo"].ToString());
            Assert.Equal(new[] { jobNo }, Column(JobScan_db.KF_SP_Job_LinesChecked(order), "JobNo"));

            // The update sets status 3 and put-away location P1, and both the tracking call and
            // the by-order list must then report status 3.
            Assert.True(JobScan_db.KF_SP_Job_Update(jobNo, "E0009", 3, order, "P1", 0, 1, "ST-09", "R1", "T1"));
            DataRow track = JobScan_db.KFSP_Job_TrackOrder_Status(order).Rows[0];
            Assert.Equal("3", track["JobStatus"].ToString());
            Assert.Equal("P1", track["PutAwayLocation"].ToString());
            Assert.Equal(new[] { "3" }, Column(JobScan_db.KF_SP_Job_List_BySO(1, order), "JobStatus"));
        }

        [Fact]
        public void Runs_OfADateAndPlant_WithTheirOrders()
        {
            // The day's runs come back in the procedure's order, North, West, East, each with the
            // count of its orders.
            DataTable runs = Run_db.KF_SP_Runs_LoadAll(false, 1, 0, "2026-12-14");
            Assert.Equal(new[] { "North", "West", "East" }, Column(runs, "RunName"));
            Assert.Equal(new[] { "2", "1", "1" }, Column(runs, "OrderCount"));
            // A third argument of 2 narrows the list to the single run East.
            Assert.Equal(new[] { "East" }, Column(Run_db.KF_SP_Runs_LoadAll(false, 1, 2, "2026-12-14"), "RunName"));
            Assert.Equal(new[] { "North", "West" }, Column(Run_db.KF_SP_Runs_LoadAll_Plant(false, 1, 0, "2026-12-14", "QUAVIZA"), "RunName"));
            // A day two days later has no runs, which gives an empty table.
            Assert.Equal(0, Run_db.KF_SP_Runs_LoadAll(false, 1, 0, "2026-12-16").Rows.Count);

            // The last two arguments are the run number and the run cycle, as Program.cs passes
            // them from a run row; run 1, cycle 1 holds two orders.
            DataTable orders = Run_db.KFSP_Run_SalesOrders_Load(1, "", "2026-12-14", "", 1, 1);
            Assert.Equal(new[] { "10000001", "10000002" }, Column(orders, "SalesOrderId"));
            Assert.Equal("Acme Roofing", orders.Rows[0]["CustomerName"].ToString());
            Assert.Equal(new[] { "Dan Driver" }, Column(Run_db.KFSP_RunManagement_Staff_ByRunCycle(1, 1, "2026-12-14"), "StaffName"));
        }

        [Fact]
        public void Runs_DriverLineAssignsAnOrder_AndTrackingIsKept()
        {
            // The range 30000000 to 30999999 keeps the order number clear of the seed orders, and
            // a random pick makes a clash with an earlier run unlikely.
            int orderNo = 30000000 + new Random().Next(1000000);
            string date = "2025-01-20";
            Assert.True(Run_db.KFSP_Run_Driver_Lines_InsertUpdate(orderNo, 2, 1, 12, date));
            // A second insert-update for the same order moves it to run 3 on the same date, so the
            // load by order number then shows RunNumber 3.
            Assert.True(Run_db.KFSP_Run_Driver_Lines_InsertUpdate(orderNo, 3, 1, 13, date));
            DataTable moved = Run_db.KFSP_Run_SalesOrders_Load(1, orderNo.ToString(), date, "", 0, 0);
            Assert.Equal("3", moved.Rows[0]["RunNumber"].ToString());
            Assert.Equal(new[] { "Eve East" }, Column(Run_db.KFSP_RunManagement_Staff_ByRunCycle(3, 1, date), "StaffName"));

            // The tracking update and the map refresh only need to report a changed row, while the
            // staff and timer config loads are checked for content.
            Assert.True(Run_db.KF_SP_KFTrack_Update(1, orderNo.ToString(), 2, date));
            Assert.True(Run_db.KFSP_RefreshMapAddress_Plant(2, "QUAVIZA"));
            Assert.NotEmpty(Column(Run_db.KFSP_Run_Staff_LoadAll(), "StaffName"));
            Assert.NotEmpty(Column(Run_db.KFSP_RunConfig_AutoTimer(), "FileExportPath"));
        }

        [Fact]
        public void Sms_SettingsTemplatesAndSendLog()
        {
            Assert.Equal(1, SMSTemplate_db.SMS_Setting_Load(1, 1).Rows.Count);
            Assert.Equal(3, SMSTemplate_db.SP_SMSTemplate_Load(1, 0).Rows.Count);

            string text = "Delayed " + NewKey(6);
            // The fresh suffix makes the text different on every run, so reading it back through
            // template id 3 shows this update and not an earlier one.
            Assert.True(SMSTemplate_db.SP_SMSTemplate_Update(3, text, false));
            Assert.Equal(text, SMSTemplate_db.SP_SMSTemplate_Load(1, 3).Rows[0]["MsgTemplate"].ToString());

            string order = NewKey(8);
            // The log entry is written under a new order key, so the load for that key returns
            // only this entry.
            Assert.True(SMSTemplate_db.SP_Dorsalin_SMS_Send_Log_Insert(order, "On its way", "0400000100", true, "RUN", "OK"));
            DataTable log = SMSTemplate_db.SP_SMS_Send_Log_Load(1, order);
            Assert.Equal(new[] { "0400000100" }, Column(log, "ToPhone"));
        }

        [Fact]
        public void QuickOrder_ReturnsItsId_KeepsItOnUpdate_AndLoadsWithItsItems()
        {
            Guid guid = Guid.NewGuid();
            string id = Quick_db.KF_SP_Order_InsertUpdate_Plant("Q-" + NewKey(6), "C00003", 1, "", "5 Sample st", "", "", "", "", "",
                "Pat Site", "0400000100", new DateTime(2026, 12, 14), "0930", "Pat", "No", "", 2, guid, "2", 1, "", "");
            Assert.True(int.Parse(id) > 0, id);
            // A second call with the same GUID updates instead of inserting. It returns the same
            // id, and the newer address replaces the first even though the order number, date and
            // plant changed.
            Assert.Equal(id, Quick_db.KF_SP_Order_InsertUpdate_Plant("Q-2", "C00003", 1, "", "6 Sample st", "", "", "", "", "",
                "Pat Site", "0400000100", new DateTime(2026, 12, 15), "1000", "Pat", "No", "", 2, guid, "2", 1, "", "", PlantId: "QUAVIZA"));

            // One item line of 3 at 12.5 gives a line total of 37.5, and the loaded order reports
            // that figure as OrderTotal.
            Assert.True(Quick_db.Qk_SP_OrderItem_Insert(1, guid, "", "PROF-100", "Profile 100mm", "EA", 3m, 0m, 12.5m, 12.5m, 37.5m, 2));
            DataRow order = Quick_db.Order_LoadByGuid(guid).Rows[0];
            Assert.Equal(id, order["OrderId"].ToString());
            Assert.Equal("Coast Cladding", order["CustomerName"].ToString());
            Assert.Equal("6 Sample st", order["DELADDR1"].ToString());
            Assert.Equal(37.5, Convert.ToDouble(order["OrderTotal"]));
        }

        [Fact]
        public void Updates_FtpInfoAndSoftwareDownloads()
        {
            // FTP info for id 1 and the software list come from seed rows, and the list must
            // include the job-list program.
            Assert.Equal("127.0.0.1", ftp_db.SP_Dorsalin_Global_FTP_Info_Load(1, 0).Rows[0]["Host"].ToString());
            Assert.Contains("KF_JOB_LIST", Column(ftp_db.SP_Dorsalin_Global_SoftwareDownload(1), "AppName"));
        }
    }
}
