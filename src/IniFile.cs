/*
 * Persists the watch list and three display colours as hidden INI files in the executable's
 * folder, using the kernel32 private-profile API. Each write deletes the old file first and then
 * rewrites every key, so the file holds only the current list. Reads return null when the file is
 * absent or any value fails to convert, so callers must treat null as no saved settings. Each
 * file's section name comes from its file name without extension, and reads and writes derive it
 * the same way so the keys match.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace stock
{
    class ini
    {
        private string strFilePath = Application.StartupPath + "\\FileConfig.ini";  //获取ini文件路径 
        /// <summary>
        /// This field is recomputed from strFilePath before every read or write, so its initial
        /// empty value is never used as a section name.
        /// </summary>
        private string strSec = "";                                //INI文件名
        private string colorFilePath = Application.StartupPath + "\\colorConfig.ini";//文件路径
        private string colorSec = "";//colorSec ColorIni文件名
        //声明写INI文件的API函数 
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filepath);

        //声明读INI文件的API函数 
        [DllImport("kernel32")]
        private static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retval, int size, string filePath);

        public void write_ini_file(List<Info> info)   //写文件
        {            
            try
            {
                // The old file is deleted first so that indexed entries left from a longer earlier
                // list cannot linger past the new count.
                if (System.IO.File.Exists(strFilePath))
                {
                    System.IO.File.Delete(strFilePath);
                }
                 strSec = System.IO.Path.GetFileNameWithoutExtension(strFilePath);
                // ALL_NUM records how many indexed entries follow; read_ini_file sizes its arrays
                // from it.
                WritePrivateProfileString(strSec, "ALL_NUM", info.Count.ToString(),strFilePath ) ; 
                for (short i = 0; i < info.Count; i++) 
                {
                    // Keys carry the list index as a suffix, giving G_CODE0, G_COST_PRICE0,
                    // G_CODE1 and so on. They must match exactly the names built in read_ini_file.
                    WritePrivateProfileString(strSec, ("G_CODE" + i.ToString()).Trim(), info[i].G_CODE,strFilePath ) ; 
                    WritePrivateProfileString(strSec, ("G_SET_MAX_VALUE" + i.ToString()).Trim(), info[i].G_SET_MAX_VALUE.ToString(),strFilePath ) ; 
                    WritePrivateProfileString(strSec, ("G_SET_MIN_VALUE" + i.ToString()).Trim(), info[i].G_SET_MIN_VALUE .ToString(),strFilePath ) ; 
                    WritePrivateProfileString(strSec, ("G_COST_PRICE" + i.ToString()).Trim(), info[i].G_COST_PRICE.ToString(),strFilePath ) ; 
                    WritePrivateProfileString(strSec, ("G_POSITION_NUM" + i.ToString()).Trim(), info[i].G_POSITION_NUM.ToString(),strFilePath ) ; 
                }                 
               // The file is marked hidden only after all keys are written.
               System.IO.File.SetAttributes(strFilePath, FileAttributes.Hidden);
            }
            catch (Exception e)
            { MessageBox.Show(e.Message); }
           
        }

        public List<Info> read_ini_file()         //读文件
        {
            List<Info> info = new List<Info>();
            try
            {
                // A missing file yields null, not an empty list.
                if (System.IO.File.Exists(strFilePath))
                {
                   
                    string[] G_CODE;
                    decimal[] G_SET_MAX_VALUE, G_SET_MIN_VALUE, G_COST_PRICE;
                    int[] G_POSITION_NUM;
                    strSec = System.IO.Path.GetFileNameWithoutExtension(strFilePath);
                    
                    // An empty or non-numeric ALL_NUM makes Convert.ToInt16 throw, and a negative
                    // count makes the array allocation throw. Both land in the catch and return
                    // null.
                    short num = Convert.ToInt16( ContentValue(strSec, "ALL_NUM",strFilePath));
                    G_CODE = new string[num];
                    G_SET_MAX_VALUE = new decimal[num];
                    G_SET_MIN_VALUE = new decimal[num];
                    G_COST_PRICE = new decimal[num];
                    G_POSITION_NUM= new int[num];
                    // A missing key reads back as an empty string, and Convert.ToDecimal or
                    // ToInt32 of that throws. One missing entry therefore discards the whole list
                    // through the catch.
                    for (ushort i = 0; i < num; i++)
                    {
                        G_CODE[i] = ContentValue(strSec, "G_CODE" + i.ToString(),strFilePath);
                        G_SET_MAX_VALUE[i] =Convert.ToDecimal( ContentValue(strSec, "G_SET_MAX_VALUE" + i.ToString(),strFilePath));
                        G_SET_MIN_VALUE[i] = Convert.ToDecimal(ContentValue(strSec, "G_SET_MIN_VALUE" + i.ToString(),strFilePath));
                        G_COST_PRICE[i] = Convert.ToDecimal(ContentValue(strSec, "G_COST_PRICE" + i.ToString(),strFilePath));
                        G_POSITION_NUM [i] =Convert.ToInt32( ContentValue(strSec, "G_POSITION_NUM" + i.ToString(),strFilePath));
                    }
                    // The rebuilt entries carry only the persisted fields. Name, price and change
                    // stay unset until the next quote refresh fills them.
                    for (ushort i = 0; i < num; i++) 
                    {
                        Info nfo = new Info();
                        nfo.G_CODE=G_CODE[i];
                        nfo.G_SET_MAX_VALUE=G_SET_MAX_VALUE[i];
                        nfo.G_SET_MIN_VALUE=G_SET_MIN_VALUE[i];
                        nfo.G_COST_PRICE=G_COST_PRICE[i];
                        nfo.G_POSITION_NUM =G_POSITION_NUM [i];
                        info.Add(nfo);
                    }
                    return info;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        //读取INI内容,根据section，key取对应的val       
        public string ContentValue(string Section, string key, string strpath )
        {
            // A missing key yields the empty default. Values are read into a 1024-character
            // buffer, so longer ones are cut short.
            StringBuilder temp = new StringBuilder(1024);
            GetPrivateProfileString(Section, key, "", temp, 1024, strpath);
            return temp.ToString();
        }
        public void write_color_ini_file(Color[] color)  //写文件
        {
            try
            {
                if (System.IO.File.Exists(colorFilePath))
                {
                    System.IO.File.Delete(colorFilePath);
                }
                colorSec = System.IO.Path.GetFileNameWithoutExtension(colorFilePath);
                // Colours are stored as HTML strings: a colour built from RGB 255,0,0 becomes
                // #FF0000, and a known colour such as Color.Red is stored by name. The array must
                // hold at least three entries, and alpha is not kept.
                WritePrivateProfileString(colorSec, "COLOR_DEFAULT", ColorTranslator.ToHtml(color[0]), colorFilePath);
                WritePrivateProfileString(colorSec, "COLOR_UP", ColorTranslator.ToHtml(color[1]), colorFilePath);
                WritePrivateProfileString(colorSec, "COLOR_DOWN", ColorTranslator.ToHtml(color[2]), colorFilePath);
                System.IO.File.SetAttributes(colorFilePath, FileAttributes.Hidden);
            }
            catch (Exception e)
            { MessageBox.Show(e.Message); }

        }
        public Color[] read_color_ini_file()         //读文件
        {
            Color[] color = new Color[3];
            try
            {
                if (System.IO.File.Exists(colorFilePath))
                {
                   
                    colorSec = System.IO.Path.GetFileNameWithoutExtension(colorFilePath);
                    // FromHtml turns an empty string from a missing key into Color.Empty rather
                    // than failing. Malformed text throws, and the method then returns null.
                    color[0] = ColorTranslator.FromHtml(ContentValue(colorSec, "COLOR_DEFAULT", colorFilePath));
                    color[1] = ColorTranslator.FromHtml(ContentValue(colorSec, "COLOR_UP", colorFilePath));
                    color[2] = ColorTranslator.FromHtml(ContentValue(colorSec, "COLOR_DOWN", colorFilePath));
                    return color;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
        }

        
    }
