using System;
using System.IO;
using System.Text;

namespace Log
{
    /// <summary>
    /// The program's log. Lines go to a file named by the day under DefaultPath\Log\; the folder is
    /// made by initExceptionEnvironment or by the first line written.
    /// </summary>
    public static class Log
    {
        private static readonly object m_lock = new object();

        public static string DefaultPath = AppDomain.CurrentDomain.BaseDirectory;
        public static string AppTempDataPath = string.Empty;
        public static string AppVersion = string.Empty;

        private static string LogFolderPath
        {
            get { return Path.Combine(DefaultPath, "Log"); }
        }

        public static void initExceptionEnvironment()
        {
            Directory.CreateDirectory(LogFolderPath);
            if (!string.IsNullOrEmpty(AppTempDataPath))
            {
                Directory.CreateDirectory(AppTempDataPath);
            }
        }

        public static void error(string format, params object[] args)
        {
            write("ERROR", format, args);
        }

        public static void debug(string format, params object[] args)
        {
            write("DEBUG", format, args);
        }

        public static void exception(string message)
        {
            write("EXCEPTION", message, null);
        }

        public static void exceptionToLog(Exception e)
        {
            write("EXCEPTION", e == null ? string.Empty : e.ToString(), null);
        }

        private static void write(string level, string format, object[] args)
        {
            string text = (args == null || args.Length == 0) ? format : string.Format(format, args);
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2} {3}{4}", DateTime.Now, level, AppVersion, text, System.Environment.NewLine);
            try
            {
                lock (m_lock)
                {
                    Directory.CreateDirectory(LogFolderPath);
                    File.AppendAllText(Path.Combine(LogFolderPath, DateTime.Now.ToString("yyyyMMdd") + ".log"), line, Encoding.UTF8);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
