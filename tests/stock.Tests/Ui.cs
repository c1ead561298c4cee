using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace stock.Tests
{
    /// <summary>
    /// The program's forms on an STA thread with its own message loop, as Program.Main runs them.
    /// The test works them from its own thread as a user would, one step at a time; a step that
    /// opens a modal dialog or message box is posted, and the test then answers what opened.
    /// </summary>
    sealed class Ui : IDisposable
    {
        private Control pump;
        private Exception error;
        private volatile bool stop;
        private readonly Thread thread;

        public Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            thread = new Thread(() =>
            {
                pump = new Control();
                pump.CreateControl();
                ready.Set();
                while (!stop)
                {
                    Application.DoEvents();
                    Thread.Sleep(5);
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
        }

        /// <summary>Runs a step on the forms' thread and waits for it.</summary>
        public T Do<T>(Func<T> step)
        {
            IAsyncResult done = pump.BeginInvoke(step);
            if (!done.AsyncWaitHandle.WaitOne(30000))
            {
                throw new TimeoutException("the forms do not answer; open: " + string.Join(" | ",
                    Application.OpenForms.Cast<Form>().Select(f => f.Text + " " + (f.GetType().Name == "MessageBoxForm" ? Field(f, "msgbox_text") : ""))));
            }
            T result = (T)pump.EndInvoke(done);
            Check();
            return result;
        }

        public void Do(Action step)
        {
            Do(() => { step(); return 0; });
        }

        /// <summary>Opens a new form of the program's, as Program.Main opens the strip.</summary>
        public T Show<T>() where T : Form, new()
        {
            return Do(() => { T form = new T(); form.Show(); return form; });
        }

        /// <summary>Starts a step that waits on a dialog, without waiting for it.</summary>
        public void Post(Action step)
        {
            pump.BeginInvoke((Action)(() =>
            {
                try { step(); }
                catch (Exception ex) { error = ex; }
            }));
        }

        private void Check()
        {
            if (error != null)
            {
                Exception ex = error;
                error = null;
                throw new Exception(ex.Message, ex);
            }
        }

        /// <summary>Waits until the condition, checked on the forms' thread, holds.</summary>
        public void Until(Func<bool> condition, string what, int ms = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!Do(condition))
            {
                if (DateTime.Now > end)
                {
                    throw new TimeoutException("waited for " + what);
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>The open, visible form of type T, once there is one.</summary>
        public T Wait<T>() where T : Form
        {
            T found = null;
            Until(() => (found = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null, typeof(T).Name);
            return found;
        }

        /// <summary>
        /// Waits for a message box, answers it and returns its text (Mono's message box form keeps
        /// it in msgbox_text).
        /// </summary>
        public string Answer(DialogResult answer = DialogResult.OK)
        {
            Form box = null;
            Until(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(
                f => f.Visible && f.GetType().Name == "MessageBoxForm")) != null, "a message box");
            string text = Do(() =>
            {
                box.DialogResult = answer;
                return (string)Field(box, "msgbox_text");
            });
            Until(() => !box.Visible, "the message box to close");
            return text;
        }

        public bool MessageOpen()
        {
            Thread.Sleep(300);
            return Do(() => Application.OpenForms.Cast<Form>().Any(f => f.Visible && f.GetType().Name == "MessageBoxForm"));
        }

        /// <summary>
        /// Starts the strip as Program.Main does and opens 自选股列表 with a right click on ◆,
        /// answering the trial message of the first open.
        /// </summary>
        public Form2 OpenList(out Form1 strip)
        {
            Form1 main = strip = Show<Form1>();
            bool first = !Get<bool>(typeof(Form2), "first_showen");
            Post(() => Call(main, "click_label1_MouseClick", main, Click(MouseButtons.Right)));
            Form2 list = Wait<Form2>();
            if (first)
            {
                Answer();
            }
            return list;
        }

        /// <summary>Types a code into 股票代码 and presses 添加.</summary>
        public static void Add(Form2 list, string code)
        {
            Get<TextBox>(list, "textBox1").Text = code;
            Get<Button>(list, "button1").PerformClick();
        }

        /// <summary>Edits a cell of the list as a user does: select, type, leave.</summary>
        public static void Edit(Form2 list, int row, string column, string text)
        {
            DataGridView grid = Grid(list);
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>Clicks the 删除 button of a row.</summary>
        public static void Delete(Form2 list, int row)
        {
            DataGridView grid = Grid(list);
            grid.CurrentCell = grid.Rows[row].Cells["del_it"];
            Call(list, "dataGridView1_CellClick", grid, new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row));
        }

        public static DataGridView Grid(Form2 list)
        {
            return Get<DataGridView>(list, "dataGridView1");
        }

        /// <summary>The list's rows as the grid shows them, one string a row.</summary>
        public static string[] Rows(Form2 list, params string[] columns)
        {
            return Grid(list).Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" ", columns.Select(c => r.Cells[c].FormattedValue))).ToArray();
        }

        public void Dispose()
        {
            pump.BeginInvoke((Action)(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form is Form3)
                    {
                        // Form3 ends the whole process when it closes.
                        Unhook(form, "FormClosed", "Form3_FormClosed");
                    }
                    form.Dispose();
                }
                stop = true;
            }));
            thread.Join(10000);
            DeleteSavedFiles();
        }

        public static object Field(object target, string name)
        {
            return FieldOf(target, name).GetValue(target is Type ? null : target);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name);
        }

        public static void Set(object target, string name, object value)
        {
            FieldOf(target, name).SetValue(target is Type ? null : target, value);
        }

        private static FieldInfo FieldOf(object target, string name)
        {
            for (Type type = target as Type ?? target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field;
                }
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Calls a form's own handler, as its control would.</summary>
        public static void Call(object target, string name, params object[] args)
        {
            target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, args);
        }

        public static MouseEventArgs Click(MouseButtons button)
        {
            return new MouseEventArgs(button, 1, 0, 0, 0);
        }

        /// <summary>
        /// A machine as new and the program as at its start: no saved list or colours, no
        /// registration and the given stored trial count, in the tests' own folder and registry
        /// (test.runsettings), and the forms' shared fields as they start.
        /// </summary>
        public static void Fresh(int? count = null)
        {
            Registry.LocalMachine.OpenSubKey("SOFTWARE", true).DeleteSubKeyTree("BACKBONE", false);
            Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("BACKBONE").DeleteSubKeyTree("BACKBONE.INI", false);
            if (count != null)
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\BACKBONE", "TryTimes", count.Value, RegistryValueKind.DWord);
            }
            DeleteSavedFiles();
            Set(typeof(Form2), "first_showen", false);
            Form1.form2 = null;
            Form2.bindsource = new BindingSource();
            Set(typeof(Form1), "nTime", 0u);
            Set(typeof(Form1), "now_num", (short)0);
        }

        /// <summary>
        /// The program keeps its INI files beside the exe that runs it (Application.StartupPath),
        /// here the test host's folder: no test leaves them there.
        /// </summary>
        private static void DeleteSavedFiles()
        {
            System.IO.File.Delete(SavedFile("FileConfig.ini"));
            System.IO.File.Delete(SavedFile("colorConfig.ini"));
        }

        public static string SavedFile(string name)
        {
            return Application.StartupPath + "/" + name;
        }

        public static int TrialCount()
        {
            return (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\BACKBONE", "TryTimes", -1);
        }

        /// <summary>Takes a form's own handler off one of its events, as a host that never raises it.</summary>
        public static void Unhook(Form form, string name, string handler)
        {
            EventInfo e = typeof(Form).GetEvent(name);
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            e.RemoveEventHandler(form, Delegate.CreateDelegate(e.EventHandlerType, form, method));
        }
    }
}
