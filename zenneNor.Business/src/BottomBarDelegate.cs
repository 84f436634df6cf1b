#region Imports
#endregion
#region Importen
#endregion
namespace zenneNor.Business {
	/// <summary>
	/// Routinenhandle zur Aktivierung von Funktionen, welche im BottomBar-fenster
	/// auf Tastendruck aufgerufen werden soll.
	/// </summary>
	public delegate void BottomBarEventHandler(object sender, BottomBarEventArgs e);
}
