using System;
using System.IO;
using System.Linq;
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
        /// More shares: with sh600000 at 8.25 before them, a refresh of them all is answered in
        /// over 1024 bytes, and the 1024th byte is the first half of 平.
        /// </summary>
        public static readonly string[] More =
        {
            "sh601318 中国平安 45.90 45.50", "sz000333 美的集团 61.50 61.00", "sh600276 恒瑞医药 44.60 44.00",
            "sh601166 兴业银行 17.50 17.20", "sh600030 中信证券 20.90 20.50", "sh600887 伊利股份 28.80 28.50",
            "sz000651 格力电器 39.90 39.50", "sh600048 保利发展 10.50 10.20", "sh601012 隆基绿能 20.90 20.40",
            "sh688981 中芯国际 51.90 51.20", "sz002415 海康威视 30.90 30.60", "sh600900 长江电力 27.60 27.30",
            "sh601398 工商银行 5.70 5.60", "sh600028 中国石化 6.20 6.10", "sh601988 中国银行 4.10 4.05",
            "sh601857 中国石油 7.00 7.10", "sh601899 紫金矿业 15.00 15.30", "sz000001 平安银行 11.50 11.32",
        };

        /// <summary>
        /// The shares it knows, read again on every request: sh600000 at the given price,
        /// sz000002 at 9.45, sh600036 at 34.86, sh600742 at 8.75 and More.
        /// </summary>
        public static void Open(string sh600000 = "7.65")
        {
            File.WriteAllLines(file, new[]
            {
                "sh600000 浦发银行 7.50 " + sh600000,
                "sz000002 万科A 9.80 9.45",
                "sh600036 招商银行 35.20 34.86",
                "sh600742 一汽富维 8.60 8.75",
            }.Concat(More), Encoding.UTF8);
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
