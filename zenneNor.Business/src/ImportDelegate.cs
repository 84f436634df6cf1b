#region using
#endregion
#region using
#endregion
namespace zenneNor.Business {
	/// <summary>
	/// Routinenhandle zur Aktivierung von Funktionen, welche als
	/// Import geeignet sind.
	/// </summary>
	public delegate void ImportEventHandler(object sender, ImportEventArgs e);
}
