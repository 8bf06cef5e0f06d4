using System;
using System.Diagnostics;

namespace LansaTra.Helpers
{
    /// <summary>
    /// Writes diagnostic messages to the attached trace listeners (the debugger's output window).
    /// </summary>
    public static class Logger
    {
        public static void LogDebug(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + message);
        }
    }
}
