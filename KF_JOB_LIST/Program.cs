/*
 * Starts the job list window. With a non-empty token argument, it looks the token up through
 * Application_db. It then stores the returned login, plant and staff name in JobListGlobalSetup,
 * records the window authorization, and opens JobScan or JobScanSmall based on the returned window
 * app id. With no arguments it opens JobScanSmall directly as login 1, named Admin.
 */
using KF_BAL;
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace KF_JOB_LIST
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            if (args != null && args.Length != 0)
            {
                string token = args[0];
                // An empty first argument matches no branch, so Main returns without showing a
                // form.
                if (token != "")
                {
                    // AppId 7 is stored globally and sent with the token lookup, then replaced by
                    // the WindowAppId that the lookup returns.
                    int AppId = 7;
                    JobListGlobalSetup.ApplicationID = AppId;
                    string StationID = "";
                    try
                    {
                        string applicationPath = Environment.CurrentDirectory + "\\UserSetting.xml";

                        System.Configuration.Configuration configFile = ConfigurationManager.OpenExeConfiguration(applicationPath);
                        // If the settings file or key cannot be read, the exception is caught and
                        // StationID stays empty.
                        StationID = configFile.AppSettings.Settings["StationId"].Value.ToString();
                    }
                    catch (Exception ex)
                    {

                    }


                    DataTable dt = Application_db.KFSP_Application_Token_Use_Window(token, 1, AppId);
                    if (dt.Rows.Count > 0)
                    {
                        int loginid = Convert.ToInt32(dt.Rows[0]["LoginId"].ToString());
                        int plantid = Convert.ToInt32(dt.Rows[0]["PlantId"].ToString());
                        JobListGlobalSetup.LoginID = loginid;
                        JobListGlobalSetup.PlantId = plantid;
                        JobListGlobalSetup.StaffName = dt.Rows[0]["TName"].ToString();
                        int appid = Convert.ToInt32(dt.Rows[0]["WindowAppId"].ToString());
                        AppId = appid;

                        bool rs = Application_db.KFSP_ApplicationUserAuth_Window_Created(1, AppId, loginid, token, "", "");

                        // If the authorization record is not created, no form runs and Main
                        // returns.
                        if (rs)
                        {
                            // For example, WindowAppId 10 opens JobScanSmall, while 7 or any other
                            // value opens JobScan.
                            if (appid != 10)
                            {
                                Application.Run(new JobScan());
                            }
                            else
                            {
                                Application.Run(new JobScanSmall());
                            }
                        }
                    }
                    else
                    {
                        Application.Exit();
                        return;
                    }
                }
            }
            else
            {
                // This path makes no token check or authorization call, and PlantId is not
                // assigned.
                JobListGlobalSetup.LoginID = 1;
                JobListGlobalSetup.StaffName = "Admin";
                Application.Run(new JobScanSmall());
            }
        }
    }
}
