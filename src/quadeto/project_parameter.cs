/*
 * Keeps the user's key in setting.ini beside the program. The constructor reads the last line
 * starting with keyword=, trimmed, if the file exists. saveinifile rewrites the whole file with a
 * [user] section holding only that key.
 */
using System;
using System.IO;
using System.Text;

namespace babygetname
{
    //程序设置，保存在程序目录下的setting.ini
    public class project_parameter
    {
        public string keyword = "";
        private string inifile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.ini");

        public project_parameter()
        {
            if (!File.Exists(inifile))
                return;
            foreach (string line in File.ReadAllLines(inifile, Encoding.UTF8))
            {
                if (line.StartsWith("keyword="))
                    keyword = line.Substring("keyword=".Length).Trim();
            }
        }

        public void saveinifile()
        {
            File.WriteAllText(inifile, "[user]\r\nkeyword=" + keyword + "\r\n", Encoding.UTF8);
        }
    }
}
