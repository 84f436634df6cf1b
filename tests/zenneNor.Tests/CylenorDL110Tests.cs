/*
 * Drives the cylenorDL110 device plug-in page through the shared site fixture. Each test opens the
 * plug-in URL, sets form fields, posts back or clicks, then reopens the page to check what was
 * stored or reads the page's alert text. One test skips the page and calls the business and
 * controlling objects directly, then reads the forced network variable from the LNS object server.
 * All tests belong to the "site" collection, so xUnit runs them one after another with the other
 * tests of that collection and never in parallel with them.
 */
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
    // The cylenorDL110 device plug-in (PlugInType 1000) on the sample network's Room2/cylenorDL110_1 (cylenorDL110_2 is the
    // compatible second device). Tests that save put back what they change.
    [Collection("site")]
    public class CylenorDL110Tests
    {
        /// <summary>
        /// PlugInType, Network, Path and CmdId are passed exactly as written here; J8 builds the
        /// second device's URL by replacing the device name in this string.
        /// </summary>
        const string Url = "Default.aspx?PlugInType=1000&Network=Sample&Path=Sample/Room2/cylenorDL110_1&CmdId=13";
        readonly SiteFixture site;

        public CylenorDL110Tests(SiteFixture site) { this.site = site; }

        /// <summary>
        /// Sets the configuration-type radio list to 2 and posts it back, so the controls that J15
        /// and J16 read and set are on the page before use; returns the same page so calls can be
        /// chained.
        /// </summary>
        static WebPage SoftwareView(WebPage page)
        {
            page.Set("rblConfigurationType", "2").PostBack("rblConfigurationType");
            return page;
        }

        [Fact]
        public void J1_J2_J14_HardwareConfigurationShownSavedAndOutOfRangeRefused()
        {
            var page = site.Open(Url);
            // Starting values the later steps rely on and put back: wall module type 2,
            // maintenance start hour 8, output 1 configuration 0.
            Assert.Equal("2", page.Value("ddlWallModuleType"));
            Assert.Equal("8", page.Value("txtMaintTimeSpanStartHour"));
            Assert.Equal("0", page.Value("ddlHvacOutConfig1"));

            // An hour of 25 is outside a day's 0 to 23, so Apply must be refused with an alert
            // that names the value. A fresh open must still show 8, which shows that nothing was
            // saved.
            page.Set("txtMaintTimeSpanStartHour", "25").Click("bApply");
            Assert.Contains("Ungültige Startzeit (25)", page.Alert());
            Assert.Equal("8", site.Open(Url).Value("txtMaintTimeSpanStartHour"));

            // Output F1 becomes a two-stage fan (its union items change); F2 is then taken by the fan.
            page = site.Open(Url);
            // The drop-down posts back before Apply so the server reacts to the new choice before
            // saving. The combined value "4,|,2" is stored as is and read back as is.
            page.Set("ddlHvacOutConfig1", "4,|,2").PostBack("ddlHvacOutConfig1");
            page.Set("txtMaintTimeSpanStartHour", "6").Click("bApply");
            Assert.Equal("", page.Alert());
            var reopened = site.Open(Url);
            Assert.Equal("6", reopened.Value("txtMaintTimeSpanStartHour"));
            Assert.Equal("4,|,2", reopened.Value("ddlHvacOutConfig1"));
            // Output 2 was never set in this step, yet it now reads 255, which shows that output
            // 1's choice also rewrote output 2.
            Assert.Equal("255", reopened.Value("ddlHvacOutConfig2"));

            // Restores the starting values: output 1 first, then output 2, each with its own
            // postback, then Apply with start hour 8. The last assert checks that output 2 is back
            // at 0.
            reopened.Set("ddlHvacOutConfig1", "0").PostBack("ddlHvacOutConfig1");
            reopened.Set("ddlHvacOutConfig2", "0").PostBack("ddlHvacOutConfig2");
            reopened.Set("txtMaintTimeSpanStartHour", "8").Click("bApply");
            Assert.Equal("0", site.Open(Url).Value("ddlHvacOutConfig2"));
        }

        [Fact]
        public void J15_PreconfigurationSwitchesFunctionsAndBindings()
        {
            var page = SoftwareView(site.Open(Url));
            // The primary-heating preconfiguration is chosen and posted back before the function
            // drop-downs are set in the next post.
            page.Set("ddlValteVelSystemPrimHeating", "1").PostBack("ddlValteVelSystemPrimHeating");
            // In one Apply this sets the functions of temperature sensor 0 and actuator 0 and
            // ticks the automatic bindings box.
            page.Set("ddlFunctionTempSensor0", "41").Set("ddlFunctionHvacActuator0", "148").Set("cbDoBindings", "on").Click("bApply");
            Assert.Equal("", page.Alert());

            // Opens the TempSensor1 object's own plug-in (PlugInType 4) to check that the function
            // chosen on the device page reached that object.
            var tempSensor = site.Open("Default.aspx?PlugInType=4&Network=Sample&Path=Sample/Room2/cylenorDL110_1/TempSensor1&CmdId=13&ClassId=28");
            Assert.Equal("41", tempSensor.Value("ddlValteVelFunction"));

            // Removes the automatic bindings that the Apply above created; the alert confirms the
            // deletion.
            page.Click("bDeleteBindings");
            Assert.Contains("Die automatischen Verbindungen wurden gelöscht.", page.Alert());
        }

        [Fact]
        public void J16_ObjectsAreRenamedAndOpenTheirPlugIn()
        {
            var page = SoftwareView(site.Open(Url));
            Assert.Equal("HvacActuator8", page.Value("ucHvacActuator8$txtName"));
            // The object's configuration button does not navigate. It writes an openWindow script
            // with the object's plug-in URL into the page, and the test finds that script in the
            // HTML.
            page.Click("ucHvacActuator8$bConfiguration");
            Assert.Contains("openWindow('/Default.aspx?Lan=DE&PlugInType=12&Network=Sample&Path=Sample/Room2/cylenorDL110_1/HvacActuator8&CmdId=13", page.Html);

            page.Set("ucHvacActuator8$txtName", "Bad/Name").Click("bApply");
            // The name is refused because of the slash. The alert text is JavaScript-escaped in
            // the page, so it is unescaped before it is compared with the backslash in the
            // expected text.
            Assert.Contains(@"darf die Zeichen / . \ : nicht enthalten.", Regex.Unescape(page.Alert()));
            page.Set("ucHvacActuator8$txtName", "ActuatorY4").Click("bApply");
            var reopened = SoftwareView(site.Open(Url));
            Assert.Equal("ActuatorY4", reopened.Value("ucHvacActuator8$txtName"));
            // Renames the object back so the next run finds HvacActuator8 again.
            reopened.Set("ucHvacActuator8$txtName", "HvacActuator8").Click("bApply");
        }

        [Fact]
        public void J13_ForcingAnOutputWritesItsInputOnlyWhenActivated()
        {
            // The business object is built from the repository's XML files for this device
            // (config, scopes, functions, German language file, compatible devices) rather than
            // through HTTP.
            string folder = Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src", "XML");
            XElement config(string file) { return XElement.Load(Path.Combine(folder, "Config", "Devices", file)); }
            var initParams = new NameValueCollection { { "Network", "Sample" }, { "Path", "Sample/Room2/cylenorDL110_1" } };
            var configData = ConfigData.Create(config("cylenorDL110.Config.xml"), config("cylenorDL110.ResourceFileScopes.xml"), config("cylenorDL110.Functions.xml"),
                XElement.Load(Path.Combine(folder, "Language", "Devices", "cylenorDL110DE.xml")), config("cylenorDL110.CompatibleDevices.xml"), false, null);
            // These four are passed by ref and start empty, so Get may fill them. The session it
            // leaves is then handed to Controlling for every call below.
            object application = null, session = null;
            EntitiesDiscrepanciesState state = null;
            string filter = string.Empty;
            var bo = CylenorDL110ConfigurationBusiness.Get(BusinessEnums.TechType.LNS, initParams, configData, ref application, ref session, ref state, ref filter,
                LoginProfile.Create(string.Empty, false, false, 0, new NameValueCollection()));

            var controlling = Controlling.Create(session, config("cylenorDL110.NVsIndex.Controlling.xml"));
            var server = new LcaObjectServerClass();
            server.Open();
            // Opens the object server directly and reaches the device's network variables by
            // network, system, subsystem and device name, so the test can see what forcing wrote.
            var nvs = server.Networks["Sample"].Systems[1].Subsystems["Room2"].AppDevices["cylenorDL110_1"].Interface.NetworkVariables;
            // Reads the raw bytes of nviCtrlOut_1's first data point, the input that the forcing
            // of nvoHvValue_1 is expected to write.
            byte[] forced() { return (byte[])nvs["nviCtrlOut_1"].GetDataPoint(0).RawValue; }

            // Before activation is switched on, the controlling action returns false and the input
            // keeps its two zero bytes.
            Assert.False(controlling.SetControllingAction(session, Controlling.ConvertToControllingAction("26", "1", "1", "nvoHvValue_1"), bo));
            Assert.Equal(new byte[] { 0, 0 }, forced());

            Assert.True(controlling.SetActivationState(session, true));
            // The same action after activation returns true, and the input then holds the bytes
            // 200, 1.
            Assert.True(controlling.SetControllingAction(session, Controlling.ConvertToControllingAction("26", "1", "1", "nvoHvValue_1"), bo));
            Assert.Equal(new byte[] { 200, 1 }, forced());
            // Switching activation off again is expected to return false.
            Assert.False(controlling.SetActivationState(session, false));
        }

        [Fact]
        public void J17_RoomObjectOfAnotherControllerIsBound()
        {
            var page = site.Open(Url);
            // The bindings menu loads its panels on demand, so each async loader button is clicked
            // to fill the rooms and energy-mode schedule panels before the tree is used.
            SwitchTests.Menu(page, "Bindungen");
            page.Click("ucBindingsRooms$bAsyncLoader");
            page.Click("ucBindingsEnergyModeSched$bAsyncLoader");
            const string tree = "ctl00$MainContent$ucCylenorDL110$ucBindingsPool$ucBindingsRooms$tvTargets";
            // Expanded as a user clicks "+": the script-less tree validates only the links it has shown.
            foreach (string node in new[] { "0", "0_0", "0_0_0" })
                page.PostBack(tree, "ec|" + node);
            // The checkbox of the fourth-level node exists only after the three expansions above.
            Assert.Contains("ucBindingsRooms_tvTargets_cs_0_0_0_0", page.Html);
            // Sample / Rooms / RoomDevice1 / Room1 ticked, as the tree's client script ticks the parents of a ticked node.
            foreach (string node in new[] { "0", "0_0", "0_0_0", "0_0_0_0" })
                page.Fields["ctl00_MainContent_ucCylenorDL110_ucBindingsPool_ucBindingsRooms_tvTargets_cs_" + node] = "on";
            // Posts with all four levels ticked; the alert confirms that the room bindings were
            // created.
            page.Click("ucBindingsRooms$bBindings");
            Assert.Contains("Die Bindungen der Räume wurden erstellt.", page.Alert());
        }

        [Fact]
        public void J8_EntireDeviceExportedAndImportedIntoTheSecondDevice()
        {
            var page = site.Open(Url);
            SwitchTests.Menu(page, "Gesamtes Gerät exportieren");
            // The whole device is downloaded as XML. The test checks that it is marked as an
            // entire-device export and that it ends with the root element closed.
            string export = page.Click("bDownload");
            Assert.Contains("EntireDevice=\"true\"", export);
            Assert.EndsWith("</root>", export.Trim());
            // Rewrites item 9 of UCPTmaintTimeSpan to "9 15 16 45", so that the import can be
            // recognised on the second device.
            string changed = Regex.Replace(export, "ParameterName=\"UCPTmaintTimeSpan\" Idx=\"9\" Value=\"[^\"]*\"", "ParameterName=\"UCPTmaintTimeSpan\" Idx=\"9\" Value=\"9 15 16 45\"");

            string second = Url.Replace("cylenorDL110_1", "cylenorDL110_2");
            var target = site.Open(second);
            SwitchTests.Menu(target, "Importieren");
            // Uploads the changed text as all.xml; the separate import button then applies it to
            // the whole device.
            target.Upload("bImport", "fuImport", "all.xml", changed);
            target.Click("bImportEntireDevice");
            Assert.Contains("Der Import wurde abgeschlossen.", target.Alert());
            var reopened = site.Open(second);
            // Start hour 9 and end minute 45 are the first and last numbers of the value "9 15 16
            // 45" that was written into the export.
            Assert.Equal("9", reopened.Value("txtMaintTimeSpanStartHour"));
            Assert.Equal("45", reopened.Value("txtMaintTimeSpanEndMin"));
        }

        [Fact]
        public void J19_UserManualIsDownloaded()
        {
            var page = site.Open(Url);
            SwitchTests.Menu(page, "Benutzerhandbuch");
            // A PDF file always starts with the bytes "%PDF", so this checks that the download is
            // a PDF.
            Assert.StartsWith("%PDF", page.Click("bDownload"));
        }
    }
}
