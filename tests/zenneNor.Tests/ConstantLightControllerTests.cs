using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Echelon.LNS.Interop;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    // The ConstantLightController plug-in over HTTP, on the sample network's ConstantLightControllerDevice1 (function 0,
    // setpoint 500 lx, maximum dimming value 90 %) and ConstantLightControllerDevice2 (function 1). Tests that save put
    // the values they change back.
    [Collection("site")]
    public class ConstantLightControllerTests
    {
        const string Url = "Default.aspx?PlugInType=1&Network=Sample&Path=Sample/ConstantLightController/ConstantLightControllerDevice1/ConstantLightController1&CmdId=13";
        readonly SiteFixture site;

        public ConstantLightControllerTests(SiteFixture site) { this.site = site; }

        [Fact]
        public void J1_J2_OpenShowsTheStoredValues_SaveStoresThem_OutOfRangeIsRefused()
        {
            var page = site.Open(Url);
            Assert.Contains("ConstantLightControllerDevice1 / ConstantLightController1", page.Html);
            Assert.Equal("0", page.Value("ddlValteVelFunction"));
            Assert.Equal("500", page.Value("txtSollwert"));
            Assert.Equal("60", page.Value("txtClOnDelay"));
            Assert.Equal("[10],[10],[10]", page.Value("ddlGeschwindigkeit"));
            Assert.Equal("90", page.Value("txtLichtMaxDimmwert"));

            page.Set("txtSollwert", "750").Set("txtClOnDelay", "90,5").Click("bApply");
            var reopened = site.Open(Url);
            Assert.Equal("750", reopened.Value("txtSollwert"));
            Assert.Equal("90,5", reopened.Value("txtClOnDelay"));

            reopened.Set("txtSollwert", "5000").Set("txtLichtMaxDimmwert", "70").Click("bOK");
            Assert.Contains("Ungültiger Helligkeitssollwert: 5000\nGültiger Bereich: 10 bis 2000\n", Regex.Unescape(reopened.Alert()));
            Assert.DoesNotContain("closeWindow();", reopened.Html);
            var unchanged = site.Open(Url);
            Assert.Equal("750", unchanged.Value("txtSollwert"));
            Assert.Equal("90", unchanged.Value("txtLichtMaxDimmwert"));

            unchanged.Set("txtSollwert", "500").Set("txtClOnDelay", "60").Click("bApply");
        }

        [Fact]
        public void J3_FunctionSetsTheControllerTypeAndItsDefaults()
        {
            string url = Url.Replace("Device1", "Device2");
            var page = site.Open(url);
            Assert.Equal("1", page.Value("ddlValteVelFunction"));
            page.Set("ddlValteVelFunction", "2").PostBack("ddlValteVelFunction");
            Assert.Equal("2", page.Value("ddlClcType"));
            Assert.Equal("30", page.Value("txtOnOffHysteresis"));
            Assert.Equal("100", page.Value("txtLichtEinschaltwert"));
            page.Click("bApply");
            var reopened = site.Open(url);
            Assert.Equal("2", reopened.Value("ddlValteVelFunction"));
            Assert.Equal("2", reopened.Value("ddlClcType"));

            reopened.Set("ddlValteVelFunction", "1").PostBack("ddlValteVelFunction");
            Assert.Equal("20", reopened.Value("txtLichtbandOffset"));
            reopened.Click("bApply");
            Assert.Equal("1", site.Open(url).Value("ddlClcType"));
        }
    }

    // J11, the calibration wizard, through ConstantLightControllerCalibrationBusiness as the calibration view joins it
    // (in this test process's LNS stand-in). ConstantLightControllerDevice1 has its lux input and both lamp outputs
    // bound (11 steps), ConstantLightControllerDevice2 none; the lux input holds 450 lx.
    public class ConstantLightControllerCalibrationTests
    {
        static readonly string ConfigFolder = Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src", "XML", "Config");
        static readonly ConfigData Files = ConfigData.Create(Load("ConstantLightController.Config.xml"), Load("ConstantLightController.ResourceFileScopes.xml"),
            Load("ConstantLightController.CompatibleDevices.xml"), Load("ConstantLightController.Functions.xml"), false);
        static readonly LoginProfile Admin = LoginProfile.Create(string.Empty, false, false, 0, new NameValueCollection());

        static XElement Load(string file) { return XElement.Load(Path.Combine(ConfigFolder, file)); }

        static NameValueCollection Block(string device)
        {
            return new NameValueCollection { { "Network", "Sample" }, { "Path", "Sample/ConstantLightController/" + device + "/ConstantLightController1" } };
        }

        static ConstantLightControllerCalibrationBusiness Calibration(string device, out object session)
        {
            object application = null;
            session = null;
            return ConstantLightControllerCalibrationBusiness.Get(BusinessEnums.TechType.LNS, Block(device), Files, ref application, ref session, Admin);
        }

        static ConstantLightControllerConfigurationBusiness Configuration()
        {
            object application = null, session = null;
            EntitiesDiscrepanciesState state = null;
            string filter = string.Empty;
            return ConstantLightControllerConfigurationBusiness.Get(BusinessEnums.TechType.LNS, Block("ConstantLightControllerDevice1"), Files, ref application, ref session, ref state, ref filter, Admin);
        }

        static LcaNetworkVariable NV(string name)
        {
            return new LcaObjectServer().Networks["Sample"].Systems[1].Subsystems["ConstantLightController"].AppDevices["ConstantLightControllerDevice1"]
                .Interface.LonMarkObjects["ConstantLightController1"].NetworkVariables[name];
        }

        static byte[] Raw(string nv) { return (byte[])NV(nv).GetDataPoint(0).RawValue; }

        [Fact]
        public void J11_WizardDrivesTheOutputs_FinishWritesTheTable_CancelRestores_NoBindingsIsRefused()
        {
            object session;
            var calibration = Calibration("ConstantLightControllerDevice1", out session);
            Assert.True(calibration.CalibrationBindingsFound);
            Assert.Equal(11, calibration.CalibrationWizard.StepsCount);
            Assert.Equal(new byte[] { 200, 1 }, Raw("NviClcManOvrd"));
            Assert.Equal(100f, Configuration().NvoClcLampValue__SCPTmaxOut);
            Assert.False(Configuration().UCPTtrackOnMan);

            calibration.NextStep(BusinessEnums.TechType.LNS, session);
            Assert.Equal(new byte[] { 20, 1 }, Raw("NviClcManOvrd"));
            Assert.Equal(new byte[] { 0, 0 }, Raw("NviClcWndManOvrd"));
            for (int step = 1; step <= 10; step++)
            {
                calibration.RefValue = 400 + 10 * step;
                calibration.NextStep(BusinessEnums.TechType.LNS, session);
            }
            Assert.True(calibration.CalibrationWizard.IsLastStep);
            calibration.Save(BusinessEnums.TechType.LNS, session);

            // Corrections = entered lux - lux input (450): -40 .. 0 for the room lamps, 10 .. 50 for the window band.
            var table = (byte[])NV("NvoClcLampValue").ConfigProperties["UCPTartificCorrTable"].GetRawValuesEx(0, 1, 0);
            Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF, 0xE2, 0xFF, 0xEC, 0xFF, 0xF6, 0, 0 }, table.Skip(7).ToArray());
            table = (byte[])NV("NvoClcWndLampVal").ConfigProperties["UCPTartificCorrTable"].GetRawValuesEx(0, 1, 0);
            Assert.Equal(new byte[] { 0, 10, 0, 20, 0, 30, 0, 40, 0, 50 }, table.Skip(7).ToArray());
            Assert.Equal(new byte[] { 0, 255 }, Raw("NviClcManOvrd"));
            Assert.Equal(90f, Configuration().NvoClcLampValue__SCPTmaxOut);
            Assert.True(Configuration().UCPTtrackOnMan);
            Assert.NotEmpty(BusinessUtilities.GetLastCalibrationValue(session));

            calibration = Calibration("ConstantLightControllerDevice1", out session);
            calibration.NextStep(BusinessEnums.TechType.LNS, session);
            calibration.RestoreCache(BusinessEnums.TechType.LNS, session);
            Assert.Equal(new byte[] { 0, 255 }, Raw("NviClcWndManOvrd"));
            Assert.Equal(90f, Configuration().NvoClcLampValue__SCPTmaxOut);

            Assert.False(Calibration("ConstantLightControllerDevice2", out session).CalibrationBindingsFound);
        }
    }
}
