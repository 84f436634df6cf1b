using Xunit;

namespace zenneNor.Tests
{
    // The cylenorDL110MR device plug-in over HTTP, on the sample network's Room2/cylenorDL110MR_1 (room A: wall module
    // DWM21rH, room B: multisensor DMS20IR). Tests that save put the values they change back.
    [Collection("site")]
    public class CylenorDL110MRTests
    {
        const string Url = "Default.aspx?PlugInType=1001&Network=Sample&Path=Sample/Room2/cylenorDL110MR_1&CmdId=13";
        readonly SiteFixture site;

        public CylenorDL110MRTests(SiteFixture site) { this.site = site; }

        static WebPage SoftwareConfiguration(WebPage page)
        {
            // The event target names the radio list's second item ("$1"), as that item's own
            // __doPostBack does; the value "2" is posted with it.
            page.Set("rblConfigurationType", "2").PostBack(page.NameOf("rblConfigurationType") + "$1");
            return page;
        }

        [Fact]
        public void HardwareConfiguration_OpenSaveAndRefuseOutOfRange()
        {
            var page = site.Open(Url);
            Assert.Equal("4", page.Value("ddlWallModuleType"));
            Assert.Equal("1", page.Value("ddlMultisensorTypeB"));
            Assert.Equal("1", page.Value("ddlMultisensorLedUseB"));
            Assert.Equal("8", page.Value("txtMaintTimeSpanStartHour"));

            // The out-of-range hour goes together with a valid LED change. The reopened page keeps
            // both old values, so a refused save writes nothing, not even the valid field.
            page.Set("txtMaintTimeSpanStartHour", "25").Set("ddlMultisensorLedUseB", "2").Click("bApply");
            Assert.Contains("Ungültige Startzeit (25)", page.Alert());
            var reopened = site.Open(Url);
            Assert.Equal("8", reopened.Value("txtMaintTimeSpanStartHour"));
            Assert.Equal("1", reopened.Value("ddlMultisensorLedUseB"));

            reopened.Set("txtMaintTimeSpanStartHour", "9").Set("ddlMultisensorLedUseB", "2").Click("bApply");
            Assert.Equal("", reopened.Alert());
            var saved = site.Open(Url);
            Assert.Equal("9", saved.Value("txtMaintTimeSpanStartHour"));
            Assert.Equal("2", saved.Value("ddlMultisensorLedUseB"));

            // Puts back the values the sample network started with.
            saved.Set("txtMaintTimeSpanStartHour", "8").Set("ddlMultisensorLedUseB", "1").Click("bApply");
        }

        [Fact]
        public void OutputFunction_ChoosingFanAppliesItsDefaults()
        {
            var page = site.Open(Url);
            Assert.Equal("0", page.Value("ddlHvacOutConfig1"));
            // This is only a postback, with no Apply. The fan's stage defaults (50 and 100) come
            // from the server at once, and nothing is saved, so nothing needs putting back.
            page.Set("ddlHvacOutConfig1", "4,|,2").PostBack("ddlHvacOutConfig1");
            Assert.Equal("4,|,2", page.Value("ddlHvacOutConfig1"));
            Assert.Equal("50", page.Value("ucHvacFanF1$txtStage1_Max"));
            Assert.Equal("100", page.Value("ucHvacFanF1$txtStage2_Max"));
        }

        [Fact]
        public void SoftwareConfiguration_NamesTheObjectsAndOpensTheirPlugIns()
        {
            var page = SoftwareConfiguration(site.Open(Url));
            Assert.Matches("id=\"[^\"]*_trSwitch9\">", page.Html);
            // Switch9's row is shown, while Switch1's row carries the class that hides it.
            Assert.Matches("id=\"[^\"]*_trSwitch1\" class=\"[^\"]*HideControlByInternalDependencies", page.Html);
            Assert.Equal("Switch9", page.Value("ucSwitch9$txtName"));

            page.Set("ucSwitch9$txtName", "TasterRaumB").Click("bApply");
            var reopened = SoftwareConfiguration(site.Open(Url));
            Assert.Equal("TasterRaumB", reopened.Value("ucSwitch9$txtName"));
            reopened.Click("ucSwitch9$bConfiguration");
            // The plug-in link carries the new name in the object path, so the rename reaches the
            // object itself.
            Assert.Contains("PlugInType=2&Network=Sample&Path=Sample/Room2/cylenorDL110MR_1/TasterRaumB&CmdId=13", reopened.Html);

            // Puts the name back.
            reopened.Set("ucSwitch9$txtName", "Switch9").Click("bApply");
        }

        [Fact]
        public void OnlineData_ActivatesAndForcesAnOutput()
        {
            var page = site.Open(Url.Replace("CmdId=13", "CmdId=22"));
            Assert.Contains("Ausgang K1", page.Html);
            Assert.Contains("Wandmodul Raum A", page.Html);

            page.Set("cbControllingActivated", "on").PostBack("cbControllingActivated");
            Assert.Equal("on", page.Value("cbControllingActivated"));
            Assert.Contains("39|1|0|nvoHvValue_1", page.Html);
            page.Set("txtSelectedID", "39|1|0|nvoHvValue_1").Click("bDoControllingAction");
            Assert.Equal("", page.Alert());
            Assert.Equal("on", page.Value("cbControllingActivated"));

            // A browser posts nothing for an unticked box, so removing the field is what unticking
            // sends.
            page.Fields.Remove(page.NameOf("cbControllingActivated"));
            page.PostBack("cbControllingActivated");
            Assert.Null(page.Value("cbControllingActivated"));
        }
    }
}
