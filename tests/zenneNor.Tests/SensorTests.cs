using System;
using System.Collections.Specialized;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using Echelon.LNS.Interop;
using Xunit;
using zenneNor.Business;

namespace zenneNor.Tests
{
    /// <summary>
    /// Jobs of the sensor plug-ins LightSensor, TempSensor, RelativeHumiditySensor, AirQualitySensor and CommandModule
    /// through their business classes as the plug-in joins them (Network/Path of the LNS stand-in's sample network, the
    /// data files of the site): open and save (out-of-range refused), function, calibration, CommandModule fan stages.
    /// The five types share one shape (Get/Save/IsValid/BrokenRules, static Calibrate), so each job is one theory.
    /// </summary>
    public class SensorTests
    {
        static readonly string ConfigFolder = Path.Combine(SiteFixture.RepoRoot, "zenneNor", "src", "XML", "Config");
        static readonly LoginProfile Admin = LoginProfile.Create(string.Empty, false, false, 0, new NameValueCollection());

        static string Block(string type, int device)
        {
            return "Sample/" + type + "/" + type + "Device" + device + "/" + type + "1";
        }

        static XElement Load(string file)
        {
            return XElement.Load(Path.Combine(ConfigFolder, file));
        }

        static ConfigData Data(string type)
        {
            return ConfigData.Create(Load(type + ".Config.xml"), Load(type + ".ResourceFileScopes.xml"),
                Load(type + ".CompatibleDevices.xml"), Load(type + ".Functions.xml"), false);
        }

        static Type Business(string type, string kind)
        {
            return typeof(ConfigData).Assembly.GetType("zenneNor.Business." + type + kind + "Business", true);
        }

        // <Type>ConfigurationBusiness.Get as the configuration view calls it.
        static object Get(string type, int device, out object session, out string filter)
        {
            object[] args = { BusinessEnums.TechType.LNS, new NameValueCollection { { "Network", "Sample" }, { "Path", Block(type, device) } },
                Data(type), null, null, null, string.Empty, Admin };
            object bo = Business(type, "Configuration").GetMethod("Get").Invoke(null, args);
            session = args[4];
            filter = (string)args[6];
            return bo;
        }

        static object Value(object bo, string property)
        {
            return bo.GetType().GetProperty(property).GetValue(bo, null);
        }

        static void SetValue(object bo, string property, object value)
        {
            PropertyInfo info = bo.GetType().GetProperty(property);
            info.SetValue(bo, Convert.ChangeType(value, info.PropertyType), null);
        }

        static void Save(object bo, object session)
        {
            bo.GetType().GetMethod("Save").Invoke(bo, new[] { BusinessEnums.TechType.LNS, session });
        }

        // The raw value of a config property of the block's LonMark object as the LNS stand-in holds it.
        static byte[] Raw(string type, int device, string configProperty)
        {
            var server = new LcaObjectServerClass();
            server.Open();
            LcaAppDevice appDevice = server.Networks["Sample"].Systems[1].Subsystems[type].AppDevices[type + "Device" + device];
            return (byte[])appDevice.Interface.LonMarkObjects[type + "1"].ConfigProperties[configProperty].GetRawValuesEx(0, 1, 0);
        }

        // What the view's message box shows of a refusal (Dialog.InfoBox): the broken rules, else the message.
        static string Shown(TargetInvocationException refused)
        {
            var fach = refused.InnerException as ValtevelFachException;
            return fach != null && fach.ValtevelMessages.Count > 0 ? string.Join("", fach.ValtevelMessages) : refused.InnerException.Message;
        }

