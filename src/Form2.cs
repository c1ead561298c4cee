/*
 * Manages a stock watch list held by upd, which the caller must assign before the form loads,
 * because Form2_Load dereferences it without a null check. Adding a code, deleting a row and
 * editing a cell all end the same way: the shared bindsource is pointed at upd.WatchList again,
 * the grid is rebound, and the whole list is written through a lazily created ini object. Prices
 * come from upd.Once_Flash_Act, which is called on load, by the refresh button and by the timer.
 * The first time the form is shown, it checks registration and a trial counter in the registry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.IO.Ports;
using Microsoft.Win32;

namespace stock
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Number of trial starts allowed; Form2_Shown compares it with the counter stored under
        /// tryTimesDesc at backboneAddress.
        /// </summary>
        private int tryTimes = 10;
        private string tryTimesDesc = "TryTimes";
        /// <summary>
        /// Full path given to Registry.GetValue and SetValue, so the trial counter lives under
        /// HKEY_LOCAL_MACHINE, while the registration check reads subkeys under HKEY_CURRENT_USER.
        /// </summary>
        private string backboneAddress = "HKEY_LOCAL_MACHINE\\SOFTWARE\\BACKBONE";

        /// <summary>
        /// Created by whichever handler writes first, then reused for both list and color writes.
        /// </summary>
        private ini ini_file;

        public Form2()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Copies checkbox state into the list before the dialog returns; a pending edit is
        /// committed first so the cells reflect the user's last click.
        /// </summary>
        private void Form2_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.dataGridView1.IsCurrentCellDirty)
            {
                this.dataGridView1.CommitEdit(System.Windows.Forms.DataGridViewDataErrorContexts.Commit);
            }

            if (this.dataGridView1.Rows.Count > 0)
            {
                // Grid row index is used directly as the index into WatchList, so the rows must
                // stay in list order.
                for (int row = 0; row < this.dataGridView1.Rows.Count; row++)
                {
                    // EditedFormattedValue of a checkbox cell is a bool, so ToString gives "True"
                    // or "False". Only rows reading "True" are written, and each such row rebinds
                    // the grid.
                    String IfCheck = this.dataGridView1.Rows[row].Cells["choose_item"].EditedFormattedValue.ToString();
                    if (IfCheck == "True")
                    {
                        upd.WatchList[row].G_IS_CHECK = true;

                        bindsource.ResetBindings(true);
                        bindsource.DataSource = upd.WatchList;
                        this.dataGridView1.DataSource = bindsource;
                    }
                }
            }
            // Makes the caller's ShowDialog return OK however the form was closed.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        public updata upd = null;

        /// <summary>
        /// Adds the typed code, then rebinds and saves. Empty input skips the add but still rebinds
        /// the grid and rewrites the ini file.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (upd == null)
            {
                return;
            }

            String input_code = this.textBox1.Text;

            if((input_code != null) && (input_code != ""))
            {
                // Only codes of six or eight characters are accepted; any other length shows a
                // message and changes nothing.
                if((input_code.Length != 6) && (input_code.Length != 8))
                {
                    MessageBox.Show("暂时只支持沪深股");
                    return;                  
                }
                // A bare code gets an exchange prefix chosen by its first digit, so "600000"
                // becomes "sh600000" and "000002" becomes "sz000002". An eight-character code such
                // as "sz000002" starts with a letter, matches neither branch and passes on
                // unchanged, as does a six-digit code starting with 4, 7 or 8.
                if ((input_code[0] == '6') || (input_code[0] == '9') || (input_code[0] == '5'))
                {
                    input_code = "sh" + input_code;
                }
                else if ((input_code[0] == '0') || (input_code[0] == '2') || (input_code[0] == '3') || (input_code[0] == '1'))
                {
                    input_code = "sz" + input_code;
                }              
                upd.updata_data(input_code);
            }


            bindsource.ResetBindings(true);
            bindsource.DataSource = upd.WatchList;
            this.dataGridView1.DataSource = bindsource;
 
            if (this.ini_file == null)
            {
                this.ini_file = new ini();
            }
            this.ini_file.write_ini_file(upd.WatchList);          
        }

        /// <summary>
        /// Posted from CellValueChanged through BeginInvoke, which is why it has an EventHandler
        /// signature. It rebinds and saves the list so an edited cell value reaches the ini file.
        /// </summary>
        private void clean_Zixuangu(object sender, EventArgs e)
        {
            if (upd != null)
            {
                bindsource.ResetBindings(true);
                bindsource.DataSource = upd.WatchList;
                this.dataGridView1.DataSource = bindsource;
                if (this.ini_file == null)
                {
                    this.ini_file = new ini();
                }
                this.ini_file.write_ini_file(upd.WatchList);    
            }
        }
        /// <summary>
        /// Shows the three current font colors on the sample labels, then fetches prices once and
        /// binds the grid, but only when the list has entries.
        /// </summary>
        private void Form2_Load(object sender, EventArgs e)
        {

            this.label3.ForeColor = this.font_color_default;
            this.label4.ForeColor = this.font_color_up;
            this.label5.ForeColor = this.font_color_down;

            if ((upd.WatchList != null) && (upd.WatchList.Count != 0))
            {          
                upd.Once_Flash_Act();
             
                bindsource.ResetBindings(true);
                bindsource.DataSource = upd.WatchList;
                this.dataGridView1.DataSource = bindsource;
            }   
        }

        /// <summary>
        /// Deletes the row when the clicked cell is a delete button. A header click gives RowIndex
        /// -1, and an empty cell gives a null Value; both throw and are ignored by the empty catch,
        /// as is any failure while saving.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                String cell_text = this.dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();

                if (cell_text == "删除")
                {
                    // Remove from the list before rebinding, so the grid and the ini file both
                    // drop the row. The binding source holds the same list and moves its position
                    // back in range; Mono's grid fails on a position past the end.
                    bindsource.RemoveAt(e.RowIndex);          
                    
                    bindsource.ResetBindings(true);
                    bindsource.DataSource = upd.WatchList;
                    this.dataGridView1.DataSource = bindsource;

                    if (this.ini_file == null)
                    {
                        this.ini_file = new ini();
                    }
                    this.ini_file.write_ini_file(upd.WatchList);            
                }
            }
            catch
            {  
            
            }   
        }

        /// <summary>
        /// A null list does nothing; an empty list only shows a prompt.
        /// </summary>
        private void REFLASH_BUTTON_Click(object sender, EventArgs e)
        {          
            if (upd.WatchList != null)
            {
                if (upd.WatchList.Count != 0)
                {
                    upd.Once_Flash_Act();
                   
                    bindsource.ResetBindings(true);
                    bindsource.DataSource = upd.WatchList;
                    this.dataGridView1.DataSource = bindsource;      
                }
                else
                {
                    MessageBox.Show("至少添加一个自选股");
                }
            }
        }

        /// <summary>
        /// Static, so every Form2 instance shares one binding source; each rebind resets it and
        /// points it at upd.WatchList again.
        /// </summary>
        public static BindingSource bindsource = new BindingSource();

        /// <summary>
        /// Toggles auto refresh for the timer. The interval box is disabled while auto refresh is
        /// on, so the timer keeps reading the same value.
        /// </summary>
        private void auto_reflash_button_Click(object sender, EventArgs e)
        {
            if (upd.WatchList == null)
            {
                return;
            }

            if (upd.WatchList.Count != 0)
            {
                if (auto_ref_flag == false)
                {
                    this.auto_reflash_button.Text = "停止刷新";
                    auto_ref_flag = true;
                    auto_ref_time.Enabled = false;
                }
                else
                {
                    this.auto_reflash_button.Text = "自动刷新";
                    auto_ref_flag = false;
                    auto_ref_time.Enabled = true;
                }
            }
            else
            {

                MessageBox.Show("至少添加一个自选股");
            }
        }

        bool auto_ref_flag = false;
        /// <summary>
        /// Runs every 1000 ms. While auto refresh is on, nTime counts ticks and a refresh happens
        /// once the count passes the interval, so N gives a refresh every N+1 seconds. With "1",
        /// tick one sets nTime to 1 and returns; tick two sets it to 2, refreshes and resets. Text
        /// that is not an Int16, such as "abc" or "40000", skips the tick without counting, while
        /// "0" or a negative value refreshes on every tick.
        /// </summary>
        private void ref_timer_Tick(object sender, EventArgs e)
        {
            Int16 iARF_Time; //get auto reflesh time
            if (!Int16.TryParse(this.auto_ref_time.Text, out iARF_Time))
            {
                return;
            }
            if (auto_ref_flag == false)
            {
                return;
            }

            ++nTime;

            if (nTime <= iARF_Time)
            {
                return;
            }

            nTime = 0;
            if (upd != null)
            {
                // A failed fetch switches auto refresh off and restores the button and the
                // interval box.
                bool ret = upd.Once_Flash_Act();
                if (ret)
                {
                    bindsource.ResetBindings(true);
                    bindsource.DataSource = upd.WatchList;
                    this.dataGridView1.DataSource = bindsource;
                }
                else
                {
                    this.auto_reflash_button.Text = "自动刷新";
                    auto_ref_flag = false;
                    auto_ref_time.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Static, so the tick count carries over between openings of the form.
        /// </summary>
        private static uint nTime = 0;      
        /// <summary>
        /// The three color handlers differ only in which color and sample label they change. Each
        /// saves all three colors as one array in the order default, up, down.
        /// </summary>
        private void set_color_button_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.font_color_default = colorDialog1.Color;
                this.label3.ForeColor = colorDialog1.Color;

                if (this.ini_file == null)
                {
                    this.ini_file = new ini();
                }

                System.Drawing.Color[] buf = new System.Drawing.Color[3];
                buf[0] = this.font_color_default;
                buf[1] = this.font_color_up;
                buf[2] = this.font_color_down;
                this.ini_file.write_color_ini_file(buf); 
            }
            else
            {
                return;
            }          
        }

        /// <summary>
        /// Public so other code can set them before load; Form2_Load copies them onto the sample
        /// labels.
        /// </summary>
        public System.Drawing.Color font_color_default = Color.Black;
        public System.Drawing.Color font_color_up = Color.Black;
        public System.Drawing.Color font_color_down = Color.Black;

        private void set_up_color_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.font_color_up = colorDialog1.Color;
                this.label4.ForeColor = colorDialog1.Color;

                if (this.ini_file == null)
                {
                    this.ini_file = new ini();
                }

                System.Drawing.Color[] buf = new System.Drawing.Color[3];
                buf[0] = this.font_color_default;
                buf[1] = this.font_color_up;
                buf[2] = this.font_color_down;
                this.ini_file.write_color_ini_file(buf); 
 
            }
            else
            {
                return;
            }

        }

        private void set_down_color_Click(object sender, EventArgs e)
        {
            if (this.colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.font_color_down = colorDialog1.Color;
                this.label5.ForeColor = colorDialog1.Color;

                if (this.ini_file == null)
                {
                    this.ini_file = new ini();
                }

                System.Drawing.Color[] buf = new System.Drawing.Color[3];
                buf[0] = this.font_color_default;
                buf[1] = this.font_color_up;
                buf[2] = this.font_color_down;
                this.ini_file.write_color_ini_file(buf); 
            }
            else
            {
                return;
            }

        }

        /// <summary>
        /// Handling this event, even with an empty body, stops the grid from showing its default
        /// error dialog for bad cell values.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Colors rows by the text of the change values. Today's change colors the whole row: "0"
        /// or "0.00" is black, a leading "-" such as "-0.35" is lime green, and anything else such
        /// as "1.20" is red. The total change then overrides its own two cells by the same rule. A
        /// null cell value throws, and the message is shown on each repaint.
        /// </summary>
        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            DataGridViewRow row;
            row = this.dataGridView1.Rows[e.RowIndex];
            try
            {
                if (row.Cells["increase_value"].Value.ToString() == "0" || row.Cells["increase_value"].Value.ToString() == "0.00")
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Black;
                }
                else if (row.Cells["increase_value"].Value.ToString().StartsWith("-"))
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.LimeGreen;
                }
                else
                {
                    row.DefaultCellStyle.ForeColor = System.Drawing.Color.Red;
                }

                if (row.Cells["total_increase_value"].Value.ToString() == "0" || row.Cells["total_increase_value"].Value.ToString() == "0.00")
                {
                    row.Cells["total_increase_value"].Style.ForeColor = System.Drawing.Color.Black;
                    row.Cells["total_increase_rate"].Style.ForeColor = System.Drawing.Color.Black;    
                }
                else if (row.Cells["total_increase_value"].Value.ToString().StartsWith("-"))
                {
                    row.Cells["total_increase_value"].Style.ForeColor = System.Drawing.Color.LimeGreen;
                    row.Cells["total_increase_rate"].Style.ForeColor = System.Drawing.Color.LimeGreen;
                }
                else
                {
                    row.Cells["total_increase_value"].Style.ForeColor = System.Drawing.Color.Red;
                    row.Cells["total_increase_rate"].Style.ForeColor = System.Drawing.Color.Red;
                }
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Form3 dlg = new Form3();

            dlg.ShowDialog();
        }
        /// <summary>
        /// Static, so the registration and trial check in Form2_Shown runs only once per process.
        /// </summary>
        private static bool first_showen = false;

        /// <summary>
        /// Enter in the code box acts like the add button; marking the key handled stops further
        /// processing of it.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                this.button1_Click(sender, e);
                e.Handled = true;
            }
        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Posted, so the grid rebinds after the edit has ended; a rebind inside the edit makes
            // Mono's grid commit the same edit again, without end.
            this.BeginInvoke(new EventHandler(this.clean_Zixuangu), sender, e);
        }

        /// <summary>
        /// The software counts as registered when any subkey of
        /// HKEY_CURRENT_USER\SOFTWARE\BACKBONE\BACKBONE.INI, created if absent, has the name
        /// returned by softReg.GetRNum. In that case the link is disabled and no trial counting
        /// happens.
        /// </summary>
        private void Form2_Shown(object sender, EventArgs e)
        {
            if (first_showen == true)
            {
                return;  
            }
            
            first_showen = true;

            RegistryKey myKey = Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("BACKBONE").CreateSubKey("BACKBONE.INI");
            string[] keyname = myKey.GetSubKeyNames();
            foreach (string sname in keyname)
            {
                if (sname == softReg.GetRNum())
                {
                    linkLabel1.Text = "软件已注册，祝您收益长红，牛气冲天！";
                    linkLabel1.Enabled = false;
                    return;
                }
            }

            linkLabel1.Text = "软件尚未注册，注册后不限次数，点击注册";
            linkLabel1.Enabled = true;

            // GetValue returns null when the key path does not exist and the default 0 when the
            // value is absent, so a first run counts as zero uses.
            object value = Registry.GetValue(backboneAddress, tryTimesDesc, 0);
            int trytimes = 0;

            if (value != null)
            {
                trytimes = (int)Registry.GetValue(backboneAddress, tryTimesDesc, 0);
            }

            try
            {
                // Shows the uses left, never below zero: a stored count of 3 shows 7, and a count
                // of 12 shows 0.
                int trytimesleft = tryTimes - trytimes;
                MessageBox.Show("您还可以试用" + (trytimesleft >= 0 ? trytimesleft : 0) + "次！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch
            {
                MessageBox.Show("欢迎使用本软件！", "信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Registry.SetValue(backboneAddress, tryTimesDesc, 0, RegistryValueKind.DWord);
            }

            // Below the limit, the count rises by one and the form stays open; SetValue with an
            // int stores a DWord. At the limit, the user may open the registration dialog;
            // otherwise the application exits.
            if (trytimes < tryTimes)
            {
                Registry.SetValue(backboneAddress, tryTimesDesc, trytimes + 1);
                return;
            }

            DialogResult result = MessageBox.Show("试用次数已到！您是否需要注册？", "信息", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
            {
                Form3.state = false;
                Form3 dlg = new Form3();

                dlg.ShowDialog();
                return;
            }

            Application.Exit();
        }
    }
}
