/*
 * Holds one watched stock: the quote fields parsed from a server line, the user's high and low
 * limits, cost price and position size, and the computed profit figures. Info_Get fills only the
 * quote fields and resets profit to zero. IniFile sets the limits, cost and position when it loads
 * the watch list. updata.Once_Flash_Act recomputes the profit fields on each refresh.
 */
using System;
using System.Windows.Forms;

namespace stock
{
    public class Info
    {
        // 一个股票的信息
        private bool is_check=false;                  //检查位
        private string code;                            //股票代码
        private string name;                            //股票名称
        private decimal now_price;                           //股票当前价
        // 股票涨跌幅
        private string increase_rate;
        // 涨幅值
        private decimal increase_value;
        // 股票最高价
        private decimal set_max_value;
        // 股票最低价
        private decimal set_min_value;
        // 股票持仓价
        private decimal cost_price;
        // 股票仓位
        private int position_num;
        // 收益率
        private string total_increase_rate;
        // 盈亏额
        private decimal total_increase_value;
         //以下为属性设置
        public string  G_TOTAL_INCREASE_RATE       //收益率
        {
            get { return total_increase_rate; }
            set { total_increase_rate = value; }
        }
         //盈亏额
        public decimal G_TOTAL_INCREASE_VALUE      
        {
            get { return total_increase_value; }
            set { total_increase_value = value; }
        }
         //设置成本价
        public decimal G_COST_PRICE      
        {
            get { return cost_price; }
            set { cost_price = value; }
        }

         //设置股票仓位
        public int G_POSITION_NUM      
        {
            get { return position_num; }
            set { position_num = value; }
        }
         //检查位
        public bool G_IS_CHECK      
        {
            get { return is_check; }
            set { is_check = value; }
        }
        //代码
        public string G_CODE        
        {
            get { return code; }
            set { code = value; }
        }
        //名称
        public string G_NAME        
        {
            get { return name; }
            set { name = value; }
        }
        //当前价
        public decimal G_NOW_PRICE       
        {
            get { return now_price; }
            set { now_price = value; }
        }
        //涨跌幅
        public string G_INCREASE_RATE        
        {
            get { return increase_rate; }
            set { increase_rate = value; }
        }
        //涨幅值
        public decimal G_INCREASE_VALUE       
        {
            get { return increase_value; }
            set { increase_value = value; }
        }
        //最高价
        public decimal G_SET_MAX_VALUE      
        {
            get { return set_max_value; }
            set { set_max_value = value; }
        }
        //最低价
        public decimal G_SET_MIN_VALUE       
        {
            get { return set_min_value; }
            set { set_min_value = value; }
        }
        //信息获取
        public bool Info_Get(string str)
        {            
            try
            {
                // The code runs from index 13 up to the '=' sign, which assumes a fixed-length
                // prefix before it. A line without '=' gives a negative length, and a line shorter
                // than that throws; both are reported as a bad code.
                code = str.Substring(13, str.IndexOf('=') - 13);           
                string[] split = str.Split('"');
                // The text between the first pair of double quotes is split on commas. Its fields
                // are read as name, current price, change amount and change percent, in that
                // order.
                string[] tr = split[1].Split(',');
                name=tr[0];
                now_price =Convert.ToDecimal(tr[1]);
                increase_value = Convert.ToDecimal(tr[2]);
                // The percentage is parsed as a double and rendered again with a '%' suffix, so a
                // payload value of 1.50 becomes "1.5%".
                increase_rate = Convert.ToDouble(tr[3]) + "%";
                // Profit is reset here. Once_Flash_Act copies only the quote fields from a freshly
                // fetched Info and sets these itself.
                total_increase_value=new decimal(0);
                total_increase_rate = "0%";
                return true;
            }
            catch {
                // Any parse error, such as a missing quote, too few fields or a non-numeric price,
                // shows a message box and returns false.
                MessageBox.Show("股票代码有误");
                return false; 
            }
        }
    }
}
