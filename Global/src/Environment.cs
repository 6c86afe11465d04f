using System;
using System.Configuration;
using System.IO;
using Microsoft.Win32;

namespace Global
{
    /// <summary>
    /// The program's settings and shared state. Texts come from the exe's App.config; user data and
    /// temporary data live in folders beside the program. Every folder path ends with a separator.
    /// </summary>
    public class Environment
    {
        private static Environment instance = null;

        public static Environment Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new Environment();
                }
                return instance;
            }
        }

        public delegate void LoginUserChanegEvent();

        /// <summary>
        /// Raised when loginUserName changes, on the thread that changed it.
        /// </summary>
        public event LoginUserChanegEvent LoginUserChanegEventHandler = null;

        public string programFolderPath;
        public string userdataFolderPath;
        public string tempdataFolderPath;
        public string helpPagePath;
        public string stepItemXml;
        public string productName;
        public string appShowName;
        public string companyLink;
        public string appVersion;
        public LanguageCode languageCode;
        public bool isShowDeviceInfoInStatusBar;
        public bool isAllowEngineerVer;
        public bool isNeedLogin;
        public bool isAdmin;
        public object activeUi;

        private string m_loginUserName = string.Empty;
        public string loginUserName
        {
            get { return m_loginUserName; }
            set
            {
                m_loginUserName = value;
                if (LoginUserChanegEventHandler != null) LoginUserChanegEventHandler();
            }
        }

        private Environment()
        {
            programFolderPath = AppDomain.CurrentDomain.BaseDirectory;
            if (!programFolderPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                programFolderPath += Path.DirectorySeparatorChar;
            }
            userdataFolderPath = programFolderPath + "UserData" + Path.DirectorySeparatorChar;
            tempdataFolderPath = programFolderPath + "TempData" + Path.DirectorySeparatorChar;
            helpPagePath = programFolderPath + "Help" + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(userdataFolderPath);
            Directory.CreateDirectory(tempdataFolderPath);
            copyMissingSettings(programFolderPath + "Settings", userdataFolderPath + "Settings");

            productName = setting("ProductName", "EKF");
            appShowName = setting("AppShowName", productName);
            companyLink = setting("CompanyLink", string.Empty);
            appVersion = setting("AppVersion", string.Empty);
            isShowDeviceInfoInStatusBar = setting("ShowDeviceInfoInStatusBar", "true") == "true";
            if (!Enum.TryParse(setting("LanguageCode", "none"), out languageCode))
            {
                languageCode = LanguageCode.none;
            }

            string stepItemFile = programFolderPath + setting("StepItemFile", "StepItem.xml");
            stepItemXml = File.Exists(stepItemFile) ? File.ReadAllText(stepItemFile) : string.Empty;
        }

        /// <summary>
        /// The settings files that ship with the program land in the user's folder when missing there.
        /// </summary>
        private static void copyMissingSettings(string shippedFolder, string userFolder)
        {
            Directory.CreateDirectory(userFolder);
            if (!Directory.Exists(shippedFolder)) return;
            foreach (string file in Directory.GetFiles(shippedFolder))
            {
                string target = Path.Combine(userFolder, Path.GetFileName(file));
                if (!File.Exists(target)) File.Copy(file, target);
            }
        }

        private static string setting(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            return value == null ? defaultValue : value;
        }

        private const string emulationKeyPath = @"Software\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION";

        /// <summary>
        /// The major version of the installed Internet Explorer, or 0 when none is registered.
        /// </summary>
        public static int GetBrowserVersion()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Internet Explorer"))
            {
                if (key == null) return 0;
                object value = key.GetValue("svcVersion") ?? key.GetValue("Version");
                int major;
                if (value == null || !int.TryParse(value.ToString().Split('.')[0], out major)) return 0;
                return major;
            }
        }

        /// <summary>
        /// Makes the WebBrowser control of this program emulate the given IE version (7 and up);
        /// nothing is written for an older or missing browser.
        /// </summary>
        public static void SetWebBrowserFeatures(int version)
        {
            if (version < 7) return;
            string exeName = AppDomain.CurrentDomain.FriendlyName;
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(emulationKeyPath))
            {
                key.SetValue(exeName, version * 1000 + (version >= 8 ? 1 : 0), RegistryValueKind.DWord);
            }
        }
    }
}