        [Theory]
        [InlineData("LightSensor", "NvoLsLuxLevel__UCPTminDeltaLux", 50f, 75f, 5000f, "1")]
        [InlineData("TempSensor", "NvoTsTemp__SCPTminDeltaTemp", 0.3f, 0.8f, 25f, "1")]
        [InlineData("RelativeHumiditySensor", "NvoRhRelHumidity__SCPTminDeltaRH", 3f, 4.5f, 25f, "1")]
        [InlineData("AirQualitySensor", "NvoAqAirQuality__SCPTminDeltaCO2", 50f, 80f, 900f, "1")]
        [InlineData("CommandModule", "UCPTstptRange_Step", 0.5f, 1f, 5f, "5")]
        public void Sensor_IsRead_Saved_AndOutOfRangeRefused(string type, string property, float stored, float changed, float outOfRange, string messageKey)
        {
            object session; string filter;
            object bo = Get(type, 1, out session, out filter);
            Assert.Equal(stored, Convert.ToSingle(Value(bo, property)), 3);
            Assert.True((bool)Value(bo, "IsValid"));

            SetValue(bo, property, changed);
            Assert.True((bool)Value(bo, "IsValid"));
            Save(bo, session);
            bo = Get(type, 1, out session, out filter);
            Assert.Equal(changed, Convert.ToSingle(Value(bo, property)), 3);

            // Out of range: the type's broken rule and the range message; the page then writes nothing.
            SetValue(bo, property, outOfRange);
            Assert.False((bool)Value(bo, "IsValid"));
            Assert.Contains((System.Collections.Generic.List<string>)Value(bo, "BrokenRules"), rule => rule.Contains("key=\"" + messageKey + "\" isGeneralMessage=\"False\""));
            Assert.Equal(changed, Convert.ToSingle(Value(Get(type, 1, out session, out filter), property)), 3);
        }

        [Theory]
        [InlineData("LightSensor", (byte)33, "NvoLsLuxLevel__SCPTmaxSendTime", 300f)]
        [InlineData("TempSensor", (byte)42, "NvoTsTemp__SCPTminDeltaTemp", 0.2f)]
        [InlineData("RelativeHumiditySensor", (byte)37, "NvoRhRelHumidity__SCPTmaxSendTime", 300f)]
        [InlineData("AirQualitySensor", (byte)38, "NvoAqAirQuality__SCPTmaxSendTime", 300f)]
        [InlineData("CommandModule", (byte)0, "NvoCmSpaceTemp__SCPTmaxSendTime", 300f)]
        public void Sensor_Function_AppliesItsDefaults(string type, byte function, string property, float defaultValue)
        {
            // The function drop-down: the function's entities with their defaults from <Type>.Functions.xml; user defined (255) keeps the values.
            object session; string filter;
            object bo = Get(type, 2, out session, out filter);
            float before = Convert.ToSingle(Value(bo, property));
            ValteVelFunctionEntity.FetchValteVelFunctionEntities(255, true, bo, Load(type + ".Functions.xml"), filter);
            Assert.Equal(before, Convert.ToSingle(Value(bo, property)), 3);

            ValteVelFunctionEntity.FetchValteVelFunctionEntities(function, true, bo, Load(type + ".Functions.xml"), filter);
            SetValue(bo, "UCPTconfigState", function);
            Assert.Equal(defaultValue, Convert.ToSingle(Value(bo, property)), 3);
            Assert.True((bool)Value(bo, "IsValid"));
        }

