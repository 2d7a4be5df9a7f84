/*
 * Static byte-level helpers for text encoding. One tests whether a byte range has UTF-8 bit
 * patterns, and one decodes UTF-8 into two-byte code units. One tests with a regex for strings
 * made only of common CJK ideographs. One rewrites numeric character references such as &#65; or
 * &#x4E2D; inside a byte array into the UTF-8 bytes of the character. The methods share no state;
 * only UTF8ToUnicode calls another member, ifgbk, to choose which decoded units to keep.
 */
using System;
using System.Text;

namespace dalridor
{
    public class belnelix_encode
    {
        /// <summary>
        /// Returns 1 when the first len bytes follow UTF-8 lead and continuation bit patterns, and
        /// 0 otherwise; only the top bits are compared. Continuation bytes are read without
        /// comparing the index to len, and if that runs past the end of src the exception is caught
        /// and 0 is returned. Example: for E4 B8 AD, E4 &amp; F0 == E0, then B8 and AD each give
        /// &amp; C0 == 80, so i reaches 3 and 1 is returned.
        /// </summary>
        public static ulong IsUTF8(byte[] src, Int64 len)
        {
            try
            {
                Int64 i = 0;
                while (i < len)
                {
                    if ((src[i] & 0x80) == 0x00) //单字节
                    { i++; continue; }
                    else if ((src[i] & 0xe0) == 0xc0) //双字节
                    {
                        i++;
                        if ((src[i] & 0xc0) == 0x80)
                        { i++; continue; }
                        else
                        { return 0; }
                    }
                    else if ((src[i] & 0xf0) == 0xe0)//三字节
                    {
                        i++;
                        if ((src[i] & 0xc0) == 0x80)
                        {
                            i++;
                            if ((src[i] & 0xc0) == 0x80)
                            { i++; continue; }
                            else return 0;
                        }
                        else return 0;
                    }
                    else if ((src[i] & 0xf8) == 0xf0)//四字节
                    {
                        i++;
                        if ((src[i] & 0xc0) == 0x80)
                        {
                            i++;
                            if ((src[i] & 0xc0) == 0x80)
                            {
                                i++;
                                if ((src[i] & 0xc0) == 0x80)
                                { i++; continue; }
                                else return 0;
                            }
                            else return 0;
                        }
                        else return 0;
                    }
                    else
                        return 0;
                }
                // Reached when no bad pattern was found before len; a len of 0 also returns 1.
                return 1;
            }
            catch
            {
                // Any exception, including a null src with len above 0, yields 0.
                return 0;
            }
        }

        /// <summary>
        /// Returns false exactly for values 0x80–0xFF; UTF8ToUnicode then leaves its write position
        /// unchanged, so such a unit is overwritten by the next one or cut off by the final trim.
        /// </summary>
        private static bool ifgbk(ushort unicode)
        {
            if (unicode >= 0x80 && unicode <= 0xff)
                return false;
            else
                return true;
        }

        /// <summary>
        /// True only for a non-empty string whose every character lies in U+4E00–U+9FA5. \z anchors
        /// at the very end, so a trailing newline fails, and null returns false without calling
        /// Regex.
        /// </summary>
        public static Boolean IsChineseLetter(string input)
        {
            return input != null && System.Text.RegularExpressions.Regex.IsMatch(input, @"^[\u4e00-\u9fa5]+\z");
        }

        /// <summary>
        /// Decodes one-, two- and three-byte sequences into 16-bit units written with BitConverter,
        /// so byte order follows the machine. Any other byte is skipped on its own. Example: E4 B8
        /// AD gives (0x04 &lt;&lt; 6 | 0x38) &lt;&lt; 6 | 0x2D = 0x4E2D.
        /// </summary>
        public static byte[] UTF8ToUnicode(byte[] utf8, Int32 utf8len)
        {
            // Each input byte yields at most two output bytes, so utf8len * 2 always holds the
            // result before it is trimmed to j.
            byte[] ret = new byte[utf8len * 2];
            Int32 i = 0, j = 0;
            ushort unic;
            while (i < utf8len)
            {
                if ((utf8[i] & 0x80) == 0x00)
                {
                    unic = utf8[i++];
                    Array.Copy(BitConverter.GetBytes(unic), 0, ret, j, 2);
                    j += 2;
                    continue;
                }
                else if ((utf8[i] & 0xe0) == 0xc0)
                {
                    // Example: C3 A9 gives 0x03 << 6 | 0x29 = 0xE9, which ifgbk rejects, so j does
                    // not advance and the unit is dropped.
                    unic = (ushort)(utf8[i++] & 0x1f);
                    unic <<= 6;
                    unic |= (ushort)(utf8[i++] & 0x3f);
                    Array.Copy(BitConverter.GetBytes(unic), 0, ret, j, 2);
                    if (ifgbk(unic))
                        j += 2;
                    continue;
                }
                else if ((utf8[i] & 0xf0) == 0xe0)
                {
                    unic = (ushort)(utf8[i++] & 0x0f);
                    unic <<= 6;
                    unic |= (ushort)(utf8[i++] & 0x3f);
                    unic <<= 6;
                    unic |= (ushort)(utf8[i++] & 0x3f);
                    Array.Copy(BitConverter.GetBytes(unic), 0, ret, j, 2);
                    if (ifgbk(unic))
                        j += 2;
                    continue;
                }
                else
                    i++;
            }
            byte[] ret2 = new byte[j];
            Array.Copy(ret, 0, ret2, 0, j);
            return ret2;
        }

