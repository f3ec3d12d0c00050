using System.Collections.Generic;
using System.Xml.Linq;

namespace UTILITY
{
    /// <summary>
    /// The state the login reads from the activation file, parameters.xml and the settings table,
    /// shared by every screen.
    /// </summary>
    static class GlobalVar
    {
        /// <summary>
        /// One shared instance. saveCkd1 reads its key and folder properties when it writes the
        /// config.
        /// </summary>
        public static Utility utility;
        public static USB usb;
        public static XElement xmldoc;
        /// <summary>
        /// 0 English, 1 Chinese.
        /// </summary>
        public static int lanGuage;
        public static string login_name;
        public static long user_id;
        public static string passWord;
        public static string USBID;
        public static string EncryptPssword;
        public static string EncryptPssword1;
        public static string firstTwoLettersOfLabelNo;
        public static string elrorenType;
        public static string installDate;
        public static int SPLITNUM;
        public static bool isOneToOne;
        public static bool isXP;
        public static bool isTray;
        public static bool isUSBOnly;
        public static int maxFolderNo;
        public static string[] rootFolder;
        public static string restoreFolder;
        public static string tempFolder;
        /// <summary>
        /// getCKDStr reads indexes 0, 1, 2, 5, 7 and 13, and saveCkd1 reads 11 and writes 12, so
        /// the array needs at least 14 entries.
        /// </summary>
        public static string[] ckd1_info;
        /// <summary>
        /// readSettins clears and refills this, then derives isTray and COMPANYNAME from it.
        /// </summary>
        public static Dictionary<string, string> dicSettings = new Dictionary<string, string>();
        public static string COMPANYNAME;
        public static string[] units;
    }
}
