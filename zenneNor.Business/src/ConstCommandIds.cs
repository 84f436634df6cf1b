#region Imports
#endregion
#region Importen
#endregion
namespace zenneNor.Business {
	/// <summary>
	/// Konstantendefinitionen für die Menübefehle
	/// </summary>
	public enum ConstCommandIds : int {
		/// <summary>
		/// The numeric values are the command identifiers, so changing one changes the command it
		/// stands for. Values are grouped in tens, not in declaration order.
		/// </summary>
		lcaCommandIdNew = 1,
		lcaCommandIdEditSource = 2,
		lcaCommandIdBuildImage = 10,
		lcaCommandIdCommission = 11,
		lcaCommandIdLoad = 12,
		lcaCommandIdConfigure = 13,
		lcaCommandIdCalibrate = 14,
		lcaCommandIdConnect = 15,
		lcaCommandIdRecover = 60,
		lcaCommandIdBrowse = 20,
		lcaCommandIdMonitor = 21,
		lcaCommandIdControl = 22,
		lcaCommandIdReport = 23,
		lcaCommandIdProperties = 24,
		lcaCommandIdOnline = 30,
		lcaCommandIdOffline = 31,
		lcaCommandIdReset = 32,
		lcaCommandIdTest = 33,
		lcaCommandIdWink = 34,
		lcaCommandIdDebug = 35,
		lcaCommandIdRegister = 50,
		lcaCommandIdUnregister = 51,
		lcaCommandIdReplace = 41,
		lcaCommandIdUninstall = 40,
		lcaCommandIdMonitorRecovery = 61,
		/// <summary>
		/// Values from 10000 up appear to be set aside for custom commands.
		/// </summary>
		lcaCommandIdUserStart = 10000,
		/// <summary>
		/// No command id given: a missing CmdId in the query string converts to 0.
		/// </summary>
		IDNichtDefiniert = 0
	}
}
