/*
 * Tests that a saved key reads back through a fresh project_parameter, deleting setting.ini
 * afterwards. Also tests that getpos finds the year key 马 and returns 0 for 龙.
 */
using System.IO;
using babygetname;
using quadeto;
using Xunit;

public class quadeto_tests
{
    [Fact]
    public void saved_keyword_comes_back()
    {
        project_parameter p = new project_parameter();
        p.keyword = "ABCDEFGHIJKLMNOPQRST";
        p.saveinifile();
        try
        {
            Assert.Equal("ABCDEFGHIJKLMNOPQRST", new project_parameter().keyword);
        }
        finally
        {
            File.Delete(Path.Combine(System.AppContext.BaseDirectory, "setting.ini"));
        }
    }

    [Fact]
    public void getpos_finds_the_year()
    {
        wpf_yearmanage ym = new wpf_yearmanage();
        Assert.Equal("马", ym.list[ym.getpos("马")].yearkey);
        Assert.Equal(0, ym.getpos("龙"));
    }
}
