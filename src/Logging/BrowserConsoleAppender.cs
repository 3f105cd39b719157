/*
 * Builds "[Level] name: message", adds the exception text on a new line, and runs console.log with
 * it through HtmlPage.Window.Eval.
 */
namespace MusicStore.Silverlight.Logging
{
    using System;
    using System.Windows.Browser;

    using Castle.Core.Logging;

    /// <summary>
    /// Writes each entry to the browser console.
    /// </summary>
    public class BrowserConsoleAppender : IAppender
    {
        public void Log(LoggerLevel loggerLevel, string loggerName, string message, Exception exception)
        {
            var entry = string.Format("[{0}] {1}: {2}", loggerLevel, loggerName, message);
            if (exception != null)
            {
                entry += Environment.NewLine + exception;
            }

            // The entry is placed inside a double-quoted script literal, so it first passes
            // through SanitizeForBrowser.
            HtmlPage.Window.Eval(string.Format("console.log(\"{0}\")", entry.SanitizeForBrowser()));
        }
    }
}
