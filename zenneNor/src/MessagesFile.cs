namespace zenneNor
{
    /// <summary>
    /// Values that select a group of entries in the language file: an entry matches a message
    /// when both its key and its value are equal (LanguageManager.ProcessMessage).
    /// </summary>
    internal static class MessagesFile
    {
        /// <summary>
        /// Captions of the device actions menu of the DirectorApp (menu mDevicesActions).
        /// </summary>
        internal const string mDevicesActions = "mDevicesActions";
    }
}
