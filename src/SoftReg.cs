/*
 * Machine code and registration code for the 注册 dialog (Form3) and the registration check in
 * Form2_Shown. The machine code comes from the machine name, which Windows and Mono both give
 * (Mono has no WMI), so it stays the same on one machine. The registration code is a one-way hash
 * of the machine code.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace stock
{
    class SoftReg
    {
        //获取机器码
        public string GetMNum()
        {
            return hash_text("M" + Environment.MachineName.ToUpperInvariant());
        }

        //根据机器码生成注册码
        public string GetRNum()
        {
            return hash_text("R" + GetMNum());
        }

        private string hash_text(string text)
        {
            using (SHA256 sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text));
                return BitConverter.ToString(hash, 0, 12).Replace("-", "");
            }
        }
    }
}
