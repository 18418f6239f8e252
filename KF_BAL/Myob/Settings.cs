/*
 * Static connection settings shared by all callers; the base URL comes from app config, with a
 * default when the key is absent.
 */
namespace KF_BAL.Myob
{
    public class Settings
    {
        public static string AcumaticaBaseUrl = System.Configuration.ConfigurationManager.AppSettings["AcumaticaBaseUrl"] ?? "https://erp.example/";

        public static string UserName = "ApiServiceUser";

        public static string Password = "<PASSWORD>";

        public static string Company = "Sample Company";

        public static string Branch = "";

        public static string Locale = "";
    }
}
