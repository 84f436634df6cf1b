/*
 * Two test classes check the SpaceComfortController plug-in on the same sample device. The
 * business tests drive SpaceComfortControllerConfigurationBusiness directly, and the page tests
 * request Default.aspx over HTTP through the shared site fixture. Every check after a save calls
 * Get or site.Open again. The value asserted then comes from what was stored, not from the object
 * or page that was changed.
 */
using System.Collections.Specialized;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml.Linq;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    /// <summary>
    /// SpaceComfortController (PlugInType 10) jobs through SpaceComfortControllerConfigurationBusiness against
    /// the LNS stand-in's sample network (Sample/SpaceComfortController/SpaceComfortControllerDevice1/SpaceComfortController1)
    /// and the site's SpaceComfortController data files.
    /// </summary>
    public class SpaceComfortControllerBusinessTests
    {
        /// <summary>
        /// The data files are read from the repository's source tree, the same
        /// SpaceComfortController files the site uses.
        /// </summary>
        static readonly string ConfigFolder = Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src", "XML", "Config");

        static XElement Load(string file)
        {
            // The class prefix is added here, so Load("Config.xml") opens
            // SpaceComfortController.Config.xml.
            return XElement.Load(Path.Combine(ConfigFolder, "SpaceComfortController." + file));
        }

        /// <summary>
        /// Builds the object from the network and device path, the four data files and an empty
        /// login profile. Session starts null and is passed by ref, and the caller hands the same
        /// variable on to Save.
        /// </summary>
        static SpaceComfortControllerConfigurationBusiness Get(out object session)
        {
            var initParams = new NameValueCollection { { "Network", "Sample" }, { "Path", "Sample/SpaceComfortController/SpaceComfortControllerDevice1/SpaceComfortController1" } };
            ConfigData configData = ConfigData.Create(Load("Config.xml"), Load("ResourceFileScopes.xml"), Load("CompatibleDevices.xml"), Load("Functions.xml"), false);
            LoginProfile admin = LoginProfile.Create(string.Empty, false, false, 0, new NameValueCollection());
            object application = null;
            session = null;
            EntitiesDiscrepanciesState state = null;
            string filter = string.Empty;
            return SpaceComfortControllerConfigurationBusiness.Get(BusinessEnums.TechType.LNS, initParams, configData, ref application, ref session, ref state, ref filter, admin);
        }

        [Fact]
        public void Configuration_IsRead_Saved_AndOutOfRangeRefused()
        {
            // Stored: function 0 (radiator), comfort heating setpoint 21 °C, heating proportional band 2 K.
            object session;
            SpaceComfortControllerConfigurationBusiness scc = Get(out session);
            Assert.Equal((byte)0, scc.UCPTconfigState);
            Assert.Equal(21f, scc.SCPTsetPnts_Occupied_Heat, 2);
            Assert.Equal(2f, scc.UCPTheatXp, 2);

            scc.SCPTsetPnts_Occupied_Heat = 20.5f;
            Assert.True(scc.IsValid);
            scc.Save(BusinessEnums.TechType.LNS, ref session);
            // A second Get reads the saved 20.5 back. This shows the write reached the device
            // rather than staying in scc.
            Assert.Equal(20.5f, Get(out session).SCPTsetPnts_Occupied_Heat, 2);

            // 80 °C is outside 10..35 °C: broken rule "comfort heating" (32) with the range message, nothing written.
            SpaceComfortControllerConfigurationBusiness refused = Get(out session);
            refused.SCPTsetPnts_Occupied_Heat = 80f;
            Assert.False(refused.IsValid);
            // Broken rules are formatted message strings. Matching their key attributes keeps the
            // check independent of the display language.
            Assert.Contains(refused.BrokenRules, rule => rule.Contains("key=\"32\""));
            Assert.Contains(refused.BrokenRules, rule => rule.Contains("key=\"2\""));
            // Refused was never saved, so the earlier 20.5 is still the stored value.
            Assert.Equal(20.5f, Get(out session).SCPTsetPnts_Occupied_Heat, 2);
        }

        [Fact]
        public void OccScheduleNvType_IsChangedAndSaved()
        {
            // NviScOccSchedule stored as SNVT_tod_event; the list offers SNVT_occupancy too.
            object session;
            SpaceComfortControllerConfigurationBusiness scc = Get(out session);
            Assert.Equal("SNVT_tod_event", scc.NviScOccSchedule__SCPTnvType);

            // The NV type is changed through a method that is given the scopes file, not through a
            // setter.
            scc.ChangeNviScOccSchedule__SCPTnvType("SNVT_occupancy", Load("ResourceFileScopes.xml"));
            scc.Save(BusinessEnums.TechType.LNS, ref session);
            Assert.Equal("SNVT_occupancy", Get(out session).NviScOccSchedule__SCPTnvType);
        }
    }

    /// <summary>
    /// SpaceComfortController pages over HTTP on SpaceComfortControllerDevice1 of the sample network.
    /// </summary>
    [Collection("site")]
    public class SpaceComfortControllerPageTests
    {
        /// <summary>
        /// Each test appends the command id: 13 for the system dropdowns, 22 for the controlling
        /// list.
        /// </summary>
        const string Url = "Default.aspx?PlugInType=10&Network=Sample&Path=Sample/SpaceComfortController/SpaceComfortControllerDevice1/SpaceComfortController1&CmdId=";
        readonly SiteFixture site;

        public SpaceComfortControllerPageTests(SiteFixture site) { this.site = site; }

        static string Graphic(WebPage page)
        {
            // Joins the text of every lGraphicsValteVelFunction_SCC_ element (one digit) with
            // semicolons, so a word such as Kühlen can be searched across all graphic labels.
            return string.Join(";", Regex.Matches(page.Html, "lGraphicsValteVelFunction_SCC_\\d\"[^>]*>([^<]+)<").Cast<Match>().Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void SystemDropDowns_SelectTheFunction_UpdateGraphicAndSave()
        {
            // Sample: function 0 = radiator only (primary heating 1, no cooling 255).
            var page = site.Open(Url + "13");
            Assert.Equal("1", page.Value("ddlValteVelSystemPrimHeating"));
            Assert.Equal("255", page.Value("ddlValteVelSystemPrimCooling"));
            Assert.DoesNotContain("Kühlen", Graphic(page));

            // Primary cooling "fan coil" (106): System "1;106;255;255" = function 10 (radiator, cooling with fan);
            // its Functions.xml entities set the cooling and fan outputs.
            page.Set("ddlValteVelSystemPrimCooling", "106").PostBack("ddlValteVelSystemPrimCooling");
            Assert.Contains("Kühlen", Graphic(page));
            Assert.Equal("2", page.Value("ddlNvoScCoolOutputCV"));
            Assert.Equal("13", page.Value("ddlNvoScFanSpeedCV"));
            // Only bApply saves. Reopening in a new session then reads what was stored.
            page.Click("bApply");

            var reopened = site.Open(Url + "13");
            Assert.Equal("106", reopened.Value("ddlValteVelSystemPrimCooling"));
            Assert.Equal("13", reopened.Value("ddlNvoScFanSpeedCV"));

            // Primary cooling goes back to 255 and is applied, which returns the sample to
            // function 0.
            reopened.Set("ddlValteVelSystemPrimCooling", "255").PostBack("ddlValteVelSystemPrimCooling");
            reopened.Click("bApply");
            Assert.Equal("255", site.Open(Url + "13").Value("ddlValteVelSystemPrimCooling"));
        }

        [Fact]
        public void Controlling_ListsTheCaptionedNVs_AndPolls()
        {
            var page = site.Open(Url + "22");
            Assert.Contains("Raumtemperatur (NviScSpaceTemp)", page.Html);
            Assert.Contains("Heizausgang (NvoScHeatOutput)", page.Html);
            // The callPolling( call in the markup shows that the page registered its polling
            // script.
            Assert.Contains("callPolling(", page.Html);

            // After the bPolling postback, the captions must still be listed.
            page.Click("bPolling");
            Assert.Contains("Raumtemperatur (NviScSpaceTemp)", page.Html);
        }
    }
}
