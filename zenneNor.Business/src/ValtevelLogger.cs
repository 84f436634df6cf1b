#region Using Directives
using System;
using System.Diagnostics;
using System.Security.Permissions;
#endregion
namespace zenneNor.Business {
	public static class ValtevelLogger {
		/// <summary>
		/// Logname für alle e.control Spezifische Meldungen
		/// </summary>
		private const string LOGNAME = "e.control Cyrelia";
		/// <summary>
		/// Für den Eintrag der Machine im Windows-Ereignisprotokoll
		/// </summary>
		private const string MACHINENAME = ".";
		/// <summary>
		/// Gibt an, welche Fehlernummer für das nächste Detail verwenden werden kann
		/// </summary>
		private static int _errorNumber;
		/// <summary>
		/// Schreibt einen Fehlermeldung ins Windows-Ereignisprotokoll
		/// </summary>
		public static string LogError(string msg) {
			// Not thread-safe; concurrent callers may get the same number. The counter restarts at
			// 1 with each process, so the date and time in the returned text is what tells entries
			// apart.
			_errorNumber += 1;
			// The returned text is the part after "Error No ", so a caller can show it and match
			// it to the log entry.
			string rv = _errorNumber + " - " + DateTime.Now;
			msg = "Error No " + rv + ": " + System.Environment.NewLine + msg;
			WriteLog(msg, EventLogEntryType.Error);
			return rv;
		}
		public static string LogError(Exception ex) {
			return LogError(string.Empty, ex);
		}
		public static string LogError(string msg, Exception ex) {
			// A null exception still gets logged, with a fixed note in place of the exception
			// message.
			return LogError(ConcatMessages(msg, ex));
		}
		public static void LogInfo(string msg) {
			WriteLog(msg, EventLogEntryType.Information);
		}
		public static void LogWarning(string msg) {
			WriteLog(msg, EventLogEntryType.Warning);
		}
		public static void LogWarning(string msg, Exception ex) {
			LogWarning(ConcatMessages(msg, ex));
		}
		public static void LogSuccess(string msg) {
			WriteLog(msg, EventLogEntryType.SuccessAudit);
		}
		public static void LogFailure(string msg) {
			WriteLog(msg, EventLogEntryType.FailureAudit);
		}
		/// <summary>
		/// Schreibt den übergebene Eintrag ins Windows-Ereignisprotokoll mit der vom plug-in spezifischen Kategorie.
		/// Die Unterkategorie und die ID sind nicht relevant.
		/// </summary>
		/// <param name="logEntry">Eintrag welcher geschrieben werden soll.</param>
		/// <param name="entryType">Typ des Eintrags.</param>
		private static void WriteLog(string logEntry, EventLogEntryType entryType) {
			try {
				// Opening the log with the same name as its source ties entries to one log and one
				// source on the local machine.
				System.Diagnostics.EventLog log = new System.Diagnostics.EventLog(LOGNAME, ".", LOGNAME);
				log.BeginInit();
				EventLogPermission e = new EventLogPermission(EventLogPermissionAccess.Administer, ".");
				// PermitOnly narrows code-access permissions to event-log administration on this
				// machine for the rest of this frame.
				e.PermitOnly();
				log.Source = LOGNAME;
				log.Log = LOGNAME;
				log.MachineName = ".";
				log.EndInit();
				// Any failure here is swallowed, so logging never throws, and a lost entry goes
				// unnoticed.
				log.WriteEntry(logEntry, entryType);
			} catch {
			}
		}
		/// <summary>
		/// Hängt eine Ausnahme an eine übergebenen Message an
		/// </summary>
		private static string ConcatMessages(string msg, System.Exception ex) {
			if (!string.IsNullOrEmpty(msg)) {
				msg += System.Environment.NewLine;
			} else {
				msg = string.Empty;
			}
			// Walks the whole InnerException chain, one message per line, outermost first.
			if ((ex != null)) {
				do {
					msg = msg + ex.Message + Environment.NewLine;
					ex = ex.InnerException;
				} while (!object.ReferenceEquals(ex, null));
			} else {
				msg += "ValtevelLogger.LogError: Übergebene Exception ist NULL";
			}
			return msg;
		}
	}
}
