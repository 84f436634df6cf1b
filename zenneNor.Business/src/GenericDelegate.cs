#region Using
#endregion
#region Using
#endregion
namespace zenneNor.Business {
	/// <summary>
	/// Routinenhandle zur Aktivierung von Funktionen, welche als
	/// Menüanzeigen geeignet sind.
	/// </summary>
	public delegate void GenericEventHandler(object sender, GenericEventArgs e);
}
