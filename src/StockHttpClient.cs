/*
 * Fetches short-form quotes for several codes in one HTTP GET and turns each response line into an
 * Info, in the same order as the codes passed in. It returns null on a network failure or when any
 * line fails to parse. Callers therefore get either a complete array or nothing.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.IO;

namespace stock
{
    class StockHttpClient
    {
        public  Info[] Get_http_stock(string[] stock_code)    //股票数据请求
        {            
            string url = "http://hq.sinajs.cn/list=";
            for (int i = 0; i < stock_code.Length;i++ )
            {
                // Each code gets an "s_" prefix, and codes are joined by commas without a trailing
                // comma; for {"x","y"} the URL ends with list=s_x,s_y.
                if (i != stock_code.Length - 1)
                    url += "s_" + stock_code[i] + ",";
                else
                    url += "s_" + stock_code[i];
            }
            try
            {
                //创建网络访问
                HttpWebRequest Myrq = (HttpWebRequest)WebRequest.Create(url);
                //设置5秒超时
                Myrq.Timeout = 5000;
                Myrq.Method = "GET";
                HttpWebResponse result = (HttpWebResponse)Myrq.GetResponse();
                Stream ReceiveStream = result.GetResponseStream();
                string str = "";
                Byte[] read = new Byte[1024];
                System.Text.Decoder gbk = System.Text.Encoding.GetEncoding("GBK").GetDecoder();
                Char[] text = new Char[read.Length + 1];
                while (true)
                {
                    int len = ReceiveStream.Read(read, 0, read.Length);
                    if (len <= 0)
                    { break; }
                    // The body is read in 1024-byte chunks and decoded as GBK, so stock names in
                    // Chinese come out readable.
                    // One decoder for the whole body keeps a character split by two chunks whole.
                    str += new string(text, 0, gbk.GetChars(read, 0, len, text, 0));
                }
                result.Close();
                Info[] st = new Info[stock_code.Length];
                // Response lines are matched to codes by position, so line i must belong to
                // stock_code[i]. The first unparsable line abandons the whole batch with null.
                string[] split = str.Split('\n');
                for (int i = 0; i < stock_code.Length;i++) 
                { 
                    Info info = new Info();
                    if (!info.Info_Get(split[i]))
                        return null;
                    st[i] = info;
                }
                return st;
            }
            catch (Exception ) 
            {
                MessageBox.Show("网络连接失败");
                return null;
            }
            
        }
    }
}
