/*
 * Checks what the two INI files carry across a restart. Each test starts from Fresh, edits the
 * list or the colours through the dialog and closes it, then builds a new Form1 or list that reads
 * the files again. The last test writes broken files by hand and expects an empty list and black
 * text.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace stock.Tests
{
    /// <summary>The watch list and the colours that ini keeps between starts (stubs/kernel32).</summary>
    public class SavedTests
    {
        [Fact]
        public void The_list_as_edited_in_the_dialog_comes_back_at_the_next_start()
        {
            Ui.Fresh();
            Market.Open();
            using (Ui ui = new Ui())
            {
                Form1 strip;
                Form2 list = ui.OpenList(out strip);
                ui.Do(() =>
                {
                    Ui.Add(list, "600000");
                    Ui.Add(list, "000002");
                    Ui.Add(list, "600036");
                    Ui.Edit(list, 0, "set_top_price", "8.1");
                    Ui.Edit(list, 0, "set_base_price", "7.2");
                    Ui.Edit(list, 1, "cost_price", "30.5");
                    Ui.Edit(list, 1, "position_num", "200");
                    // Removing row 2 before the close shows that a deleted share leaves the saved
                    // list as well.
                    Ui.Delete(list, 2);
                });
                Assert.Equal(new[] { "sh600000", "sz000002" }, ui.Do(() => Ui.Rows(list, "code")));
                ui.Do(() => list.Close());

                Form1 next = ui.Show<Form1>();
                // Fields never edited come back as 0: sh600000 has limits but no cost or position,
                // and sz000002 has the reverse.
                Assert.Equal(new[] { "sh600000 8.1 7.2 0 0", "sz000002 0 0 30.5 200" }, ui.Do(() => next.upd.WatchList
                    .Select(i => i.G_CODE + " " + i.G_SET_MAX_VALUE + " " + i.G_SET_MIN_VALUE + " " + i.G_COST_PRICE + " " + i.G_POSITION_NUM)
                    .ToArray()));
            }
        }

        [Fact]
        public void The_three_colours_come_back_at_the_next_start_in_their_order()
        {
            Ui.Fresh();
            Color[] chosen = { Color.FromArgb(0, 128, 255), Color.Red, Color.FromArgb(0, 128, 0) };
            using (Ui ui = new Ui())
            {
                Form1 strip;
                Form2 list = ui.OpenList(out strip);
                // Each button opens colorDialog1 modally, so the colour is set and the click is
                // posted, and the dialog is then closed through its OK button. The assertions
                // expect the colours back in this order.
                string[] buttons = { "set_color_button", "set_up_color", "set_down_color" };
                for (int i = 0; i < 3; i++)
                {
                    Color color = chosen[i];
                    string button = buttons[i];
                    ColorDialog dialog = Ui.Get<ColorDialog>(list, "colorDialog1");
                    ui.Post(() =>
                    {
                        dialog.Color = color;
                        Ui.Get<Button>(list, button).PerformClick();
                    });
                    Button ok = Ui.Get<Button>(dialog, "okButton");
                    ui.Until(() => ok.Visible, "the colour dialog");
                    ui.Do(() => ok.PerformClick());
                    ui.Until(() => !ok.Visible, "the colour dialog to close");
                }
                ui.Do(() => list.Close());

                // Cleared as Fresh clears it, so OpenList gives a list built after the files were
                // written, not the closed one.
                Form1.form2 = null;
                Form2 next = ui.OpenList(out strip);
                Assert.Equal(chosen.Select(c => c.ToArgb()), ui.Do(() => strip.Font_Color.Select(c => c.ToArgb()).ToArray()));
                Assert.Equal(chosen.Select(c => c.ToArgb()), ui.Do(() => new[] { "label3", "label4", "label5" }
                    .Select(l => Ui.Get<Label>(next, l).ForeColor.ToArgb()).ToArray()));
            }
        }

        [Fact]
        public void A_missing_or_damaged_file_gives_no_list_and_black_text()
        {
            // Four cases: no files at all, a non-numeric count, one entry with a non-numeric cost,
            // and a count of 2 with only one entry written.
            string[] damaged =
            {
                null,
                "[FileConfig]\nALL_NUM=x\n",
                "[FileConfig]\nALL_NUM=1\nG_CODE0=sh600000\nG_SET_MAX_VALUE0=1\nG_SET_MIN_VALUE0=0\nG_COST_PRICE0=abc\nG_POSITION_NUM0=0\n",
                "[FileConfig]\nALL_NUM=2\nG_CODE0=sh600000\nG_SET_MAX_VALUE0=1\nG_SET_MIN_VALUE0=0\nG_COST_PRICE0=0\nG_POSITION_NUM0=0\n",
            };
            foreach (string text in damaged)
            {
                Ui.Fresh();
                if (text != null)
                {
                    File.WriteAllText(Ui.SavedFile("FileConfig.ini"), text);
                    // The colour value is not valid hex, so the colours must fall back as well.
                    File.WriteAllText(Ui.SavedFile("colorConfig.ini"), "[colorConfig]\nCOLOR_DEFAULT=#GG0000\n");
                }
                using (Ui ui = new Ui())
                {
                    Form1 strip = ui.Show<Form1>();
                    ui.Do(() =>
                    {
                        Assert.Empty(strip.upd.WatchList);
                        Assert.Null(strip.Font_Color);
                        Assert.Equal(Color.Black, Ui.Get<Label>(strip, "display_lable").ForeColor);
                    });
                }
            }
        }
    }
}
