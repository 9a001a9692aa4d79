/*
 * Writes timestamped, level-tagged lines to a log file in a Logs folder under the current
 * directory and echoes each line to the console. Create must run first to set the file path and
 * make the folder. The Debug, Info, Warn and Error methods check the level bitmask before handing
 * text to Log.
 */
using System;
using System.IO;

namespace TorvoRix
{
    public class ILog
    {
        /// <summary>
        /// Bitmask of enabled LOG_LEVEL values; by default only warning and error.
        /// </summary>
        private int LogLevel = (int)(LOG_LEVEL.WARN | LOG_LEVEL.ERROR);
        private string LogFile;

        public bool Create()
        {
            string dir = Environment.CurrentDirectory + @"\Logs";
            // The name carries the date and hour when Create runs, so later writes stay in that
            // file even after the hour changes.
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
            // This replaces the whole mask, so pass combined flags such as DEBUG | ERROR to enable
            // several levels.
            LogLevel = level;
        }

        public void Debug(String log)
        {
            // A level whose bit is not in the mask is dropped without output.
            if ((LogLevel & (int)LOG_LEVEL.DEBUG) != 0)
            {
                Log("[Debug] " + log);
            }
        }

        public void Info(String log)
        {
            if ((LogLevel & (int)LOG_LEVEL.INFO) != 0)
            {
                Log("[Info] " + log);
            }
        }

        public void Warn(String log)
        {
            if ((LogLevel & (int)LOG_LEVEL.WARN) != 0)
            {
                Log("[Warn] " + log);
            }
        }

        public void Error(String log)
        {
            if ((LogLevel & (int)LOG_LEVEL.ERROR) != 0)
            {
                Log("[Error] " + log);
            }
        }

        public void Log(String log)
        {
            try
            {
                // The file is opened in append mode and closed again on every call.
                using (StreamWriter w = new StreamWriter(LogFile, true))
                {
                    String logstr = DateTime.Now.ToString() + " " + log;
                    w.WriteLine(logstr);
                    Console.WriteLine(logstr);
                }
            }
            catch (IOException)
            {
                // On an IO failure the current line is lost, and later writes go to a "(1)" file
                // named for the current hour.
                LogFile = Environment.CurrentDirectory + @"\Logs\" + @"\" + DateTime.Now.ToString("yyyyMMdd-HH") + "(1).log";
            }
            catch (Exception)
            {
                // do nothing
            }
        }
    }
}
