/*
 * Wraps one LNS session around a network, its first system and, depending on a class id, either an
 * application device (7) or a LonMark object plus its owning device (28), found by walking a path.
 * The static Init overloads build or reuse a session, and the private Init resolves the path list
 * from its last entry back through nested subsystems. Once resolved, the session reads and writes
 * configuration properties and network variables, exports and imports a whole device as grouped
 * XML, and creates or removes bindings. Binding lists and preconfiguration are kept as XML strings
 * in LNS extensions so later calls can undo or replay them. Writes spanning several objects run
 * between System.StartTransaction and CommitTransaction, with CancelTransaction on failure.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// Instances come only from the Init overloads because the constructor is private; most members
    /// read AppDevice, LonMarkObject, Path and ClassId, so a session is only fully usable after the
    /// path has been resolved.
    /// </summary>
    internal class BaseLNSSession
    {
        #region Felder

        /// <summary>
        /// Backing field of Network; the property accessors open it whenever it is found closed.
        /// </summary>
        private LcaNetwork _network;

        /// <summary>
        /// Cached system; filled by the Network setter, by the System getter on first use, or
        /// directly by Init(LcaAppDevice, LcaSystem).
        /// </summary>
        private LcaSystem _system;

        /// <summary>
        /// Device resolved from the path: set directly for class id 7, and as a side result of the
        /// LonMark object lookup for class id 28.
        /// </summary>
        private LcaAppDevice _appDevice;

        /// <summary>
        /// Only set for class id 28; its presence is what IsLNSLonMarkObjectMapped reports and what
        /// switches extension lookups and node paths to the object level.
        /// </summary>
        private LcaLonMarkObject _lonMarkObject;

        /// <summary>
        /// Cached result of GetDeviceInfo, reused until a caller forces a re-read or asks with a
        /// different program id.
        /// </summary>
        private BaseLNSDeviceInfo _baseLNSDeviceInfo;

        #endregion Felder

        #region Eigenschaften

        internal LcaNetwork Network
        {
            // Each read reopens a closed network, so callers receive either null or an open
            // network.
            get
            {
                if (_network != null)
                {
                    if (!_network.IsOpen)
                    {
                        _network.Open();
                    }
                }
                return _network;
            }
            set
            {
                // The assigned network is opened before its Systems collection is read, and the
                // first system is then stored through the System setter, which opens it as well
                // and replaces any cached system.
                _network = value;
                if (_network != null)
                {
                    if (!_network.IsOpen)
                    {
                        _network.Open();
                    }
                }
                // The collections in this class are indexed starting at 1, so [1] selects the
                // first system.
                LcaSystem tempSystem = (LcaSystem)((LcaSystems)_network.Systems)[1];
                System = tempSystem;
            }
        }

        internal LcaSystem System
        {
            // Lazily resolves the first system of Network when none is cached; the Network getter
            // used here also reopens a closed network.
            get
            {
                if (_system == null)
                {
                    LcaSystems systems = (LcaSystems)Network.Systems;
                    _system = (LcaSystem)systems[1];
                    _system.Open();
                }
                return _system;
            }
            private set
            {
                _system = value;
                if (_system != null)
                {
                    if (!_system.IsOpen)
                    {
                        _system.Open();
                    }
                }
            }
        }

        internal LcaAppDevice AppDevice
        {
            get
            {
                return _appDevice;
            }
        }

        /// <summary>
        /// True only when a device is set, its State check in AppDeviceIsReachable succeeds and the
        /// device has been commissioned; false without a device.
        /// </summary>
        internal bool DeviceIsReachable
        {
            get
            {
                bool returnValue = false;

                if (AppDevice != null)
                {
                    returnValue = AppDeviceIsReachable(AppDevice) && AppDevice.HasBeenCommissioned;
                }

                return returnValue;
            }
        }

        /// <summary>
        /// Joins the device's subsystem path and the device name with a dot; for example, a
        /// subsystem path "A" and device name "B" give "A.B". When LNSPath is blank the result
        /// stays empty instead of starting with a dot.
        /// </summary>
        private string AppDevicePath
        {
            get
            {
                string returnValue = LNSPath;
                if (!string.IsNullOrWhiteSpace(returnValue))
                {
                    returnValue = returnValue + "." + AppDevice.Name;
                }
                return returnValue;
            }
        }

        internal string DeviceName
        {
            get
            {
                return AppDevice == null ? string.Empty : AppDevice.Name;
            }
        }

        private LcaLonMarkObject LonMarkObject
        {
            get
            {
                return _lonMarkObject;
            }
        }

        /// <summary>
        /// Distinguishes sessions resolved with class id 28 from device-level sessions; ToNodeInfo,
        /// IsSourcePath and the extension lookups branch on it.
        /// </summary>
        internal bool IsLNSLonMarkObjectMapped
        {
            get
            {
                return LonMarkObject != null;
            }
        }

        /// <summary>
        /// Path the session was last resolved from; private Init compares against it to decide
        /// whether re-resolving is needed.
        /// </summary>
        internal string Path
        {
            get
            {
                return _path;
            }
        }

        private string _path = string.Empty;

        internal short ClassId
        {
            get
            {
                return _classId;
            }
        }

        /// <summary>
        /// Starts at -1, which matches neither supported class id, so class-dependent methods throw
        /// until Init stores 7 or 28.
        /// </summary>
        private short _classId = -1;

        /// <summary>
        /// Path of the device's first subsystem, or empty when there is no device or that subsystem
        /// is null.
        /// </summary>
        private string LNSPath
        {
            get
            {
                string returnValue = string.Empty;

                if (AppDevice != null)
                {
                    LcaSubsystem subsystem = (LcaSubsystem)AppDevice.Subsystems[1];
                    if (subsystem != null)
                    {
                        returnValue = subsystem.Path;
                    }
                }

                return returnValue;
            }
        }

        internal string ProgramID
        {
            get
            {
                return AppDevice == null ? string.Empty : AppDevice.ProgramId;
            }
        }

        /// <summary>
        /// The device handle rendered as a string; IsDeviceAvailable looks devices up by this
        /// handle as an int.
        /// </summary>
        internal string DeviceUID
        {
            get
            {
                return AppDevice == null ? string.Empty : AppDevice.Handle.ToString();
            }
        }

        #endregion Eigenschaften

        #region Methoden

        #region Allgemein

        private BaseLNSSession()
        {
        }

        /// <summary>
        /// Validates the parameters in order (parameters present, "Network" entry non-blank,
        /// networks collection present) and then resolves the "Path" entry. A null initObject
        /// receives a new session and forces a full resolve; an existing one is re-resolved only
        /// where network name or path changed. Any other failure is wrapped as a technical
        /// exception.
        /// </summary>
        internal static void Init(LcaNetworks networks, NameValueCollection initParams, short classId, ref object initObject)
        {
            try
            {
                if (initParams == null)
                {
                    throw new Exception("Die Initialisierungsparameter sind nicht definiert.");
                }

                string networkName = string.Empty;
                networkName = initParams.Get("Network");
                if (string.IsNullOrWhiteSpace(networkName))
                {
                    throw new Exception("Network Name ist nicht definiert.");
                }

                if (networks == null)
                {
                    throw new Exception("Networks Collection ist nicht definiert.");
                }

                string path = string.Empty;
                path = initParams.Get("Path");

                bool isChangedInitObject = false;
                // Creating the session here flags it as changed so that private Init does not read
                // Network.Name on an object whose network is still null.
                if (initObject == null)
                {
                    initObject = new BaseLNSSession();
                    isChangedInitObject = true;
                }

                ((BaseLNSSession)initObject).Init(isChangedInitObject, classId, networks, networkName, path);
            }
            catch (System.Runtime.InteropServices.COMException ex) when (BaseLNSErrors.IsPathNotFoundError(ex.ErrorCode))
            {
                // As in the overload below: a path the network lacks becomes the user-facing message.
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("30", true));
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Initialisierung", ex), "BaseLNSSession.Init");
            }
        }

        /// <summary>
        /// Builds a fresh session from one combined path whose first segment is the network name.
        /// For example, "Net.Sub.Dev" becomes "Net/Sub/Dev" and the network name "Net". A
        /// path-not-found COM error becomes the user-facing message key "30"; every other failure
        /// is wrapped as a technical exception.
        /// </summary>
        internal static BaseLNSSession Init(LcaNetworks networks, short classId, string path)
        {
            BaseLNSSession businessTransferObject = new BaseLNSSession();

            try
            {
                // Dots are turned into slashes first so the network name can be cut at the first
                // slash.
                path = path.Replace(".", "/");
                businessTransferObject.Init(true, classId, networks, path.Substring(0, path.IndexOf("/")), path);
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (BaseLNSErrors.IsPathNotFoundError(ex.ErrorCode))
                {
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("30", true));
                }
                else
                {
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Initialisierung", ex), "BaseLNSSession.Init");
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Initialisierung", ex), "BaseLNSSession.Init");
            }

            return businessTransferObject;
        }

        /// <summary>
        /// Wraps an already resolved device and system without a path lookup; Path stays empty and
        /// ClassId stays -1, so GetConfigProperties and GetNetworkVariables throw for such a
        /// session, while device-level members such as DeviceIsReachable, DeviceUID or extension
        /// access still work.
        /// </summary>
        internal static BaseLNSSession Init(LcaAppDevice appDevice, LcaSystem system)
        {
            return new BaseLNSSession() { _appDevice = appDevice, _system = system };
        }

        /// <summary>
        /// Resolves or refreshes the session in two steps: switch the network if needed, then
        /// re-resolve the path. A network switch marks the object as changed, which forces the path
        /// step even when the path string is equal, because the old device and object belong to the
        /// previous network.
        /// </summary>
        private void Init(bool isChangedObject, short classId, LcaNetworks networks, string networkName, string path)
        {
            // Rejects a blank path before any network access.
            VerifyPath(path);

            // Netzwork
            if (isChangedObject || !Network.Name.Equals(networkName))
            {
                Network = (LcaNetwork)networks[networkName];
                isChangedObject = true;
            }

            // Path, class id and resolved objects are replaced together so they always describe
            // the same target.
            if (isChangedObject || !Path.Equals(path))
            {
                //Netzwerkpfad
                _path = path;

                //Klasse
                _classId = classId;

                //LNS-Objekte
                List<string> listPath = BusinessUtilities.ConvertPathStringToList(path);

                // Class id 7 resolves only the device; class id 28 resolves the LonMark object and
                // fills _appDevice through the ref argument. Any other id throws, and the public
                // Init overloads wrap that error.
                switch (classId)
                {
                    case 7:
                        {
                            _appDevice = GetAppDevice(ref listPath);
                            break;
                        }
                    case 28:
                        {
                            _lonMarkObject = GetLonMarkObject(listPath, ref _appDevice);
                            break;
                        }
                    default:
                        {
                            throw new Exception("ClassId (" + classId + ") wird nicht unterstützt.");
                        }
                }
            }
        }

        /// <summary>
        /// Shared guard for Init and GetConfigProperties; null, empty and whitespace-only paths all
        /// throw.
        /// </summary>
        private static void VerifyPath(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new Exception("LNS-Pfad zum LNS-Objekt ist nicht definiert.");
            }
        }

        /// <summary>
        /// Matches a path against the device path, or, for object-level sessions, against the
        /// device path plus "." plus the object name; a blank argument is never a match.
        /// </summary>
        internal bool IsSourcePath(string path)
        {
            bool returnValue = false;

            if (!string.IsNullOrWhiteSpace(path))
            {
                string s = AppDevicePath;
                returnValue = path.Equals(s);
                if ((!returnValue && LonMarkObject != null))
                {
                    returnValue = path.Equals(s + "." + LonMarkObject.Name);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Node type and path follow the same rule as IsSourcePath: object-level sessions report
        /// the object and append its name, otherwise the device path alone is used.
        /// </summary>
        internal NodeInfo ToNodeInfo()
        {
            BusinessEnums.NodeType type;
            string path = AppDevicePath;
            if (IsLNSLonMarkObjectMapped)
            {
                type = BusinessEnums.NodeType.LonMarkObject;
                path = path + "." + LonMarkObject.Name;
            }
            else
            {
                type = BusinessEnums.NodeType.Device;
            }
            return NodeInfo.Create(type, path);
        }

        /// <summary>
        /// Returns zero, one or two names in the order device, object, skipping whichever is not
        /// resolved.
        /// </summary>
        internal List<string> ToInfo()
        {
            List<string> returnValue = new List<string>();
            if (AppDevice != null)
            {
                returnValue.Add(AppDevice.Name);
            }

            if (LonMarkObject != null)
            {
                returnValue.Add(LonMarkObject.Name);
            }

            return returnValue;
        }

        /// <summary>
        /// For a LonMark object path the last segment is cut off, at the last dot if the path has
        /// any dot and otherwise at the last slash; for example, "Net/Sub.Dev.Obj" gives
        /// "Net/Sub.Dev". Device paths are returned unchanged and a blank input gives an empty
        /// string.
        /// </summary>
        internal static string ExtractDevicePath(string lnsPath, BusinessEnums.NodeType type)
        {
            string returnValue = string.Empty;

            if (!string.IsNullOrWhiteSpace(lnsPath))
            {
                returnValue = lnsPath;
                if (type.Equals(BusinessEnums.NodeType.LonMarkObject))
                {
                    returnValue = lnsPath.Substring(0, lnsPath.LastIndexOf(lnsPath.Contains(".") ? "." : "/"));
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Splits a path into parent path, device name and object name by taking entries off the
        /// end of the list. For class id 28 the last entry is the object name and the one before it
        /// the device name; otherwise the last entry is the device name and the object name stays
        /// empty. The remaining entries are rejoined with dots.
        /// </summary>
        internal static CopiedEntityInfo ConvertToCopiedEntityInfo(string path, short classId)
        {
            string objectName = string.Empty;
            string deviceName = string.Empty;

            List<string> list = BusinessUtilities.ConvertPathStringToList(path.Replace(".", "/"));

            if (classId == 28)
            {
                objectName = list.Last();
                list.RemoveAt(list.Count - 1);
            }

            deviceName = list.Last();
            list.RemoveAt(list.Count - 1);

            return CopiedEntityInfo.Create(BusinessUtilities.ConvertListPathToString(list, "."), deviceName, objectName);
        }

        /// <summary>
        /// Compares the device State with 4; any exception, including one from a null device, makes
        /// the result false.
        /// </summary>
        internal static bool AppDeviceIsReachable(LcaAppDevice appDevice)
        {
            bool returnValue = false;

            try
            {
                returnValue = appDevice.State.Equals((short)4);
            }
            catch { }

            return returnValue;
        }

        /// <summary>
        /// Copies the source session's object name only when both sessions are object-level;
        /// otherwise nothing changes.
        /// </summary>
        internal void RenameLonMarkObject(BaseLNSSession sourceBaseLNSSession)
        {
            if (LonMarkObject != null && sourceBaseLNSSession != null && sourceBaseLNSSession.LonMarkObject != null)
            {
                LonMarkObject.Name = sourceBaseLNSSession.LonMarkObject.Name;
            }
        }

        /// <summary>
        /// Returns false without renaming when no LonMark object is mapped.
        /// </summary>
        internal bool RenameLonMarkObject(string newName)
        {
            bool returnValue = false;
            if (IsLNSLonMarkObjectMapped)
            {
                LonMarkObject.Name = newName;
                returnValue = true;
            }

            return returnValue;
        }

        #region Exportieren / Importieren

        /// <summary>
        /// Appends groups to xmlValues in a fixed order: device configuration properties, one group
        /// per LonMark object starting at the second entry with its properties and nested network
        /// variable groups, then the stored preconfiguration and automatic binding list. Each group
        /// carries the name and 1-based index that ImportEntireDevice later uses to find the same
        /// object again.
        /// </summary>
        internal void ExportEntireDeviceToXMLValues(ref XElement xmlValues)
        {
            // Reachability is read once and passed down, so device-specific properties are either
            // all exported or all skipped for this run.
            bool deviceIsReachable = AppDeviceIsReachable(AppDevice);

            // GeraeteCPs
            XElement xmlValuesTemp = BusinessUtilities.CreateGroupNode(BusinessEnums.ExportedXMLGroupType.DeviceCPs.ToString(), BusinessEnums.ToString(BusinessEnums.ExportedXMLGroupType.DeviceCPs));
            ConvertConfigPropertiesToXMLValues(GetConfigProperties(), deviceIsReachable, ref xmlValuesTemp);
            xmlValues.Add(xmlValuesTemp);

            // Funktionseinheiten
            XElement xmlValuesNVs = null;
            LcaLonMarkObjects lmos = GetLonMarkObjects();
            LcaLonMarkObject lmo = null;
            // Starts at entry 2, so the first LonMark object in the collection is not exported as
            // its own group.
            for (int indexLMO = 2; indexLMO <= lmos.Count; indexLMO++)
            {
                lmo = (LcaLonMarkObject)lmos[indexLMO];

                // LMO CPs
                xmlValuesTemp = BusinessUtilities.CreateGroupNode(BusinessEnums.ExportedXMLGroupType.LonMarkObjectCPs.ToString(), BusinessEnums.ToString(BusinessEnums.ExportedXMLGroupType.LonMarkObjectCPs), lmo.Name, indexLMO.ToString());
                ConvertConfigPropertiesToXMLValues(lmo.ConfigProperties as LcaConfigProperties, deviceIsReachable, ref xmlValuesTemp);

                // NVs
                LcaNetworkVariables nvs = lmo.NetworkVariables as LcaNetworkVariables;
                for (int indexNV = 1; indexNV <= nvs.Count; indexNV++)
                {
                    LcaNetworkVariable nv = (LcaNetworkVariable)nvs[indexNV];
                    xmlValuesNVs = BusinessUtilities.CreateGroupNode(BusinessEnums.ExportedXMLGroupType.NetworkVariableCPs.ToString(), BusinessEnums.ToString(BusinessEnums.ExportedXMLGroupType.NetworkVariableCPs), nv.Name, indexNV.ToString());
                    ConvertConfigPropertiesToXMLValues(nv.ConfigProperties as LcaConfigProperties, deviceIsReachable, ref xmlValuesNVs);
                    // Network variable groups without any exportable property are left out, while
                    // the LonMark object group is added even when empty.
                    if (xmlValuesNVs.HasElements)
                    {
                        xmlValuesTemp.Add(xmlValuesNVs);
                    }
                }

                xmlValues.Add(xmlValuesTemp);
            }

            // lastPreconfiguration
            xmlValuesNVs = AppDeviceExtensionGetValueAsXML(BusinessEnums.ExtensionType.LastPreconfiguration);
            if (xmlValuesNVs != null)
            {
                xmlValuesTemp = BusinessUtilities.CreateGroupNode(BusinessEnums.ExportedXMLGroupType.Extensions.ToString(),
                                                                  BusinessEnums.ToString(BusinessEnums.ExportedXMLGroupType.Extensions),
                                                                  BusinessEnums.ToString(BusinessEnums.ExtensionType.LastPreconfiguration, false));
                xmlValuesTemp.Add(xmlValuesNVs);
                xmlValues.Add(xmlValuesTemp);
            }

            // lastAutomBindingsList
            xmlValuesNVs = AppDeviceExtensionGetValueAsXML(BusinessEnums.ExtensionType.LastAutomBindingsList);
            if (xmlValuesNVs != null)
            {
                xmlValuesTemp = BusinessUtilities.CreateGroupNode(BusinessEnums.ExportedXMLGroupType.Extensions.ToString(),
                                                                  BusinessEnums.ToString(BusinessEnums.ExportedXMLGroupType.Extensions),
                                                                  BusinessEnums.ToString(BusinessEnums.ExtensionType.LastAutomBindingsList, false));
                xmlValuesTemp.Add(xmlValuesNVs);
                xmlValues.Add(xmlValuesTemp);
            }
        }

        /// <summary>
        /// Writes one node per property with its name, 1-based collection index and string value.
        /// Constant properties are skipped, and device-specific ones are included only when the
        /// device was reachable; a null or empty collection adds nothing.
        /// </summary>
        private static void ConvertConfigPropertiesToXMLValues(LcaConfigProperties configProperties, bool deviceIsReachable, ref XElement xmlValues)
        {
            if (configProperties != null && configProperties.Count > 0)
            {
                LcaConfigProperty configProperty = null;

                for (int index = 1; index <= configProperties.Count; index++)
                {
                    configProperty = (LcaConfigProperty)configProperties[index];
                    if (!configProperty.ConstantAttribute)
                    {
                        if (!configProperty.DeviceSpecificAttribute || deviceIsReachable)
                        {
                            xmlValues.Add(BusinessUtilities.CreateNode(configProperty.Name, index.ToString(), BaseLNSConfigurationProperty.ConvertRawValuesToString(configProperty)));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies an exported XML document to this device inside one transaction, which is
        /// cancelled and the error rethrown on any failure. Previously stored automatic bindings
        /// are removed first, then each non-empty group is routed by its type. Groups of other
        /// types are ignored.
        /// </summary>
        internal void ImportEntireDevice(IEnumerable<XElement> xmlValues, SoftwareConfigurationObjectListe scol, bool importNameLMOs)
        {
            try
            {
                System.StartTransaction();

                // Runs without its own transaction because the outer transaction is already open.
                RemoveLastAutomBindings(false);

                bool deviceIsReachable = AppDeviceIsReachable(AppDevice);
                LcaLonMarkObjects lmos = GetLonMarkObjects();
                LcaLonMarkObject lmo = null;

                // Holds the object index read from the current LonMark object group; groups
                // without a valid index are skipped.
                int tempSourceIndexLMO = -1;

                // Set by a preconfiguration group and read by a later binding-list group, so the
                // order of groups in the input matters: a binding list that comes before its
                // preconfiguration is ignored.
                bool isPreconfiguration = false;
                IEnumerable<XElement> xmlValuesPreconfiguration = null;

                foreach (XElement xmlValuesNode in xmlValues)
                {
                    if (xmlValuesNode.HasElements)
                    {
                        BusinessEnums.ExportedXMLGroupType groupNodeType = BusinessUtilities.GetGroupNodeType(xmlValuesNode);
                        switch (groupNodeType)
                        {
                            case BusinessEnums.ExportedXMLGroupType.DeviceCPs:
                                {
                                    SaveXMLValuesToConfigProperties(GetConfigProperties(), deviceIsReachable, xmlValuesNode.Elements());
                                    break;
                                }
                            case BusinessEnums.ExportedXMLGroupType.LonMarkObjectCPs:
                                {
                                    // The index stored at export is used directly as the
                                    // collection index, so the target device must list its LonMark
                                    // objects in the same order as the source.
                                    tempSourceIndexLMO = BusinessUtilities.GetNodeIndex(xmlValuesNode);
                                    if (tempSourceIndexLMO > -1)
                                    {
                                        lmo = (LcaLonMarkObject)lmos[tempSourceIndexLMO];
                                        if (importNameLMOs)
                                        {
                                            // Object names are only taken over when the caller
                                            // asks for it; otherwise the target keeps its names.
                                            lmo.Name = BusinessUtilities.GetNodeName(xmlValuesNode);
                                        }
                                        // Passing the object lets nested network variable groups
                                        // inside this group be routed to that object's variables.
                                        SaveXMLValuesToConfigProperties(lmo.ConfigProperties as LcaConfigProperties, deviceIsReachable, xmlValuesNode.Elements(), lmo);
                                    }

                                    break;
                                }
                            case BusinessEnums.ExportedXMLGroupType.Extensions:
                                {
                                    BusinessEnums.ExtensionType extensionType = BusinessEnums.ToExtensionType(BusinessUtilities.GetNodeName(xmlValuesNode));

                                    if (extensionType.Equals(BusinessEnums.ExtensionType.LastPreconfiguration))
                                    {
                                        xmlValuesPreconfiguration = xmlValuesNode.Elements();
                                        // The preconfiguration children are stored as one
                                        // concatenated string in the device extension.
                                        AppDeviceExtensionSetValue(extensionType, string.Concat(xmlValuesPreconfiguration));

                                        // Only the first child of the preconfiguration is read,
                                        // and bindings are enabled when its DoBindings value is
                                        // exactly "1".
                                        isPreconfiguration = BusinessUtilities.GetSinglePreconfigurationValue(xmlValuesPreconfiguration.First(), BusinessEnums.PlugInType.DoBindings) == "1";
                                    }
                                    else if (extensionType.Equals(BusinessEnums.ExtensionType.LastAutomBindingsList) && isPreconfiguration)
                                    {
                                        // Replays the exported binding hubs with the
                                        // preconfiguration as filter and no separate transaction,
                                        // because the import transaction is already open.
                                        CreateBindings(xmlValuesNode.Elements().Elements(), xmlValuesPreconfiguration == null ? null : xmlValuesPreconfiguration.Elements(), scol, false);
                                    }

                                    break;
                                }
                        }
                    }
                }

                System.CommitTransaction();
            }
            catch
            {
                System.CancelTransaction();
                throw;
            }
        }

        /// <summary>
        /// Handles a nested network variable group found inside a LonMark object group: its index
        /// selects the variable and its children are saved to that variable's properties. Nodes of
        /// other group types, or a call without an object, change nothing.
        /// </summary>
        private static void ImportEntireDevice(XElement value, LcaLonMarkObject lmo, bool deviceIsReachable)
        {
            if (value.HasElements && lmo != null)
            {
                if (BusinessUtilities.GetGroupNodeType(value).Equals(BusinessEnums.ExportedXMLGroupType.NetworkVariableCPs))
                {
                    //NVs
                    LcaNetworkVariables nvs = lmo.NetworkVariables as LcaNetworkVariables;
                    int indexNV = BusinessUtilities.GetNodeIndex(value);
                    if (indexNV > -1)
                    {
                        SaveXMLValuesToConfigProperties(((LcaNetworkVariable)nvs[indexNV]).ConfigProperties as LcaConfigProperties, deviceIsReachable, value.Elements());
                    }
                }
            }
        }

        private static void SaveXMLValuesToConfigProperties(LcaConfigProperties configProperties, bool deviceIsReachable, IEnumerable<XElement> xmlValues)
        {
            SaveXMLValuesToConfigProperties(configProperties, deviceIsReachable, xmlValues, null);
        }

        /// <summary>
        /// Walks the property nodes and uses GetNodeIndex both for the index and to tell value
        /// nodes from nested groups. Value nodes with an index above -1 are written through
        /// BaseLNSConfigurationProperty.Save; device-specific properties are written only when the
        /// device was reachable. A null or empty property collection ignores the whole input.
        /// </summary>
        private static void SaveXMLValuesToConfigProperties(LcaConfigProperties configProperties, bool deviceIsReachable, IEnumerable<XElement> xmlValues, LcaLonMarkObject lmo)
        {
            if (configProperties != null && configProperties.Count > 0)
            {
                LcaConfigProperty configProperty = null;

                int tempArrayIndex = -1;
                bool valueIsGroupNode = false;

                foreach (XElement configPropertyNode in xmlValues)
                {
                    tempArrayIndex = BusinessUtilities.GetNodeIndex(configPropertyNode, ref valueIsGroupNode);

                    if (!valueIsGroupNode)
                    {
                        // Nodes that GetNodeIndex reports with the flag false are passed on as
                        // possible network variable groups; with lmo null that call ignores them.
                        ImportEntireDevice(configPropertyNode, lmo, deviceIsReachable);
                    }
                    else if (tempArrayIndex > -1)
                    {
                        configProperty = (LcaConfigProperty)configProperties[tempArrayIndex];
                        if (configProperty != null)
                        {
                            if (!configProperty.DeviceSpecificAttribute || deviceIsReachable)
                            {
                                BaseLNSConfigurationProperty.Save(configProperty, BusinessUtilities.GetNodeValue(configPropertyNode));
                            }
                        }
                    }
                }
            }
        }

        #endregion Exportieren / Importieren

        /// <summary>
        /// Returns the cached info, rebuilding it when forceRead is set or none exists yet. The
        /// info is refilled from the device only when its stored program id differs from the
        /// argument, so asking twice with the same id reuses the cached values. The argument is
        /// replaced by the device's own program id before lookups.
        /// </summary>
        internal BaseLNSDeviceInfo GetDeviceInfo(string programID, bool forceRead, XElement resourceFileScopes, XElement configDevicesFile)
        {
            if (forceRead || _baseLNSDeviceInfo == null)
            {
                _baseLNSDeviceInfo = new BaseLNSDeviceInfo();
            }

            if (!_baseLNSDeviceInfo.ProgramID.Equals(programID))
            {
                if (AppDevice != null)
                {
                    programID = AppDevice.ProgramId;
                    _baseLNSDeviceInfo.DeviceName = AppDevice.Name;

                    LcaSubsystem subsystem = (LcaSubsystem)AppDevice.Subsystems[1];
                    _baseLNSDeviceInfo.UntersystemPfad = subsystem.Path;

                    _baseLNSDeviceInfo.Kanal = ((LcaChannel)AppDevice.Channel).Name;
                    _baseLNSDeviceInfo.GeraetevorlageName = ((LcaDeviceTemplate)AppDevice.DeviceTemplate).Name;

                    _baseLNSDeviceInfo.ProgramID = programID;
                    _baseLNSDeviceInfo.NeuronID = AppDevice.NeuronId;

                    _baseLNSDeviceInfo.DomainID = System.DomainId;
                    _baseLNSDeviceInfo.SubnetID = AppDevice.SubnetId;
                    _baseLNSDeviceInfo.NodeID = AppDevice.NodeId;

                    // Status, firmware and version reads can fail on unreachable devices; any
                    // exception here is swallowed, so fields already set keep their values and
                    // later ones stay unset.
                    try
                    {
                        _baseLNSDeviceInfo.Status = Convert.ToString(AppDevice.State);

                        LcaDetailInfo detail = (LcaDetailInfo)AppDevice.DetailInfo;
                        _baseLNSDeviceInfo.FirmwareVersion = Convert.ToString(detail.VersionNumber);

                        // Hardware and software versions need both XML files; an index of 0 from
                        // the parameter file means the property is not listed, and the software
                        // version needs both the major and minor index.
                        if (resourceFileScopes != null && configDevicesFile != null)
                        {
                            int tempArrayIndex = GetParameterIndexFromFile("UCPTversion", configDevicesFile, programID);
                            if (tempArrayIndex > 0)
                            {
                                _baseLNSDeviceInfo.HardwareVersion = BaseLNSConfigurationProperty.GetHardwareVersion(AppDevice, resourceFileScopes, tempArrayIndex, "UCPTversion");
                            }

                            tempArrayIndex = GetParameterIndexFromFile("SCPTdevMajVer", configDevicesFile, programID);
                            if (tempArrayIndex > 0)
                            {
                                int tempArrayMinorIndex = GetParameterIndexFromFile("SCPTdevMinVer", configDevicesFile, programID);
                                if (tempArrayMinorIndex > 0)
                                {
                                    _baseLNSDeviceInfo.SoftwareVersion = BaseLNSConfigurationProperty.GetSoftwareVersion(AppDevice, resourceFileScopes, tempArrayIndex, "SCPTdevMajVer", tempArrayMinorIndex, "SCPTdevMinVer");
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return _baseLNSDeviceInfo;
        }

        /// <summary>
        /// Finds entries whose ProgramID attribute contains the program id in brackets, falling
        /// back to the "[*]" entries when none match. Among their children the first whose
        /// ParameterUN equals the property name supplies ParameterIdx. Returns 0 when nothing
        /// matches or the index cannot be converted.
        /// </summary>
        private int GetParameterIndexFromFile(string configPropertyName, XElement configDevicesFile, string programID)
        {
            int returnValue = 0;

            IEnumerable<XElement> entries = configDevicesFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + programID + "]"));
            if (!entries.Any())
            {
                entries = configDevicesFile.Elements().Where(k => k.Attribute("ProgramID").Value.Equals("[*]"));
            }

            if (entries.Any())
            {
                entries = entries.Elements().Where(k => k.Attribute("ParameterUN").Value.Equals(configPropertyName));

                if (entries.Any())
                {
                    try
                    {
                        returnValue = Convert.ToInt32(entries.First().Attribute("ParameterIdx").Value);
                    }
                    catch
                    {
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Class id 7 gives the variables of the device interface and 28 those of the LonMark
        /// object; the result is null when that object is missing. Any other class id throws, and
        /// every failure is rethrown as a wrapped technical exception.
        /// </summary>
        private LcaNetworkVariables GetNetworkVariables()
        {
            LcaNetworkVariables returnValue = null;

            try
            {
                switch (ClassId)
                {
                    case 7:
                        {
                            if (AppDevice != null)
                            {
                                returnValue = (LcaNetworkVariables)((LcaInterface)AppDevice.Interface).NetworkVariables;
                            }
                            break;
                        }
                    case 28:
                        {
                            if (LonMarkObject != null)
                            {
                                returnValue = (LcaNetworkVariables)LonMarkObject.NetworkVariables;
                            }
                            break;
                        }
                    default:
                        {
                            throw new Exception("ClassId (" + ClassId + ") wird nicht unterstützt.");
                        }
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Lesen der Netzwerkvariablen", ex), "BaseLNSSession.GetNetworkVariables");
            }

            return returnValue;
        }

        /// <summary>
        /// Lists every network variable with its 1-based index, name and the formatted value of
        /// data point 0; a failing read leaves that value empty instead of aborting the list.
        /// </summary>
        internal MonitoringEntityListe GetMonitoringNetworkVariables()
        {
            MonitoringEntityListe returnValue = MonitoringEntityListe.Create();

            LcaNetworkVariables nvs = GetNetworkVariables();

            LcaNetworkVariable networkVariable = null;
            string value = string.Empty;
            for (int nvIndex = 1; nvIndex <= nvs.Count; nvIndex++)
            {
                networkVariable = nvs[nvIndex] as LcaNetworkVariable;
                value = string.Empty;
                try
                {
                    LcaDataPoint dataPoint = networkVariable.GetDataPoint(0) as LcaDataPoint;
                    value = Convert.ToString(dataPoint.FormattedValue);
                }
                catch { }
                returnValue.Add(nvIndex.ToString(), networkVariable.Name, value);
            }

            return returnValue;
        }

        /// <summary>
        /// Like the overload above, but keeps only variables whose 1-based index, as a string, is a
        /// key in captions and attaches the matching caption; for example, the key "3" selects the
        /// third variable.
        /// </summary>
        internal MonitoringEntityListe GetMonitoringNetworkVariables(Dictionary<string, string> captions)
        {
            MonitoringEntityListe returnValue = MonitoringEntityListe.Create();

            LcaNetworkVariables nvs = GetNetworkVariables();

            IEnumerable<KeyValuePair<string, string>> caption = null;
            LcaNetworkVariable networkVariable = null;
            string value = string.Empty;
            for (int nvIndex = 1; nvIndex <= nvs.Count; nvIndex++)
            {
                int i = nvIndex; // Für die Where-Bedingung!
                caption = captions.Where(k => k.Key.Equals(i.ToString()));
                if (caption.Any())
                {
                    networkVariable = nvs[nvIndex] as LcaNetworkVariable;
                    value = string.Empty;
                    try
                    {
                        LcaDataPoint dataPoint = networkVariable.GetDataPoint(0) as LcaDataPoint;
                        value = Convert.ToString(dataPoint.FormattedValue);
                    }
                    catch { }
                    returnValue.Add(nvIndex.ToString(), networkVariable.Name, value, caption.First().Value);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the entry for one variable, with an empty value when reading its data point
        /// fails.
        /// </summary>
        internal MonitoringEntity GetNetworkVariableValue(int nvIndex)
        {
            MonitoringEntity returnValue = null;

            LcaNetworkVariable networkVariable = GetNetworkVariables()[nvIndex] as LcaNetworkVariable;
            try
            {
                LcaDataPoint dataPoint = networkVariable.GetDataPoint(0) as LcaDataPoint;

                returnValue = MonitoringEntity.Create(nvIndex.ToString(), networkVariable.Name, Convert.ToString(dataPoint.FormattedValue));
            }
            catch
            {
                returnValue = MonitoringEntity.Create(nvIndex.ToString(), networkVariable.Name, string.Empty);
            }

            return returnValue;
        }

        /// <summary>
        /// Accepts the index as text; a non-numeric index, an index above Count or a failed read
        /// all yield an empty string.
        /// </summary>
        private string GetNetworkVariableValue(string nvIndex)
        {
            string returnValue = string.Empty;

            int convertIndex = 0;
            if (int.TryParse(nvIndex, out convertIndex))
            {
                LcaNetworkVariables nvs = GetNetworkVariables();
                if (convertIndex <= nvs.Count)
                {
                    LcaNetworkVariable networkVariable = nvs[convertIndex] as LcaNetworkVariable;

                    try
                    {
                        LcaDataPoint dataPoint = networkVariable.GetDataPoint(0) as LcaDataPoint;
                        returnValue = Convert.ToString(dataPoint.FormattedValue);
                    }
                    catch { }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Copies the raw bytes of data point 0 into a new byte array, so later changes to the
        /// returned array do not affect the data point. Returns null when the index is above Count.
        /// </summary>
        internal byte[] GetNetworkVariableRawValue(int nvIndex)
        {
            Array returnValue = null;

            LcaNetworkVariables nvs = GetNetworkVariables();
            if (nvIndex <= nvs.Count)
            {
                LcaNetworkVariable networkVariable = nvs[nvIndex] as LcaNetworkVariable;
                LcaDataPoint dataPoint = networkVariable.GetDataPoint(0) as LcaDataPoint;
                returnValue = Array.CreateInstance(typeof(byte), ((Array)dataPoint.RawValue).Length);
                ((Array)dataPoint.RawValue).CopyTo(returnValue, 0);
            }

            if (returnValue != null)
            {
                return (byte[])returnValue;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the bytes to data point 0 of the selected variable without any length check here.
        /// </summary>
        internal void SaveNetworkVariableValue(int nvIndex, byte[] nvRawValue)
        {
            LcaNetworkVariable networkVariable = GetNetworkVariables()[nvIndex] as LcaNetworkVariable;
            LcaDataPoint dataPoint = networkVariable.GetDataPoint(0) as LcaDataPoint;
            dataPoint.RawValue = nvRawValue;
        }

        /// <summary>
        /// Builds controllable entries from the index file part whose ProgramID contains this
        /// device's program id in brackets; when none matches, a user-facing exception with message
        /// key "194" is thrown. Only entries carrying an LMOIdx attribute are used, each combining
        /// the LonMark object name, the variable value and the entry's NVUN name.
        /// </summary>
        internal ControllingEntityListe GetControllingNetworkVariables(XElement nvsIndexFile, object businessObject)
        {
            ControllingEntityListe returnValue = ControllingEntityListe.Create();

            IEnumerable<XElement> nvsIndexFileFragment = nvsIndexFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + ProgramID + "]"));
            if (nvsIndexFileFragment.Any())
            {
                XElement element = null;
                Dictionary<int, string> lmos = GetCurrentLonMarkObjects();
                string lmoName = string.Empty;
                string nvValue = string.Empty;
                int tempArrayIndex = 0;
                for (int i = 0; i < nvsIndexFileFragment.Elements().Count(); i++)
                {
                    element = nvsIndexFileFragment.Elements().ElementAt(i);

                    tempArrayIndex = 0;

                    if (element.Attribute("LMOIdx") != null)
                    {
                        lmoName = GetLonMarkObjectName(lmos, element.Attribute("LMOIdx").Value, ref tempArrayIndex);
                        nvValue = GetNetworkVariableValue(element.Attribute("NVIdx").Value);
                        if (string.IsNullOrWhiteSpace(nvValue))
                        {
                            // The first entry whose variable value is empty ends the whole loop,
                            // so later entries in the file are not returned.
                            break;
                        }
                        returnValue.Add(ControllingEntity.Create(element.Attribute("NVUN").Value, tempArrayIndex, lmoName, nvValue, businessObject));
                    }
                }
            }
            else
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("194", true, ProgramID));
            }

            return returnValue;
        }

        /// <summary>
        /// Looks the object up by its 1-based index; when the text is not numeric or exceeds the
        /// count, the name stays empty and indexOut keeps its previous value.
        /// </summary>
        private static string GetLonMarkObjectName(Dictionary<int, string> lonMarkObjects, string index, ref int indexOut)
        {
            string returnValue = string.Empty;

            int convertIndex = 0;
            if (int.TryParse(index, out convertIndex) && convertIndex <= lonMarkObjects.Count)
            {
                returnValue = lonMarkObjects[convertIndex];
                indexOut = convertIndex;
            }

            return returnValue;
        }

        /// <summary>
        /// Index 0 is treated as having no bindings; otherwise the variable's hub collection must
        /// be non-empty.
        /// </summary>
        internal bool HasBindings(int nvIndex)
        {
            bool returnValue = false;
            if (nvIndex != 0)
            {
                returnValue = ((GetNetworkVariables()[nvIndex] as LcaNetworkVariable).NVHubs as LcaNetworkVariables).Count > 0;
            }

            return returnValue;
        }

        /// <summary>
        /// Creates the bindings and records the processed hub list in the LastAutomBindingsList
        /// extension so RemoveLastAutomBindings can later undo exactly these bindings. With
        /// useTransaction set the method opens, commits or cancels its own transaction; callers
        /// already inside a transaction pass false.
        /// </summary>
        internal void CreateBindings(IEnumerable<XElement> bindingsNodePlugIn, IEnumerable<XElement> preconfigurationNodePlugIn, SoftwareConfigurationObjectListe scol, bool useTransaction)
        {
            try
            {
                if (useTransaction)
                {
                    System.StartTransaction();
                }

                CreateRemoveBindings(bindingsNodePlugIn, preconfigurationNodePlugIn, scol, true);

                // Stored as root, then one Node element, then the hub elements; the remove path
                // parses it back to the Node elements, whose children are the hubs again.
                AppDeviceExtensionSetValue(BusinessEnums.ExtensionType.LastAutomBindingsList, "<root><Node>" + string.Concat(bindingsNodePlugIn.Elements()) + "</Node></root>");

                if (useTransaction)
                {
                    System.CommitTransaction();
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // COM errors classified as device-not-updated are not rethrown here; other errors
                // cancel the transaction when this method opened it and are rethrown wrapped.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
                {
                    if (useTransaction)
                    {
                        System.CancelTransaction();
                    }
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Erstellung der Verbindungen (Bindings) der Netzwerkvariablen", ex), "BaseLNSSession.CreateBindings");
                }
            }
            catch (Exception ex)
            {
                if (useTransaction)
                {
                    System.CancelTransaction();
                }
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Erstellung der Verbindungen (Bindings) der Netzwerkvariablen", ex), "BaseLNSSession.CreateBindings");
            }
        }

        /// <summary>
        /// Reads the stored automatic binding list and disconnects the same source and target
        /// pairs. Without a stored list nothing is disconnected; the transaction handling and error
        /// rules match CreateBindings.
        /// </summary>
        internal void RemoveLastAutomBindings(bool useTransaction)
        {
            try
            {
                if (useTransaction)
                {
                    System.StartTransaction();
                }

                string cachedValue = AppDeviceExtensionGetValue(BusinessEnums.ExtensionType.LastAutomBindingsList);
                if (!string.IsNullOrWhiteSpace(cachedValue))
                {
                    // Parsing the stored string yields the root, whose child elements are passed
                    // on so CreateRemoveBindings finds the hub nodes one level below.
                    IEnumerable<XElement> rootNode = XElement.Parse(cachedValue).Elements();
                    if (rootNode != null)
                    {
                        CreateRemoveBindings(rootNode, null, null, false);
                    }
                }

                if (useTransaction)
                {
                    System.CommitTransaction();
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
                {
                    if (useTransaction)
                    {
                        System.CancelTransaction();
                    }
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Entfernung der Verbindungen (Bindings) der Netzwerkvariablen", ex), "BaseLNSSession.RemoveLastAutomBindings");
                }
            }
            catch (Exception ex)
            {
                if (useTransaction)
                {
                    System.CancelTransaction();
                }
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Entfernung der Verbindungen (Bindings) der Netzwerkvariablen", ex), "BaseLNSSession.RemoveLastAutomBindings");
            }
        }

        /// <summary>
        /// Shared worker for creating and removing bindings: each hub node names a source variable
        /// by NVIdx and its children name target variables in the same session. When creating, it
        /// applies a matching connection template, checks type compatibility and lets the
        /// configuration list filter pairs; when removing, every listed target is disconnected. Any
        /// failure is rethrown wrapped, with the message naming creation or removal.
        /// </summary>
        private void CreateRemoveBindings(IEnumerable<XElement> bindingsNodePlugIn, IEnumerable<XElement> preconfigurationNodePlugIn, SoftwareConfigurationObjectListe scol, bool doCreate)
        {
            LcaNetworkVariables nvs = GetNetworkVariables();
            try
            {
                LcaNetworkVariable nv1, nv2;
                int counter;
                bool createBinding;

                LcaConnectDescTemplate connectDescTemplate = null;
                if (doCreate)
                {
                    connectDescTemplate = GetConnectDescTemplate();
                }

                // Vorkonfiguration
                if (doCreate && preconfigurationNodePlugIn != null)
                {
                    // Only preconfiguration entries with a non-blank Value take part in the filter
                    // passed to ContainsObjects.
                    preconfigurationNodePlugIn = preconfigurationNodePlugIn.Where(k => !string.IsNullOrWhiteSpace(k.Attribute("Value").Value));
                }

                // Hub nodes without a non-blank NVIdx are skipped.
                foreach (XElement hubNode in bindingsNodePlugIn.Elements())
                {
                    // Hub NVs
                    if (hubNode.Attribute("NVIdx") != null && !string.IsNullOrWhiteSpace(hubNode.Attribute("NVIdx").Value))
                    {
                        nv1 = nvs[Convert.ToInt32(hubNode.Attribute("NVIdx").Value)] as LcaNetworkVariable;
                        if (nv1 != null)
                        {
                            if (connectDescTemplate != null)
                            {
                                // Without a matching template the variable keeps its current one.
                                nv1.ConnectDescTemplate = connectDescTemplate;
                            }

                            // NVs
                            counter = 0;
                            // Targets are added in batches and flushed once the counter exceeds
                            // 24. For example, with 30 targets the flush happens after the 25th
                            // AddTarget, the counter resets, and the last 5 are flushed after the
                            // loop.
                            foreach (XElement nvNode in hubNode.Elements())
                            {
                                nv2 = nvs[Convert.ToInt32(nvNode.Attribute("NVIdx").Value)] as LcaNetworkVariable;
                                if (nv2 != null)
                                {
                                    // Incompatible pairs abort the whole operation only when
                                    // creating; removal does not check types.
                                    if (doCreate && !CompatibleNVs(nv1, nv2))
                                    {
                                        throw new Exception("Inkompatiblen Netzwerkvariablen Typen: '" + nv1.Name + "' und '" + nv2.Name + "'");
                                    }

                                    createBinding = true;

                                    if (doCreate && scol != null)
                                    {
                                        // The pair is bound only when the configuration list
                                        // reports both LonMark object numbers as present under the
                                        // preconfiguration filter.
                                        createBinding = scol.ContainsObjects(nv1.LonMarkObjectNumber, nv2.LonMarkObjectNumber, preconfigurationNodePlugIn);
                                    }

                                    if (createBinding)
                                    {
                                        nv1.AddTarget(nv2);
                                        counter++;
                                    }

                                    // Ziele dürfen maximal 24 sein!
                                    if (counter > 24)
                                    {
                                        if (doCreate)
                                        {
                                            nv1.Connect();
                                        }
                                        else
                                        {
                                            nv1.Disconnect();
                                        }
                                        counter = 0;
                                    }
                                }
                            }

                            // Flushes the targets left over from the last partial batch; nothing
                            // is flushed when no target was added.
                            if (counter > 0)
                            {
                                if (doCreate)
                                {
                                    nv1.Connect();
                                }
                                else
                                {
                                    nv1.Disconnect();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der " + (doCreate ? "Erstellung" : "Entfernung") + " der Verbindungen (Bindings) der Netzwerkvariablen", ex), "BaseLNSSession.CreateRemoveBindings");
            }
        }

        /// <summary>
        /// Returns the first connection template in the system library whose ServiceType is 0,
        /// BroadcastOptions 0, AliasOptions 1 and PropertyOptions 1, or null when no template
        /// matches or the library or collection is missing.
        /// </summary>
        private LcaConnectDescTemplate GetConnectDescTemplate()
        {
            LcaConnectDescTemplate returnValue = null;
            bool connectDescTemplateExists = false;

            LcaTemplateLibrary templateLibrary = System.TemplateLibrary as LcaTemplateLibrary;
            if (templateLibrary != null)
            {
                LcaConnectDescTemplates connectDescTemplates = templateLibrary.ConnectDescTemplates as LcaConnectDescTemplates;
                if (connectDescTemplates != null)
                {
                    for (int index = 1; index <= connectDescTemplates.Count; index++)
                    {
                        returnValue = connectDescTemplates[index] as LcaConnectDescTemplate;
                        if (returnValue != null)
                        {
                            if (returnValue.ServiceType.Equals((short)0))
                            {
                                if (returnValue.BroadcastOptions.Equals((short)0))
                                {
                                    if (returnValue.AliasOptions.Equals((short)1))
                                    {
                                        if (returnValue.PropertyOptions.Equals((short)1))
                                        {
                                            connectDescTemplateExists = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // keine passende Binding-Vorlage gefunden
            if (!connectDescTemplateExists)
            {
                returnValue = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Two variables count as compatible when type name, type index, length and scope of their
        /// type specs are all equal.
        /// </summary>
        private static bool CompatibleNVs(LcaNetworkVariable value1, LcaNetworkVariable value2)
        {
            LcaTypeSpec typeSpec1 = value1.TypeSpec as LcaTypeSpec;
            LcaTypeSpec typeSpec2 = value2.TypeSpec as LcaTypeSpec;

            return typeSpec1.TypeName.Equals(typeSpec2.TypeName) && typeSpec1.Index.Equals(typeSpec2.Index) && typeSpec1.Length.Equals(typeSpec2.Length) && typeSpec1.Scope.Equals(typeSpec2.Scope);
        }

        /// <summary>
        /// Binds variables of this session (hubs) to variables of another session (targets) in its
        /// own transaction. The binding list is stored in the LastExternalBindingsList extension
        /// together with the target's DeviceUID and DeviceName, so RemoveBindingsExternal can undo
        /// it.
        /// </summary>
        internal void CreateBindingsExternal(IEnumerable<XElement> bindingsNodePlugIn, BaseLNSSession targetSession)
        {
            try
            {
                System.StartTransaction();

                CreateRemoveBindingsExternal(bindingsNodePlugIn, GetNetworkVariables(), targetSession.GetNetworkVariables(), true);

                // The target's identity is written as attributes of the Node element around the
                // hub elements.
                AppDeviceExtensionSetValue(BusinessEnums.ExtensionType.LastExternalBindingsList, "<root><Node DeviceUID=\"" + targetSession.DeviceUID + "\" DeviceName=\"" + targetSession.DeviceName + "\">" + string.Concat(bindingsNodePlugIn.Elements()) + "</Node></root>");

                System.CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
                {
                    System.CancelTransaction();
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Erstellung der externen Verbindungen (Bindings)", ex), "BaseLNSSession.CreateBindingsExternal");
                }
            }
            catch (Exception ex)
            {
                System.CancelTransaction();
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Erstellung der externen Verbindungen (Bindings)", ex), "BaseLNSSession.CreateBindingsExternal");
            }
        }

        /// <summary>
        /// Same hub and target layout as CreateRemoveBindings, but the targets come from another
        /// session's variables and each pair is connected or disconnected right away instead of in
        /// batches.
        /// </summary>
        private void CreateRemoveBindingsExternal(IEnumerable<XElement> bindingsNodePlugIn, LcaNetworkVariables hubNVs, LcaNetworkVariables targetNVs, bool doCreate)
        {
            try
            {
                LcaNetworkVariable nv1, nv2;

                LcaConnectDescTemplate connectDescTemplate = null;
                if (doCreate)
                {
                    connectDescTemplate = GetConnectDescTemplate();
                }

                foreach (XElement hubNode in bindingsNodePlugIn.Elements())
                {
                    // Hub NVs
                    if (hubNode.Attribute("NVIdx") != null && !string.IsNullOrWhiteSpace(hubNode.Attribute("NVIdx").Value))
                    {
                        nv1 = hubNVs[Convert.ToInt32(hubNode.Attribute("NVIdx").Value)] as LcaNetworkVariable;
                        if (nv1 != null)
                        {
                            if (connectDescTemplate != null)
                            {
                                nv1.ConnectDescTemplate = connectDescTemplate;
                            }

                            // NVs
                            foreach (XElement nvNode in hubNode.Elements())
                            {
                                nv2 = targetNVs[Convert.ToInt32(nvNode.Attribute("NVIdx").Value)] as LcaNetworkVariable;
                                if (nv2 != null)
                                {
                                    if (doCreate && !CompatibleNVs(nv1, nv2))
                                    {
                                        throw new Exception("Inkompatiblen Netzwerkvariablen Typen: '" + nv1.Name + "' und '" + nv2.Name + "'");
                                    }

                                    // The variable whose Direction is 1 is used as the source:
                                    // when nv1 has Direction 1 it gets nv2 as target, otherwise
                                    // nv2 gets nv1.
                                    if (nv1.Direction.Equals((short)1))
                                    {
                                        nv1.AddTarget(nv2);
                                        if (doCreate)
                                        {
                                            nv1.Connect();
                                        }
                                        else
                                        {
                                            nv1.Disconnect();
                                        }
                                    }
                                    else
                                    {
                                        nv2.AddTarget(nv1);
                                        if (doCreate)
                                        {
                                            nv2.Connect();
                                        }
                                        else
                                        {
                                            nv2.Disconnect();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der " + (doCreate ? "Erstellung" : "Entfernung") + " der externen Verbindungen (Bindings)", ex), "BaseLNSSession.CreateRemoveBindingsExternal");
            }
        }

        /// <summary>
        /// Reads the stored external binding list from this session's LonMark object, disconnects
        /// those pairs against the target session's variables, and then removes the extension even
        /// when no list was stored.
        /// </summary>
        internal void RemoveBindingsExternal(BaseLNSSession targetBaseLNSSession)
        {
            XElement currentBindingsList = AppDeviceExtensionGetValueAsXML(LonMarkObject, BusinessEnums.ExtensionType.LastExternalBindingsList);
            if (currentBindingsList != null)
            {
                IEnumerable<XElement> bindingsNodePlugIn = currentBindingsList.Elements();
                if (bindingsNodePlugIn != null)
                {
                    CreateRemoveBindingsExternal(bindingsNodePlugIn, GetNetworkVariables(), targetBaseLNSSession.GetNetworkVariables(), false);
                }
            }

            AppDeviceExtensionRemove(LonMarkObject, BusinessEnums.ExtensionType.LastExternalBindingsList);
        }

        /// <summary>
        /// Finds an extension by the name mapped from extensionType; creates it when it is missing
        /// and creation is requested, and returns null if the owner has no extension collection.
        /// </summary>
        private LcaExtension AppDeviceExtensionGet(BusinessEnums.ExtensionType extensionType, bool createExtensionIfMissed)
        {
            LcaExtension returnValue = null;
            string extensionName = BusinessEnums.ToString(extensionType, true);

            LcaExtensions extensions;
            // External binding lists and calibration data are kept on the LonMark object for
            // object-level sessions and on the device otherwise; all other extension types always
            // live on the device.
            if (extensionType.Equals(BusinessEnums.ExtensionType.LastExternalBindingsList) || extensionType.Equals(BusinessEnums.ExtensionType.LastCalibration))
            {
                if (IsLNSLonMarkObjectMapped)
                {
                    extensions = LonMarkObject.Extensions as LcaExtensions;
                }
                else
                {
                    extensions = AppDevice.Extensions as LcaExtensions;
                }
            }
            else
            {
                extensions = AppDevice.Extensions as LcaExtensions;
            }

            if (extensions != null)
            {
                // A failed lookup by name is treated as a missing extension.
                try
                {
                    returnValue = extensions[extensionName] as LcaExtension;
                }
                catch { }
                if (returnValue == null && createExtensionIfMissed)
                {
                    returnValue = extensions.Add(extensionName) as LcaExtension;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Creates the extension if needed and stores the value in Value1, replacing any earlier
        /// value.
        /// </summary>
        internal void AppDeviceExtensionSetValue(BusinessEnums.ExtensionType extensionType, string value)
        {
            LcaExtension extension = AppDeviceExtensionGet(extensionType, true);
            if (extension != null)
            {
                extension.Value1 = value;
            }
        }

        /// <summary>
        /// Returns an empty string when the extension does not exist; no extension is created by
        /// reading.
        /// </summary>
        internal string AppDeviceExtensionGetValue(BusinessEnums.ExtensionType extensionType)
        {
            string returnValue = string.Empty;

            LcaExtension extension = AppDeviceExtensionGet(extensionType, false);
            if (extension != null)
            {
                returnValue = Convert.ToString(extension.Value1);
            }

            return returnValue;
        }

        /// <summary>
        /// Returns null for a missing or blank extension; a stored value that is not well-formed
        /// XML makes XElement.Parse throw.
        /// </summary>
        internal XElement AppDeviceExtensionGetValueAsXML(BusinessEnums.ExtensionType extensionType)
        {
            XElement returnValue = null;

            string value = AppDeviceExtensionGetValue(extensionType);
            if (!string.IsNullOrWhiteSpace(value))
            {
                returnValue = XElement.Parse(value);
            }

            return returnValue;
        }

        /// <summary>
        /// Object-level variant used by the external binding removal; it never creates an extension
        /// and returns null when the name is not found.
        /// </summary>
        private static LcaExtension AppDeviceExtensionGet(LcaLonMarkObject lonMarkObject, BusinessEnums.ExtensionType extensionType)
        {
            LcaExtension returnValue = null;
            string extensionName = BusinessEnums.ToString(extensionType, true);

            LcaExtensions extensions = lonMarkObject.Extensions as LcaExtensions;
            if (extensions != null)
            {
                try
                {
                    returnValue = extensions[extensionName] as LcaExtension;
                }
                catch { }
            }

            return returnValue;
        }

        private static string AppDeviceExtensionGetValue(LcaLonMarkObject lonMarkObject, BusinessEnums.ExtensionType extensionType)
        {
            string returnValue = string.Empty;

            LcaExtension extension = AppDeviceExtensionGet(lonMarkObject, extensionType);
            if (extension != null)
            {
                returnValue = Convert.ToString(extension.Value1);
            }

            return returnValue;
        }

        /// <summary>
        /// Same rules as the instance variant: null for a blank value, an exception for invalid
        /// XML.
        /// </summary>
        internal static XElement AppDeviceExtensionGetValueAsXML(LcaLonMarkObject lonMarkObject, BusinessEnums.ExtensionType extensionType)
        {
            XElement returnValue = null;

            string value = AppDeviceExtensionGetValue(lonMarkObject, extensionType);
            if (!string.IsNullOrWhiteSpace(value))
            {
                returnValue = XElement.Parse(value);
            }

            return returnValue;
        }

        /// <summary>
        /// Errors from removing, such as a missing extension, are swallowed.
        /// </summary>
        private static void AppDeviceExtensionRemove(LcaLonMarkObject lonMarkObject, BusinessEnums.ExtensionType extensionType)
        {
            LcaExtensions extensions = lonMarkObject.Extensions as LcaExtensions;
            if (extensions != null)
            {
                try
                {
                    extensions.Remove(BusinessEnums.ToString(extensionType, true));
                }
                catch { }
            }
        }

        /// <summary>
        /// Same lookup and optional creation as the device variant, but on the network's extension
        /// collection.
        /// </summary>
        private static LcaExtension NetworkExtensionGet(LcaNetwork network, BusinessEnums.ExtensionType extensionType, bool createExtensionIfMissed)
        {
            LcaExtension returnValue = null;
            string extensionName = BusinessEnums.ToString(extensionType, true);

            LcaExtensions extensions = network.Extensions as LcaExtensions;
            if (extensions != null)
            {
                try
                {
                    returnValue = extensions[extensionName] as LcaExtension;
                }
                catch { }
                if (returnValue == null && createExtensionIfMissed)
                {
                    returnValue = extensions.Add(extensionName) as LcaExtension;
                }
            }

            return returnValue;
        }

        internal static void NetworkExtensionSetValue(LcaNetwork network, BusinessEnums.ExtensionType extensionType, string value)
        {
            LcaExtension extension = NetworkExtensionGet(network, extensionType, true);
            if (extension != null)
            {
                extension.Value1 = value;
            }
        }

        /// <summary>
        /// Checks without creating, so calling it leaves the network unchanged.
        /// </summary>
        internal static bool NetworkExtensionExist(LcaNetwork network, BusinessEnums.ExtensionType extensionType)
        {
            LcaExtension extension = NetworkExtensionGet(network, extensionType, false);
            return extension != null;
        }

        /// <summary>
        /// Properties of the session's own object, not of one of its network variables.
        /// </summary>
        internal LcaConfigProperties GetConfigProperties()
        {
            return GetConfigProperties(0);
        }

        /// <summary>
        /// Skips the discrepancy check; the placeholder ref values are only there to satisfy the
        /// full overload.
        /// </summary>
        internal LcaConfigProperties GetConfigProperties(int nvIndex)
        {
            string dummy = string.Empty;
            EntitiesDiscrepanciesState dummyE = null;
            return GetConfigProperties(false, ref dummyE, ref dummy, nvIndex, false);
        }

        /// <summary>
        /// Reads the object's own properties and runs the discrepancy check, returning the state
        /// and program id through the refs.
        /// </summary>
        internal LcaConfigProperties GetConfigProperties(bool secureMode, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID)
        {
            return GetConfigProperties(secureMode, ref entitiesDiscrepanciesState, ref programID, 0, true);
        }

        /// <summary>
        /// Selects the property collection by class id: 7 reads the device interface and 28 the
        /// LonMark object, and an nvIndex above 0 switches to that network variable's properties.
        /// The program id is copied from the device in both cases. Optionally runs the discrepancy
        /// check in its own transaction; every failure is rethrown wrapped.
        /// </summary>
        internal LcaConfigProperties GetConfigProperties(bool secureMode, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, int nvIndex, bool checkEntitiesDiscrepanciesState)
        {
            LcaConfigProperties returnValue = null;

            try
            {
                // Sessions without a resolved path, such as those from Init(LcaAppDevice,
                // LcaSystem), throw here before any lookup.
                VerifyPath(Path);

                switch (ClassId)
                {
                    case 7:
                        {
                            if (AppDevice != null)
                            {
                                programID = AppDevice.ProgramId;

                                LcaInterface appDeviceInterface = (LcaInterface)AppDevice.Interface;

                                if (nvIndex > 0)
                                {
                                    returnValue = (LcaConfigProperties)((LcaNetworkVariable)((LcaNetworkVariables)appDeviceInterface.NetworkVariables)[nvIndex]).ConfigProperties;
                                }
                                else
                                {
                                    returnValue = (LcaConfigProperties)appDeviceInterface.ConfigProperties;
                                }
                            }

                            break;
                        }
                    case 28:
                        {
                            if (LonMarkObject != null)
                            {
                                // For class id 28 the program id comes from the device resolved
                                // together with the object.
                                programID = AppDevice.ProgramId;
                                if (nvIndex > 0)
                                {
                                    returnValue = (LcaConfigProperties)((LcaNetworkVariable)((LcaNetworkVariables)LonMarkObject.NetworkVariables)[nvIndex]).ConfigProperties;
                                }
                                else
                                {
                                    returnValue = (LcaConfigProperties)LonMarkObject.ConfigProperties;
                                }
                            }

                            break;
                        }
                    default:
                        {
                            throw new Exception("ClassId (" + ClassId + ") wird nicht unterstützt.");
                        }
                }

                // The check runs only when a collection was found; a failure cancels its
                // transaction and is rethrown, then wrapped by the outer catch.
                if (checkEntitiesDiscrepanciesState && returnValue != null)
                {
                    try
                    {
                        System.StartTransaction();
                        BaseLNSConfigurationProperty.CheckForEntitiesDiscrepancies(returnValue, AppDevice, secureMode, ref entitiesDiscrepanciesState);
                        System.CommitTransaction();
                    }
                    catch
                    {
                        System.CancelTransaction();
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler bei der Initialisierung", ex), "BaseLNSSession.GetConfigProperties");
            }

            return returnValue;
        }

        #region LNS-Pfad

        /// <summary>
        /// Returns the subsystem collection that the remaining path entries lead to, consuming
        /// entries from the list through GetSubsystem. With one entry left, it must equal the
        /// network name and the system's top-level subsystems are returned; otherwise the parent
        /// subsystem is resolved first and its child subsystems returned.
        /// </summary>
        private LcaSubsystems GetSubsystems(ref List<string> listPath)
        {
            LcaSubsystems returnValue = null;

            if (listPath.Count < 2)
            {
                if (!Network.Name.Equals(listPath[0]))
                {
                    throw ValtevelException.CreateValtevelException(new ValtevelTechException("Der durch den LNS-Pfad übertragene Netzwerkname ('" + listPath[0] + "') entspricht nicht der Name des initialisierten Netzwerks ('" + Network.Name + "')."), "BaseLNSSession.GetSubsystems");
                }

                returnValue = (LcaSubsystems)System.Subsystems;
            }
            else
            {
                LcaSubsystem subsystem = GetSubsystem(ref listPath);

                if (subsystem != null)
                {
                    returnValue = (LcaSubsystems)subsystem.Subsystems;
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Takes the last list entry as subsystem name, removes it, and looks it up in the
        /// collection resolved from the remaining entries; a blank name throws.
        /// </summary>
        private LcaSubsystem GetSubsystem(ref List<string> listPath)
        {
            LcaSubsystem returnValue = null;

            string subsystemName = listPath[listPath.Count - 1];
            if (string.IsNullOrWhiteSpace(subsystemName))
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Kein Untersystem im LNS-Pfad gefunden."), "BaseLNSSession.GetSubsystem");
            }

            // Removing the entry before recursing makes each level see only its ancestors.
            listPath.RemoveAt(listPath.Count - 1);

            LcaSubsystems subsystems = GetSubsystems(ref listPath);
            if (subsystems != null)
            {
                returnValue = (LcaSubsystem)subsystems[subsystemName];
            }

            return returnValue;
        }

        private LcaAppDevices GetAppDevices(ref List<string> listPath)
        {
            LcaAppDevices returnValue = null;

            LcaSubsystem subsystem = GetSubsystem(ref listPath);
            if (subsystem != null)
            {
                returnValue = (LcaAppDevices)subsystem.AppDevices;
            }

            return returnValue;
        }

        /// <summary>
        /// Resolves a device from the end of the path. For example, with [Net, Sub1, Sub2, Dev],
        /// "Dev" is taken off, then "Sub2", then "Sub1", leaving [Net], which is checked against
        /// the network name; Sub1 is then found in the system's subsystems, Sub2 in Sub1's, and Dev
        /// in Sub2's devices. The list is empty afterwards, since it is consumed through the ref
        /// parameter.
        /// </summary>
        private LcaAppDevice GetAppDevice(ref List<string> listPath)
        {
            LcaAppDevice returnValue = null;

            string appDeviceName = listPath[listPath.Count - 1];
            if (string.IsNullOrWhiteSpace(appDeviceName))
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Kein Gerät im LNS-Pfad gefunden."), "BaseLNSSession.GetAppDevice");
            }

            listPath.RemoveAt(listPath.Count - 1);

            LcaAppDevices appDevices = GetAppDevices(ref listPath);
            if (appDevices != null)
            {
                returnValue = (LcaAppDevice)appDevices[appDeviceName];
            }

            return returnValue;
        }

        /// <summary>
        /// Looks the handle up in the device collection of the subsystem named "ALL"; a failed
        /// lookup counts as not available.
        /// </summary>
        internal bool IsDeviceAvailable(int deviceUID)
        {
            bool returnValue = false;

            LcaAppDevices devices = ((System.Subsystems as LcaSubsystems)["ALL"] as LcaSubsystem).AppDevices as LcaAppDevices;
            try
            {
                returnValue = (devices.ItemByHandle(deviceUID) != null);
            }
            catch
            {
            }

            return returnValue;
        }

        /// <summary>
        /// Resolves the device from the remaining path, hands it back through the ref parameter,
        /// and returns its interface's LonMark objects, or null when the device or interface is
        /// missing.
        /// </summary>
        private LcaLonMarkObjects GetLonMarkObjects(ref List<string> listPath, ref LcaAppDevice appDevice)
        {
            LcaLonMarkObjects returnValue = null;

            LcaInterface lcaInterface = null;

            appDevice = GetAppDevice(ref listPath);
            if (appDevice != null)
            {
                lcaInterface = (LcaInterface)appDevice.Interface;
            }

            if (lcaInterface != null)
            {
                returnValue = (LcaLonMarkObjects)lcaInterface.LonMarkObjects;
            }

            return returnValue;
        }

        /// <summary>
        /// Takes the last entry as object name, then resolves the device from the entries before
        /// it; a blank name throws.
        /// </summary>
        private LcaLonMarkObject GetLonMarkObject(List<string> listPath, ref LcaAppDevice appDevice)
        {
            LcaLonMarkObject returnValue = null;

            string lonMarkObjectName = listPath[listPath.Count - 1];
            if (string.IsNullOrWhiteSpace(lonMarkObjectName))
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Keine Funktionseinheit im LNS-Pfad gefunden."), "BaseLNSSession.GetLonMarkObject");
            }

            listPath.RemoveAt(listPath.Count - 1);

            LcaLonMarkObjects lonMarkObjects = GetLonMarkObjects(ref listPath, ref appDevice);
            if (lonMarkObjects != null)
            {
                returnValue = (LcaLonMarkObject)lonMarkObjects[lonMarkObjectName];
            }

            return returnValue;
        }

        /// <summary>
        /// Returns null when no device is set; lookup failures are rethrown as a wrapped technical
        /// exception.
        /// </summary>
        internal LcaLonMarkObjects GetLonMarkObjects()
        {
            LcaLonMarkObjects returnValue = null;

            try
            {
                if (AppDevice != null)
                {
                    returnValue = (LcaLonMarkObjects)((LcaInterface)AppDevice.Interface).LonMarkObjects;
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Lesen der LonMark Objekte", ex), "BaseLNSSession.GetLonMarkObjects");
            }

            return returnValue;
        }

        /// <summary>
        /// Maps every 1-based collection index, including the first entry, to the object's name.
        /// </summary>
        internal Dictionary<int, string> GetCurrentLonMarkObjects()
        {
            Dictionary<int, string> returnValue = new Dictionary<int, string>();

            LcaLonMarkObjects lmos = GetLonMarkObjects();

            LcaLonMarkObject lmo = null;
            for (int indexLMO = 1; indexLMO <= lmos.Count; indexLMO++)
            {
                lmo = (LcaLonMarkObject)lmos[indexLMO];
                returnValue.Add(indexLMO, lmo.Name);
            }

            return returnValue;
        }

        /// <summary>
        /// Renames each object whose 1-based index appears in the list to the DBName of the first
        /// matching entry; indexes without an entry keep their names.
        /// </summary>
        internal void SaveNameCurrentLonMarkObjects(SoftwareConfigurationObjectListe values)
        {
            LcaLonMarkObjects lmos = GetLonMarkObjects();

            for (int indexLMO = 1; indexLMO <= lmos.Count; indexLMO++)
            {
                int i = indexLMO;
                if (values.Where(k => k.Index.Equals(i)).Any())
                {
                    ((LcaLonMarkObject)lmos[indexLMO]).Name = values.Where(k => k.Index.Equals(i)).First().DBName;
                }
            }
        }

        /// <summary>
        /// Computes the position of the current object within the run of neighbouring objects that
        /// share its TypeIndex, walking down from its Index. For example, with Index 4, entries 4,
        /// 3 and 2 of the same type and entry 1 of another, the walk stops at 1 and the result is 4
        /// - 1 = 3.
        /// </summary>
        internal int GetCurrentLonMarkObjectGroupIndex()
        {
            int returnValue = LonMarkObject.Index;
            LcaLonMarkObjects lmos = GetLonMarkObjects();

            bool hit = true;
            while (hit)
            {
                hit = ((LcaLonMarkObject)lmos[returnValue]).TypeIndex.Equals(LonMarkObject.TypeIndex);
                if (hit)
                {
                    returnValue--;
                }
            }

            // A result below 1 only arises when the entry at Index itself has a different
            // TypeIndex.
            returnValue = LonMarkObject.Index - returnValue;

            if (returnValue < 1) // Bei UCPTgroup_id 255 beginnt die Funktionseinheit wieder bei 1 und nicht bei 0
            {
                // In that case the entry two places further on decides: a matching TypeIndex gives
                // 0, a different one or an index past Count gives -1.
                returnValue = LonMarkObject.Index + 2;
                if (returnValue <= lmos.Count)
                {
                    returnValue = ((LcaLonMarkObject)lmos[returnValue]).TypeIndex.Equals(LonMarkObject.TypeIndex) ? 0 : -1;
                }
                else
                {
                    returnValue = -1;
                }
            }

            return returnValue;
        }

        #endregion LNS-Pfad

        #endregion Allgemein

        #endregion Methoden
    }
}
