using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace stock.Tests
{
    /// <summary>Quotes from the stand-in server: the list, its refreshes, the gains and the strip.</summary>
    public class QuoteTests
    {
        private static readonly string[] quote = { "code", "name", "now_price", "increase_rate", "increase_value" };

        /// <summary>
        /// Must come first in a test: Fresh clears files, registry and shared fields, and
        /// Market.Open puts sh600000 back at 7.65 after earlier tests moved it.
        /// </summary>
        private static Form2 Open(Ui ui, out Form1 strip, params string[] codes)
        {
            Ui.Fresh();
            Market.Open();
            Form2 list = ui.OpenList(out strip);
            ui.Do(() => Array.ForEach(codes, code => Ui.Add(list, code)));
            return list;
        }

        /// <summary>
        /// Only for clicks that open no message box, since Do waits for the click to return and a
        /// modal box would hold it until the timeout.
        /// </summary>
        private static void Press(Ui ui, Form2 list, string button)
        {
            ui.Do(() => Ui.Get<Button>(list, button).PerformClick());
        }

        [Fact]
        public void Shares_added_with_the_button_and_with_enter_show_their_quotes()
        {
            using (Ui ui = new Ui())
            {
                Form2 list = Open(ui, out _, "600000");
                ui.Do(() =>
                {
                    TextBox box = Ui.Get<TextBox>(list, "textBox1");
                    box.Text = "000002";
                    Ui.Call(list, "textBox1_KeyPress", box, new KeyPressEventArgs('\r'));
                    Ui.Add(list, "sh600036");
                });
                // sz000002 goes from 9.80 to 9.45, so -0.35 and -0.35 / 9.80 x 100 = -3.57;
                // sh600036 goes from 35.20 to 34.86, so -0.34 and -0.97.
                Assert.Equal(new[] { "sh600000 浦发银行 7.65 2% 0.15", "sz000002 万科A 9.45 -3.57% -0.35", "sh600036 招商银行 34.86 -0.97% -0.34" },
                    ui.Do(() => Ui.Rows(list, quote)));
            }
        }

        [Fact]
        public void A_bad_unknown_repeated_or_empty_code_adds_nothing()
        {
            using (Ui ui = new Ui())
            {
                Form2 list = Open(ui, out _, "600000");
                ui.Post(() => Ui.Add(list, "60000"));
                Assert.Equal("暂时只支持沪深股", ui.Answer());
                ui.Post(() => Ui.Add(list, "600999"));
                Assert.Equal("股票代码有误", ui.Answer());
                ui.Do(() =>
                {
                    Ui.Add(list, "sh600000");
                    Ui.Add(list, "");
                });
                // MessageOpen waits 300 ms first, so a box raised by the repeated or empty code
                // has time to appear.
                Assert.False(ui.MessageOpen());
                Assert.Equal(new[] { "sh600000" }, ui.Do(() => Ui.Rows(list, "code")));
            }
        }

        [Fact]
        public void Manual_refresh_fetches_new_prices_and_needs_a_share()
        {
            using (Ui ui = new Ui())
            {
                Form2 list = Open(ui, out _);
                ui.Post(() => Ui.Get<Button>(list, "REFLASH_BUTTON").PerformClick());
                Assert.Equal("至少添加一个自选股", ui.Answer());
                ui.Do(() => Ui.Add(list, "600000"));
                Market.Open("8.25");
                Press(ui, list, "REFLASH_BUTTON");
                Assert.Equal(new[] { "sh600000 浦发银行 8.25 10% 0.75" }, ui.Do(() => Ui.Rows(list, quote)));

                // An answer read in several chunks keeps a name whose bytes two chunks share.
                ui.Do(() => Array.ForEach(Market.More, share => Ui.Add(list, share.Split(' ')[0])));
                Press(ui, list, "REFLASH_BUTTON");
                // sz000001 is the last share of More: 11.50 to 11.32 gives -0.18 and -1.57.
                Assert.Equal("sz000001 平安银行 11.32 -1.57% -0.18", ui.Do(() => Ui.Rows(list, quote).Last()));

                // The market update keeps the quote that it fetched.
                ui.Do(() => list.upd.updata_data());
                Assert.Equal("sh600742 一汽富维", ui.Do(() => list.upd.WatchList.Last().G_CODE + " " + list.upd.WatchList.Last().G_NAME));
            }
        }

        [Fact]
        public void Auto_refresh_runs_until_stopped_or_until_a_refresh_fails()
        {
            using (Ui ui = new Ui())
            {
                Form2 list = Open(ui, out _, "600000");
                Button button = Ui.Get<Button>(list, "auto_reflash_button");
                TextBox interval = Ui.Get<TextBox>(list, "auto_ref_time");
                Press(ui, list, "auto_reflash_button");
                Assert.Equal("停止刷新", ui.Do(() => button.Text));
                Assert.False(ui.Do(() => interval.Enabled));
                Market.Open("8.25");
                // The price changed only in the data file, so seeing 8.25 within 5 seconds shows
                // that a timed fetch ran.
                ui.Until(() => Ui.Rows(list, "now_price")[0] == "8.25", "an automatic refresh", 5000);

                Press(ui, list, "auto_reflash_button");
                Assert.Equal("自动刷新", ui.Do(() => button.Text));
                Market.Open("7.65");
                // With refresh stopped and the data back at 7.65, the grid still showing 8.25
                // after 2.5 seconds shows that no fetch ran.
                System.Threading.Thread.Sleep(2500);
                Assert.Equal("8.25", ui.Do(() => Ui.Rows(list, "now_price")[0]));

                Press(ui, list, "auto_reflash_button");
                // The box is answered inside Down, while the proxy still points at a dead port, so
                // the failing fetch is the one that switches auto refresh off.
                Market.Down(() => Assert.Equal("网络连接失败", ui.Answer()));
                ui.Until(() => button.Text == "自动刷新" && interval.Enabled, "auto refresh switched off");
            }
        }

        [Fact]
        public void The_gain_needs_both_cost_and_position_and_follows_the_position_sign()
        {
            using (Ui ui = new Ui())
            {
                Form2 list = Open(ui, out _, "600000", "000002", "600036");
                ui.Do(() =>
                {
                    Ui.Edit(list, 0, "cost_price", "7.00");
                    Ui.Edit(list, 0, "position_num", "100");
                    Ui.Edit(list, 1, "cost_price", "10");
                    Ui.Edit(list, 1, "position_num", "-100");
                    Ui.Edit(list, 2, "cost_price", "30");
                });
                Press(ui, list, "REFLASH_BUTTON");
                // (7.65 - 7.00) x 100 = 65.00 and 0.65 / 7.00 = 9.29%. For the negative position,
                // (9.45 - 10) x -100 = 55.00 and 5.50%. sh600036 has a cost but no position, so
                // both are 0.
                Assert.Equal(new[] { "sh600000 65.00 9.29%", "sz000002 55.00 5.50%", "sh600036 0 0%" },
                    ui.Do(() => Ui.Rows(list, "code", "total_increase_value", "total_increase_rate")));
            }
        }

        [Fact]
        public void The_strip_shows_the_ticked_shares_in_turn_in_their_limit_colours()
        {
            using (Ui ui = new Ui())
            {
                Form1 strip;
                Form2 list = Open(ui, out strip, "600000", "000002", "600036");
                ui.Do(() =>
                {
                    // Under a window manager Mono raises no Activated when the strip comes back.
                    Ui.Unhook(strip, "Activated", "Form1_Activated");
                    // sh600000 at 7.65 is above its top of 7.5 and sz000002 at 9.45 is below its
                    // base of 9.5. Only these two rows are ticked, so sh600036 never shows on the
                    // strip.
                    Ui.Edit(list, 0, "set_top_price", "7.5");
                    Ui.Edit(list, 1, "set_base_price", "9.5");
                    Ui.Grid(list).Rows[0].Cells["choose_item"].Value = true;
                    Ui.Grid(list).Rows[1].Cells["choose_item"].Value = true;
                    list.font_color_default = Color.Black;
                    list.font_color_up = Color.Red;
                    list.font_color_down = Color.Blue;
                    list.Close();
                });
                Timer timer = Ui.Get<Timer>(strip, "reflash_timer_main");
                ui.Until(() => strip.Visible && timer.Enabled, "the strip and its refresh back");

                Label display = Ui.Get<Label>(strip, "display_lable");
                Func<string> refresh = () => ui.Do(() =>
                {
                    // Stopping the timer leaves only the six manual ticks to move the display; by
                    // the results below, six ticks move it on to the next ticked share.
                    timer.Enabled = false;
                    for (int tick = 0; tick < 6; tick++)
                    {
                        Ui.Call(strip, "reflash_timer_main_Tick", timer, EventArgs.Empty);
                    }
                    return display.Text + " " + display.ForeColor.Name;
                });
                // The share above its top shows in font_color_up and the one below its base in
                // font_color_down; the turn then comes back to sh600000.
                Assert.Equal("sh600000：7.65(2%  0.15) Red", refresh());
                ui.Do(() =>
                {
                    Assert.Equal("sh600000浦发银行  最新：7.65 涨幅：2% 涨跌：0.15", Ui.Get<ToolTip>(strip, "dis_msg_tip").GetToolTip(display));
                    Assert.Equal("sh600000浦发银行  最新：7.65 涨幅：2% 涨跌：0.15\r\nsz000002万科A  最新：9.45 涨幅：-3.57% 涨跌：-0.35\r\n",
                        Ui.Get<ToolTip>(strip, "show_toolTip1").GetToolTip(Ui.Get<Label>(strip, "click_label1")));
                    Assert.Equal("达到上限 浦发银行 \r\n达到下限 万科A ", Ui.Get<NotifyIcon>(strip, "desktop_notifyIcon").Text);
                    Assert.Equal((short)3, Ui.Get<short>(typeof(Form1), "work_mode"));
                });
                Assert.Equal("sz000002：9.45(-3.57%  -0.35) Blue", refresh());
                Assert.Equal("sh600000：7.65(2%  0.15) Red", refresh());
                ui.Do(() => Ui.Get<NotifyIcon>(strip, "desktop_notifyIcon").Visible = false);
            }
        }

        [Fact]
        public void Without_the_server_the_list_says_so_and_keeps_its_values()
        {
            using (Ui ui = new Ui())
            {
                Form2 list = Open(ui, out _, "600000");
                Market.Open("8.25");
                Market.Down(() =>
                {
                    ui.Post(() => Ui.Get<Button>(list, "REFLASH_BUTTON").PerformClick());
                    Assert.Equal("网络连接失败", ui.Answer());
                });
                // The file says 8.25 yet the row keeps 7.65, so a failed fetch leaves the grid as
                // it was.
                Assert.Equal(new[] { "sh600000 浦发银行 7.65 2% 0.15" }, ui.Do(() => Ui.Rows(list, quote)));
            }
        }
    }
}
