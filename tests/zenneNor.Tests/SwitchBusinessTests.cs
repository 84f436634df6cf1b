using System.Collections.Specialized;
using System.IO;
using System.Xml.Linq;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    /// <summary>
    /// The Switch configuration read and saved through SwitchConfigurationBusiness as the plug-in joins it
    /// (Network/Path of the LNS stand-in's sample network, the Switch data files of the site).
    /// </summary>
    public class SwitchBusinessTests
    {
        static readonly string ConfigFolder = Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src", "XML", "Config");

        static SwitchConfigurationBusiness Get(out object session)
        {
            var initParams = new NameValueCollection { { "Network", "Sample" }, { "Path", "Sample/Room1/SwitchDevice1/Switch1" } };
            ConfigData configData = ConfigData.Create(Load("Switch.Config.xml"), Load("Switch.ResourceFileScopes.xml"),
                Load("Switch.CompatibleDevices.xml"), Load("Switch.Functions.xml"), false);
            LoginProfile admin = LoginProfile.Create(string.Empty, false, false, 0, new NameValueCollection());
            object application = null;
            session = null;
            EntitiesDiscrepanciesState state = null;
            string filter = string.Empty;
            return SwitchConfigurationBusiness.Get(BusinessEnums.TechType.LNS, initParams, configData, ref application, ref session, ref state, ref filter, admin);
        }

        static XElement Load(string file)
        {
            return XElement.Load(Path.Combine(ConfigFolder, file));
        }

        [Fact]
        public void SwitchConfiguration_IsRead_Saved_AndOutOfRangeRefused()
        {
            // Stored in the sample network: UCPTdimCycle raw 50 (x 0.1 s), UCPTswitchOnVal raw 200 (x 0.5 %), NV type SNVT_switch.
            object session;
            SwitchConfigurationBusiness switchBO = Get(out session);
            Assert.Equal(5f, switchBO.UCPTdimCycle, 3);
            Assert.Equal(100f, switchBO.UCPTswitchOnVal, 3);
            Assert.Equal("SNVT_switch", switchBO.SwSwitch__SCPTnvType);

            switchBO.UCPTdimCycle = 12.5f;
            Assert.True(switchBO.IsValid);
            switchBO.Save(BusinessEnums.TechType.LNS, ref session);
            Assert.Equal(12.5f, Get(out session).UCPTdimCycle, 3);

            // Out of range (0.1 .. 60 s): a broken rule with the dim-cycle message, and the page never saves.
            SwitchConfigurationBusiness refused = Get(out session);
            refused.UCPTdimCycle = 75f;
            Assert.False(refused.IsValid);
            Assert.Contains(refused.BrokenRules, rule => rule.Contains("key=\"19\""));
            Assert.Equal(12.5f, Get(out session).UCPTdimCycle, 3);
        }
    }
}
