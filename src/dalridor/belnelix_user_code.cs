/*
 * Builds a machine code as the uppercase hex MD5 of the first processor ID that WMI returns, and
 * checks a 20-character upgrade code against it. The first eight characters are a yyyyMMdd start
 * date. The last twelve must equal the first twelve hex digits of the MD5 of the machine code plus
 * that date text. The result is the number of days left in the year from the start date.
 */
using System;
using System.Globalization;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace dalridor
{
    public class belnelix_user_code
    {
        //本机机器码：处理器编号的MD5（32位大写）
        public static string GetCPUMD5()
        {
            string cpuid = "";
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select ProcessorId from Win32_Processor"))
            {
                foreach (ManagementObject mo in searcher.Get())
                {
                    cpuid = mo["ProcessorId"].ToString();
                    break;
                }
            }
            return md5hex(cpuid);
        }

        //升级码：前8位为激活日期yyyyMMdd，后12位为MD5(机器码+日期)的前12位
        //有效返回一年使用期限内剩余的天数，否则返回-1
        public static int checknamekeyword(string keyword, string cpucode)
        {
            if (keyword == null || keyword.Length != 20)
                return -1;
            string datestr = keyword.Substring(0, 8);
            DateTime startdate;
            if (!DateTime.TryParseExact(datestr, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out startdate))
                return -1;
            // The string compare is case-sensitive, so the code's tail must be uppercase hex to
            // match.
            if (keyword.Substring(8) != md5hex(cpucode + datestr).Substring(0, 12))
                return -1;
            // On the day exactly one year after the start, this gives 0, which is still accepted.
            // A start date after today yields more than a year's worth of days.
            int days = (startdate.AddYears(1) - DateTime.Today).Days;
            return days >= 0 ? days : -1;
        }

        private static string md5hex(string input)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(input));
                StringBuilder sb = new StringBuilder(32);
                foreach (byte b in hash)
                    sb.Append(b.ToString("X2"));
                return sb.ToString();
            }
        }
    }
}
