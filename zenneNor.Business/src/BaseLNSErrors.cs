namespace zenneNor.Business
{
    /// <summary>
    /// Ordnet die LNS-Fehlernummern (COMException.ErrorCode) den Fällen zu, die die Business-Klassen unterscheiden.
    /// </summary>
    internal static class BaseLNSErrors
    {
        // Nachricht an das Gerät konnte nicht gesendet werden: die Datenbank ist geschrieben, das Gerät nicht.
        private const int DeviceNotUpdated = unchecked((int)0x8004084E);
        // Netzwerk, Subsystem, Gerät oder Objekt unter dem Pfad nicht gefunden.
        private const int PathNotFound = unchecked((int)0x80040FA1);
        // Die Konfigurations-Eigenschaft ist als Netzwerkvariable (NCI) implementiert.
        private const int ConfigPropertyIsNCI = unchecked((int)0x80040FA2);
        // Die Konfigurations-Eigenschaft hat weder in der Datenbank noch im Gerät einen Wert.
        private const int DeviceCPsWithoutValues = unchecked((int)0x80040FA3);

        internal static bool IsDeviceNotUpdatedError(int errorCode)
        {
            return errorCode == DeviceNotUpdated;
        }

        internal static bool IsCPasNCIError(int errorCode)
        {
            return errorCode == ConfigPropertyIsNCI;
        }

        internal static bool IsDeviceCPsWithoutValuesError(int errorCode)
        {
            return errorCode == DeviceCPsWithoutValues;
        }

        internal static bool IsPathNotFoundError(int errorCode)
        {
            return errorCode == PathNotFound;
        }
    }
}
