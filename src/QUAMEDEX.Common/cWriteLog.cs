using System;
using System.IO;

namespace QUAMEDEX.Common
{
    /// <summary>
    /// Appends one time-stamped line a call to the log file in the program's folder.
    /// </summary>
    public static class cWriteLog
    {
        private static readonly object objLock = new object();

        /// <summary>
        /// Logs an error with its code and the exception that caused it
        /// </summary>
        public static void WriteErrorLog(string strErrorCode, Exception ex)
        {
            WriteErrorLog(strErrorCode, ex.GetType().Name + ": " + ex.GetBaseException().Message);
        }

        /// <summary>
        /// Logs a tagged text, e.g. the bytes sent to and received from the device
        /// </summary>
        public static void WriteErrorLog(string strTag, string strText)
        {
            // The device trace is written from the transfer thread while the UI thread may log
            // an error, so the file is written by one caller at a time.
            lock (objLock)
            {
                File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ErrorLog.txt"),
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + strTag + " " + strText + Environment.NewLine);
            }
        }
    }
}
