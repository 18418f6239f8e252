/*
 * Holds session values as static members, so all code in the program reads and writes one shared
 * copy without passing an instance around. Each property is a plain get/set over a backing field
 * that starts at zero or an empty string until a caller assigns it; nothing here checks values or
 * requires an order of assignment.
 */
using KF_BAL;

namespace KFRunManagement
{
    public class GlobalSetup
    {
                
        /// <summary>
        /// Copied once from GlobalCompany.GlobalVersion when this class is first initialized, so
        /// later changes to that source do not show up here.
        /// </summary>
        public static string LocalVerion = GlobalCompany.GlobalVersion;
        private static int _ApplicationID = 0;
        public static int ApplicationID
        {
            get { return _ApplicationID; }
            set { _ApplicationID = value; }
        }
        private static int _PlantId = 0;
        public static int PlantId
        {
            get { return _PlantId; }
            set { _PlantId = value; }
        }
        private static int _LoginId = 0;
        public static int LoginId
        {
            get { return _LoginId; }
            set { _LoginId = value; }
        }
        
        private static string _StationId = "";
        public static string StationId
        {
            get { return _StationId; }
            set { _StationId = value; }
        }

        private static int _Id = 0;
        public static int Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        private static string _WindowLoginGuid = "";
        public static string WindowLoginGuid
        {
            get { return _WindowLoginGuid; }
            set { _WindowLoginGuid = value; }
        }

        /// <summary>
        /// Public, unlike the other backing fields, so it can be set directly as well as through
        /// strConnectionType; both paths change the same value.
        /// </summary>
        public static string _strConnectionType = "";
        public static string strConnectionType
        {
            get { return _strConnectionType; }
            set { _strConnectionType = value; }
        }

        private static string _StaffName = "";
        public static string StaffName
        {
            get { return _StaffName; }
            set { _StaffName = value; }
        }

        private static string _StaffImageName = "";
        public static string StaffImageName
        {
            get { return _StaffImageName; }
            set { _StaffImageName = value; }
        }

        private static int _LoginFromAppliction = 0;
        public static int LoginFromAppliction
        {
            get { return _LoginFromAppliction; }
            set { _LoginFromAppliction = value; }
        }
    }
}
