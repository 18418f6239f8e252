/*
 * Starts the desktop either from a launch token passed as the first argument or, with no
 * arguments, directly when a company setting allows it. With a token, it checks the token through
 * Application_db, copies login, plant and staff details into GlobalSetup, records the window use,
 * and only then runs one of two desk forms chosen by the token's routed application id.
 */
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using KF_BAL;

namespace KFRunManagement
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(String[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (args != null && args.Length > 0)
            {
                String encToken = args[0];
                // An empty token skips everything, so Main returns and no form opens.
                if (encToken != "")
                {
                    String StationId = "";
                    int ApplicationId = 5;
                    // GlobalSetup.ApplicationID keeps 5 even after the local id is replaced by the
                    // routed id below.
                    GlobalSetup.ApplicationID = ApplicationId;

                    try
                    {
                        String userConfig = Environment.CurrentDirectory + @"\UserSetting.xml";
                        System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(userConfig);

                        // A missing file or key throws and is swallowed by the empty catch,
                        // leaving StationId as "".
                        StationId = config.AppSettings.Settings["StationId"].Value.ToString();
                    }
                    catch
                    {
                    }

                    //Allow permission here.
                    DataTable dtAT = Application_db.KFSP_Application_Token_Use_Window(encToken, 1, ApplicationId);
                    // Only the first returned row is read; with no rows, no form has been started,
                    // so Main just ends.
                    if (dtAT.Rows.Count > 0)
                    {
                        int LoginId = Convert.ToInt32(dtAT.Rows[0]["LoginId"].ToString());
                        int PlantId = Convert.ToInt32(dtAT.Rows[0]["PlantId"].ToString());

                        GlobalSetup.LoginId = LoginId;
                        GlobalSetup.PlantId = PlantId;

                        GlobalSetup.StaffName = dtAT.Rows[0]["TName"].ToString();
                        GlobalSetup.StaffImageName = dtAT.Rows[0]["ImageNameUrl"].ToString();

                        int routedAppId = Convert.ToInt32(dtAT.Rows[0]["WindowAppId"].ToString());
                        ApplicationId = routedAppId;

                        // The use is recorded under the routed id, not 5; if this returns false,
                        // no form opens.
                        Boolean ItemUseStarted = Application_db.KFSP_ApplicationUserAuth_Window_Created(
                            1,
                            ApplicationId,
                            LoginId,
                            encToken,
                            "", "");

                        if (ItemUseStarted)
                        {
                            GlobalSetup.LoginFromAppliction = 1;
                            // For example, a routed id of 9 opens the small desk and any other id
                            // opens the full one.
                            if (routedAppId == 9)
                            {
                                Application.Run(new KFRM_DESK_SMALL());
                            }
                            else
                            {
                                Application.Run(new KFRM_DESK());
                            }
                        }
                    }
                    else
                    {
                        Application.Exit();
                    }
                }
            }
            else
            {
                if (GlobalCompany.GlobalAllApplicationIndividualOpen == "1")
                {
                    // This path sets only LoginId, leaving plant and staff details unset.
                    GlobalSetup.LoginId = 1;

                    Application.Run(new KFRM_DESK());
                }
            }
        }
    }
}
