/*
 * Collects the application devices whose program ID equals a given one into a list, while a device
 * with the second, BACnet program ID only sets the BACnetConnection flag and is not added. After
 * collection the list derives a NamePrefix from the name of its last entry, which callers can
 * refresh with InitNamePrefix, for example after Remove.
 */
using Echelon.LNS.Interop;
using System;
using System.Collections.Generic;

namespace zenneNor.Business
{
    public class BaseLNSDeviceDBListe : List<BaseLNSDeviceDBInfo>
    {
        #region Properties

        public string NamePrefix
        {
            get { return _namePrefix; }
            private set { _namePrefix = value; }
        }

        public bool BACnetConnection
        {
            get { return _bacnetConnection; }
            private set { _bacnetConnection = value; }
        }

        #endregion Properties

        #region Fields

        private string _namePrefix = string.Empty;
        private bool _bacnetConnection = false;

        #endregion Fields

        #region Constructors

        private BaseLNSDeviceDBListe() { }

        #endregion Constructors

        #region Factory method

        internal static BaseLNSDeviceDBListe Create(LcaAppDevices appDevices, string programID, string programIDBACnetDevice)
        {
            BaseLNSDeviceDBListe newBaseLNSDeviceDBListe = new BaseLNSDeviceDBListe();
            LcaAppDevice appDevice = null;
            // Devices are read with indexes 1 through Count; a device matching programID is added
            // even if it also matches the BACnet ID, because that check comes first.
            for (int appDeviceIndex = 1; appDeviceIndex <= appDevices.Count; appDeviceIndex++)
            {
                appDevice = (LcaAppDevice)appDevices[appDeviceIndex];
                if (appDevice.ProgramId.Equals(programID))
                {
                    newBaseLNSDeviceDBListe.Add(BaseLNSDeviceDBInfo.Create(appDevice));
                }
                else if (appDevice.ProgramId.Equals(programIDBACnetDevice))
                {
                    newBaseLNSDeviceDBListe.BACnetConnection = true;
                }
            }
            newBaseLNSDeviceDBListe.InitNamePrefix();
            return newBaseLNSDeviceDBListe;
        }

        /// <summary>
        /// Returns the name without its last underscore-separated part, but only when there are at
        /// least two parts and the last one parses as an Int32; otherwise it returns an empty
        /// string. For parts A, B and 7 it builds "A_B_" and trims it to "A_B"; for parts A and B
        /// it returns empty.
        /// </summary>
        private static string GetDeviceNamePrefix(string deviceName)
        {
            string result = string.Empty;
            List<string> deviceParts = BusinessUtilities.ConvertDelimiterSeparatedValuesToList(deviceName, '_');
            int count = deviceParts.Count;
            if (count > 1)
            {
                // Valid prefix needs at least one underscore
                if (Int32.TryParse(deviceParts[count - 1], out count))
                {
                    for (int index = 0; index < (deviceParts.Count - 1); index++)
                    {
                        result += deviceParts[index] + "_";
                    }
                }
            }

            // Remove trailing underscore
            if (result.EndsWith("_"))
            {
                result = result.Substring(0, result.Length - 1);
            }

            return result;
        }

        #endregion Factory method

        #region Remove(string) method

        internal void Remove(string deviceName)
        {
            // Throws ArgumentOutOfRangeException when no name matches, since FindIndex gives -1;
            // NamePrefix is not recomputed here.
            RemoveAt(FindIndex(k => k.DeviceName.Equals(deviceName)));
        }

        #endregion Remove(string) method

        #region InitNamePrefix() method

        internal void InitNamePrefix()
        {
            if (this.Count > 0)
            {
                // Only the last entry's name is used, in the order the devices were read; an empty
                // list keeps the previous NamePrefix, which starts as an empty string.
                NamePrefix = GetDeviceNamePrefix(this[Count - 1].DeviceName);
            }
        }

        #endregion InitNamePrefix() method
    }
}
