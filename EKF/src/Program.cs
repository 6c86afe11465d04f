/*
 * Starts the Windows Forms application. It sets the UI culture, points the logging library at the
 * startup and temp-data folders, and hooks the UI-thread and AppDomain unhandled-exception events,
 * which both write a formatted report to the log. If another process with the same name is
 * running, its window is brought forward and this one exits. Otherwise it sets the web browser
 * features, shows a notice, and runs the main form sized to the working area, capped at 1280 by
 * 768.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using Global;
using Log;
using RaldafenPC;
using System.Configuration;
using EKF.Properties;
using System.Runtime.InteropServices;
using System.Threading;
using System.Text;

namespace EKF
{
    static class Program
    {
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();

            // English is the UI culture while the environment singleton and log settings are set
            // up; the configured language or the invariant culture replaces it below.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");

            Global.Environment env = Global.Environment.Instance;

            Log.Log.DefaultPath = Application.StartupPath;
            Log.Log.AppTempDataPath = env.tempdataFolderPath;
            Log.Log.AppVersion = ConfigurationManager.AppSettings["ProductName"].ToString();
            Log.Log.initExceptionEnvironment();
            // CatchException sends UI-thread exceptions to ThreadException instead of ending the
            // process; WinForms only accepts this call before any window is created.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            if (env.languageCode != LanguageCode.none)
            {
                // An enum name with an underscore, such as en_US, becomes the culture name en-US.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(env.languageCode.ToString().Replace("_", "-"));
            }
            else
            {
                Thread.CurrentThread.CurrentUICulture = CultureInfo.InvariantCulture;
            }

            // The instance check runs after the exception handlers are hooked, so a failure inside
            // it is still logged.
            if (MultipleStart())
            {
                return;
            }

            init();

            MessageBox.Show(EKF.Properties.Resources.Program_Warning, EKF.Properties.Resources.Program_Notice);
            int sysH;
            int sysW;
            // Each side is capped separately; a 1366 by 728 working area gives 1280 wide by 728
            // high.
            sysH = SystemInformation.WorkingArea.Height >= 768 ? 768 : SystemInformation.WorkingArea.Height;
            sysW = SystemInformation.WorkingArea.Width >= 1280 ? 1280 : SystemInformation.WorkingArea.Width;
            BaseFormBusiness mainForm = new BaseFormBusiness();
            BaseFormBusiness.m_instance = mainForm;

            // If the form reports a failed init, Application.Run is skipped and Main falls through
            // to the collection below and returns.
            if (mainForm.initSuccess)
            {
                mainForm.Size = new System.Drawing.Size() { Height = sysH, Width = sysW };
                Application.Run(mainForm);
            }

            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        private static void init()
        {
            Global.Environment.Instance.isAllowEngineerVer = false;
            Global.Environment.Instance.isNeedLogin = false;
            int webBrowserVersion = Global.Environment.GetBrowserVersion();
            Log.Log.error("IE Version: {0}", webBrowserVersion);
            Global.Environment.SetWebBrowserFeatures(webBrowserVersion);//設定webbrowser相容模式
        }


        /// <summary>
        /// 應用程式的執行緒例外事件。
        /// </summary>
        /// <remark>
        ///	反應:在log裡記錄例外訊息
        ///	</remark>		
        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            string messageStr = GetExceptionMsg(e.Exception, e.ToString());
            Log.Log.exception(messageStr);
        }

        /// <summary>
        /// 非應用程式的執行緒的例外事件。
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            // ExceptionObject may be any object; a non-Exception gives null here, so the report
            // falls back to the event args text.
            string messageStr = GetExceptionMsg(e.ExceptionObject as System.Exception, e.ToString());
            Log.Log.exception(messageStr);
        }

        /// <summary>
        /// The report has a banner, the current time, then either type, message and stack trace or,
        /// when ex is null, only backStr.
        /// </summary>
        private static string GetExceptionMsg(Exception ex, string backStr)
        {
            StringBuilder str = new StringBuilder();
            str.AppendLine("****************************異常文字****************************");
            str.AppendLine("【出現時間】：" + System.DateTime.Now.ToString());
            if (ex != null)
            {
                str.AppendLine("【異常類型】：" + ex.GetType().Name);
                str.AppendLine("【異常資訊】：" + ex.Message);
                str.AppendLine("【堆疊呼叫】：" + ex.StackTrace);
            }
            else
            {
                str.AppendLine("【未處理異常】：" + backStr);
            }
            str.AppendLine("***************************************************************");
            return str.ToString();
        }

        //检查程序，获取进程名并前置
        private static bool MultipleStart()
        {
            Process currentIns = Process.GetCurrentProcess();   //当前进程
            // Only the processes of this name; one that ends while they are listed is left out.
            Process[] ps = Process.GetProcessesByName(currentIns.ProcessName);
            foreach (Process p in ps)
            {
                // The list includes this process, so its own Id is skipped; the first other match
                // is brought forward and startup stops.
                if (p.Id != currentIns.Id && p.ProcessName == currentIns.ProcessName)
                {
                    SetForegroundWindow(p.MainWindowHandle);
                    return true;
                }
            }
            return false;
        }
    }
}
