/*
 * Registration dialog. On load it shows the value from softReg.GetMNum. When the entered text
 * equals softReg.GetRNum, it records that text as a subkey under
 * HKCU\Software\BACKBONE\BACKBONE.INI and exits, so the change takes effect on restart. A wrong
 * entry keeps the dialog open with the text selected for retyping. Closing the dialog in any way
 * ends the whole process.
 */
using System;
using System.Windows.Forms;

namespace stock
{
    public partial class Form3 : Form
    {
        private SoftReg softReg = new SoftReg();
        
        public static bool state=true;

        public Form3()
        {
            InitializeComponent();
        }

        private void register_button_Click(object sender, EventArgs e)
        {
            try
            {
               
                // The comparison is exact and case-sensitive, so surrounding spaces or a different
                // letter case count as a wrong code.
                if (register_textBox.Text == softReg.GetRNum())
                {
                    MessageBox.Show("注册成功！重启软件后生效！", "信息",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Microsoft.Win32.RegistryKey r;
                    Microsoft.Win32.RegistryKey rKey = Microsoft.Win32.Registry.CurrentUser;
                    r = rKey.OpenSubKey("Software", true);
                    // CreateSubKey opens the key if it already exists, so registering again reuses
                    // the same path instead of failing.
                    r = r.CreateSubKey("BACKBONE");
                    r = r.CreateSubKey("BACKBONE.INI");
                    // The entered code itself becomes the subkey name, and the UserName value is
                    // stored under it.
                    r = r.CreateSubKey(register_textBox.Text);
                    r.SetValue("UserName", "BACKBONE");
                    Application.Exit();                    
                }
                else
                {                   
                    MessageBox.Show("注册码错误！", "警告",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    register_textBox.SelectAll();
                }                
            }
            catch(Exception ee)
            {
                throw new Exception(ee.Message);
            }
        }

        private void Form3_Load(object sender, EventArgs e)
        {            
            machine_textBox.Text = softReg.GetMNum();
        }
        private void close_button_Click(object sender, EventArgs e)
        {
            // Environment.Exit ends the process at once, not just this form, so no other window
            // keeps running after the dialog is dismissed.
            Environment.Exit(0);
        }

        private void Form3_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }

    }
}
