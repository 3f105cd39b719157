// Stand-in for the Silverlight SDK's System.Windows.Browser.HtmlPage (System.Windows.Browser.dll),
// which Mono lacks; compiled into the test build only. Eval writes the script to standard output,
// as a browser console would show it, and runs nothing.
namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        private static readonly HtmlWindow window = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return window; }
        }
    }

    public class HtmlWindow
    {
        public object Eval(string code)
        {
            Console.WriteLine(code);
            return null;
        }
    }
}
