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
	}
}
