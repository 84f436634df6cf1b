/*
 * Each test opens the Switch plug-in page by URL through the shared site fixture, fills fields,
 * clicks buttons or posts back, and usually reopens the URL to check what the server stored.
 * Because every test reads and writes the same stored sample network, order matters inside a test:
 * a value is changed, checked and then saved back. The Menu helper presses menu items by caption,
 * since the menu renders no form fields. The copy tests drive the tree by posting back expand
 * links and setting checkbox fields directly. The last test builds a second site from a copy of
 * the source tree with changed settings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace zenneNor.Tests
{
    // The Switch plug-in (and with it the plug-in shell) over HTTP, on the sample network's SwitchDevice1/Switch1.
    // Tests that save put the values they change back, so each test finds the sample's function 1 (dim light),
    // switch-on value 100 %, NV type SNVT_switch and binary commands 1/0.
    [Collection("site")]
    public class SwitchTests
    {
        /// <summary>
        /// Other tests derive their URLs by replacing parts of this string: SwitchDevice1 becomes
        /// SwitchDevice2, CmdId=13 becomes 21 or 14, and Replace("Sample", network) changes both
        /// Network=Sample and the Sample/ path prefix.
        /// </summary>
        const string Url = "Default.aspx?PlugInType=2&Network=Sample&Path=Sample/Room1/SwitchDevice1/Switch1&CmdId=13";
        /// <summary>
        /// Tests in the "site" collection share this fixture, and xUnit runs them one after
        /// another, so they don't overwrite each other's stored values mid-test.
        /// </summary>
        readonly SiteFixture site;

        public SwitchTests(SiteFixture site) { this.site = site; }

        // A menu item (asp:Menu has no field name): its __doPostBack target and index path, found by caption.
        internal static string Menu(WebPage page, string caption)
        {
            // Group 1 is the encoded postback target ending in mMainMenu, and group 2 is its index
            // path, such as 0_3. The caption is escaped and must be followed directly by '<', so a
            // caption only matches the whole item text.
            var item = Regex.Match(page.Html, "__doPostBack\\(&#39;([^&]*mMainMenu)&#39;,&#39;([0-9_]+)&#39;\\)\"[^>]*>(?:<div[^>]*>)?" + Regex.Escape(caption) + "<");
            Assert.True(item.Success, "menu item " + caption);
            // Posting back with that target and argument does what clicking the item does in a
            // browser.
            return page.PostBack(item.Groups[1].Value, item.Groups[2].Value);
        }

        [Fact]
        public void J1_OpenShowsTheStoredValues()
        {
            var page = site.Open(Url);
            Assert.Contains("SwitchDevice1 / Switch1", page.Html);
            Assert.Equal("1", page.Value("ddlValteVelFunction"));
            Assert.Equal("100", page.Value("txtLichtEinschaltwert"));
            Assert.Equal("5", page.Value("txtLichtZykluszeit"));
            Assert.Equal("SNVT_switch", page.Value("ddlNVType"));
            Assert.Equal("1", page.Value("ddlBinaryCmdOn"));
        }

        [Fact]
        public void J2_SaveStoresValuesAndRefusesOutOfRange()
        {
            var page = site.Open(Url);
            // Apply saves without closing the window, and the fresh Open proves the value was
            // stored.
            page.Set("txtLichtEinschaltwert", "80").Click("bApply");
            Assert.Equal("80", site.Open(Url).Value("txtLichtEinschaltwert"));

            // Out-of-range switch-on value 150 and a valid max dim value 70 go in one post, so the
            // test can check that refusal stores neither.
            page.Set("txtLichtEinschaltwert", "150").Set("txtLichtMaxDimmwert", "70").Click("bOK");
            Assert.Contains("Ungültiger Einschaltwert: 150", page.Alert());
            Assert.DoesNotContain("closeWindow();", page.Html);
            var reopened = site.Open(Url);
            // After the refused OK, the stored values are still 80 and 100, so the valid 70 was
            // not written either.
            Assert.Equal("80", reopened.Value("txtLichtEinschaltwert"));
            Assert.Equal("100", reopened.Value("txtLichtMaxDimmwert"));

            // Restores 100, and this OK succeeds and closes the window.
            reopened.Set("txtLichtEinschaltwert", "100").Click("bOK");
            Assert.Contains("closeWindow();", reopened.Html);
        }

        [Fact]
        public void J3_FunctionSetsItsDefaults()
        {
            var page = site.Open(Url);
            // Changing the function only takes effect on its postback, which fills in that
            // function's input defaults before anything is saved.
            page.Set("ddlValteVelFunction", "2").PostBack("ddlValteVelFunction");
            Assert.Equal("8,14,6,14,7,14,5,14", page.Value("ddlInputFunction"));
            page.Click("bApply");
            var reopened = site.Open(Url);
            Assert.Equal("2", reopened.Value("ddlValteVelFunction"));
            // The test expects ddlEPush1 to come back as 8, the first entry of the list checked
            // above.
            Assert.Equal("8", reopened.Value("ddlEPush1"));

            // Puts back function 1 so later tests find the sample's defaults.
            reopened.Set("ddlValteVelFunction", "1").PostBack("ddlValteVelFunction");
            reopened.Click("bApply");
            Assert.Equal("1", site.Open(Url).Value("ddlValteVelFunction"));
        }

        [Fact]
        public void J4_NVTypeChangesTheBinaryCommands()
        {
            var page = site.Open(Url);
            // Switching to SNVT_occupancy through its postback resets the binary on command to 0.
            page.Set("ddlNVType", "SNVT_occupancy").PostBack("ddlNVType");
            Assert.Equal("0", page.Value("ddlBinaryCmdOn"));
            page.Click("bApply");
            var reopened = site.Open(Url);
            Assert.Equal("SNVT_occupancy", reopened.Value("ddlNVType"));

            reopened.Set("ddlNVType", "SNVT_switch").PostBack("ddlNVType");
            // The binary commands are set back to 1/0 explicitly so the class's stated defaults
            // hold again.
            reopened.Set("ddlBinaryCmdOn", "1").Set("ddlBinaryCmdOff", "0").Click("bApply");
            Assert.Equal("SNVT_switch", site.Open(Url).Value("ddlNVType"));
        }

        [Fact]
        public void J5_ReadAgainShowsTheStoredValues()
        {
            var page = site.Open(Url);
            // The edit is never saved, so reading again must replace it with the stored 1.
            page.Set("txtHaltezeit", "7");
            Menu(page, "Werte neu lesen");
            Assert.Equal("1", page.Value("txtHaltezeit"));
        }

        [Fact]
        public void J6_ExportDownloadsTheSettings()
        {
            var page = site.Open(Url);
            // Export first shows a download button, and only clicking it returns the XML.
            Menu(page, "Exportieren");
            Assert.Contains("bDownload", page.Html);
            page.Click("bDownload");
            Assert.Contains("<Node PlugInName=\"Switch\" ProgramID=\"9000E65500C00403\">", page.Html);
            Assert.Contains("<Node ParameterUN=\"UCPTswitchOnVal\" Value=\"100\" />", page.Html);
        }

        [Fact]
        public void J7_ImportShowsTheFileAndSaveWritesIt()
        {
            var page = site.Open(Url);
            Menu(page, "Exportieren");
            // Click returns the response body, here the exported file text.
            string file = page.Click("bDownload");
            string stored = Regex.Match(file, "UCPTswitchOnVal\" Value=\"([^\"]*)\"").Groups[1].Value;
            // Only the switch-on value is changed in the file, to 90, keeping the rest of the
            // export as is.
            file = file.Replace("UCPTswitchOnVal\" Value=\"" + stored + "\"", "UCPTswitchOnVal\" Value=\"90\"");

            page = site.Open(Url);
            Menu(page, "Importieren");
            page.Upload("bImport", "fuImport", "Switch.xml", file);
            // The import fills the form with 90 while the stored value stays as before, until
            // Apply writes it.
            Assert.Equal("90", page.Value("txtLichtEinschaltwert"));
            Assert.Equal(stored, site.Open(Url).Value("txtLichtEinschaltwert"));
            page.Click("bApply");
            Assert.Equal("90", site.Open(Url).Value("txtLichtEinschaltwert"));

            // Restores the value read from the export.
            page.Set("txtLichtEinschaltwert", stored).Click("bApply");
        }

        [Fact]
        public void J9_CopyToTheSecondSwitch()
        {
            string second = Url.Replace("SwitchDevice1", "SwitchDevice2");
            // Precondition: the target's cycle time (2) differs from the source's (5), so the copy
            // is visible afterward.
            Assert.Equal("2", site.Open(second).Value("txtLichtZykluszeit"));
            var page = site.Open(Url);
            Menu(page, "Kopieren");
            page.Set("ddlFilter", "Sample.Room1").PostBack("ddlFilter");
            // SwitchDevice2's "+" posts back (the tree first shows in a partial postback, which sends no tree script).
            var expand = Regex.Match(page.Html, "__doPostBack\\(&#39;([^&]*tvTargets)&#39;,&#39;(ec\\|[0-9_]+)&#39;\\)\"><img alt=\"Expand SwitchDevice2\"");
            Assert.True(expand.Success, "expand link of SwitchDevice2");
            page.PostBack(expand.Groups[1].Value, expand.Groups[2].Value);
            // Ticking Switch1 below it ticks its parents too (client script OnTreeViewClick).
            string box = Regex.Match(page.Html, "name=\"([^\"]*tvTargets_cs_[0-9_]+)\"[^>]*title=\"Switch1\"").Groups[1].Value;
            // Walks from the Switch1 box up through its ancestors by cutting the last _segment,
            // for example x_tvTargets_cs_0_1_0, then x_tvTargets_cs_0_1, then x_tvTargets_cs_0,
            // and stopping at x_tvTargets_cs. Each is set to "on" because no client script runs
            // here.
            for (; !box.EndsWith("_cs"); box = box.Substring(0, box.LastIndexOf('_')))
                page.Fields[box] = "on";
            page.Click("bCopy");
            // The copy runs in parts; as long as the page schedules a click on bPartialCopy, the
            // test makes that click itself.
            while (page.Html.Contains("ucCopyData_bPartialCopy'));"))
                page.Click("bPartialCopy");
            Assert.Equal("Die Daten wurden kopiert.", page.Alert());
            var copied = site.Open(second);
            Assert.Equal("1", copied.Value("ddlValteVelFunction"));
            Assert.Equal("5", copied.Value("txtLichtZykluszeit"));
        }

        // Two targets of one name under two paths (a copy of SwitchDevice2 put into Room2 of a copy of the sample
        // network, imported through the DirectorApp): the copy protocol names the device under each path.
        [Fact]
        public void J9_CopyProtocolNamesTheDeviceUnderEachPath()
        {
            // A unique network name keeps repeated runs from importing onto an earlier copy.
            string network = "Copy" + Guid.NewGuid().ToString("N").Substring(0, 8), zip = Path.Combine(site.Temp, network + ".zip");
            string xml = File.ReadAllText(Path.Combine(SiteFixture.RepoRoot, "stubs", "Echelon.LNS.Interop", "Networks", "Sample.xml"));
            // Singleline lets .*? cross newlines, so the whole SwitchDevice2 element is taken.
            string device = Regex.Match(xml, "<AppDevice Name=\"SwitchDevice2\".*?</AppDevice>", RegexOptions.Singleline).Value;
            // The duplicate gets handle 99, node id 99 and a changed id string, so it is a second
            // device with the same name under Room2.
            xml = xml.Replace("<Subsystem Name=\"Room2\">", "<Subsystem Name=\"Room2\">" + device.Replace("Handle=\"2\"", "Handle=\"99\"").Replace("NodeId=\"2\"", "NodeId=\"99\"").Replace("050000000002", "0500000000F2"));
            // The writer is disposed before the archive, so the entry is flushed before the zip is
            // finished.
            using (var archive = new ZipArchive(File.Create(zip), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry("Sample.xml").Open()))
                writer.Write(xml);
            // A separate web session imports the zip as a new database named after the network.
            var director = new WebFormsUser(site.Url);
            director.Get("cylenorDL110.aspx");
            director.Click("ucDirectorAppStart_bImport");
            director.Click("ucDirectorAppImportDatabase_bImport", new Dictionary<string, string> { { "ucDirectorAppImportDatabase_txtDBName", network } }, "ucDirectorAppImportDatabase_fuImport", zip);

            var page = site.Open(Url.Replace("Sample", network));
            Menu(page, "Kopieren");
            page.Set("ddlFilter", "202").PostBack("ddlFilter");
            // "Gesamtes Projekt": ticking the network ticks every target below it (the source is left out).
            page.Fields[Regex.Match(page.Html, "name=\"([^\"]*tvTargets_cs_[0-9]+)\"").Groups[1].Value] = "on";
            page.Click("bCopy");
            while (page.Html.Contains("ucCopyData_bPartialCopy'));"))
                page.Click("bPartialCopy");
            Assert.Equal("Die Daten wurden kopiert.", page.Alert());
            // Collects the first cell text of each table row, HTML-decoded and trimmed, to read
            // the copy protocol in order.
            var rows = Regex.Matches(page.Html, "<tr[^>]*>\\s*<td>([^<]*)</td>").Cast<Match>().Select(m => WebUtility.HtmlDecode(m.Groups[1].Value).Trim()).ToList();
            // The row right after each room heading must name the device, once for Room1 and once
            // for Room2.
            Assert.Equal("- SwitchDevice2", rows[rows.IndexOf("- " + network + ".Room1") + 1]);
            Assert.Equal("- SwitchDevice2", rows[rows.IndexOf("- " + network + ".Room2") + 1]);
        }

        [Fact]
        public void J12_MonitoringShowsAndPollsTheValues()
        {
            // Same switch opened with command id 21, which shows the monitoring view.
            var page = site.Open(Url.Replace("CmdId=13", "CmdId=21"));
            Assert.Contains("Schaltausgang", page.Html);
            Assert.Contains("100.0 1", page.Html);
            Assert.Contains("callPolling(", page.Html);
            // A manual poll must still show the same values.
            page.Click("bPolling");
            Assert.Contains("100.0 1", page.Html);
        }

        [Fact]
        public void J18_DeviceInformation()
        {
            var page = site.Open(Url);
            Menu(page, "Geräteinformationen");
            Assert.Equal("9000E65500C00403", page.Value("txtProgramID"));
            Assert.Equal("050000000001", page.Value("txtNeuronID"));
            Assert.Equal("1.2.0", page.Value("txtHardwareVersion"));
        }

        [Fact]
        public void J19_AboutAndLanguages()
        {
            var page = site.Open(Url);
            // About is closed with its OK button before the language menu items are used.
            Menu(page, "Über");
            Assert.Contains("Echelon LNS Server", page.Html);
            page.Click("bOK");
            Menu(page, "English");
            Assert.Contains("Dim light", page.Html);
            Menu(page, "Français");
            Assert.Contains("Varier la lumière", page.Html);
        }

        [Fact]
        public void J20_KeepAliveAndClose()
        {
            var page = site.Open(Url);
            // The keep-alive interval comes from a hidden field, 55000.
            Assert.Equal("55000", page.Value("hfKeepSessionAliveInterval"));
            page.Click("bKeepSessionAlive");
            Assert.Contains("SwitchDevice1 / Switch1", page.Html);
            page.Click("bCancel");
            Assert.Contains("closeWindow();", page.Html);
        }

        // Refused load, a user without Save or Controlling permission and an unsupported command id: a second site whose
        // Web.config restricts loads (PlugIns_AllowRestrictedLoad) and activates the credentials.
        [Fact]
        public void RefusedLoadGuestAndUnsupportedCommand()
        {
            // A random folder name keeps this site apart from the shared fixture's files.
            string root = Path.Combine(Path.GetTempPath(), "zenneNor-switch-web-" + Path.GetRandomFileName());
            Copy(Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src"), root);
            string config = Path.Combine(root, "Web.config");
            // Both settings are turned on by text replacement in the copied Web.config only.
            File.WriteAllText(config, File.ReadAllText(config)
                .Replace("\"PlugIns_AllowRestrictedLoad\" value=\"false\"", "\"PlugIns_AllowRestrictedLoad\" value=\"true\"")
                .Replace("\"PlugIns_CredentialsActivated\" value=\"false\"", "\"PlugIns_CredentialsActivated\" value=\"true\""));
            // Disposing the fixture before Directory.Delete releases the site before its folder is
            // removed.
            using (var restricted = new SiteFixture(root))
            {
                var first = restricted.Open(Url + "&uc=Admin");
                // Opening the same switch a second time while the first page holds it is refused
                // with an alert.
                Assert.Contains("bereits in einem anderen Plug-in geöffnet", restricted.Open(Url + "&uc=Admin").Alert());
                // Cancel releases the first page's hold.
                first.Click("bCancel");

                var guest = restricted.Open(Url.Replace("SwitchDevice1", "SwitchDevice2") + "&uc=Guest");
                Assert.Contains("SwitchDevice2 / Switch1", guest.Html);
                Assert.DoesNotContain("bApply", guest.Html);
                // Value returns null because the guest page renders no configuration fields.
                Assert.Null(guest.Value("txtLichtEinschaltwert"));

                // A Guest lacks [Controlling]: cylenorDL110's online data shows access denied and starts no polling.
                var online = restricted.Open("Default.aspx?PlugInType=1000&Network=Sample&Path=Sample/Room2/cylenorDL110_1&CmdId=22&uc=Guest");
                Assert.Contains("Sie haben keine Berechtigung für diese Aktion.", online.Html);
                Assert.DoesNotContain("callPolling(", online.Html);

                // Command id 14 is opened as Admin, so the only reason for refusal is the command
                // itself.
                Assert.Contains("wird von diesem Plug-in nicht unterstützt", restricted.Open(Url.Replace("CmdId=13", "CmdId=14") + "&uc=Admin").Html);
            }
            Directory.Delete(root, true);
        }

        /// <summary>
        /// Copies recursively but leaves out every folder named Temp or obj, at any depth.
        /// </summary>
        static void Copy(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from))
                File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(from))
                if (Path.GetFileName(dir) != "Temp" && Path.GetFileName(dir) != "obj")
                    Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }
}
