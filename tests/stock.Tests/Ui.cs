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
            T result = (T)pump.Invoke(step);
            Check();
            return result;
        }

        public void Do(Action step)
        {
            Do(() => { step(); return 0; });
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
            Until(() => (found = Open<T>()) != null, typeof(T).Name);
            return found;
        }

        private static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>Waits for a message box, answers it and returns its text.</summary>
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

        public void Dispose()
        {
            try
            {
                pump.BeginInvoke((Action)(() =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is Form3)
                        {
                            CloseForm3((Form3)form);
                        }
                        form.Dispose();
                    }
                    stop = true;
                }));
            }
            catch (InvalidOperationException)
            {
            }
            thread.Join(10000);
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
        /// A machine as new: no saved list or colours, no registration and the given stored trial
        /// count, in the tests' own folder and registry (test.runsettings).
        /// </summary>
        public static void Fresh(int? count = null)
        {
            Registry.LocalMachine.OpenSubKey("SOFTWARE", true).DeleteSubKeyTree("BACKBONE", false);
            Registry.CurrentUser.OpenSubKey("SOFTWARE", true).CreateSubKey("BACKBONE").DeleteSubKeyTree("BACKBONE.INI", false);
            if (count != null)
            {
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\BACKBONE", "TryTimes", count.Value, RegistryValueKind.DWord);
            }
            System.IO.File.Delete(Application.StartupPath + "/FileConfig.ini");
            System.IO.File.Delete(Application.StartupPath + "/colorConfig.ini");
            Set(typeof(Form2), "first_showen", false);
            Form1.form2 = null;
        }

        public static int TrialCount()
        {
            return (int)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\BACKBONE", "TryTimes", -1);
        }

        /// <summary>Form3 ends the whole process when it closes: the tests close it without that.</summary>
        public static void CloseForm3(Form3 form)
        {
            MethodInfo handler = typeof(Form3).GetMethod("Form3_FormClosed", BindingFlags.Instance | BindingFlags.NonPublic);
            form.FormClosed -= (FormClosedEventHandler)Delegate.CreateDelegate(typeof(FormClosedEventHandler), form, handler);
            form.Close();
        }
    }
}
