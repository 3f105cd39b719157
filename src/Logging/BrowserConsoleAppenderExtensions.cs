namespace MusicStore.Silverlight.Logging
{
    /// <summary>
    /// Sanitizes log entries so they can be safely injected into the Browser Console
    /// </summary>
    public static class BrowserConsoleAppenderExtensions
    {
        /// <summary>
        /// Double quotes become single quotes and CRLF becomes a literal \n; lone \r or \n stay
        /// unchanged.
        /// </summary>
        public static string SanitizeForBrowser(this string msg)
        {
            return
                msg
                    .Replace('"', '\'')
                    .Replace("\r\n", "\\n");
        }
    }
}
