/*
 * These tests load HvacActuator, OccupancyController, ThermoController and DewPointCalculator
 * configuration business objects through one generic helper. The helper builds the plug-in's init
 * parameters (network "Sample" plus the block path), a ConfigData made from the type's four Config
 * XML files, and an admin login profile. Each test reads the stored values, changes some, checks
 * IsValid, saves over LNS with the session that Get handed out, and reopens the object to see what
 * was written. Function tests call ChooseFunction first and then set UCPTconfigState to the same
 * number, as the page does.
 */
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    /// <summary>
    /// OccupancyController, HvacActuator, ThermoController and DewPointCalculator configurations read and
    /// saved through their business classes as the plug-in joins them (Network/Path of the LNS stand-in's
    /// sample network, the data files of the site). Device1 of each type is opened and saved, Device2
    /// takes the function, NV type and preset changes.
    /// </summary>
    public class PlugInsBTests
    {
        /// <summary>
        /// Root of the site's XML. Config files live under Config, and the preset test reads its
        /// language file under Language.
        /// </summary>
        static readonly string XmlFolder = Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src", "XML");

        /// <summary>
        /// This has the exact shape of each business class's static Get, ref parameters included.
        /// That lets the four method groups convert to one delegate type and share the Get helper.
        /// </summary>
        delegate T Getter<T>(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object application,
            ref object session, ref EntitiesDiscrepanciesState state, ref string filter, LoginProfile loggedUser);

        /// <summary>
        /// The path has the form type/typeDevice&lt;n&gt;/type1. For example, ("HvacActuator", 2)
        /// gives "Sample/HvacActuator/HvacActuatorDevice2/HvacActuator1".
        /// </summary>
        static T Get<T>(Getter<T> get, string type, int device, out object session)
        {
            var initParams = new NameValueCollection { { "Network", "Sample" }, { "Path", "Sample/" + type + "/" + type + "Device" + device + "/" + type + "1" } };
            LoginProfile admin = LoginProfile.Create(string.Empty, false, false, 0, new NameValueCollection());
            // Application, session and state start as null on every call, so each reopen builds a
            // new object from the network data instead of reusing an earlier one.
            object application = null;
            session = null;
            EntitiesDiscrepanciesState state = null;
            string filter = string.Empty;
            // Only session leaves the helper, because Save needs it. Application, state and filter
            // are dropped once Get has filled them.
            return get(BusinessEnums.TechType.LNS, initParams, Data(type), ref application, ref session, ref state, ref filter, admin);
        }

        static ConfigData Data(string type)
        {
            // The four files are Config, ResourceFileScopes, CompatibleDevices and Functions, in
            // that order; the final flag is passed as false.
            return ConfigData.Create(Config(type, "Config"), Config(type, "ResourceFileScopes"), Config(type, "CompatibleDevices"), Config(type, "Functions"), false);
        }

        static XElement Config(string type, string file)
        {
            // For example, Config("DewPointCalculator", "Functions") loads
            // XML/Config/DewPointCalculator.Functions.xml.
            return XElement.Load(Path.Combine(XmlFolder, "Config", type + "." + file + ".xml"));
        }

        // The function drop-down's job: the chosen function's defaults from Functions.xml, NV types included.
        static void ChooseFunction(object businessObject, string type, string programId, byte function)
        {
            // The entities are fetched first because the next call takes them as its input. The
            // program ID string is passed through unchanged.
            var nvTypes = ValteVelFunctionEntity.FetchValteVelFunctionEntities(function, true, businessObject, Config(type, "Functions"), programId);
            // Applies the NV types carried by the fetched entities to the business object, using
            // the type's resource file scopes.
            BusinessUtilities.ChangeToNVTypes(nvTypes, businessObject, Config(type, "ResourceFileScopes"));
        }

        #region HvacActuator

        static HvacActuatorConfigurationBusiness GetHvac(int device, out object session)
        {
            // The method group converts to Getter<HvacActuatorConfigurationBusiness> because its
            // signature matches the delegate.
            return Get<HvacActuatorConfigurationBusiness>(HvacActuatorConfigurationBusiness.Get, "HvacActuator", device, out session);
        }

        [Fact]
        public void HvacActuator_IsRead_Saved_AndOutOfRangeRefused()
        {
            object session;
            HvacActuatorConfigurationBusiness bo = GetHvac(1, out session);
            // Device1's stored values: config state 148, no default position (the null value),
            // sequence range ending at 100 and a starting point of 10.
            Assert.Equal((byte)148, bo.UCPTconfigState);
            Assert.Equal(bo.UCPTdefaultPos_NullValue, bo.UCPTdefaultPos);
            Assert.Equal(100f, bo.UCPTseqRange_Max_Range, 3);
            Assert.Equal(10f, bo.UCPTstartingPoint_In_Value, 3);
            Assert.Equal("1", bo.Setpoints);
            Assert.Equal("SNVT_lev_percent", bo.NviHvValue__SCPTnvType);
            Assert.Equal(600, bo.NviHvValue__UCPTmaxRcvTime);
            Assert.Equal(60, bo.NvoHvValue__SCPTmaxSendTime);

            bo.UCPTseqRange_Max_Range = 80f;
            bo.UCPTdefaultPos = 30f;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            // Reopening replaces both bo and session, so the assertions below read what Save wrote
            // rather than the edited object.
            bo = GetHvac(1, out session);
            Assert.Equal(80f, bo.UCPTseqRange_Max_Range, 3);
            Assert.Equal(30f, bo.UCPTdefaultPos, 3);

            // Out of range (-100 .. 100 %): the sequence end message, and the page never saves.
            bo.UCPTseqRange_Max_Range = 150f;
            Assert.False(bo.IsValid);
            // Broken rules are strings carrying the message key as an attribute. Matching key="16"
            // checks which message appears without depending on its language.
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"16\""));
            // No Save follows the invalid edit, so a fresh load still shows 80 from the earlier
            // save; the 150 lives only in bo.
            Assert.Equal(80f, GetHvac(1, out session).UCPTseqRange_Max_Range, 3);
        }

        [Fact]
        public void HvacActuator_Function_SetsItsDefaults()
        {
            object session;
            HvacActuatorConfigurationBusiness bo = GetHvac(2, out session);
            // Function 156 is applied and then recorded in the config state. Its defaults are
            // output range minimum 10 and default position 0.
            ChooseFunction(bo, "HvacActuator", "9000E65500C0041C", 156);
            bo.UCPTconfigState = 156;
            Assert.Equal(10f, bo.UCPToutRange_Min_Output, 3);
            Assert.Equal(0f, bo.UCPTdefaultPos, 3);

            // The fan fixes both value NVs to SNVT_switch.
            ChooseFunction(bo, "HvacActuator", "9000E65500C0041C", 157);
            bo.UCPTconfigState = 157;
            Assert.Equal("SNVT_switch", bo.NviHvValue__SCPTnvType);
            // The NV type list's function entity is disabled, so the user cannot pick another type
            // while the fan function is active.
            Assert.False(bo.NviHvValue__SCPTnvTypeListe_FunctionEntity.AccessEnabled);
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetHvac(2, out session);
            Assert.Equal((byte)157, bo.UCPTconfigState);
            // Reading back the output NV as SNVT_switch as well shows the function's change
            // covered both value NVs.
            Assert.Equal("SNVT_switch", bo.NvoHvValue__SCPTnvType);
        }

        [Fact]
        public void HvacActuator_NvType_IsChanged()
        {
            object session;
            HvacActuatorConfigurationBusiness bo = GetHvac(2, out session);
            // Changes the override NV type directly, with null as the second argument.
            bo.ChangeNviHvOverride__SCPTnvType("SNVT_lev_percent", null);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            // This reopen reassigns session, so the second Save below uses the old bo together
            // with the newly returned session.
            Assert.Equal("SNVT_lev_percent", GetHvac(2, out session).NviHvOverride__SCPTnvType);
            bo.ChangeNviHvOverride__SCPTnvType("SNVT_switch", null);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            Assert.Equal("SNVT_switch", GetHvac(2, out session).NviHvOverride__SCPTnvType);
        }

        [Fact]
        public void HvacActuator_PresetAndReset()
        {
            // A preset of the drop-down (language file) sets the whole curve; "keep the last position" stores the null value.
            string preset = XElement.Load(Path.Combine(XmlFolder, "Language", "HvacActuatorDE.xml")).Elements()
                .First(node => node.Attribute("key").Value == "[ddlVoreinstellung]" && node.Attribute("caption").Value.Contains("50..100")).Attribute("value").Value;
            object session;
            HvacActuatorConfigurationBusiness bo = GetHvac(2, out session);
            // The preset string itself is stored and read back unchanged, then the default
            // position is set to the null value.
            bo.PresetControlValueAdaption = preset;
            bo.UCPTdefaultPos = bo.UCPTdefaultPos_NullValue;
            // On failure, the assertion message lists the broken rules that made the object
            // invalid.
            Assert.True(bo.IsValid, string.Join(" ", bo.BrokenRules));
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetHvac(2, out session);
            Assert.Equal(preset, bo.PresetControlValueAdaption);
            // The lower sequence end of 50 comes from the chosen 50..100 preset.
            Assert.Equal(50f, bo.UCPTseqRange_Min_Range, 3);
            Assert.Equal(bo.UCPTdefaultPos_NullValue, bo.UCPTdefaultPos);
        }

        #endregion

        #region OccupancyController

        static OccupancyControllerConfigurationBusiness GetOcc(int device, out object session)
        {
            return Get<OccupancyControllerConfigurationBusiness>(OccupancyControllerConfigurationBusiness.Get, "OccupancyController", device, out session);
        }

        [Fact]
        public void OccupancyController_IsRead_Saved_AndOutOfRangeRefused()
        {
            object session;
            OccupancyControllerConfigurationBusiness bo = GetOcc(1, out session);
            Assert.Equal((byte)0, bo.UCPTconfigState);
            Assert.Equal((byte)1, bo.NviOcCtrlSetting__SCPTpowerupState_Function);
            Assert.Equal(100f, bo.NvoOcValue__SCPTprimeVal_Value, 3);
            Assert.Equal(900, bo.NvoOcSetting__SCPTholdTime);
            Assert.Equal(600, bo.NviOcOccSensor__SCPTmaxRcvTime);

            // Three flags are set here and come back as the stored byte 6 once reopened.
            bo.SetUCPToccEvalMode(true, false, true);
            bo.NvoOcValue__UCPTunoccValue_Value = 20f;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetOcc(1, out session);
            Assert.Equal((byte)6, bo.UCPToccEvalMode);
            Assert.Equal(20f, bo.NvoOcValue__UCPTunoccValue_Value, 3);

            // Out of range (0 .. 3600 s): the sensor hold time message, and the page never saves.
            bo.NviOcOccSensor__SCPTholdTime = 5000;
            Assert.False(bo.IsValid);
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"26\""));
            // The hold time that is still stored stays at 30, because the 5000 was never saved.
            Assert.Equal(30, GetOcc(1, out session).NviOcOccSensor__SCPTholdTime);
        }

        [Fact]
        public void OccupancyController_Function_SetsItsDefaults()
        {
            object session;
            OccupancyControllerConfigurationBusiness bo = GetOcc(2, out session);
            // Function 0 yields evaluation mode 0, hold time 900 and a sensor maximum receive time
            // of 0.
            ChooseFunction(bo, "OccupancyController", "9000E65500C0041B", 0);
            bo.UCPTconfigState = 0;
            Assert.Equal((byte)0, bo.UCPToccEvalMode);
            Assert.Equal(900, bo.NvoOcSetting__SCPTholdTime);
            Assert.Equal(0, bo.NviOcOccSensor__SCPTmaxRcvTime);
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetOcc(2, out session);
            Assert.Equal((byte)0, bo.UCPTconfigState);
            Assert.Equal(900, bo.NvoOcSetting__SCPTholdTime);
        }

        #endregion

        #region ThermoController

        static ThermoControllerConfigurationBusiness GetThermo(int device, out object session)
        {
            return Get<ThermoControllerConfigurationBusiness>(ThermoControllerConfigurationBusiness.Get, "ThermoController", device, out session);
        }

        [Fact]
        public void ThermoController_IsRead_Saved_AndOutOfRangeRefused()
        {
            object session;
            ThermoControllerConfigurationBusiness bo = GetThermo(1, out session);
            Assert.Equal((byte)0, bo.UCPTconfigState);
            // Device1's occupied setpoints are 21 °C for heating and 24 °C for cooling.
            Assert.Equal(21f, bo.SCPTsetPnts_Occupied_Heat, 3);
            Assert.Equal(24f, bo.SCPTsetPnts_Occupied_Cool, 3);
            Assert.Equal(90f, bo.UCPTthermoCtrlConfig_Cool_Rotation, 3);
            Assert.Equal(20000f, bo.UCPTluxHystHigh, 3);

            bo.SCPTsetPnts_Occupied_Heat = 20.5f;
            bo.UCPTthermoCtrlConfig_Heat_Setting = 50f;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetThermo(1, out session);
            Assert.Equal(20.5f, bo.SCPTsetPnts_Occupied_Heat, 3);
            Assert.Equal(50f, bo.UCPTthermoCtrlConfig_Heat_Setting, 3);

            // Out of range (10 .. 35 °C): the cooling setpoint message, and the page never saves.
            bo.SCPTsetPnts_Occupied_Cool = 40f;
            Assert.False(bo.IsValid);
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"16\""));
            // The cooling setpoint that is still stored stays at 24 after the refused 40.
            Assert.Equal(24f, GetThermo(1, out session).SCPTsetPnts_Occupied_Cool, 3);
        }

        [Fact]
        public void ThermoController_Function_SetsItsDefaults()
        {
            object session;
            ThermoControllerConfigurationBusiness bo = GetThermo(2, out session);
            // Function 0's defaults include heat function 5 and a temperature hysteresis of 0.5.
            ChooseFunction(bo, "ThermoController", "9000E65500C0041D", 0);
            bo.UCPTconfigState = 0;
            Assert.Equal(21f, bo.SCPTsetPnts_Occupied_Heat, 3);
            Assert.Equal((byte)5, bo.UCPTthermoCtrlConfig_Heat_Function);
            Assert.Equal(0.5f, bo.UCPTtempHyst, 3);
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetThermo(2, out session);
            Assert.Equal((byte)0, bo.UCPTconfigState);
            // After saving and reopening, the occupied cooling setpoint reads 24.
            Assert.Equal(24f, bo.SCPTsetPnts_Occupied_Cool, 3);
        }

        #endregion

        #region DewPointCalculator

        static DewPointCalculatorConfigurationBusiness GetDew(int device, out object session)
        {
            return Get<DewPointCalculatorConfigurationBusiness>(DewPointCalculatorConfigurationBusiness.Get, "DewPointCalculator", device, out session);
        }

        [Fact]
        public void DewPointCalculator_IsRead_Saved_AndOutOfRangeRefused()
        {
            object session;
            DewPointCalculatorConfigurationBusiness bo = GetDew(1, out session);
            Assert.Equal((byte)0, bo.UCPTconfigState);
            // Device1's values: dew point offset 2, timeout temperature 26, timeout level 70 and a
            // maximum send time of 60.
            Assert.Equal(2f, bo.UCPTdewPtOffset, 3);
            Assert.Equal(26f, bo.NviDpSpaceTemp__UCPTtimeoutTemp, 3);
            Assert.Equal(70f, bo.NviDpSpaceRH__UCPTtimeoutLevel, 3);
            Assert.Equal(60, bo.NvoDpDewPoint__SCPTmaxSendTime);

            bo.UCPTdewPtOffset = 2.5f;
            bo.NviDpSpaceRH__UCPTtimeoutLevel = 65f;
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetDew(1, out session);
            Assert.Equal(2.5f, bo.UCPTdewPtOffset, 3);
            Assert.Equal(65f, bo.NviDpSpaceRH__UCPTtimeoutLevel, 3);

            // Out of range (0,1 .. 5 K): the hysteresis message, and the page never saves.
            bo.UCPTtempHyst = 8f;
            Assert.False(bo.IsValid);
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"5\""));
            // The hysteresis that is still stored stays at 1, because the 8 was never saved.
            Assert.Equal(1f, GetDew(1, out session).UCPTtempHyst, 3);
        }

        [Fact]
        public void DewPointCalculator_Function_SetsItsDefaults()
        {
            object session;
            DewPointCalculatorConfigurationBusiness bo = GetDew(2, out session);
            // Function 0 keeps an offset of 2 and sets the space temperature maximum receive time
            // to 600.
            ChooseFunction(bo, "DewPointCalculator", "9000E65500C0041E", 0);
            bo.UCPTconfigState = 0;
            Assert.Equal(2f, bo.UCPTdewPtOffset, 3);
            Assert.Equal(600, bo.NviDpSpaceTemp__SCPTmaxRcvTime);
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            bo = GetDew(2, out session);
            Assert.Equal((byte)0, bo.UCPTconfigState);
            // After saving and reopening, the cooling source timeout temperature reads 16.
            Assert.Equal(16f, bo.NviDpCoolSrcTemp__UCPTtimeoutTemp, 3);
        }

        #endregion
    }
}
