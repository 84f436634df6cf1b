/*
 * Holds up to five XML configuration elements, a secure-mode flag and a software configuration
 * object list for passing into business code. The three Create overloads fill the parts they take
 * and leave the rest null: the three-file overload leaves File4, File5 and the object list null,
 * and the four-file overload leaves File5 and the list null. Every field is set once in the
 * private constructor and only exposed through getters. GetCompatibleDevicesData chooses between
 * File5 and File3, so a caller that asks for device data receives null unless the full
 * seven-argument overload was used.
 */
using System.Xml.Linq;

namespace zenneNor.Business
{
    public class ConfigData
    {
        private XElement _file1;
        private XElement _file2;
        private XElement _file3;
        private XElement _file4;
        private XElement _file5;
        private bool _secureMode;
        private SoftwareConfigurationObjectListe _softwareConfigurationObjects;

        public XElement File1 { get { return _file1; } }
        public XElement File2 { get { return _file2; } }
        public XElement File3 { get { return _file3; } }
        public XElement File4 { get { return _file4; } }
        public XElement File5 { get { return _file5; } }
        public bool SecureMode { get { return _secureMode; } }
        public SoftwareConfigurationObjectListe SoftwareConfigurationObjects
        {
            get
            {
                return _softwareConfigurationObjects;
            }
        }

        /// <summary>
        /// Private, so every instance comes through one of the Create overloads and fields are
        /// fixed after construction.
        /// </summary>
        private ConfigData(XElement file1, XElement file2, XElement file3, XElement file4, XElement file5, bool secureMode, SoftwareConfigurationObjectListe softwareConfigurationObjects)
        {
            _file1 = file1;
            _file2 = file2;
            _file3 = file3;
            _file4 = file4;
            _file5 = file5;
            _secureMode = secureMode;
            _softwareConfigurationObjects = softwareConfigurationObjects;
        }

        /// <summary>
        /// File5 and SoftwareConfigurationObjects are null for instances made here.
        /// </summary>
        public static ConfigData Create(XElement file1, XElement file2, XElement file3, XElement file4, bool secureMode)
        {
            return new ConfigData(file1, file2, file3, file4, null, secureMode, null);
        }

        public static ConfigData Create(XElement file1, XElement file2, XElement file3, XElement file4, XElement file5, bool secureMode, SoftwareConfigurationObjectListe softwareConfigurationObjectListe)
        {
            return new ConfigData(file1, file2, file3, file4, file5, secureMode, softwareConfigurationObjectListe);
        }

        /// <summary>
        /// File4, File5 and SoftwareConfigurationObjects are all null for instances made here.
        /// </summary>
        public static ConfigData Create(XElement file1, XElement file2, XElement file3, bool secureMode)
        {
            return new ConfigData(file1, file2, file3, null, null, secureMode, null);
        }

        /// <summary>
        /// Device cyrelia read compatible devices from File5, all others from File3; with the
        /// short Create overloads File5 is null.
        /// </summary>
        internal XElement GetCompatibleDevicesData(bool plugInTypeIsDevice)
        {
            return plugInTypeIsDevice == true ? File5 : File3;
        }
    }
}
