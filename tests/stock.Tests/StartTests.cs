/*
 * Checks the first start: the strip's placeholder text, tray icon and timer, the trial count kept
 * in the registry keys that Fresh clears, and the 注册 dialog refusing a wrong code. Steps that open
 * a dialog are posted and the dialog is then answered.
 */
using System.Windows.Forms;
using Xunit;

namespace stock.Tests
{
    /// <summary>The three windows: the strip, 自选股列表 with its trial check, and 注册.</summary>
    public class StartTests
    {
        [Fact]
        public void The_strip_loads_with_its_text_and_tray_icon()
        {
            Ui.Fresh();
            using (Ui ui = new Ui())
            {
                Form1 strip = ui.Show<Form1>();
                ui.Do(() =>
                {
                    Assert.Equal("◆", Ui.Get<Label>(strip, "click_label1").Text);
                    // The placeholder shown before any share is loaded.
                    Assert.Equal("sz000000 : 00.00(00.00%  00.00)", Ui.Get<Label>(strip, "display_lable").Text);
                    NotifyIcon icon = Ui.Get<NotifyIcon>(strip, "desktop_notifyIcon");
                    Assert.NotNull(icon.Icon);
                    Assert.True(icon.Visible);
                    Assert.True(Ui.Get<Timer>(strip, "reflash_timer_main").Enabled);
                    icon.Visible = false;
                });
            }
        }

        [Fact]
        public void A_right_click_on_the_strip_opens_the_list_with_the_trial_count()
        {
            Ui.Fresh();
            using (Ui ui = new Ui())
            {
                Form1 strip = ui.Show<Form1>();
                ui.Post(() => Ui.Call(strip, "click_label1_MouseClick", strip, Ui.Click(MouseButtons.Right)));
                Form2 list = ui.Wait<Form2>();
                // After Fresh no count is stored, so the first open reports ten tries left and
                // stores a count of 1.
                Assert.Equal("您还可以试用10次！", ui.Answer());
                ui.Do(() =>
                {
                    Assert.Equal("自选股列表", list.Text);
                    Assert.NotNull(list.Icon);
                    Assert.Equal("软件尚未注册，注册后不限次数，点击注册", Ui.Get<LinkLabel>(list, "linkLabel1").Text);
                    Assert.False(strip.Visible);
                });
                Assert.Equal(1, Ui.TrialCount());
                ui.Do(() => list.Close());
                ui.Until(() => strip.Visible, "the strip shown again");
                ui.Do(() => Ui.Get<NotifyIcon>(strip, "desktop_notifyIcon").Visible = false);
            }
        }

        [Fact]
        public void At_the_end_of_the_trial_the_list_asks_to_register()
        {
            // A stored count of 10 uses up the trial: the list reports 0 left and asks to
            // register, and Yes opens Form3 without raising the count.
            Ui.Fresh(10);
            using (Ui ui = new Ui())
            {
                // The list is built directly with a new updata rather than through the strip, and
                // it is posted because ShowDialog blocks.
                ui.Post(() => new Form2 { upd = new updata() }.ShowDialog());
                ui.Wait<Form2>();
                Assert.Equal("您还可以试用0次！", ui.Answer());
                Assert.Equal("试用次数已到！您是否需要注册？", ui.Answer(DialogResult.Yes));
                ui.Wait<Form3>();
                Assert.Equal(10, Ui.TrialCount());
            }
        }

        [Fact]
        public void The_register_dialog_shows_the_machine_code_and_refuses_a_wrong_code()
        {
            Ui.Fresh();
            using (Ui ui = new Ui())
            {
                Form3 register = ui.Show<Form3>();
                ui.Do(() =>
                {
                    Assert.NotEmpty(Ui.Get<TextBox>(register, "machine_textBox").Text);
                    Ui.Get<TextBox>(register, "register_textBox").Text = "wrong";
                });
                ui.Post(() => Ui.Get<Button>(register, "register_button").PerformClick());
                Assert.Equal("注册码错误！", ui.Answer());
                // A wrong code leaves the dialog shown and not disposed.
                Assert.True(ui.Do(() => register.Visible && !register.IsDisposed));
            }
        }
    }
}
