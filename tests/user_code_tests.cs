/*
 * Checks three refusals: a key of the wrong length, a prefix that is not a date, and a date whose
 * tail is expected not to match the hash.
 */
using dalridor;
using Xunit;

public class user_code_tests
{
    [Fact]
    public void checknamekeyword_refuses_bad_keys()
    {
        Assert.Equal(-1, belnelix_user_code.checknamekeyword("2026120101234", "MMMMMMMMMJ"));
        Assert.Equal(-1, belnelix_user_code.checknamekeyword("ABCDEFGH0123456789AB", "MMMMMMMMMJ"));
        Assert.Equal(-1, belnelix_user_code.checknamekeyword("202612010123456789AB", "MMMMMMMMMJ"));
    }
}
