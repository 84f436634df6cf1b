/*
 * Converts the nested enums to and from the strings used in messages, content types and request
 * values. Language maps to two-letter codes and falls back to German. ProtocolStatus,
 * ConfigurationType and MenuDevicesActions are parsed by name or number, and anything unknown
 * falls back to a fixed member. ToString(object) writes an enum's number as decimal text.
 * ToProtocolStatusString uses that text to look up a localized status through LanguageManager.
 */
using zenneNor.Business;
using System;

namespace zenneNor
{
    public static class Enums
    {
        #region Hilfsmethoden

        /// <summary>
        /// Serialisierung für Language
        /// </summary>
        /// <param name="item">Sprache</param>
        /// <returns>Seriealisierter String von Sprache</returns>
        public static string ToString(Language item)
        {
            switch (item)
            {
                case Language.German:
                    return "DE";
                case Language.English:
                    return "EN";
                case Language.French:
                    return "FR";
                default:
                    // Values without a code, such as (Language)0, give an empty string, which
                    // ToLanguage reads back as German.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Deserialisierung für Language
        /// </summary>
        /// <param name="value">Seriealisierter String von Sprache</param>
        /// <returns>Sprache</returns>
        public static Language ToLanguage(string value)
        {
            Language result = Language.German; // Default Sprache ist Deutsch

            if (string.IsNullOrWhiteSpace(value))
            {
                return result;
            }

            // Upper-casing makes matching case-insensitive, so "en" gives English. An unknown code
            // such as "IT" leaves the German default in place.
            switch (value.ToUpper())
            {
                case "DE":
                    result = Language.German;
                    break;
                case "EN":
                    result = Language.English;
                    break;
                case "FR":
                    result = Language.French;
                    break;
            }
            return result;
        }

        public static string ToString(ProtocolAction value)
        {
            // The action is written as its number, so ReadingCompleted gives "3".
            return Convert.ToString((Int16)value);
        }

        public static string ToString(zenneNor.Enums.HttpContentType item)
        {
            switch (item)
            {
                // Xml and Text share one MIME type, and General falls through to the download
                // type.
                case HttpContentType.Xml:
                case HttpContentType.Text:
                    return @"text/xml";
                default:
                    return @"application/x-msdownload";
            }
        }

        public static string ToProtocolStatusString(ProtocolStatus value)
        {
            string result = string.Empty;
            // Undefined means there is no status, so it gets an empty string and no lookup is
            // made.
            if (!value.Equals(ProtocolStatus.Undefined))
            {
                // The message key is built from the enum's type name, and the status number is
                // passed as the message argument, so Warning passes "4".
                result = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(nameof(ProtocolStatus), true), ToString((object)value));
            }
            return result;
        }

        public static ProtocolStatus ToProtocolStatus(string value)
        {
            // TryParse is case-sensitive here, so "ok" fails. It also accepts digits, so "9"
            // parses to (ProtocolStatus)9, and IsDefined then turns that into Undefined. Null or
            // empty input also ends as Undefined.
            if (!Enum.TryParse<ProtocolStatus>(value, out ProtocolStatus result))
            {
                result = ProtocolStatus.Undefined;
            }
            else if (!Enum.IsDefined(typeof(ProtocolStatus), result))
            {
                result = ProtocolStatus.Undefined;
            }

            return result;
        }

        public static ConfigurationType ToConfigurationType(string value)
        {
            // The same name-or-number parsing is used here, and failed or undefined input becomes
            // PreConfiguration, the zero member.
            if (!Enum.TryParse<ConfigurationType>(value, out ConfigurationType result))
            {
                result = ConfigurationType.PreConfiguration;
            }
            else if (!Enum.IsDefined(typeof(ConfigurationType), result))
            {
                result = ConfigurationType.PreConfiguration;
            }

            return result;
        }

        public static MenuDevicesActions ToMenuDevicesActions(string action)
        {
            // Input that does not parse, or that parses to an undefined number, becomes None, so
            // callers always get a defined action.
            if (!Enum.TryParse<MenuDevicesActions>(action, out MenuDevicesActions result))
            {
                result = MenuDevicesActions.None;
            }
            else if (!Enum.IsDefined(typeof(MenuDevicesActions), result))
            {
                result = MenuDevicesActions.None;
            }

            return result;
        }

        #endregion Hilfsmethoden

        #region Enums

        public static string ToString(object value)
        {
            // Going through dynamic lets the runtime apply an explicit enum-to-byte conversion.
            // That works for short-based enums too, where a plain unboxing cast would not. For
            // example, ProtocolStatus.Error gives "2".
            return Convert.ToString((byte)(dynamic)value);
        }

        public enum Language : short
        {
            German = 1,
            English = 2,
            French = 3,
        }

        public enum ActionStatus : byte
        {
            Ready = 1,
            Disconnecting = 2,
            Writing = 3,
            Reading = 4,
            Calibrating = 5,
        }

        public enum ProtocolStatus : byte
        {
            /// <summary>
            /// Zero is both the parse fallback and the value for which no status text is produced.
            /// </summary>
            Undefined = 0,
            OK = 1,
            Error = 2,
            Info = 3,
            Warning = 4,
        }

        /// <summary>
        /// Members without a value continue from the one before. That makes ReadingCompleted 3,
        /// EntitiesForWriting 4, WritingCompleted 6, Error 7 and so on up to CopyingCompleted 11,
        /// and these numbers are what ToString(ProtocolAction) emits.
        /// </summary>
        public enum ProtocolAction : short
        {
            PlugInStarted = 1,

            StartReading = 2,
            ReadingCompleted,
            EntitiesForWriting,

            StartWriting = 5,
            WritingCompleted,

            Error,

            EntitiesDiscrepancies,
            EntitiesForCopying,
            StartCopying,
            CopyingCompleted,
        }

        public enum HttpContentType : byte
        {
            General = 1,
            Xml = 2,
            Text = 3,
        }

        public enum AccessDeniedBy : byte
        {
            NotSupportedCommandId = 1,
            Credentials = 2,
            OffNetMode = 3,
        }

        public enum ConfigurationType : byte
        {
            PreConfiguration = 0,
            HardwareConfiguration = 1,
            SoftwareConfiguration = 2,
        }

        public enum MenuDevicesActions : byte
        {
            None = 0,
            Delete = 1,
            Rename = 2,
            LoadApp = 3,
            Decommission = 4,
            DeviceInformation = 5,
            Replace = 6,
            Commission = 7,
        }

        /// <summary>
        /// Views a plug-in opens on a command of the LNS host; the values are those of
        /// ConstCommandIds, so both convert into each other.
        /// </summary>
        public enum CommandId : int
        {
            DewPointCalculatorConfiguration = (int)ConstCommandIds.lcaCommandIdConfigure,
            DewPointCalculatorMonitoring = (int)ConstCommandIds.lcaCommandIdMonitor,
        }

        #endregion Enums
    }
}
