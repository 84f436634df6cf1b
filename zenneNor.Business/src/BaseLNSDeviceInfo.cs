/*
 * Carries the descriptive and addressing values of one device as a plain mutable record: each
 * property reads and writes its own field without checks, and only SubnetNodeID is computed.
 * String fields start as empty strings and the subnet and node IDs start at 0, so a new instance
 * returns no nulls until a setter stores one.
 */
namespace zenneNor.Business
{
    internal class BaseLNSDeviceInfo
    {
        #region Fields

        private string _deviceName = string.Empty;
        private string _untersystemPfad = string.Empty;
        private string _kanal = string.Empty;
        private string _geraetevorlageName = string.Empty;
        private string _programID = string.Empty;
        private string _neuronID = string.Empty;
        private string _domainID = string.Empty;
        private short _subnetID = 0;
        private short _nodeID = 0;
        private string _status = string.Empty;
        private string _firmwareVersion = string.Empty;
        private string _hardwareVersion = string.Empty;
        private string _softwareVersion = string.Empty;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Nothing in this class requires DeviceName to be unique or non-empty.
        /// </summary>
        internal string DeviceName
        {
            get { return _deviceName; }
            set { _deviceName = value; }
        }

        internal string UntersystemPfad
        {
            get { return _untersystemPfad; }
            set { _untersystemPfad = value; }
        }

        internal string Kanal
        {
            get { return _kanal; }
            set { _kanal = value; }
        }

        internal string GeraetevorlageName
        {
            get { return _geraetevorlageName; }
            set { _geraetevorlageName = value; }
        }

        internal string ProgramID
        {
            get { return _programID; }
            set { _programID = value; }
        }

        internal string NeuronID
        {
            get { return _neuronID; }
            set { _neuronID = value; }
        }

        internal string DomainID
        {
            get { return _domainID; }
            set { _domainID = value; }
        }

        internal short SubnetID
        {
            get { return _subnetID; }
            set { _subnetID = value; }
        }

        internal short NodeID
        {
            get { return _nodeID; }
            set { _nodeID = value; }
        }

        /// <summary>
        /// Read-only and rebuilt on every read from the two ID fields: subnet 3 and node 12 give "3
        /// / 12", and a new instance gives "0 / 0". Change it through SubnetID and NodeID.
        /// </summary>
        internal string SubnetNodeID
        {
            get { return _subnetID + " / " + _nodeID; }
        }

        /// <summary>
        /// Status and the three version strings are stored exactly as given; nothing here parses or
        /// compares them.
        /// </summary>
        internal string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        internal string FirmwareVersion
        {
            get { return _firmwareVersion; }
            set { _firmwareVersion = value; }
        }

        internal string HardwareVersion
        {
            get { return _hardwareVersion; }
            set { _hardwareVersion = value; }
        }

        internal string SoftwareVersion
        {
            get { return _softwareVersion; }
            set { _softwareVersion = value; }
        }

        #endregion Properties
    }
}
