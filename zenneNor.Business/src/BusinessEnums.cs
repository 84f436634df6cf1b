/*
 * Defines the enumerations the business layer uses: plug-in and device types, per-plug-in function
 * codes, menu and bar actions, modes, node, group and device states. It also provides static
 * helpers that turn text into these values and back. Most parsers follow one pattern:
 * Enum.TryParse accepts a member name or its number, then Enum.IsDefined rejects numbers that
 * parse but name no member, and either failure yields a fixed fallback such as None, Undefined,
 * UserDefined or Guest. Each function enum has a TryConvertTo... method that reports success and a
 * To... wrapper that drops that flag and returns the raw byte, which IsEqualTo later compares
 * against enum members. The space-comfort controller also maps between a function code and four
 * ';'-joined system values through ValteVelFunctionEntity and an XML functions file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Static container, so the nested enums are referenced as BusinessEnums.X and the helpers need
    /// no instance; the methods with a this-parameter are extension methods on string,
    /// ConstCommandIds and LMOType.
    /// </summary>
    public static class BusinessEnums
    {
        /// <summary>
        /// The only member is 1, so a default-initialized TechType holds 0, which names no member.
        /// </summary>
        public enum TechType : byte
        {
            LNS = 1
        }

        /// <summary>
        /// Values below 1000 are plug-in kinds and values from 1000 up are devices, as
        /// PlugInTypeIsDevice tests; the short base type is required because 30000 does not fit in
        /// a byte.
        /// </summary>
        public enum PlugInType : short
        {
            None = 0,
            ConstantLightController = 1,
            Switch = 2,
            LightSensor = 3,
            TempSensor = 4,
            OccupancySensor = 5,
            RelativeHumiditySensor = 6,
            AirQualitySensor = 7,
            CommandModule = 8,
            BinaryInput = 9,
            SpaceComfortController = 10,
            OccupancyController = 11,
            HvacActuator = 12,
            ThermoController = 13,
            DewPointCalculator = 14,
            ScenePanel = 15,
            GroupController = 16,
            LampActuator = 17,
            SunblindActuator = 18,
            // Not a plug-in: the "create the automatic bindings" flag in the LastPreconfiguration extension
            DoBindings = 900,
            /// <summary>
            /// Device codes start here at 1000; moving any device below 1000 or a plug-in kind
            /// above 999 would change what PlugInTypeIsDevice reports.
            /// </summary>
            cylenorDL110 = 1000,
            cylenorDL110MR = 1001,
            DirectorAppCylenorDL110 = 30000
        }

        /// <summary>
        /// With returnName false the result is the numeric code, so CylenorDL110 gives "1000".
        /// Otherwise it is the member name.
        /// </summary>
        public static string ToString(PlugInType item, bool returnName)
        {
            // The cast to short makes Convert produce the number; passing the enum itself would
            // yield the member name. Example: HvacActuator with returnName false gives "12".
            if (!returnName) return Convert.ToString((short)item);
            return ToString(item);
        }

        public static string ToString(PlugInType item)
        {
            // Enum.GetName returns null for a number that names no member, such as (PlugInType)50,
            // so this overload can return null.
            return (Enum.GetName(typeof(PlugInType), item));
        }

        /// <summary>
        /// Builds display text: takes the member name, rewrites only the two device members 1000
        /// and 1001 so the model number separates, then hands every result to
        /// BusinessUtilities.SplitOnCapitals.
        /// </summary>
        public static string ToInfoString(PlugInType item)
        {
            string result = ToString(item);
            // Both device variants end up with the same text. "cylenorDL110MR" becomes "cylenorDL-
            // 110MR" and then "cylenorDL- 110", because Replace removes every "MR" in the name.
            if (item.Equals(PlugInType.cylenorDL110) || item.Equals(PlugInType.cylenorDL110MR))
            {
                // We need an additional space here before the number for the natural string splitting 
                // from method BusinessUtilities.SplitOnCapitals(...)
                result = result.Replace("110", "- 110").Replace("MR","");
            }
            return BusinessUtilities.SplitOnCapitals(result);
        }

        public static PlugInType ToPlugInType(string value)
        {
            PlugInType result;
            // Accepts a case-sensitive member name or its number, so "Switch" and "2" both give
            // Switch. A number that parses but names no member, such as "50", fails IsDefined and
            // becomes None, as do null and unparsable text.
            if (!Enum.TryParse(value, out result)) result = PlugInType.None;
            else if (!Enum.IsDefined(typeof(PlugInType), result)) result = PlugInType.None;
            return result;
        }

        public static bool PlugInTypeIsDevice(PlugInType item)
        {
            // The test is on the raw number: 1000, 1001 and 30000 are devices, while DoBindings
            // (900) and all plug-in kinds are not. An undefined value such as 2000 also counts as
            // a device.
            return ((short)item > 999);
        }

        /// <summary>
        /// Function codes are stored as bytes, and the same number means different things in
        /// different enums. For example, 9 is RainSensor here but ChangeOverSignal in
        /// BinaryInputFunction, so a stored byte only has meaning together with its plug-in type.
        /// UserDefined (255) is the common fallback of all function converters below.
        /// </summary>
        public enum SwitchFunction : byte
        {
            SwitchLight = 0,
            DimLight = 1,
            ControlVentianBlind = 2,
            ControlShutter = 3,
            ControlWindow = 4,
            WindowContact = 5,
            OccupancyButtons = 6,
            OccupancySensor = 7,
            DewPointSensor = 8,
            RainSensor = 9,
            UserDefined = 255
        }

        /// <summary>
        /// Codes need not start at 0: the only fixed function is 33, and any other number converts
        /// to UserDefined.
        /// </summary>
        public enum LightSensorFunction : byte
        {
            RoomBrightnessSensor = 33,
            UserDefined = 255
        }

        /// <summary>
        /// Accepted codes are 31, 41, 42, 43 and 255; 32 to 40 fall back to UserDefined.
        /// </summary>
        public enum TempSensorFunction : byte
        {
            RoomTempSensor = 31,
            CoolingMediumTempSensor = 41,
            SupplyAirTempSensor = 42,
            DischargeAirTempSensor = 43,
            UserDefined = 255
        }

        /// <summary>
        /// The 7 here matches OccupancySensor in both SwitchFunction and BinaryInputFunction.
        /// </summary>
        public enum OccupancySensorFunction : byte
        {
            OccupancySensor = 7,
            UserDefined = 255
        }

        public enum RelativeHumiditySensorFunction : byte
        {
            RelativeHumiditySensor = 37,
            UserDefined = 255
        }

        public enum AirQualitySensorFunction : byte
        {
            AirQualitySensor = 38,
            UserDefined = 255
        }

        public enum CommandModuleFunction : byte
        {
            SpaceComfortCommandModule = 0,
            UserDefined = 255
        }

        /// <summary>
        /// Shares 5, 7 and 8 with SwitchFunction, but its 9 differs from SwitchFunction's 9.
        /// </summary>
        public enum BinaryInputFunction : byte
        {
            WindowContact = 5,
            OccupancySensor = 7,
            DewPointSensor = 8,
            ChangeOverSignal = 9,
            UserDefined = 255
        }

        /// <summary>
        /// The numbering has gaps at 21, 27 and 29; those numbers parse but fail IsDefined in the
        /// converters and become UserDefined.
        /// </summary>
        public enum SpaceComfortControllerFunction : byte
        {
            Radiator = 0,
            Radiator_Cooling_with_VAV = 1,
            ChilledCeiling = 2,
            Heating_with_VAV_ChilledCeiling = 3,
            Radiator_ChilledCeiling_4_Pipes = 4,
            Heated_ChilledCeiling_4_Pipes_with_4_Valves = 5,
            Heated_ChilledCeiling_4_Pipes_with_3_Valves = 6,
            Cooling_with_Fan = 7,
            Heated_ChilledCeiling_2_Pipes = 8,
            Heating_with_VAV_Cooling_with_Fan = 9,
            Radiator_Cooling_with_Fan = 10,
            Heating_with_Fan = 11,
            Heating_with_Fan_Cooling_with_VAV = 12,
            Heating_Cooling_with_Fan_2_Pipes = 13,
            Heated_ChilledCeiling_4_Pipes_with_6_Way_Valve = 14,
            Heating_Cooling_with_Fan_4_Pipes = 15,
            Cooling_with_Fan_and_OAD = 16,
            Radiator_Cooling_with_Fan_and_OAD = 17,
            Heating_with_Fan_and_OAD = 18,
            Heating_Cooling_with_Fan_and_OAD_2_Pipes = 19,
            Heating_Cooling_with_Fan_and_OAD_4_Pipes = 20,
            Heating_Cooling_with_Fan_4_Pipes_with_6_Way_Valve = 22,
            Heating_Cooling_with_Fan_and_OAD_4_Pipes_with_6_Way_Valve = 23,
            Heated_ChilledCeiling_2_Pipes_SecSys_Cooling_with_Fan_and_CoolingRegister = 24,
            Heated_ChilledCeiling_2_Pipes_SecSys_Cooling_with_Fan_and_CoolingRegister_OAD = 25,
            Heated_2_Pipes_Cooling_with_Fan_and_CoolingRegister_SecSys_ChilledCeiling_2_Pipes = 26,
            Heating_with_Fan_amd_El_Heater_Cooling_with_Fan = 28,
            Heating_with_Radiator_SecSys_Heating_with_WarmAir_VAV = 30,
            Heating_with_Radiator_SecSys_Heating_with_Fan = 31,
            Heating_with_Radiator_SecSys_Heating_with_Fan_with_OAD = 32,
            Heating_with_Fan_SecSys_Heating_with_El_HeatingRegister = 33,
            Heating_with_Fan_and_OAD_SecSys_Heating_with_El_HeatingRegister = 34,
            Heating_with_Heater_SecSys_Heating_with_WarmAir_VAV = 35,
            Heating_with_El_Heater_SecSys_Heating_with_WarmAir_VAV = 36,
            Heating_Cooling_with_Fan_4_Pipes_with_6_Way_Valve_SecSys_Heating_with_El_HeatingRegister = 37,
            Heating_Cooling_with_Fan_and_OAD_4_Pipes_with_6_Way_Valve_SecSys_Heating_with_El_HeatingRegister = 38,
            Cooling_with_ChilledCeiling_SecSys_Cooling_with_ColdAir_VAV = 39,
            Cooling_with_Cooler_SecSys_Cooling_with_ColdAir_VAV = 40,
            HeatingCooling_with_ColdWarmAir_VAV = 41,
            HeatingCooling_with_ColdWarmAir_VAV_SecSys_Heating_with_El_Heater = 42,
            Heating_with_El_Heater_Cooling_with_ColdWarmAir_VAV_SecSys_Heating_with_ColdWarmAir_VAV = 43,
            Heating_with_ColdWarmAir_VAV_Cooling_with_ChilledCeiling_SecSys_Cooling_with_ColdWarmAir_VAV = 44,
            Heating_with_Radiator_Cooling_with_HeatChilledCeiling_2_Pipes_SecSys_Heating_with_HeatChilledCeiling_2_Pipes = 45,
            Heating_with_Radiator_Cooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_SecSys_Heating_with_Fan_and_HeatingCoolingRegister_2_Pipes = 46,
            Heating_with_Radiator_Cooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_with_OAD_SecSys_Heating_with_Fan_and_HeatingCoolingRegister_2_Pipes_with_OAD = 47,
            Heating_with_Radiator_Cooling_with_ColdWarmAir_VAV_SecSys_Heating_with_ColdWarmAir_VAV = 48,
            HeatingCooling_with_HeatChilledCeiling_2_Pipes_SecSys_HeatingCooling_with_ColdWarmAir_VAV = 49,
            Heated_ChilledCeiling_4_Pipes_with_4_Valves_SecSys_HeatingCooling_with_ColdWarmAir_VAV = 50,
            Heated_ChilledCeiling_4_Pipes_with_3_Valves_SecSys_HeatingCooling_with_ColdWarmAir_VAV = 51,
            Heated_ChilledCeiling_4_Pipes_with_6_Way_Valve_SecSys_HeatingCooling_with_ColdWarmAir_VAV = 52,
            HeatingCooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_SecSys_Heating_with_El_HeatingRegister = 53,
            HeatingCooling_with_Fan_and_HeatingCoolingRegister_2_Pipes_with_OAD_SecSys_Heating_with_El_HeatingRegister = 54,
            HeatingCooling_with_Fan_and_HeatingCoolingRegister_4_Pipes_SecSys_Heating_with_El_HeatingRegister = 55,
            HeatingCooling_with_Fan_and_HeatingCoolingRegister_4_Pipes_with_OAD_SecSys_Heating_with_El_HeatingRegister = 56,
            HeatingCooling_with_HeaterCooler_2_Pipes_SecSys_HeatingCooling_with_ColdWarmAir_VAV = 57,
            Heating_with_Heater_Cooling_with_Cooler_SecSys_HeatingCooling_with_ColdWarmAir_VAV = 58,
            Heating_with_El_Heater_Cooling_with_Cooler_SecSys_HeatingCooling_with_ColdWarmAir_VAV = 59,
            Heated_ChilledCeiling_4_Pipes_with_6_Way_Valve_SecSys_Cooling_with_Fan_and_CoolingRegister = 60,
            UserDefined = 255
        }

        public enum OccupancyControllerFunction : byte
        {
            LogOnOff_OccupancySensor = 0,
            LogOn_Pushbutton_LogOff_OccupancySensor = 1,
            UserDefined = 255
        }

        /// <summary>
        /// Codes run contiguously from 148 to 160, plus 255; anything else converts to UserDefined.
        /// </summary>
        public enum HvacActuatorFunction : byte
        {
            Heating_Valve = 148,
            Cooling_Valve = 149,
            Lock_Valve_Heating_4_Pipes = 150,
            Lock_Valve_Cooling_4_Pipes = 151,
            Heating_Cooling_Valve_2_Pipes = 152,
            Valve_6_Way_4_Pipes = 153,
            Valve_3_Way_ChangeOver_4_Pipes = 154,
            VentilationDamper_VavDamper = 155,
            OutdoorAirDamper = 156,
            Fan = 157,
            Heating_Valve_Secondary = 158,
            Cooling_Valve_Secondary = 159,
            Heating_Cooling_Valve_2_Pipes_Secondary = 160,
            UserDefined = 255
        }

        public enum ThermoControllerFunction : byte
        {
            ThermoControl = 0,
            UserDefined = 255
        }

        public enum DewPointCalculatorFunction : byte
        {
            DewPointCalculation = 0,
            UserDefined = 255
        }

        public enum ScenePanelFunction : byte
        {
            SceneControlling = 0,
            UserDefined = 255
        }

        public enum ConstantLightControllerFunction : byte
        {
            ConstantLightControlSingle = 0,
            ConstantLightControlTwin = 1,
            DaylightControlSingle = 2,
            DaylightControlTwin = 3,
            UserDefined = 255
        }

        /// <summary>
        /// Accepted codes are 170 to 173 and 255.
        /// </summary>
        public enum GroupControllerFunction : byte
        {
            SlatTracking = 170,
            WeatherProtection = 171,
            LightingOverride = 172,
            BlindsOverride = 173,
            UserDefined = 255
        }

        /// <summary>
        /// Only 128, 129 and 255 are members; 0 converts to UserDefined.
        /// </summary>
        public enum LampActuatorFunction : byte
        {
            LightSwitched = 128,
            LightDimmed = 129,
            UserDefined = 255
        }

        /// <summary>
        /// Undefined is 0 and is also the fallback of ToValteVelFunctionAccess, so an unparsable
        /// entry and an explicit "Undefined" cannot be told apart.
        /// </summary>
        internal enum ValteVelFunctionAccess : byte
        {
            Undefined = 0,
            Changeable = 1,
            Fixed = 2
        }

        /// <summary>
        /// Extension on string, so callers can write text.ToValteVelFunctionAccess(). Example:
        /// "Fixed" or "2" gives Fixed, while "3" parses but fails IsDefined and becomes Undefined.
        /// </summary>
        internal static ValteVelFunctionAccess ToValteVelFunctionAccess(this string value)
        {
            ValteVelFunctionAccess result;
            if (!Enum.TryParse(value, out result)) result = ValteVelFunctionAccess.Undefined;
            else if (!Enum.IsDefined(typeof(ValteVelFunctionAccess), result)) result = ValteVelFunctionAccess.Undefined;
            return result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToSwitchFunction(string value, out SwitchFunction result)
        {
            // Pattern shared by every TryConvertTo...Function: TryParse, then IsDefined, and
            // either failure sets UserDefined and returns false. The text "UserDefined" or "255"
            // succeeds with the same value, so only the return value separates a real UserDefined
            // from a fallback. Example: "DimLight" gives 1 and true; "12" gives 255 and false.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = SwitchFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(SwitchFunction), result))
            {
                result = SwitchFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToSwitchFunction(string value)
        {
            // Discards the success flag and narrows to byte, so a failed conversion shows only as
            // 255.
            SwitchFunction result;
            TryConvertToSwitchFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToLightSensorFunction(string value, out LightSensorFunction result)
        {
            // Each converter checks only its own enum. Example: "33" or "RoomBrightnessSensor"
            // give 33 and true, while "31", a temperature-sensor code, gives 255 and false.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = LightSensorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(LightSensorFunction), result))
            {
                result = LightSensorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToLightSensorFunction(string value)
        {
            // The caller receives 255 for anything other than 33 or UserDefined.
            LightSensorFunction result;
            TryConvertToLightSensorFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToTempSensorFunction(string value, out TempSensorFunction result)
        {
            // Example: "41" gives CoolingMediumTempSensor and true; "40" parses but is undefined,
            // giving 255 and false.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = TempSensorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(TempSensorFunction), result))
            {
                result = TempSensorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToTempSensorFunction(string value)
        {
            TempSensorFunction result;
            TryConvertToTempSensorFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToOccupancySensorFunction(string value, out OccupancySensorFunction result)
        {
            // Only "7", "255" or the two member names succeed.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = OccupancySensorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(OccupancySensorFunction), result))
            {
                result = OccupancySensorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToOccupancySensorFunction(string value)
        {
            OccupancySensorFunction result;
            TryConvertToOccupancySensorFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToRelativeHumiditySensorFunction(string value, out RelativeHumiditySensorFunction result)
        {
            // Only 37 and 255 succeed; for example "38" belongs to AirQualitySensorFunction and
            // fails here.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = RelativeHumiditySensorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(RelativeHumiditySensorFunction), result))
            {
                result = RelativeHumiditySensorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToRelativeHumiditySensorFunction(string value)
        {
            RelativeHumiditySensorFunction result;
            TryConvertToRelativeHumiditySensorFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToAirQualitySensorFunction(string value, out AirQualitySensorFunction result)
        {
            // Only 38 and 255 succeed.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = AirQualitySensorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(AirQualitySensorFunction), result))
            {
                result = AirQualitySensorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToAirQualitySensorFunction(string value)
        {
            AirQualitySensorFunction result;
            TryConvertToAirQualitySensorFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToCommandModuleFunction(string value, out CommandModuleFunction result)
        {
            // Here 0 is a real function (SpaceComfortCommandModule), so a result of 0 means
            // success; failures still give 255.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = CommandModuleFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(CommandModuleFunction), result))
            {
                result = CommandModuleFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToCommandModuleFunction(string value)
        {
            CommandModuleFunction result;
            TryConvertToCommandModuleFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToBinaryInputFunction(string value, out BinaryInputFunction result)
        {
            // Example: "9" gives ChangeOverSignal and true; "6", a SwitchFunction code, fails and
            // gives 255.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = BinaryInputFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(BinaryInputFunction), result))
            {
                result = BinaryInputFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToBinaryInputFunction(string value)
        {
            BinaryInputFunction result;
            TryConvertToBinaryInputFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToSpaceComfortControllerFunction(string value, out SpaceComfortControllerFunction result)
        {
            // Example: "20" succeeds; "21" parses as a number but fails IsDefined, giving
            // UserDefined and false.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = SpaceComfortControllerFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(SpaceComfortControllerFunction), result))
            {
                result = SpaceComfortControllerFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToSpaceComfortControllerFunction(string value)
        {
            SpaceComfortControllerFunction result;
            TryConvertToSpaceComfortControllerFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static SpaceComfortControllerFunction ToSpaceComfortControllerFunctionOrig(string value)
        {
            // Same conversion as ToSpaceComfortControllerFunction(string), but keeps the enum type
            // instead of narrowing to byte; IsEqualTo depends on this.
            SpaceComfortControllerFunction result;
            TryConvertToSpaceComfortControllerFunction(value, out result);
            return result;
        }

        public static bool IsEqualTo(byte value1, SpaceComfortControllerFunction value2)
        {
            // Round-trips the byte through its decimal text and the converter, so undefined codes
            // collapse to UserDefined before the comparison. Example: IsEqualTo(21, UserDefined)
            // and IsEqualTo(255, UserDefined) are both true, and IsEqualTo(7, Cooling_with_Fan) is
            // true. Calls whose second argument is statically this enum bind here rather than to
            // the dynamic overload.
            SpaceComfortControllerFunction compareValue1 = ToSpaceComfortControllerFunctionOrig(value1.ToString());
            return compareValue1.Equals(value2);
        }

        // Enum values in Loytec ValteVel function .xml file
        private static string ToSpaceComfortControllerSystem(string valuePrimHeating, string valuePrimCooling, string valueSecHeating, string valueSecCooling)
        {
            // Joins the four values in fixed order, so "A", "B", "", "D" gives "A;B;;D". Empty
            // values keep their slot, and null concatenates as empty, so the four positions stay
            // fixed.
            return (valuePrimHeating + ";" + valuePrimCooling + ";" + valueSecHeating + ";" + valueSecCooling);
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToSpaceComfortControllerFunction(XElement functionsFile, string filter, string valuePrimHeating, string valuePrimCooling, string valueSecHeating, string valueSecCooling)
        {
            // Forward direction: passes the joined text with functionsFile and filter to
            // ValteVelFunctionEntity.ConvertSystemToFunctionFromFile, then parses the returned
            // text with the string converter. Any result that is not a defined function code
            // therefore becomes 255.
            string valueSystem = ToSpaceComfortControllerSystem(valuePrimHeating, valuePrimCooling, valueSecHeating, valueSecCooling);
            valueSystem = ValteVelFunctionEntity.ConvertSystemToFunctionFromFile(functionsFile, filter, valueSystem);
            return ToSpaceComfortControllerFunction(valueSystem);
        }

        public static List<string> ToSpaceComfortControllerSystem(XElement functionsFile, string filter, string valueFunction)
        {
            // Reverse direction: the text returned by
            // ValteVelFunctionEntity.ConvertFunctionToSystemFromFile is split on ';', the same
            // delimiter the private overload uses when joining.
            string valueSystem = ValteVelFunctionEntity.ConvertFunctionToSystemFromFile(functionsFile, filter, valueFunction);
            return BusinessUtilities.ConvertDelimiterSeparatedValuesToList(valueSystem, ';');
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToOccupancyControllerFunction(string value, out OccupancyControllerFunction result)
        {
            // Only 0, 1 and 255 succeed.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = OccupancyControllerFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(OccupancyControllerFunction), result))
            {
                result = OccupancyControllerFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToOccupancyControllerFunction(string value)
        {
            OccupancyControllerFunction result;
            TryConvertToOccupancyControllerFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToHvacActuatorFunction(string value, out HvacActuatorFunction result)
        {
            // Example: "157" gives Fan and true; "161" parses within the byte range but is
            // undefined, giving 255 and false.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = HvacActuatorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(HvacActuatorFunction), result))
            {
                result = HvacActuatorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToHvacActuatorFunction(string value)
        {
            HvacActuatorFunction result;
            TryConvertToHvacActuatorFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToThermoControllerFunction(string value, out ThermoControllerFunction result)
        {
            // This converter and the dew-point and scene-panel ones below accept only 0 and 255 by
            // number.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = ThermoControllerFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(ThermoControllerFunction), result))
            {
                result = ThermoControllerFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToThermoControllerFunction(string value)
        {
            ThermoControllerFunction result;
            TryConvertToThermoControllerFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToDewPointCalculatorFunction(string value, out DewPointCalculatorFunction result)
        {
            // As with ThermoControllerFunction, "0" or "DewPointCalculation" are the only
            // non-fallback inputs.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = DewPointCalculatorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(DewPointCalculatorFunction), result))
            {
                result = DewPointCalculatorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToDewPointCalculatorFunction(string value)
        {
            DewPointCalculatorFunction result;
            TryConvertToDewPointCalculatorFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToScenePanelFunction(string value, out ScenePanelFunction result)
        {
            // Example: "SceneControlling" gives 0 and true; "1" gives 255 and false.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = ScenePanelFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(ScenePanelFunction), result))
            {
                result = ScenePanelFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToScenePanelFunction(string value)
        {
            ScenePanelFunction result;
            TryConvertToScenePanelFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToConstantLightControllerFunction(string value, out ConstantLightControllerFunction result)
        {
            // The parse is case-sensitive: "DaylightControlTwin" gives 3, while
            // "daylightcontroltwin" fails and gives 255.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = ConstantLightControllerFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(ConstantLightControllerFunction), result))
            {
                result = ConstantLightControllerFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToConstantLightControllerFunction(string value)
        {
            ConstantLightControllerFunction result;
            TryConvertToConstantLightControllerFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToGroupControllerFunction(string value, out GroupControllerFunction result)
        {
            // Example: "172" gives LightingOverride and true.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = GroupControllerFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(GroupControllerFunction), result))
            {
                result = GroupControllerFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToGroupControllerFunction(string value)
        {
            GroupControllerFunction result;
            TryConvertToGroupControllerFunction(value, out result);
            return (byte)result;
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static bool TryConvertToLampActuatorFunction(string value, out LampActuatorFunction result)
        {
            // Only 128, 129 and 255 succeed; "0" fails.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = LampActuatorFunction.UserDefined;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(LampActuatorFunction), result))
            {
                result = LampActuatorFunction.UserDefined;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToLampActuatorFunction(string value)
        {
            LampActuatorFunction result;
            TryConvertToLampActuatorFunction(value, out result);
            return (byte)result;
        }

        /// <summary>
        /// Members start at 1, so a default-initialized value holds 0, which names no member.
        /// </summary>
        public enum DiscrepanciesState : byte
        {
            NotFound = 1,
            Canceled = 2,
            Found = 3
        }

        /// <summary>
        /// None (0) is also the default value of an uninitialized field of this type.
        /// </summary>
        public enum CalibrationBindingsState : byte
        {
            None = 0,
            All = 1,
            OnlyLampValue = 2,
            OnlyWndLampValue = 3
        }

        /// <summary>
        /// The short base type matches how ToMainMenuAction parses; None (0) doubles as its
        /// fallback.
        /// </summary>
        public enum MainMenuAction : short
        {
            None = 0,
            Import = 1,
            Export = 2,
            ReadParameters = 3,
            Save = 4,
            CopyParameters = 5,
            LanguageEnglish = 6,
            LanguageGerman = 7,
            LanguageFrench = 8,
            ExportEntireDevice = 9,
            TechnicalDocumentation = 10,
            DeviceInfo = 11,
            About = 12,
            Configuration = 13,
            Controlling = 14,
            Calibration = 15,
            Monitoring = 16,
            Bindings = 17,
            // menu entries of Menu.ascx.cs: Undo shows the reading status first, StartUndo posts back like Export
            Undo = 18,
            StartUndo = 19
        }

        /// <summary>
        /// Members start at 1; 0 names no action.
        /// </summary>
        public enum BottomBarAction : short
        {
            OK = 1,
            Cancel = 2,
            Apply = 3
        }

        public static MainMenuAction ToMainMenuAction(string action)
        {
            MainMenuAction result;
            // An unrecognised action maps to None, the same result as an explicit "None" or "0".
            // Example: "Save" and "4" both give Save.
            if (!Enum.TryParse(action, out result)) result = MainMenuAction.None;
            else if (!Enum.IsDefined(typeof(MainMenuAction), result)) result = MainMenuAction.None;
            return result;
        }

        /// <summary>
        /// Undefined is -1 because 0 is already OnNet, so a default-initialized Mode reads as
        /// OnNet, not Undefined.
        /// </summary>
        public enum Mode : short
        {
            Undefined = -1,
            OnNet = 0,
            OffNet = 1,
            // Menu items with a "visible" list are shown only in this mode; LNS reports only 0 or 1
            MainHhandheld = 2
        }

        internal static Mode ToMode(short value)
        {
            Mode result;
            // The number goes through its decimal text and TryParse. Every short parses, so
            // IsDefined decides: -1, 0, 1 and 2 map to themselves, and 5 becomes Undefined.
            if (!Enum.TryParse(value.ToString(), out result)) result = Mode.Undefined;
            else if (!Enum.IsDefined(typeof(Mode), result)) result = Mode.Undefined;
            return result;
        }

        /// <summary>
        /// The general entries sit at 201 and 202, apart from the tree levels 1 to 4.
        /// </summary>
        public enum NodeType : byte
        {
            Undefined = 0,
            Network = 1,
            Subsystem = 2,
            Device = 3,
            LonMarkObject = 4,
            GeneralThisDevice = 201,
            GeneralEntireProject = 202
        }

        internal static NodeType ToNodeType(string value)
        {
            NodeType result;
            // Example: "Device" or "3" give Device; "5" and "200" are undefined and give
            // Undefined.
            if (!Enum.TryParse(value, out result)) result = NodeType.Undefined;
            else if (!Enum.IsDefined(typeof(NodeType), result)) result = NodeType.Undefined;
            return result;
        }

        public static bool NodeTypeIsPath(string value)
        {
            // True whenever the text is not a defined node type. This includes "Undefined" and
            // "0", so "3" or "Device" give false, while text such as "A/B" gives true.
            return ToNodeType(value).Equals(NodeType.Undefined);
        }

        /// <summary>
        /// Members start at 1, and Guest (4) is the converter fallback.
        /// </summary>
        public enum PlugInCredentials : byte
        {
            Admin = 1,
            FacilityManager = 2,
            User = 3,
            Guest = 4
        }

        public static PlugInCredentials ToPlugInCredentials(string credential)
        {
            PlugInCredentials result;
            // Null, unknown or out-of-range text such as "5" gives Guest. Lower-case "admin" also
            // gives Guest, because the parse is case-sensitive.
            if (!Enum.TryParse(credential, out result)) result = PlugInCredentials.Guest;
            else if (!Enum.IsDefined(typeof(PlugInCredentials), result)) result = PlugInCredentials.Guest;
            return result;
        }

        public enum DataCategory : byte
        {
            None = 0,
            Operating = 1,
            Functional = 2,
            Display = 3
        }

        public static DataCategory ToDataCategory(string category)
        {
            DataCategory result;
            // Example: "Functional" or "2" give Functional; anything else, including "4", gives
            // None.
            if (!Enum.TryParse(category, out result)) result = DataCategory.None;
            else if (!Enum.IsDefined(typeof(DataCategory), result)) result = DataCategory.None;
            return result;
        }

        public enum DataAccess : byte
        {
            None = 0,
            Save = 1,
            Read = 2
        }

        public static DataAccess ToDataAccess(string value)
        {
            // Matches single letters only, ignoring case and surrounding whitespace: " S " gives
            // Save and "r" gives Read, while "Save" or "" give None. The value must not be null,
            // since it is lowercased before the switch.
            switch (value.ToLower().Trim())
            {
                 case "s":
                    return DataAccess.Save;
                 case "r":
                    return DataAccess.Read;
                default:
                    return DataAccess.None;
            }
        }

        public static string ToString(this ConstCommandIds value, bool defaultValue)
        {
            // With defaultValue true this calls the enum's own ToString, because the instance
            // method takes precedence over this extension, so there is no recursion. With false it
            // appends the number in parentheses, so a member with value 7 gives its name followed
            // by " (7)".
            if (defaultValue) return value.ToString();
            else return Enum.GetName(typeof(ConstCommandIds), value) + " (" + Convert.ToString((int)value) + ")";
        }

        public static string ToString(dynamic value)
        {
            // The cast is resolved at run time. For the byte-based function enums it gives the
            // decimal code, so LampActuatorFunction.LightDimmed gives "129". Arguments statically
            // typed as PlugInType bind to the PlugInType overload instead.
            return Convert.ToString((byte)value);
        }

        public static bool IsEqualTo(byte value1, dynamic value2)
        {
            // Compares a stored byte with any value castable to byte at run time, so
            // IsEqualTo(157, HvacActuatorFunction.Fan) is true. Unlike the
            // SpaceComfortControllerFunction overload, nothing is parsed, so undefined codes
            // compare by plain number.
            return value1.Equals((byte)value2);
        }

        // First letter must not be a number, or a special char
        internal enum ExtensionType : byte
        {
            /// <summary>
            /// None (0) is the converter fallback; the other member names become part of the text
            /// ToString(ExtensionType, true) builds.
            /// </summary>
            None = 0,
            LastAutomBindingsList = 1,
            LastPreconfiguration = 2,
            LastCalibration = 3,
            LastExternalBindingsList = 4,
            CreatedByDirectorAppCylenorDL = 5
        }

        internal static string ToString(ExtensionType value, bool asDBName)
        {
            // With asDBName false the result is the number, so LastCalibration gives "3". With
            // true it is the fixed prefix followed by the member name, so renaming a member
            // changes the text produced for it.
            if (!asDBName) return Convert.ToString((byte)value);
            else return ("9726A01-27422_SpegaWebPlugIns_" + Enum.GetName(typeof(ExtensionType), value));
        }

        // First letter must not be a number, or a special char
        private static bool TryConvertToExtensionType(string value, out ExtensionType result)
        {
            // The fallback here is None, not UserDefined. "LastPreconfiguration" or "2" succeed,
            // while "9" parses but fails IsDefined.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = ExtensionType.None;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(ExtensionType), result))
            {
                result = ExtensionType.None;
                success = false;
            }
            return success;
        }

        internal static ExtensionType ToExtensionType(string value)
        {
            // Discards the flag, so an unknown name and an explicit "None" both give None.
            ExtensionType result;
            TryConvertToExtensionType(value, out result);
            return result;
        }

        /// <summary>
        /// The short base type is needed because 20012 and 20013 exceed the byte range.
        /// </summary>
        public enum LMOType : short
        {
            None = 0,
            Room = 20012,
            EnergyModeSched = 20013
        }

        public static LMOType ToLMOType(string value)
        {
            LMOType result;
            // Example: "20012" or "Room" give Room; "20014" is undefined and gives None.
            if (!Enum.TryParse(value, out result)) result = LMOType.None;
            else if (!Enum.IsDefined(typeof(LMOType), result)) result = LMOType.None;
            return result;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static string ToString(LMOType value, bool asName)
        {
            // With asName false, EnergyModeSched gives "20013"; with true it gives the member
            // name.
            if (!asName) return Convert.ToString((short)value);
            else return Enum.GetName(typeof(LMOType), value);
        }

        // Enum values in Loytec ValteVel function .xml file
        internal static short ToShort(this LMOType value)
        {
            // Extension form of the cast, usable as value.ToShort().
            return (short)value;
        }

        /// <summary>
        /// None is 255 and the modules start at 0, so 0 is DWM01, not "no module". A
        /// default-initialized WallModuleType therefore reads as DWM01.
        /// </summary>
        public enum WallModuleType : byte
        {
            None = 255,
            DWM01 = 0,
            DWM11rH = 1,
            DWM20 = 2,
            DWM21 = 3,
            DWM21rH = 4
        }

        // Enum values in Loytec ValteVel function .xml file
        public static bool TryConvertToWallModuleType(string value, out WallModuleType result)
        {
            // Public, unlike every other TryConvert helper here; failures give None (255), not 0.
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = WallModuleType.None;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(WallModuleType), result))
            {
                result = WallModuleType.None;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToWallModuleType(string value)
        {
            WallModuleType result;
            TryConvertToWallModuleType(value, out result);
            // Example: "DWM21" gives 3, while "DWM99" or null give 255.
            return (byte)result;
        }

        /// <summary>
        /// As with WallModuleType, 0 is a real sensor (DMS20) and None is 255.
        /// </summary>
        public enum MultisensorType : byte
        {
            None = 255,
            DMS20 = 0,
            DMS20IR = 1
        }

        // Enum values in Loytec ValteVel function .xml file
        private static bool TryConvertToMultisensorType(string value, out MultisensorType result)
        {
            bool success = true;
            if (!Enum.TryParse(value, out result))
            {
                result = MultisensorType.None;
                success = false;
            }
            else if (!Enum.IsDefined(typeof(MultisensorType), result))
            {
                result = MultisensorType.None;
                success = false;
            }
            return success;
        }

        // Enum values in Loytec ValteVel function .xml file
        public static byte ToMultisensorType(string value)
        {
            // Example: "DMS20IR" gives 1; anything unknown gives 255.
            MultisensorType result;
            TryConvertToMultisensorType(value, out result);
            return (byte)result;
        }

        /// <summary>
        /// Undefined (0) is the fallback of ToExportedXMLGroupType.
        /// </summary>
        internal enum ExportedXMLGroupType : byte
        {
            Undefined = 0,
            DeviceCPs = 1,
            LonMarkObjectCPs = 2,
            NetworkVariableCPs = 3,
            Extensions = 4
        }

        internal static ExportedXMLGroupType ToExportedXMLGroupType(string value)
        {
            ExportedXMLGroupType result;
            // Example: "Extensions" or "4" give Extensions; "5" gives Undefined.
            if (!Enum.TryParse(value, out result)) result = ExportedXMLGroupType.Undefined;
            else if (!Enum.IsDefined(typeof(ExportedXMLGroupType), result)) result = ExportedXMLGroupType.Undefined;
            return result;
        }

        /// <summary>
        /// Continuous is 0 and also the fallback of ToFanType.
        /// </summary>
        public enum FanType : byte
        {
            Continuous = 0,
            Stage1 = 1,
            Stage2 = 2,
            Stage3 = 3
        }

        public static FanType ToFanType(string value)
        {
            FanType result;
            // Unparsable text and "Continuous" give the same result, so the two cannot be told
            // apart. Example: "Stage2" gives 2, and "4" gives Continuous.
            if (!Enum.TryParse(value, out result)) result = FanType.Continuous;
            else if (!Enum.IsDefined(typeof(FanType), result)) result = FanType.Continuous;
            return result;
        }

        /// <summary>
        /// Undefined (0) is the fallback of ToGroupType.
        /// </summary>
        public enum GroupType : byte
        {
            Undefined = 0,
            LampGroup = 1,
            HVACGroup = 2,
            SunblindGroup = 3
        }

        internal static GroupType ToGroupType(string value)
        {
            GroupType result;
            // Example: "HVACGroup" or "2" give HVACGroup; "hvacgroup" fails the case-sensitive
            // parse and gives Undefined.
            if (!Enum.TryParse(value, out result)) result = GroupType.Undefined;
            else if (!Enum.IsDefined(typeof(GroupType), result)) result = GroupType.Undefined;
            return result;
        }

        // Enum values in Loytec ValteVel function .xml file
        public enum DeviceStatus : byte
        {
            /// <summary>
            /// UndefinedNew (0) is both the default value and the ToDeviceStatus fallback.
            /// </summary>
            UndefinedNew = 0,
            OK = 1,
            CommissionedUpdatesPending = 2,
            CommissionedOffline = 3,
            CommissionedUpdatesPendingOffline = 4,
            Recommission = 5,
            // DirectorApp device list: devices not (or no longer) commissioned
            Decommissioned = 6,
            NotAvailableDecommissioned = 7,
            Added = 8
        }

        public static DeviceStatus ToDeviceStatus(string value)
        {
            DeviceStatus result;
            // Example: "Recommission" or "5" give Recommission; "9" gives UndefinedNew.
            if (!Enum.TryParse(value, out result)) result = DeviceStatus.UndefinedNew;
            else if (!Enum.IsDefined(typeof(DeviceStatus), result)) result = DeviceStatus.UndefinedNew;
            return result;
        }
    }

}