        /// <summary>
        /// Copies sup into a same-sized buffer and replaces each &amp;#digits or &amp;#xhex
        /// reference with the UTF-8 bytes of the number cast to char; other bytes are copied
        /// unchanged. A converted reference never takes more bytes than it had: &amp;#x800 is six
        /// bytes and becomes three. Returns the filled prefix, or null when sup is null.
        /// </summary>
        public static byte[] ToChangeCode(byte[] sup)
        {
            try
            {
                Int32 len = sup.Length;
                byte[] numbys = new byte[100];          //实际上存储的数字
                Int32 nuc = 0;                      //数字的计数变量
                Char[] res = new char[1];

                byte[] rets = new byte[len];        //存储结果的数组
                Int32 retc = 0;                    //表示结果的长度

                Byte[] unicode = new Byte[10];

                // Holds the index of the last byte a reference consumes; assigning it to i lets
                // the loop's i++ resume just after it.
                Int32 replen = 0;                   //最后一个码的位置+1
                try
                {
                    for (Int32 i = 0; i < len; i++)
                    {
                        // A reference needs at least one byte after &#, so a &# in the last two
                        // bytes is copied literally.
                        if (sup[i] == '&' && i + 2 < len && sup[i + 1] == '#')
                        {
                            Array.Clear(numbys, 0, numbys.Length);
                            nuc = 0;

                            Int32 numb;
                            if (sup[i + 2] == 'x' || sup[i + 2] == 'X')
                                numb = i + 3;
                            else
                                numb = i + 2;
                            for (Int32 j = numb; j < len; j++)
                            {
                                // Digits running to the end of the array close the reference
                                // there, so a trailing &#65 still yields 'A'.
                                if (j == len - 1)
                                    replen = j;
                                // A decimal reference stops at the first non-digit, and a ';' is
                                // consumed with it. Any other byte is left for the next iteration
                                // through replen = j - 1, so &#65a gives 'A' then 'a'.
                                if (sup[i + 2] != 'x' && sup[i + 2] != 'X' && (sup[j] > '9' || sup[j] < '0'))
                                {
                                    if (sup[j] == ';')
                                        replen = j;
                                    else
                                        replen = j - 1;
                                    break;
                                }
                                // A hex reference stops at ';' or after four characters, which are
                                // not checked here. &#x4E2D; stops at ';' with 4E2D, while
                                // &#x4E2D5 stops after four characters and leaves the 5 to be
                                // copied.
                                if ((sup[i + 2] == 'x' || sup[i + 2] == 'X') && (sup[j] == ';' || nuc == 4))
                                {
                                    replen = j;
                                    if (nuc == 4 && sup[j] != ';')
                                        replen = j - 1;
                                    break;
                                }
                                numbys[nuc] = sup[j];
                                nuc++;
                            }
                            // nuc is 0 for &#; or &#x;, and then only '&' is copied here; the
                            // bytes after it are copied on later iterations.
                            if (nuc > 0)
                            {
                                String strnum = System.Text.Encoding.ASCII.GetString(numbys, 0, nuc);
                                Int32 num = 0;
                                try
                                {
                                    if (sup[i + 2] == 'x' || sup[i + 2] == 'X')
                                        num = Convert.ToInt32(strnum, 16);
                                    else
                                        num = Convert.ToInt32(strnum);
                                }
                                catch (Exception ex)
                                {
                                    Console.WriteLine("编码函数中的Convert.ToInt32 出错：{0}", ex);
                                    // A failed parse copies only '&' and leaves i unchanged, so
                                    // the rest of the reference is copied as ordinary bytes.
                                    rets[retc] = sup[i];
                                    retc++;
                                    continue;
                                }
                                i = replen;
                                // The cast keeps the low 16 bits, so &#65601 (0x10041) becomes
                                // 'A'.
                                res[0] = (char)num;
                                Array.Clear(unicode, 0, unicode.Length);
                                unicode = System.Text.Encoding.UTF8.GetBytes(res);

                                Array.Copy(unicode, 0, rets, retc, unicode.Length);
                                retc = retc + unicode.Length;
                            }
                            else
                            {
                                rets[retc] = sup[i];
                                retc++;
                            }


                        }
                        else
                        {
                            rets[retc] = sup[i];
                            retc++;
                        }
                    }

                }
                catch (Exception ex)
                {
                    // A failure inside the scan, such as more than 100 digits overflowing numbys,
                    // ends it, and the bytes produced so far are still returned.
                    Console.WriteLine("编码 出错：{0}", ex);
                }
                byte[] ret = new byte[retc];

                if (retc > 0)
                {
                    try
                    {
                        Array.Copy(rets, 0, ret, 0, retc);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("编码函数中的Array.copy出错：{0}", ex);
                    }
                }
                return ret;
            }
            catch (Exception ex)
            {
                Console.WriteLine("出错：{0}", ex);
                return null;
            }
        }
    }
}
