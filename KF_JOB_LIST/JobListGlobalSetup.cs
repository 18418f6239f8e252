using System;
using System.Windows.Forms;

namespace KF_JOB_LIST
{
    public class JobListGlobalSetup
    {
        /// <summary>
        /// Both strings are read once, when the class is first initialized, so later reassignments
        /// in GlobalCompany are not reflected here.
        /// </summary>
        public static string LocalVerion = KF_BAL.GlobalCompany.GlobalVersion;
        public static string LocalCopyRight = KF_BAL.GlobalCompany.GlobalCopyRight;

        public static int OrderLengthMinDigit = 8;

        public static int LoginID
        {
            get { return _LoginID; }
            set { _LoginID = value; }
        }

        public static string StaffName
        {
            get { return _StaffName; }
            set { _StaffName = value; }
        }

        public static string StationId
        {
            get { return _StationId; }
            set { _StationId = value; }
        }

        public static int PlantId
        {
            get { return _PlantId; }
            set { _PlantId = value; }
        }

        public static string PlantName
        {
            get { return _PlantName; }
            set { _PlantName = value; }
        }

        /// <summary>
        /// A null StatusDesc throws on ToUpper, while a null SalesOrderNumber concatenates as
        /// empty. For example, ("123", "Packed") yields "...[123]  CURRENT STATUS IS- [PACKED]...".
        /// </summary>
        public static string MessageExists(string SalesOrderNumber, string StatusDesc)
        {

            string msg = "THIS ORDER NO. [" + SalesOrderNumber + "]  CURRENT STATUS IS- [" + StatusDesc.ToUpper() + "] . CAN NOT GO BACK TO THE STATUS!";
            return msg;
        }

        /// <summary>
        /// Uses the same null behaviour as MessageExists, but reports that the order is already in
        /// that status's job.
        /// </summary>
        public static string MessageExistsAlready(string SalesOrderNumber, string StatusDesc)
        {

            string msg = "THIS ORDER NO. [" + SalesOrderNumber + "] IS ALREADY IN [" + StatusDesc.ToUpper() + "] JOB.";
            return msg;
        }

        public static int ApplicationID
        {
            get { return _ApplicationID; }
            set { _ApplicationID = value; }
        }

        private static int _LoginID = 0;
        private static string _StaffName = "";
        private static string _StationId = "";
        private static int _PlantId = 0;
        private static string _PlantName = "";
        private static int _ApplicationID = 0;
    }
}
