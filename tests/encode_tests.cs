/*
 * Tests belnelix_encode. ToChangeCode must turn decimal and hex character references into UTF-8
 * and leave incomplete or invalid ones as they are. IsUTF8 must return 1 or 0, UTF8ToUnicode must
 * give UTF-16LE bytes, and IsChineseLetter must be true only for a nonempty, all-Chinese string.
 */
using System.Text;
using dalridor;
using Xunit;

public class encode_tests
{
    [Fact]
    public void tochangecode_turns_references_into_utf8()
    {
        byte[] ret = belnelix_encode.ToChangeCode(Encoding.ASCII.GetBytes("&#20013;&#x6587;&#20013a&#x6587z&#;"));
        // A reference ends at its first non-digit even without a semicolon, and that character is
        // kept. An empty &#; stays literal.
        Assert.Equal("中文中a文z&#;", Encoding.UTF8.GetString(ret));
        Assert.Equal("a&", Encoding.UTF8.GetString(belnelix_encode.ToChangeCode(Encoding.ASCII.GetBytes("a&"))));
        Assert.Equal("a&#", Encoding.UTF8.GetString(belnelix_encode.ToChangeCode(Encoding.ASCII.GetBytes("a&#"))));
        Assert.Equal("&#xzz;b", Encoding.UTF8.GetString(belnelix_encode.ToChangeCode(Encoding.ASCII.GetBytes("&#xzz;b"))));
    }

    [Fact]
    public void isutf8_tells_utf8_from_gbk()
    {
        byte[] utf8 = Encoding.UTF8.GetBytes("中文");
        byte[] gbk = { 0xD6, 0xD0, 0xCE, 0xC4 };
        Assert.Equal(1UL, belnelix_encode.IsUTF8(utf8, utf8.Length));
        Assert.Equal(0UL, belnelix_encode.IsUTF8(gbk, gbk.Length));
        // A lone continuation byte, and a 0xF8 lead byte, each make the input count as not UTF-8.
        Assert.Equal(0UL, belnelix_encode.IsUTF8(new byte[] { 0x61, 0x80 }, 2));
        Assert.Equal(0UL, belnelix_encode.IsUTF8(new byte[] { 0xF8, 0x61 }, 2));
    }

    [Fact]
    public void utf8tounicode_gives_utf16le()
    {
        byte[] utf8 = Encoding.UTF8.GetBytes("a中文");
        Assert.Equal(Encoding.Unicode.GetBytes("a中文"), belnelix_encode.UTF8ToUnicode(utf8, utf8.Length));
    }

    [Fact]
    public void ischineseletter_only_for_chinese()
    {
        Assert.True(belnelix_encode.IsChineseLetter("中文"));
        Assert.False(belnelix_encode.IsChineseLetter("中a"));
        Assert.False(belnelix_encode.IsChineseLetter("abc"));
        Assert.False(belnelix_encode.IsChineseLetter(""));
    }
}
