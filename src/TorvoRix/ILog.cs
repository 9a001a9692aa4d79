using System;
using System.IO;

namespace TorvoRix
{
    public class ILog
    {
        /// <summary>
        /// Bitmask of enabled levels: 1 debug, 2 info, 4 warning, 8 error. 0xC enables only warning
        /// and error.
        /// </summary>
        private int LogLevel = 0xC;
        private string LogFile;

        public bool Create()
        {
            string dir = Environment.CurrentDirectory + @"\Logs";
            // File name carries date and hour, so one Create call fixes the file; later writes
            // stay in that hour's file.
            LogFile = dir + @"\" + DateTime.Now.ToString("yyyyMMdd-HH") + ".log";
            DirectoryInfo logDir = new DirectoryInfo(dir);
            if (!logDir.Exists)
            {
                logDir.Create();
            }

            return true;
        }
        public void SetLogLevel(int level)
        {
            LogLevel = level;
        }

        public void Debug(String log)
        {
            // Each level tests its own bit, so levels combine freely, e.g. 3 logs debug and info
            // only.
            if ((LogLevel & 1) == 1)
            {
                Log("[Debug] " + log);
            }
        }

        public void Info(String log)
        {
            if ((LogLevel & 2) == 2)
            {
                Log("[Info] " + log);
            }
        }

        public void Warn(String log)
        {
            if ((LogLevel & 4) == 4)
            {
                Log("[Warn] " + log);
            }
        }

        public void Error(String log)
        {
            if ((LogLevel & 8) == 8)
            {
                Log("[Error] " + log);
            }
        }

        public void Log(String log)
        {
            try
            {
                // Opens in append mode per line so the file is never held open between writes.
                using (StreamWriter w = new StreamWriter(LogFile, true))
                {
                    String logstr = DateTime.Now.ToString() + " " + log;
                    w.WriteLine(logstr);
                    Console.WriteLine(logstr);
                }
            }
            catch (IOException)
            {
                // On an IO failure the line is lost; only later writes go to the "(1)" file.
                LogFile = Environment.CurrentDirectory + @"\Logs\" + @"\" + DateTime.Now.ToString("yyyyMMdd-HH") + "(1).log";
            }
            catch (Exception)
            {
                // do nothing
            }
        }
    }
}
