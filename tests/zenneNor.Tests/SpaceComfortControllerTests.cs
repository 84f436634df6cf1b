using System.Collections.Specialized;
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
        static readonly string ConfigFolder = Path.Combine(SiteFixture.RepoRoot, "004_zenneNor", "src", "XML", "Config");

        static XElement Load(string file)
        {
            return XElement.Load(Path.Combine(ConfigFolder, "SpaceComfortController." + file));
        }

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
            Assert.True(scc.IsValid, string.Join(" | ", scc.BrokenRules));
            scc.Save(BusinessEnums.TechType.LNS, ref session);
            Assert.Equal(20.5f, Get(out session).SCPTsetPnts_Occupied_Heat, 2);

            // 80 °C is outside 10..35 °C: broken rule "comfort heating" (32) with the range message, nothing written.
            SpaceComfortControllerConfigurationBusiness refused = Get(out session);
            refused.SCPTsetPnts_Occupied_Heat = 80f;
            Assert.False(refused.IsValid);
            Assert.Contains(refused.BrokenRules, rule => rule.Contains("key=\"32\""));
            Assert.Contains(refused.BrokenRules, rule => rule.Contains("key=\"2\""));
            Assert.Equal(20.5f, Get(out session).SCPTsetPnts_Occupied_Heat, 2);
        }
    }
}
