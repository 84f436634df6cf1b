#region Using Directives
using System;
#endregion
namespace zenneNor.Business {
	public static class LanguageKeys {
		/// <summary>
		/// Formatiert einen Node mit einem Namen welcher übersetzt wird
		/// </summary>
		public static string FormatMessageKey(string key) {
			// The key goes into the attribute unescaped, so a quote, < or & in it yields malformed
			// XML.
			return "<Node key=\"" + key + "\" />";
		}
		/// <summary>
		/// Formatiert einen Node mit einem Namen welcher übersetzt wird und einem Verbindungsattribut
		/// bezüglich der Übersetzung der Exception die Allgemeineübersetzungen verwendet.
		/// </summary>
		public static string FormatMessageKey(string key, bool isGeneralMessage) {
			return "<Node key=\"" + key + "\" isGeneralMessage=\"" + isGeneralMessage.ToString() + "\" />";
		}
		/// <summary>
		/// Nodes mit Key, isGeneral und persKey
		/// </summary>
		public static string FormatMessageKey(string key, bool isGeneralMessage, string persKey) {
			System.Collections.Generic.List<string> persKeys = new System.Collections.Generic.List<string>();
			persKeys.Add(persKey);
			return FormatMessageKey(key, isGeneralMessage, persKeys);
		}
		/// <summary>
		/// Nodes mit Key, isGeneral und persKeys
		/// </summary>
		public static string FormatMessageKey(string key, bool isGeneralMessage, string persKey1, string persKey2) {
			System.Collections.Generic.List<string> persKeys = new System.Collections.Generic.List<string>();
			persKeys.Add(persKey1);
			persKeys.Add(persKey2);
			return FormatMessageKey(key, isGeneralMessage, persKeys);
		}
		/// <summary>
		/// Formatiert einen Node mit einem Namen welcher übersetzt wird und einem Verbindungsattribut
		/// bezüglich der Übersetzung der Exception die Allgemeinübersetzungen verwendet und mit persönlichen Keys
		/// zwecks weiterer Individualität
		/// </summary>
		public static string FormatMessageKey(string key, bool isGeneralMessage, System.Collections.Generic.List<string> persKeys) {
			// Unlike the other overloads, this leaves the isGeneralMessage attribute open; each
			// branch below adds the closing quote.
			string retString = "<Node key=\"" + key + "\" isGeneralMessage=\"" + isGeneralMessage.ToString() ?? "";
			if ((persKeys != null && persKeys.Count > 0)) {
				string persKey = string.Empty;
				string divider = string.Empty;
				for (int i = 0; i <= persKeys.Count - 1; i++) {
					// Keys are joined with "/", e.g. {"a","b"} gives persKeys="a/b". A null key
					// adds nothing but still adds a divider.
					persKey += divider + persKeys[i];
					divider = "/";
				}
				retString += "\" persKeys=\"" + persKey + "\" />";
			} else {
				// A null or empty list gives the same node as the two-argument overload.
				retString += "\" />";
			}
			return retString;
		}
		/// <summary>
		/// Nodes mit Key und persKeys aus der Sprachdatei des Plug-ins
		/// </summary>
		public static string FormatMessageKey(string key, params string[] parameters) {
			return FormatMessageKey(key, false, new System.Collections.Generic.List<string>(parameters));
		}
		/// <summary>
		/// Keys der Sprachdatei des Plug-ins für Texte, die mehrere Seiten teilen
		/// </summary>
		public static class DEFAULT {
			public const string INPUTS = "DEFAULT.INPUTS";
			public const string OUTPUTS = "DEFAULT.OUTPUTS";
			public const string UNUSED = "DEFAULT.UNUSED";
			public const string SCC_FUNCTION_TITLE = "DEFAULT.SCC_FUNCTION_TITLE";
			public const string DO_BINDINGS = "DEFAULT.DO_BINDINGS";
			public const string DELETE_OBJECT_BINDINGS = "DEFAULT.DELETE_OBJECT_BINDINGS";
			public const string MSG_BINDINGS_REMOVED = "DEFAULT.MSG_BINDINGS_REMOVED";
		}
		/// <summary>
		/// Keys der Sprachdatei des Plug-ins für die Namen der BACnet-Objekte
		/// </summary>
		public static class BACNET {
			/// <summary>
			/// Namen der Funktionen (Objekte) des Geräts; ..._PREFIX erhält die Nummer bzw. den Ausgang als persKey
			/// </summary>
			public static class CNV {
				public const string OCCUPANCY_CONTROLLER_NAME = "BACNET.CNV.OCCUPANCY_CONTROLLER_NAME";
				public const string DEWPOINT_CALCULATION_NAME = "BACNET.CNV.DEWPOINT_CALCULATION_NAME";
				public const string THERMO_CONTROLLER_NAME = "BACNET.CNV.THERMO_CONTROLLER_NAME";
				public const string OCCUPANCY_SENSOR_NAME = "BACNET.CNV.OCCUPANCY_SENSOR_NAME";
				public const string HUMIDITY_SENSOR_NAME = "BACNET.CNV.HUMIDITY_SENSOR_NAME";
				public const string TEMPERATURE_SENSOR_NAME_PREFIX = "BACNET.CNV.TEMPERATURE_SENSOR_NAME_PREFIX";
				public const string BINARY_INPUT_NAME_PREFIX = "BACNET.CNV.BINARY_INPUT_NAME_PREFIX";
				public const string HVAC_ACTUATOR_NAME_PREFIX = "BACNET.CNV.HVAC_ACTUATOR_NAME_PREFIX";
				public const string CMV_NAME = "BACNET.CNV.CMV_NAME";
				public const string CMV_WMS_NAME = "BACNET.CNV.CMV_WMS_NAME";
				public const string CMV_WMS_RH_NAME = "BACNET.CNV.CMV_WMS_RH_NAME";
				public const string CMV_WMS_OSM_NAME = "BACNET.CNV.CMV_WMS_OSM_NAME";
				public const string CMV_WMS_OSM_RH_NAME = "BACNET.CNV.CMV_WMS_OSM_RH_NAME";
				public const string CMV_OSM_RH_NAME = "BACNET.CNV.CMV_OSM_RH_NAME";
			}
		}
	}
}
