/*
 * Runs a small borderless, always-on-top strip that shows one watched share at a time, plus a tray
 * icon that signals price limits. Form1_Load reads the watch list and colours through the ini
 * reader and starts a timer. Each tick blinks the tray icon according to work_mode. Every sixth
 * tick it refreshes data through upd, rebuilds check_info from the checked shares, colours the
 * strip against their limits, sets work_mode and the tooltips, and advances now_num. ShowDesktop
 * stops the timer, hides the strip and opens Form2 modally with the shared upd and colours;
 * Form1_Activated then takes Form2's upd back and restarts the timer on OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
namespace stock
{
    public partial class Form1 : Form
    {
        private Point mouseOff;//鼠标移动位置变量
        private bool leftFlag;//标签是否为左键
        /// <summary>
        /// Holds WatchList and the refresh call; ShowDesktop hands this same object to Form2, and
        /// Form1_Activated replaces it with Form2's.
        /// </summary>
        public updata upd = new updata();
        public static Form2 form2;
        /// <summary>
        /// Slot 0 is the default colour, slot 1 the colour for reaching the upper limit and slot 2
        /// the colour for the lower limit, matching how ShowDesktop copies them into Form2.
        /// </summary>
        public Color[] Font_Color = new Color[3];
        /// <summary>
        /// Checked shares from the latest refresh, packed from index 0; only the first check_num
        /// slots are rewritten on each pass.
        /// </summary>
        Info[] check_info = new Info[100];
        /// <summary>
        /// Counts timer ticks between data refreshes.
        /// </summary>
        private static uint nTime = 0;
        /// <summary>
        /// Index in check_info of the share shown on the strip; it is kept between ticks so the
        /// display rotates through the checked shares.
        /// </summary>
        private static short now_num = 0;
        /// <summary>
        /// Set while scanning for shares that reached their upper limit, and cleared again when
        /// work_mode is chosen.
        /// </summary>
        private static bool up_flag = false;
        private static bool down_flag = false;
        /// <summary>
        /// Takes values 0 to 3 and picks the icon pair the timer blinks; it is set by the limit
        /// scan.
        /// </summary>
        private static short work_mode = 0;
        /// <summary>
        /// Flips on every tick so the tray icon alternates between the two icons of the current
        /// mode.
        /// </summary>
        private static bool iconFlag = false;
        public Form1()
        {
            InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            //显示说明泡泡
            this.desktop_notifyIcon.ShowBalloonTip(1000, "开始说明",
                                                "1.双击“◆”，退出程序\r\n" +
                                                "2.右击“◆”，进入自选股列表\r\n" +
                                                "3.单击拖动“◆”可移动位置\r\n" +
                                                "4.鼠标悬停“◆”，可查看详细信息",
                                                ToolTipIcon.None);
           
            //调用ini方法读取数据
            ini ini_file = new ini();
            List<Info> LIST = ini_file.read_ini_file();
            // If the file gives nothing back, WatchList is left at the default from updata.
            if (LIST != null)
            {
                upd.WatchList = LIST;
            }
            // Font_Color is replaced by whatever the colour reader returns, and ShowDesktop checks
            // it for null before use.
            Font_Color = ini_file.read_color_ini_file();
            //启动刷新计时器
            reflash_timer_main.Enabled = true;
        }//End

        //========================鼠标方法=============================
        private void click_label1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated grab point, shifted by a further 15 and 10 pixels, so
                // MouseMove can place the form relative to the cursor; pressing at label point
                // (5,3) gives (-20,-13), and with the cursor at screen (500,300) the form moves to
                // (480,287).
                mouseOff = new Point(-e.X-15, -e.Y-10); 
                leftFlag = true;                  //开启拖动标志
            }
        }
        private void click_label1_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Uses the cursor's screen position rather than e.X/e.Y, because the label moves
                // with the form and its relative coordinates change during the drag.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }
        private void click_label1_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Ends the drag, so later mouse moves without the left button held no longer move
                // the form.
                leftFlag = false;
            }
        }
        private void click_label1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Only the right button opens the list dialog, and any exception from it is
                // discarded by the empty catch.
                if (e.Button == MouseButtons.Right)
                {
                    ShowDesktop();
                }
            }
            catch { }
        }
        private void click_label1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Hides the tray icon before Environment.Exit so that it does not stay in the tray
                // after the process ends.
                this.desktop_notifyIcon.Visible = false;
                Environment.Exit(0);
            }
        }
        private void reflash_timer_main_Tick(object sender, EventArgs e)
        {
            short check_num = 0;
            string tip = "";
            // Every tick swaps the tray icon within the pair for the current work_mode: mode 0
            // shows s_black in both phases, so it stays steady; mode 1 alternates x_green and
            // x_black, mode 2 s_red and s_black, and mode 3 s_red and x_green; any other value
            // leaves the icon as it is.
            switch (work_mode)
            {
                case 0:
                    if (iconFlag)
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.s_black;
                        iconFlag = !iconFlag;
                    }
                    else
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.s_black;
                        iconFlag = !iconFlag;
                    }
                    break;
                case 1:
                    if (iconFlag)
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.x_green;
                        iconFlag = !iconFlag;
                    }
                    else
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.x_black;
                        iconFlag = !iconFlag;
                    }
                    break;
                case 2:
                    if (iconFlag)
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.s_red;
                        iconFlag = !iconFlag;
                    }
                    else
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.s_black;
                        iconFlag = !iconFlag;
                    }
                    break;
                case 3:
                    if (iconFlag)
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.s_red;
                        iconFlag = !iconFlag;
                    }
                    else
                    {
                        this.desktop_notifyIcon.Icon = stock.Properties.Resources.x_green;
                        iconFlag = !iconFlag;
                    }
                    break;
                default:
                    break;
            }
            //======================显示工作========================
            if (form2 != null)
            {
                // Resets both labels to the default colour on every tick, so an alert colour set
                // during a refresh lasts only until the next tick.
                this.click_label1.ForeColor = form2.font_color_default;
                this.display_lable.ForeColor = form2.font_color_default;
            }
            // Called on every tick to keep the strip above other windows.
            this.BringToFront();
            this.TopMost = true;
            //=====================数据读取工作========================
            if (++nTime > 5)
            {
                // With the 500 ms interval set for this timer, nTime reaches 6 on every sixth
                // tick, so data refreshes about every 3 seconds.
                nTime = 0;
                // Form1_Activated can replace upd, so it is checked before each refresh; an empty
                // list skips the refresh.
                if ((upd != null) && (upd.WatchList.Count > 0))
                {
                    // The shares are rebuilt only when Once_Flash_Act returns true; otherwise the
                    // strip keeps its last text.
                    if (upd.Once_Flash_Act())
                    {
                        // Copies each checked share into check_info from index 0 and appends one
                        // tooltip line per share to tip.
                        for (short i = 0; i < upd.WatchList.Count; i++)
                        {
                            if (upd.WatchList[i].G_IS_CHECK)
                            {
                                check_info[check_num] = upd.WatchList[i];
                                tip += check_info[check_num].G_CODE + check_info[check_num].G_NAME+
                                       "  最新：" + check_info[check_num].G_NOW_PRICE + 
                                       " 涨幅：" + check_info[check_num].G_INCREASE_RATE+
                                       " 涨跌：" + check_info[check_num].G_INCREASE_VALUE + "\r\n";
                                check_num++;
                            }
                        }
                        // Wraps the rotation: with 3 checked shares, now_num runs 0, 1, 2, and at
                        // 3 it is reset to 0.
                        if (now_num >= check_num)
                        {
                            now_num = 0;
                        }
                        if (check_info[now_num] != null)
                        {
                            // The upper limit is tested first and applies only when it is above
                            // zero, so a zero limit turns it off; with max 10, min 12 and price 11
                            // both conditions match and the up colour wins.
                            if (check_info[now_num].G_NOW_PRICE >= check_info[now_num].G_SET_MAX_VALUE && check_info[now_num].G_SET_MAX_VALUE > 0)
                            {
                                this.click_label1.ForeColor = form2.font_color_up;
                                this.display_lable.ForeColor = form2.font_color_up;
                            }
                            else if (check_info[now_num].G_NOW_PRICE <= check_info[now_num].G_SET_MIN_VALUE && check_info[now_num].G_SET_MIN_VALUE > 0)
                            {
                                this.click_label1.ForeColor = form2.font_color_down;
                                this.display_lable.ForeColor = form2.font_color_down;
                            }
                            else
                            {
                                this.click_label1.ForeColor = form2.font_color_default;
                                this.display_lable.ForeColor = form2.font_color_default;
                            }
                            //=================以下是icon工作部分================
                            String desp_max = " ";
                            String desp_min = " ";
                            // Scans every checked share, not just the displayed one, and collects
                            // the names that reached a limit for the tray text.
                            for (short j = 0; j < check_num; j++)
                            {
                                if ((check_info[j].G_SET_MAX_VALUE != 0) && (check_info[j].G_NOW_PRICE >= check_info[j].G_SET_MAX_VALUE))
                                {
                                    desp_max += check_info[j].G_NAME;
                                    desp_max += " ";
                                    up_flag = true;
                                }
                                if ((check_info[j].G_SET_MIN_VALUE != 0) && (check_info[j].G_NOW_PRICE <= check_info[j].G_SET_MIN_VALUE))
                                {
                                    desp_min += check_info[j].G_NAME;
                                    desp_min += " ";
                                    down_flag = true;
                                }                            
                            }
                            // Both limits reached selects mode 3, only the upper limit mode 2,
                            // only the lower limit mode 1 and neither mode 0; clearing the flags
                            // here means the next refresh starts them from false.
                            if (up_flag && down_flag)
                            {
                                up_flag = false;
                                down_flag = false;
                                work_mode = 3;
                                desktop_notifyIcon.Text = "达到上限" + desp_max +
                                                            "\r\n达到下限" + desp_min;
                            }
                            else if (up_flag)
                            {
                                up_flag = false;
                                work_mode = 2;
                                desktop_notifyIcon.Text = "达到上限" + desp_max;
                            }
                            else if (down_flag)
                            {
                                down_flag = false;
                                work_mode = 1;
                                desktop_notifyIcon.Text = "达到下限" + desp_min;
                            }
                            else
                            {

                                work_mode = 0;
                                desktop_notifyIcon.Text = "未到达上下限";
                            }
                            //=================以上是icon工作部分================

                            this.display_lable.Text = check_info[now_num].G_CODE + "：" + check_info[now_num].G_NOW_PRICE + 
                                                      "(" + check_info[now_num].G_INCREASE_RATE +
                                                      "  " + check_info[now_num].G_INCREASE_VALUE + ")";
                            // The display label's tooltip holds the full line for the shown share,
                            // while the diamond's tooltip lists every checked share.
                            this.dis_msg_tip.SetToolTip(this.display_lable, check_info[now_num].G_CODE + check_info[now_num].G_NAME +
                                       "  最新：" + check_info[now_num].G_NOW_PRICE +
                                       " 涨幅：" + check_info[now_num].G_INCREASE_RATE +
                                       " 涨跌：" + check_info[now_num].G_INCREASE_VALUE);
                            this.show_toolTip1.SetToolTip(this.click_label1, tip);
                        }// if (check_info[now_num] != null)
                        // This advances to the next share after the current one has been drawn.
                        // The next refresh shows the next checked share, and the check above wraps
                        // the index back to the start.
                        now_num++;
                    }// if (upd.Once_Flash_Act())
                    
                }
            }//控制秒级别刷新
            
        }
        /// <summary>
        /// Runs on activation and is also called directly from ShowDesktop; it adopts Form2's upd
        /// and restarts the timer only when the dialog ended with OK.
        /// </summary>
        private void Form1_Activated(object sender, EventArgs e)
        {
            this.BringToFront();
            if (form2 != null && upd != null)
            {
                upd = form2.upd;
                if (form2.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    reflash_timer_main.Enabled = true;
                }
            
            }
        }
        /// <summary>
        /// Follows the same exit path as a left double-click on the diamond or on the tray icon.
        /// </summary>
        private void outToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.desktop_notifyIcon.Visible = false;
            Environment.Exit(0);
        }
        private void desktop_notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this.desktop_notifyIcon.Visible = false;
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// A left click on the tray icon opens the list dialog, as a right click on the diamond
        /// does.
        /// </summary>
        private void desktop_notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ShowDesktop();
            }
        }
        /// <summary>
        /// Stops the refresh timer and hides the strip while Form2 is open; Form2 is created on
        /// first use or after it has been disposed, and is reused otherwise.
        /// </summary>
        private void ShowDesktop()
        {
            if (form2 == null || form2.IsDisposed)
            {
                this.reflash_timer_main.Enabled = false;
                form2 = new Form2();
                form2.Activate();
                this.Hide();
                // The dialog receives this instance's list object, so the edits and the data
                // refresh both work on what upd points to.
                form2.upd = this.upd;
                // The colours are copied only when the reader returned an array; otherwise Form2
                // keeps its own values.
                if (this.Font_Color != null)
                {
                    form2.font_color_default = Font_Color[0];
                    form2.font_color_up = Font_Color[1];
                    form2.font_color_down = Font_Color[2];
                }

                // If the dialog ends with anything but OK, the strip stays hidden and the timer
                // stays off; any exception is discarded.
                try
                {
                    // ShowDialog blocks until the dialog closes. Form1_Activated restarts the
                    // timer; it is called here too, as Mono raises no Activated when the strip
                    // is shown again.
                    if (form2.ShowDialog() == DialogResult.OK)
                    {                      
                        this.Show();
                        this.Form1_Activated(this, EventArgs.Empty);
                    }
                }
                catch
                { }
            }
            else
            {
                // The reused dialog is given the current upd again and restored from minimized
                // before it is shown modally.
                this.reflash_timer_main.Enabled = false;
                form2.upd = this.upd;
                form2.WindowState = FormWindowState.Normal;
                form2.Activate();
                this.Hide();
                try
                {
                    if (form2.ShowDialog() == DialogResult.OK)
                    {
                        this.Show();
                        this.Form1_Activated(this, EventArgs.Empty);
                    }
                }
                catch
                { }
            }
        }
    }//End partial class
}//End namespace
