/*
 * Starts the main window only when the process already has the administrator role. Otherwise it
 * relaunches the same executable with the "runas" verb, which asks Windows for elevation, and the
 * unelevated instance ends. If the user declines the prompt, Process.Start throws and the catch
 * ends quietly.
 */
using System;
using System.Windows.Forms;
using System.Security.Principal;

namespace stock
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] Args)
        {
            try
            {
                WindowsIdentity current = WindowsIdentity.GetCurrent();
                WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
                if (windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator))
                {
                    //以管理员身份运行.
                    Application.EnableVisualStyles();
                    Application.Run(new Form1());
                }
                else
                {
                    System.Diagnostics.ProcessStartInfo psi =
                        new System.Diagnostics.ProcessStartInfo();
                    psi.FileName = Application.ExecutablePath;
                    // Arguments are passed on joined by single spaces.
                    psi.Arguments = string.Join(" ", Args);
                    psi.Verb = "runas";
                    System.Diagnostics.Process.Start(psi);
                    // No message loop is running at this point, so Main simply returns after this
                    // call and the process ends.
                    Application.Exit();
                }
            }
            catch
            {
                Application.Exit();
            }
        }
    }
}
