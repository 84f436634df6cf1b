using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace zenneNor.Tests
{
    // The site's entry pages over HTTP, each in a new browser session (a plug-in starts once per session).
    [Collection("site")]
    public class SiteTests
    {
        readonly SiteFixture site;

        public SiteTests(SiteFixture site)
        {
            this.site = site;
        }

        // The texts of alert('...') dialogs that the page registers.
        static string Alerts(WebPage page)
        {
            string text = "";
            foreach (Match alert in Regex.Matches(page.Html, @"alert\('((?:[^'\\]|\\.)*)'\)"))
                text += Regex.Unescape(alert.Groups[1].Value) + "\n";
            return text;
        }

        // Job: Default.aspx starts a plug-in from its query; no plug-in type, or a path the network lacks,
        // ends in a message shown as text (German by default, English with lan=EN), not in a server error.
        [Fact]
        public void Default_UnknownPlugInTypeOrMissingPath_ShowsItsMessage()
        {
            string noType = Alerts(site.Open("Default.aspx"));
            Assert.Contains("Unbekannter Plug-in-Typ", noType);
            Assert.DoesNotContain("Node key", noType);

            Assert.Contains("Unknown plug-in type", Alerts(site.Open("Default.aspx?lan=EN&PlugInType=None")));

            string missingPath = Alerts(site.Open("Default.aspx?PlugInType=2&Network=Sample&Path=Sample/Room1/NoSuchDevice/Switch1&CmdId=13&ClassId=28"));
            Assert.Contains("Der LNS-Pfad wurde im Netzwerk nicht gefunden.", missingPath);
        }

        // Job: DefaultWindow.aspx opens Default.aspx in a new window with the same query.
        [Fact]
        public void DefaultWindow_OpensDefaultWithTheSameQuery()
        {
            const string query = "lan=EN&PlugInType=2&Network=Sample&Path=Sample/Room1/SwitchDevice1/Switch1&CmdId=13";
            var page = site.Open("DefaultWindow.aspx?" + query);
            var open = Regex.Match(page.Html, @"openPlugIn\('((?:[^'\\]|\\.)*)'\)");
            Assert.True(open.Success, page.Html);
            string url = Regex.Unescape(open.Groups[1].Value);
            Assert.StartsWith("http://", url);
            Assert.EndsWith("/Default.aspx?" + query, WebUtility.UrlDecode(url));
        }

        // Job: a client that opened the DirectorApp opens a plug-in's URL (Configure, an object's Configuration button,
        // the LNS host): the plug-in loads in a session of its own.
        [Fact]
        public void PlugInOpenedAfterTheDirectorApp_Loads()
        {
            var page = site.Open("cylenorDL110.aspx");
            page.Get("Default.aspx?PlugInType=1000&Network=Sample&Path=Sample/Room2/cylenorDL110_1&CmdId=13");
            Assert.Equal("2", page.Value("ddlWallModuleType"));
        }

        // Job: cylenorDL110.aspx (what BravoZa opens) shows the first DirectorApp step.
        [Fact]
        public void CylenorDL110_ShowsTheDirectorAppStartStep()
        {
            var page = site.Open("cylenorDL110.aspx");
            Assert.Contains("Wählen Sie eine Datenbank aus oder legen Sie eine neue Datenbank an.", page.Html);
            Assert.Matches("<input[^>]*name=\"[^\"]*ucDirectorAppStart\\$bNewDatabase\"[^>]*value=\"Neue Datenbank\"", page.Html);
            Assert.Equal("", Alerts(page));
        }
    }
}
