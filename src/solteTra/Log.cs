using System;
using System.IO;

namespace solteTra
{
    /// <summary>
    /// Appends timestamped lines to solteTra.log beside the program; callers on any thread share one lock.
    /// </summary>
    public static class Log
    {
        private static readonly object _Lock = new object();

        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "solteTra.log");

        public static void Write(string Message)
        {
            lock (_Lock)
            {
                try
                {
                    File.AppendAllText(FileName, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + Message + Environment.NewLine);
                }
                catch (IOException)
                {
                }
            }
        }
    }

    /// <summary>
    /// The error box shown to the user.
    /// </summary>
    public static class Error
    {
        public static void MessageBox(string Message)
        {
            System.Windows.Forms.MessageBox.Show(Message, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
        }
    }
}
