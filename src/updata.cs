/*
 * Owns the watch list the forms share and keeps it current. updata_data(string) adds a code after
 * a duplicate check and a successful fetch. Once_Flash_Act refetches every listed code in one
 * request and recomputes each position's profit. Entries are updated in place by index, so list
 * order must match the order of codes sent.
 */
using System;
using System.Collections.Generic;

namespace stock
{
    public class updata
    {
        public List<Info> WatchList = new List<Info>();
        public void updata_data()  //大盘数据更新
        {
            StockHttpClient http_data=new StockHttpClient();
            Info[] infotemp = http_data.Get_http_stock(new string[] { "sh600742" ,"sh600742" });
            if (infotemp != null)
                WatchList.Add(infotemp[0]);                         //大盘数据
        }
        public void updata_data(string code)  //添加股票数据
        {
            StockHttpClient http_data = new StockHttpClient();
            Info info;
            string[] stock_code = new string[] { code };
            bool in_list=false;
            if (WatchList == null)
                return;
            // A linear scan by G_CODE prevents duplicates. Codes compare exactly, so a different
            // letter case counts as a new entry.
            for (short i = 0; i < WatchList.Count; i++) 
            {
                info = WatchList[i];
                if (info.G_CODE == code) 
                {
                    in_list = true;
                    break;
                }
            }
            if (!in_list) 
            { 
                // Nothing is added when the fetch or parse fails, because Get_http_stock then
                // returns null.
                Info[] infotemp = http_data.Get_http_stock(stock_code);
                if (infotemp !=null)
                {
                    info = infotemp[0];
                    WatchList.Add(info);
                }
            }
        }
        public bool Once_Flash_Act()  //数据更新
        {
            string[] codes = new string[this.WatchList.Count];
            StockHttpClient http_code = new StockHttpClient();
            for (short i = 0; i < this.WatchList.Count; i++)
            {
                codes[i] = this.WatchList[i].G_CODE;
            }
            // A null result leaves every entry unchanged and makes this method return false.
            Info[] stock_temp = http_code.Get_http_stock(codes);
            if (stock_temp != null)
            {
                for (short i = 0; i < this.WatchList.Count; i++)     //更新
                {
                    this.WatchList[i].G_CODE = stock_temp[i].G_CODE;
                    this.WatchList[i].G_INCREASE_RATE = stock_temp[i].G_INCREASE_RATE;
                    this.WatchList[i].G_INCREASE_VALUE = stock_temp[i].G_INCREASE_VALUE;
                    this.WatchList[i].G_NAME = stock_temp[i].G_NAME;
                    this.WatchList[i].G_NOW_PRICE = stock_temp[i].G_NOW_PRICE;
                    // Profit is computed only when both cost price and position are non-zero;
                    // otherwise both results are reset to zero.
                    if (WatchList[i].G_COST_PRICE != 0 && WatchList[i].G_POSITION_NUM != 0)   //设置了成本价和股数
                    {
                        // Example: cost 10.00, now 11.50 and position 200 give (11.50 - 10.00) *
                        // 200 = 300.00.
                        this.WatchList[i].G_TOTAL_INCREASE_VALUE = (this.WatchList[i].G_NOW_PRICE - this.WatchList[i].G_COST_PRICE) * this.WatchList[i].G_POSITION_NUM;
                        // The ratio is scaled to percent, then rounded to two decimals: a ratio of
                        // 0.15 becomes 15.00%, and a ratio of 0.1234 shows as 12.34%.
                        decimal num = Decimal.Parse(((this.WatchList[i].G_NOW_PRICE - this.WatchList[i].G_COST_PRICE) / this.WatchList[i].G_COST_PRICE * 100).ToString("0.00"));
                        // A negative position flips the rate's sign, matching the amount above,
                        // which flips through the multiplication. Cost 10, now 9 and position -100
                        // give an amount of 100 and a rate of 10.00%.
                        if (this.WatchList[i].G_POSITION_NUM < 0)
                        {
                            num = (-1) * num;
                        }
                        this.WatchList[i].G_TOTAL_INCREASE_RATE = num.ToString() + "%";
                    }
                    else
                    {
                        this.WatchList[i].G_TOTAL_INCREASE_VALUE = 0;
                        this.WatchList[i].G_TOTAL_INCREASE_RATE = "0%";
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }                     
        }
}
