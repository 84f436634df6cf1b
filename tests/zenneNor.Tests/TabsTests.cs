using System.Text.RegularExpressions;
using Xunit;

namespace zenneNor.Tests
{
    // The plug-in pages' tabs (AjaxControlToolkit stand-in) in the served site.
    [Collection("site")]
    public class TabsTests
    {
        readonly SiteFixture site;

        public TabsTests(SiteFixture site)
        {
            this.site = site;
        }

        static string ActiveHeader(string html)
        {
            return Regex.Match(html, "class=\"tab tab_active\"[^>]*><a[^>]*>([^<]*)<").Groups[1].Value;
        }

        // Job: a plug-in page shows its tab headers; a click on a header posts back and shows that
        // tab's fields; the chosen tab stays chosen on the next postback.
        [Fact]
        public void PlugInPage_HeaderClickShowsThatTab()
        {
            var page = site.Open("Default.aspx?PlugInType=2&Network=Sample&Path=Sample/Room1/SwitchDevice1/Switch1&CmdId=13&lan=DE");
            Assert.Contains(">Eingang<", page.Html);
            Assert.Contains(">Licht<", page.Html);
            var header = Regex.Match(page.Html, @"__doPostBack\(&#39;([^&]*\$tcMain)&#39;,&#39;(\d+)&#39;\)"">Eingang<");
            Assert.True(header.Success, page.Html);
            Assert.Matches("<div id=\"[^\"]*_t5\" style=\"display:none;\">", page.Html);

            page.PostBack(header.Groups[1].Value, header.Groups[2].Value);
            Assert.Equal("Eingang", ActiveHeader(page.Html));
            Assert.Matches("<div id=\"[^\"]*_t5\">", page.Html);

            page.PostBack("NoSuchControl");
            Assert.Equal("Eingang", ActiveHeader(page.Html));
        }
    }
}
