/*
 * Checks five plug-in configuration business classes against the sample network and the XML data
 * files under zenneNor/src/XML/Config. Each test reads a block through Get, asserts the stored
 * values, changes some, and calls Save with the session that Get handed back. It then calls Get
 * again, so the assertions read what was really written. An out-of-range value is only set in
 * memory, and a fresh Get shows the store still holds the last saved value. Saves change the
 * sample data that later reads see, and ChooseFunction overwrites the current values with a
 * function's defaults.
 */
using System.Collections.Specialized;
using System.IO;
using System.Xml.Linq;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    /// <summary>
    /// Configuration jobs of the plug-ins BinaryInput, OccupancySensor, ScenePanel, GroupController and LampActuator,
    /// through their business classes as the plug-in joins them (Network/Path of the LNS stand-in's sample network,
    /// the data files of the site): open and save (out-of-range refused), function, NV type.
    /// </summary>
    public class PlugInsATests
    {
        /// <summary>
        /// Every data file is looked up here by a name made of the plug-in type plus a suffix, such
        /// as "BinaryInput.Functions.xml".
        /// </summary>
        static readonly string ConfigFolder = Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src", "XML", "Config");

        /// <summary>
        /// Has the same shape as each business class's static Get method, so the single Get helper
        /// below can load any of the five classes.
        /// </summary>
        delegate T GetBusiness<T>(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData,
            ref object application, ref object session, ref EntitiesDiscrepanciesState state, ref string filter, LoginProfile user);

        /// <summary>
        /// Builds the init parameters and the configuration data for one block and calls the given
        /// loader. Application and the discrepancies state start as null and are then thrown away.
        /// Session and filter come back as out values because Save needs that session and
        /// ChooseFunction needs that filter.
        /// </summary>
        static T Get<T>(GetBusiness<T> get, string type, string path, out object session, out string filter)
        {
            // "Network" picks the sample network, and "Path" names the block as
            // network/plug-in/device/block.
            var initParams = new NameValueCollection { { "Network", "Sample" }, { "Path", path } };
            // The login profile is built from an empty string, two false flags, zero and an empty
            // collection, and it is passed as the user on every call.
            LoginProfile admin = LoginProfile.Create(string.Empty, false, false, 0, new NameValueCollection());
            object application = null;
            session = null;
            EntitiesDiscrepanciesState state = null;
            filter = string.Empty;
            // Data(type) reads the XML files again on every Get, so no parsed configuration is
            // shared between calls.
            return get(BusinessEnums.TechType.LNS, initParams, Data(type), ref application, ref session, ref state, ref filter, admin);
        }

        /// <summary>
        /// Joins four files of one plug-in type into a ConfigData. For "ScenePanel" these are
        /// ScenePanel.Config.xml, ScenePanel.ResourceFileScopes.xml,
        /// ScenePanel.CompatibleDevices.xml and ScenePanel.Functions.xml.
        /// </summary>
        static ConfigData Data(string type)
        {
            return ConfigData.Create(Load(type + ".Config.xml"), Load(type + ".ResourceFileScopes.xml"),
                Load(type + ".CompatibleDevices.xml"), Load(type + ".Functions.xml"), false);
        }

        static XElement Load(string file)
        {
            // XElement.Load throws if the file or the folder is missing, so a wrong type prefix
            // makes the test fail right here.
            return XElement.Load(Path.Combine(ConfigFolder, file));
        }

        // The page's function drop-down: function entities with their defaults, then the NV types they name.
        static void ChooseFunction(object bo, byte function, string type, string filter)
        {
            // The function number and the filter select entities from the Functions file, and
            // ChangeToNVTypes then applies them to bo using the ResourceFileScopes file. This
            // overwrites the values already set in memory on bo.
            BusinessUtilities.ChangeToNVTypes(ValteVelFunctionEntity.FetchValteVelFunctionEntities(function, true, bo, Load(type + ".Functions.xml"), filter),
                bo, Load(type + ".ResourceFileScopes.xml"));
        }

        /// <summary>
        /// Both paths end in the same block name, BinaryInput1, and differ only in the device, so
        /// each test writes to its own device.
        /// </summary>
        const string BinaryInput1 = "Sample/BinaryInput/BinaryInputDevice1/BinaryInput1";
        const string BinaryInput2 = "Sample/BinaryInput/BinaryInputDevice2/BinaryInput1";

        [Fact]
        public void BinaryInput_IsRead_Saved_AndOutOfRangeRefused()
        {
            // Stored: window contact (5), SNVT_switch, open contact on ([100],[1]), closed off, hold time 10 s.
            object session; string filter;
            // The session that comes out of this call is the one that must be passed to Save.
            BinaryInputConfigurationBusiness bo = Get<BinaryInputConfigurationBusiness>(BinaryInputConfigurationBusiness.Get, "BinaryInput", BinaryInput1, out session, out filter);
            Assert.Equal(5, bo.UCPTconfigState);
            Assert.Equal("SNVT_switch", bo.NvoBiValue__SCPTnvType);
            Assert.Equal("[100],[1]", bo.UCPTsensorValue_1);
            Assert.Equal("[0],[0]", bo.UCPTsensorValue_2);
            Assert.Equal(10, bo.SCPTholdTime);

            bo.SCPTholdTime = 20;
            // The part before "[|]" becomes sensor value 1 and the part after it becomes sensor
            // value 2. Here the stored pair is swapped: value 1 becomes "[0],[0]" and value 2
            // becomes "[100],[1]".
            bo.ContactFunction = "[0],[0],[|],[100],[1]";
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            // This fresh Get replaces bo, so the assertions below can only pass if Save really
            // wrote the values.
            bo = Get<BinaryInputConfigurationBusiness>(BinaryInputConfigurationBusiness.Get, "BinaryInput", BinaryInput1, out session, out filter);
            Assert.Equal(20, bo.SCPTholdTime);
            Assert.Equal("[0],[0],[|],[100],[1]", bo.ContactFunction);

            // Hold time 0..600 s: 700 gives the hold-time message and the range, the page then writes nothing.
            bo.SCPTholdTime = 700;
            Assert.False(bo.IsValid);
            // The broken rule is a text entry, and it is matched only by its key attribute, not by
            // the message text.
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"1\""));
            // Save was never called with 700, so a fresh read must still show the 20 saved above.
            Assert.Equal(20, Get<BinaryInputConfigurationBusiness>(BinaryInputConfigurationBusiness.Get, "BinaryInput", BinaryInput1, out session, out filter).SCPTholdTime);
        }

        [Fact]
        public void BinaryInput_Function_SetsItsDefaults()
        {
            // Occupancy sensor (7): SNVT_occupancy, open contact unoccupied [1], closed occupied [0], hold time 300 s.
            object session; string filter;
            BinaryInputConfigurationBusiness bo = Get<BinaryInputConfigurationBusiness>(BinaryInputConfigurationBusiness.Get, "BinaryInput", BinaryInput1, out session, out filter);
            // The function number is set on the object before its defaults are applied, which is
            // the same order the page uses.
            bo.UCPTconfigState = 7;
            ChooseFunction(bo, 7, "BinaryInput", filter);
            Assert.Equal("SNVT_occupancy", bo.NvoBiValue__SCPTnvType);
            Assert.Equal("[1]", bo.UCPTsensorValue_1);
            Assert.Equal("[0]", bo.UCPTsensorValue_2);
            Assert.Equal(300, bo.SCPTholdTime);
            // Once the function sets the NV type, the NV type list is no longer open for editing.
            Assert.False(bo.NvoBiValue__SCPTnvTypeListe_FunctionEntity.AccessEnabled);
        }

        [Fact]
        public void BinaryInput_NvType_IsChanged_AndSaved()
        {
            // Second device: user defined (255), SNVT_switch; changed to SNVT_hvac_mode with open heat [1], closed cool [3].
            object session; string filter;
            BinaryInputConfigurationBusiness bo = Get<BinaryInputConfigurationBusiness>(BinaryInputConfigurationBusiness.Get, "BinaryInput", BinaryInput2, out session, out filter);
            Assert.Equal("SNVT_switch", bo.NvoBiValue__SCPTnvType);
            // The new NV type is checked against the scopes file. Because SNVT_hvac_mode has one
            // field, the contact values that follow have a single bracket on each side.
            bo.ChangeNvoBiValue__SCPTnvType("SNVT_hvac_mode", Load("BinaryInput.ResourceFileScopes.xml"));
            // "[1],[|],[3]" splits into sensor value 1 = "[1]" and sensor value 2 = "[3]", which
            // is what the re-read below asserts.
            bo.ContactFunction = "[1],[|],[3]";
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = Get<BinaryInputConfigurationBusiness>(BinaryInputConfigurationBusiness.Get, "BinaryInput", BinaryInput2, out session, out filter);
            Assert.Equal("SNVT_hvac_mode", bo.NvoBiValue__SCPTnvType);
            Assert.Equal("[1]", bo.UCPTsensorValue_1);
            Assert.Equal("[3]", bo.UCPTsensorValue_2);
        }
            const string OccupancySensor1 = "Sample/OccupancySensor/OccupancySensorDevice1/OccupancySensor1";

        [Fact]
        public void OccupancySensor_IsRead_Saved_AndOutOfRangeRefused()
        {
            // Stored: occupancy sensor (7), on presence occupied (0), on absence unoccupied (1), hold time 600 s, max send time 60 s.
            object session; string filter;
            OccupancySensorConfigurationBusiness bo = Get<OccupancySensorConfigurationBusiness>(OccupancySensorConfigurationBusiness.Get, "OccupancySensor", OccupancySensor1, out session, out filter);
            Assert.Equal(7, bo.UCPTconfigState);
            Assert.Equal(0, bo.UCPToccCmds_CmdOn);
            Assert.Equal(1, bo.UCPToccCmds_CmdOff);
            Assert.Equal(600, bo.SCPTholdTime);
            Assert.Equal(60, bo.NvoOsOccSensor__SCPTmaxSendTime);

            // Only the presence command and the hold time change here. The absence command (1) and
            // the max send time (60) are left as they are.
            bo.UCPToccCmds_CmdOn = 2;
            bo.SCPTholdTime = 120;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = Get<OccupancySensorConfigurationBusiness>(OccupancySensorConfigurationBusiness.Get, "OccupancySensor", OccupancySensor1, out session, out filter);
            Assert.Equal(2, bo.UCPToccCmds_CmdOn);
            Assert.Equal(120, bo.SCPTholdTime);

            // Hold time 1..3600 s.
            bo.SCPTholdTime = 5000;
            Assert.False(bo.IsValid);
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"1\""));
            Assert.Equal(120, Get<OccupancySensorConfigurationBusiness>(OccupancySensorConfigurationBusiness.Get, "OccupancySensor", OccupancySensor1, out session, out filter).SCPTholdTime);

            // Function occupancy sensor again: its defaults (occupied/unoccupied, 600 s, 60 s).
            ChooseFunction(bo, 7, "OccupancySensor", filter);
            Assert.Equal(0, bo.UCPToccCmds_CmdOn);
            Assert.Equal(1, bo.UCPToccCmds_CmdOff);
            Assert.Equal(600, bo.SCPTholdTime);
            Assert.Equal(60, bo.NvoOsOccSensor__SCPTmaxSendTime);
        }
            const string ScenePanel1 = "Sample/ScenePanel/ScenePanelDevice1/ScenePanel1";

        [Fact]
        public void ScenePanel_IsRead_Saved_AndOutOfRangeRefused()
        {
            // Stored: scene control (0), buttons call scenes 1, 2, 3.
            object session; string filter;
            ScenePanelConfigurationBusiness bo = Get<ScenePanelConfigurationBusiness>(ScenePanelConfigurationBusiness.Get, "ScenePanel", ScenePanel1, out session, out filter);
            Assert.Equal(0, bo.UCPTconfigState);
            // The three scene numbers are collected into one array so they can be compared in a
            // single assertion, in button order.
            Assert.Equal(new byte[] { 1, 2, 3 }, new[] { bo.UCPTsceneNmbr_1, bo.UCPTsceneNmbr_2, bo.UCPTsceneNmbr_3 });

            bo.UCPTsceneNmbr_1 = 11;
            bo.UCPTsceneNmbr_3 = 33;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = Get<ScenePanelConfigurationBusiness>(ScenePanelConfigurationBusiness.Get, "ScenePanel", ScenePanel1, out session, out filter);
            // Button 2 was not changed, so it still reads 2 between the new 11 and 33.
            Assert.Equal(new byte[] { 11, 2, 33 }, new[] { bo.UCPTsceneNmbr_1, bo.UCPTsceneNmbr_2, bo.UCPTsceneNmbr_3 });

            // Scene numbers 1..64 (0 = no scene): 65 gives the scene message for button 2.
            bo.UCPTsceneNmbr_2 = 65;
            Assert.False(bo.IsValid);
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"1\""));
            // The new value 65 was only set in memory, so the fresh read still shows button 2's
            // stored scene, 2.
            Assert.Equal(2, Get<ScenePanelConfigurationBusiness>(ScenePanelConfigurationBusiness.Get, "ScenePanel", ScenePanel1, out session, out filter).UCPTsceneNmbr_2);

            // Function scene control: scenes 1, 2, 3 again.
            ChooseFunction(bo, 0, "ScenePanel", filter);
            // The function defaults reset all three buttons, including the 11 and 33 that were
            // saved above.
            Assert.Equal(new byte[] { 1, 2, 3 }, new[] { bo.UCPTsceneNmbr_1, bo.UCPTsceneNmbr_2, bo.UCPTsceneNmbr_3 });
        }
            const string GroupController1 = "Sample/GroupController/GroupControllerDevice1/GroupController1";
        const string GroupController2 = "Sample/GroupController/GroupControllerDevice2/GroupController1";

        [Fact]
        public void GroupController_IsRead_Saved_AndOutOfRangeRefused()
        {
            // Stored: lamp group, lighting override (172), delay 5 s, random delay, priority 1, SNVT_switch, receive time 600 s, timeout value on.
            object session; string filter;
            GroupControllerConfigurationBusiness bo = Get<GroupControllerConfigurationBusiness>(GroupControllerConfigurationBusiness.Get, "GroupController", GroupController1, out session, out filter);
            Assert.Equal(172, bo.UCPTconfigState);
            // The delay is a float, so it is compared after rounding to 3 decimal places rather
            // than by exact equality.
            Assert.Equal(5f, bo.SCPTdelayTime, 3);
            Assert.True(bo.UCPTrndDelay);
            Assert.Equal(1, bo.NviLGValue__UCPTpriority);
            Assert.Equal("SNVT_switch", bo.NviLGValue__SCPTnvType);
            Assert.Equal(600, bo.NviLGValue__UCPTmaxRcvTime);
            // The timeout value checked here is 200, the "on" value named in the stored
            // description above.
            Assert.Equal(200, bo.NviLGValue__UCPTtimeoutValue1);

            bo.SCPTdelayTime = 12.5f;
            bo.NviLGValue__UCPTpriority = 3;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = Get<GroupControllerConfigurationBusiness>(GroupControllerConfigurationBusiness.Get, "GroupController", GroupController1, out session, out filter);
            Assert.Equal(12.5f, bo.SCPTdelayTime, 3);
            Assert.Equal(3, bo.NviLGValue__UCPTpriority);

            // Delay time 0..600 s.
            bo.SCPTdelayTime = 700f;
            Assert.False(bo.IsValid);
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"1\""));
            Assert.Equal(12.5f, Get<GroupControllerConfigurationBusiness>(GroupControllerConfigurationBusiness.Get, "GroupController", GroupController1, out session, out filter).SCPTdelayTime, 3);

            // Function lighting override again: priority 1, SNVT_switch fixed, lamps on (200, 1) on a timeout.
            ChooseFunction(bo, 172, "GroupController", filter);
            Assert.Equal(1, bo.NviLGValue__UCPTpriority);
            Assert.Equal(0f, bo.SCPTdelayTime, 3);
            Assert.Equal(200, bo.NviLGValue__UCPTtimeoutValue1);
            Assert.False(bo.NviLGValue__SCPTnvTypeListe_FunctionEntity.AccessEnabled);
        }

        [Fact]
        public void GroupController_NvType_IsChanged_AndSaved()
        {
            // Second device: user defined, SNVT_switch; the lamp group's full list also offers SNVT_scene.
            object session; string filter;
            GroupControllerConfigurationBusiness bo = Get<GroupControllerConfigurationBusiness>(GroupControllerConfigurationBusiness.Get, "GroupController", GroupController2, out session, out filter);
            Assert.Equal("SNVT_switch", bo.NviLGValue__SCPTnvType);
            // Unlike the binary input, this NV type change is given no scopes file. The test saves
            // straight away without checking IsValid.
            bo.ChangeNviLGValueType("SNVT_scene");
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            Assert.Equal("SNVT_scene", Get<GroupControllerConfigurationBusiness>(GroupControllerConfigurationBusiness.Get, "GroupController", GroupController2, out session, out filter).NviLGValue__SCPTnvType);
        }
            const string LampActuator1 = "Sample/LampActuator/LampActuatorDevice1/LampActuator1";
        const string LampActuator2 = "Sample/LampActuator/LampActuatorDevice2/LampActuator1";

        [Fact]
        public void LampActuator_IsRead_Saved_AndOutOfRangeRefused()
        {
            // Stored: light dimmed (129), fade time 1 s, priority 2, SNVT_switch, receive time 300 s.
            object session; string filter;
            // The stored function here is 129, while the function chosen at the end of this test
            // is 128.
            LampActuatorConfigurationBusiness bo = Get<LampActuatorConfigurationBusiness>(LampActuatorConfigurationBusiness.Get, "LampActuator", LampActuator1, out session, out filter);
            Assert.Equal(129, bo.UCPTconfigState);
            Assert.Equal(1f, bo.UCPTfadeTime, 3);
            Assert.Equal(2, bo.NviLAPrimary__UCPTpriority);
            Assert.Equal("SNVT_switch", bo.NviLAPrimary__SCPTnvType);
            Assert.Equal(300, bo.NviLAPrimary__UCPTmaxRcvTime);

            bo.UCPTfadeTime = 2.5f;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = Get<LampActuatorConfigurationBusiness>(LampActuatorConfigurationBusiness.Get, "LampActuator", LampActuator1, out session, out filter);
            Assert.Equal(2.5f, bo.UCPTfadeTime, 3);

            // Fade time 0..60 s.
            bo.UCPTfadeTime = 75f;
            Assert.False(bo.IsValid);
            // The fade-time rule reports under key 10, not under the key 1 used by the other
            // plug-ins.
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"10\""));
            Assert.Equal(2.5f, Get<LampActuatorConfigurationBusiness>(LampActuatorConfigurationBusiness.Get, "LampActuator", LampActuator1, out session, out filter).UCPTfadeTime, 3);

            // Function light switched: no fading, fixed.
            ChooseFunction(bo, 128, "LampActuator", filter);
            Assert.Equal(0f, bo.UCPTfadeTime, 3);
            Assert.False(bo.UCPTfadeTime_FunctionEntity.AccessEnabled);
        }

        [Fact]
        public void LampActuator_NvType_IsChanged_AndSaved()
        {
            object session; string filter;
            // The second device is used so that changing the NV type does not touch the block that
            // the test above saves.
            LampActuatorConfigurationBusiness bo = Get<LampActuatorConfigurationBusiness>(LampActuatorConfigurationBusiness.Get, "LampActuator", LampActuator2, out session, out filter);
            Assert.Equal("SNVT_switch", bo.NviLAPrimary__SCPTnvType);
            // As with the group controller, the type is changed and saved without a validity
            // check, and the re-read shows SNVT_scene.
            bo.ChangeNviLAPrimaryType("SNVT_scene");
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            Assert.Equal("SNVT_scene", Get<LampActuatorConfigurationBusiness>(LampActuatorConfigurationBusiness.Get, "LampActuator", LampActuator2, out session, out filter).NviLAPrimary__SCPTnvType);
        }
    }
}
