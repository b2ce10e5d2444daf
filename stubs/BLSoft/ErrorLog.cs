// Stand-in for BLSoft's error log, which no package registry serves: appends a timestamped line
// for each call to a text file in the user's application data folder.
using System;
using System.IO;

namespace BLSoft
{
    public enum ErrorLogType
    {
        Error
    }

    public static class ErrorLog
    {
        private static readonly object locker = new object();

        public static readonly string FileName = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BLSoft", "ErrorLog.txt");

        public static void Log(ErrorLogType type, string message)
        {
            lock (locker)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(FileName));
                File.AppendAllText(FileName, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}: {2}{3}", DateTime.Now, type, message, Environment.NewLine));
            }
        }
    }
}
