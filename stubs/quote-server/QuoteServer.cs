/*
 * Stand-in for the market-data server (hq.sinajs.cn) that StockHttpClient.Get_http_stock asks.
 * No machine here reaches that server. This one listens on 127.0.0.1 at Port; stock.exe reaches
 * it as an HTTP proxy (http_proxy), so requests arrive in proxy form, with the full URL in the
 * request line. For GET .../list=s_CODE1,s_CODE2 it answers one line a code, in the order asked:
 *   var hq_str_s_CODE="NAME,PRICE,CHANGE,PERCENT,VOLUME,AMOUNT";
 * in GBK, computed from the data file named by the first argument (quotes.txt beside this file),
 * which it reads again on every request. A code the file lacks gets the same line with
 * nothing between the quotes. Each connection is closed after its answer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace stock.stubs
{
    public class QuoteServer
    {
        public const int Port = 8765;

        private readonly string data_file;
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, Port);

        public QuoteServer(string data_file)
        {
            this.data_file = data_file;
            listener.Start();
        }

        static void Main(string[] args)
        {
            new QuoteServer(args[0]).Run();
        }

        public void Run()
        {
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try
                    {
                        serve(client.GetStream());
                    }
                    catch (IOException)
                    {
                    }
                }
            }
        }

        private void serve(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string request_line = reader.ReadLine() ?? "";
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }
            byte[] body = Encoding.GetEncoding("GBK").GetBytes(answer(request_line));
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=GBK\r\n" +
                "Content-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }

        // The quote lines for "GET http://host/list=s_a,s_b HTTP/1.1".
        private string answer(string request_line)
        {
            string[] parts = request_line.Split(' ');
            string url = parts.Length > 1 ? parts[1] : "";
            int list = url.IndexOf("list=", StringComparison.Ordinal);
            if (list < 0)
            {
                return "";
            }
            Dictionary<string, string> quotes = read_quotes();
            StringBuilder text = new StringBuilder();
            foreach (string item in url.Substring(list + 5).Split(','))
            {
                string code = item.StartsWith("s_") ? item.Substring(2) : item;
                string quote;
                quotes.TryGetValue(code, out quote);
                text.Append("var hq_str_s_" + code + "=\"" + quote + "\";\n");
            }
            return text.ToString();
        }

        // Each line of the data file, "code name previous-close last-price", as its quote text.
        private Dictionary<string, string> read_quotes()
        {
            Dictionary<string, string> quotes = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(data_file, Encoding.UTF8))
            {
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 4 || f[0].StartsWith("#"))
                {
                    continue;
                }
                decimal close = decimal.Parse(f[2], CultureInfo.InvariantCulture);
                decimal price = decimal.Parse(f[3], CultureInfo.InvariantCulture);
                decimal change = Math.Round(price - close, 2);
                decimal percent = Math.Round(change / close * 100, 2);
                quotes[f[0]] = string.Join(",", f[1], price.ToString("0.00", CultureInfo.InvariantCulture),
                    change.ToString("0.00", CultureInfo.InvariantCulture),
                    percent.ToString("0.00", CultureInfo.InvariantCulture), "0", "0");
            }
            return quotes;
        }
    }
}