        [Theory]
        [InlineData("LightSensor", "SCPTgain", 400f, new byte[] { 0x01, 0x90, 0x01, 0xF4 }, 5000f, "192")]
        [InlineData("TempSensor", "SCPToffsetTemp", 22.5f, new byte[] { 0x00, 0x64 }, 45f, "191")]
        [InlineData("RelativeHumiditySensor", "SCPToffsetRH", 50f, new byte[] { 0x00, 0x32 }, 80f, null)]
        [InlineData("AirQualitySensor", "SCPToffsetCO2", 700f, new byte[] { 0x00, 0x64 }, 1200f, null)]
        [InlineData("CommandModule", "SCPToffsetTemp", 23.1f, new byte[] { 0x00, 0xA0 }, 40f, "191")]
        public void Sensor_Calibration_RecomputesFromTheReading_AndRefusesBadValues(string type, string configProperty, float measured, byte[] calibrated, float outOfRange, string noValueMessage)
        {
            // Readings in the sample network: 500 lx, 21.5 °C, 45 % rH, 600 ppm; device 2 of Light/Temp/CommandModule reads "no value".
            MethodInfo calibrate = Business(type, "Calibration").GetMethod("Calibrate");
            object session; string filter;
            Get(type, 1, out session, out filter);
            byte[] before = Raw(type, 1, configProperty);

            // A measured value the control does not offer gives an offset/gain outside its range: refused, nothing written.
            var refused = Assert.Throws<TargetInvocationException>(() => calibrate.Invoke(null, new object[] { BusinessEnums.TechType.LNS, session, Data(type), filter, Admin, outOfRange }));
            Assert.Contains("key=\"63\"", Shown(refused));
            Assert.Equal(before, Raw(type, 1, configProperty));

            // Offset += measured - reading (gain = measured / reading), saved, and the calibration time written.
            calibrate.Invoke(null, new object[] { BusinessEnums.TechType.LNS, session, Data(type), filter, Admin, measured });
            Assert.Equal(calibrated, Raw(type, 1, configProperty));
            Assert.NotEmpty(BusinessUtilities.GetLastCalibrationValue(session));

            if (noValueMessage != null)
            {
                Get(type, 2, out session, out filter);
                refused = Assert.Throws<TargetInvocationException>(() => calibrate.Invoke(null, new object[] { BusinessEnums.TechType.LNS, session, Data(type), filter, Admin, measured }));
                Assert.Contains("key=\"" + noValueMessage + "\"", Shown(refused));
                Assert.Empty(BusinessUtilities.GetLastCalibrationValue(session));
            }
        }

        [Theory]
        [InlineData("LightSensor", "NvoLsLuxLevel__UCPTminDeltaLux", 100f, "192")]
        [InlineData("TempSensor", "NvoTsTemp__SCPTminDeltaTemp", 0.5f, "191")]
        public void Sensor_Calibration_RefusedReading_KeepsTheMinDelta(string type, string minDelta, float stored, string noValueMessage)
        {
            // Device 2 reads "no value": the calibration is refused, and the min delta zeroed for the reading is written back.
            object session; string filter;
            Get(type, 2, out session, out filter);
            var refused = Assert.Throws<TargetInvocationException>(() => Business(type, "Calibration").GetMethod("Calibrate").Invoke(null, new object[] { BusinessEnums.TechType.LNS, session, Data(type), filter, Admin, 20f }));
            Assert.Contains("key=\"" + noValueMessage + "\"", Shown(refused));
            Assert.Equal(stored, Convert.ToSingle(Value(Get(type, 2, out session, out filter), minDelta)), 3);
        }

        [Fact]
        public void CommandModule_FanStages_SetTheStartValues()
        {
            // Stored: three stages 33 / 66.5 / 100 %. Two stages: 50 / 100 %, stage 3 unused (127.5).
            object session; string filter;
            var bo = (CommandModuleConfigurationBusiness)Get("CommandModule", 1, out session, out filter);
            Assert.Equal(BusinessEnums.FanType.Stage3, bo.FanType);
            bo.FanType = BusinessEnums.FanType.Stage2;
            Assert.Equal(new[] { 50f, 100f, 127.5f }, new[] { bo.UCPTfanConfig_Stage1, bo.UCPTfanConfig_Stage2, bo.UCPTfanConfig_Stage3 });
            Assert.True(bo.IsValid);
            bo.Save(BusinessEnums.TechType.LNS, ref session);
            Assert.Equal(BusinessEnums.FanType.Stage2, ((CommandModuleConfigurationBusiness)Get("CommandModule", 1, out session, out filter)).FanType);

            // A start value above the next stage's is refused with the stage message.
            bo.UCPTfanConfig_Stage1 = 100.5f;
            Assert.False(bo.IsValid);
            Assert.Contains(bo.BrokenRules, rule => rule.Contains("key=\"19\""));
        }
    }
}
