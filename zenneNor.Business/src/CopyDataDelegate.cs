#region using
#endregion
#region using
#endregion
namespace zenneNor.Business {
	/// <summary>
	/// Routinenhandle zur Aktivierung von Funktionen, welche Daten von anderen Cyrelia einlesen.
	/// </summary>
	public delegate void CopyDataEventHandler(object sender, CopyDataEventArgs e);
}
