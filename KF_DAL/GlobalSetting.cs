/*
 * Holds static connection settings shared across the process. Connection takes the app setting
 * named "Connection" and uses a built-in string when that key is absent.
 */
namespace KF_DAL
{
    public class GlobalSetting
    {
        public static string ConnectionType = "LIVE DATABASE(DGC)";
        public static string Connection = System.Configuration.ConfigurationManager.AppSettings["Connection"] ?? "data source=db.example,1460;initial catalog=Keyflash_db;Persist Security Info=True;User ID=YOUR_DB_USER;Password=YOUR_DB_PASSWORD;MultipleActiveResultSets=True;Connect Timeout=300;Max Pool Size=2000;";
        public static string DataAccessGlobalDefault = "data source=db.example,1460;initial catalog=Keyflash_db;Persist Security Info=True;User ID=YOUR_DB_USER;Password=YOUR_DB_PASSWORD;MultipleActiveResultSets=True;Connect Timeout=300;Max Pool Size=2000;";

    }
}
