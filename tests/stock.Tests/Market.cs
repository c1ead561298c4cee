using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using stock.stubs;

namespace stock.Tests
{
    /// <summary>
    /// The quote stand-in (stubs/quote-server), started once for the tests on a data file of
    /// theirs; the program reaches it through http_proxy (test.runsettings).
    /// </summary>
    static class Market
    {
        private static readonly string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-quotes.txt");

        static Market()
        {
            Open();
            QuoteServer server = new QuoteServer(file);
            new Thread(server.Run) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The shares it knows, read again on every request: sh600000 at the given price,
        /// sz000002 at 9.45 and sh600036 at 34.86.
        /// </summary>
        public static void Open(string sh600000 = "7.65")
        {
            File.WriteAllLines(file, new[]
            {
                "sh600000 浦发银行 7.50 " + sh600000,
                "sz000002 万科A 9.80 9.45",
                "sh600036 招商银行 35.20 34.86",
            }, Encoding.UTF8);
        }

        /// <summary>Runs the steps with the server out of the program's reach.</summary>
        public static void Down(Action steps)
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:9");
            try
            {
                steps();
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
