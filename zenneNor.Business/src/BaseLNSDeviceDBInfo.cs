using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// One cylenorDL device of a DirectorApp database, as listed in the device grid: its name, Neuron ID
    /// and commissioning status, read from the LNS device when the list is built.
    /// </summary>
    public class BaseLNSDeviceDBInfo
    {
        #region Properties

        public string DeviceName
        {
            get { return _deviceName; }
            private set { _deviceName = value; }
        }

        public string NeuronID
        {
            get { return _neuronID; }
            private set { _neuronID = value; }
        }

        /// <summary>
        /// Name of the BusinessEnums.DeviceStatus member; the grid turns it back with ToDeviceStatus.
        /// </summary>
        public string DeviceStatus
        {
            get { return _deviceStatus; }
            private set { _deviceStatus = value; }
        }

        #endregion Properties

        #region Fields

        private string _deviceName = string.Empty;
        private string _neuronID = string.Empty;
        private string _deviceStatus = string.Empty;

        #endregion Fields

        #region Constructors

        private BaseLNSDeviceDBInfo() { }

        #endregion Constructors

        #region Factory method

        internal static BaseLNSDeviceDBInfo Create(LcaAppDevice appDevice)
        {
            BaseLNSDeviceDBInfo newBaseLNSDeviceDBInfo = new BaseLNSDeviceDBInfo
            {
                DeviceName = appDevice.Name,
                NeuronID = appDevice.NeuronId,
                DeviceStatus = GetDeviceStatus(appDevice).ToString()
            };
            return newBaseLNSDeviceDBInfo;
        }

        /// <summary>
        /// Commissioned and online (state 4) is OK, commissioned otherwise is CommissionedUpdatesPending;
        /// a device not commissioned is Added while it has no Neuron ID, Decommissioned in the
        /// unconfigured state (2), else NotAvailableDecommissioned. A device whose state cannot be read
        /// is UndefinedNew.
        /// </summary>
        internal static BusinessEnums.DeviceStatus GetDeviceStatus(LcaAppDevice appDevice)
        {
            try
            {
                if (appDevice.HasBeenCommissioned)
                {
                    return BaseLNSSession.AppDeviceIsReachable(appDevice) ? BusinessEnums.DeviceStatus.OK : BusinessEnums.DeviceStatus.CommissionedUpdatesPending;
                }
                if (string.IsNullOrWhiteSpace(appDevice.NeuronId) || appDevice.NeuronId.Trim('0').Length == 0)
                {
                    return BusinessEnums.DeviceStatus.Added;
                }
                return appDevice.State.Equals((short)2) ? BusinessEnums.DeviceStatus.Decommissioned : BusinessEnums.DeviceStatus.NotAvailableDecommissioned;
            }
            catch
            {
                return BusinessEnums.DeviceStatus.UndefinedNew;
            }
        }

        #endregion Factory method
    }
}
