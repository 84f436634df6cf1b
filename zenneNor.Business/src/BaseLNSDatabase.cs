/*
 * Manages LNS network databases that carry the CreatedByDirectorAppCylenorDL extension, together
 * with the cylenorDL devices in each database's first subsystem. Static methods get the LNS
 * application lazily through an object reference that the caller holds. They list, open, create,
 * delete and import such networks, and they read the PC's network interfaces. An instance wraps
 * one opened network, and the System property opens that network and its first system on demand.
 * Device changes run inside an LNS system transaction that is cancelled and rethrown on failure;
 * afterwards the cached device list is either dropped or trimmed. Most public methods wrap
 * failures in a ValtevelTechException, while some input checks throw a ValtevelFachException
 * before the wrapping try.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// A DirectorApp database: an LNS network that carries the network extension
    /// CreatedByDirectorAppCylenorDL, with its cylenorDL devices in the network's first subsystem.
    /// The static members work on the list of databases, the instance on one open database and the
    /// device selected in the device list.
    /// </summary>
    public class BaseLNSDatabase
    {
        #region Constants

        /// <summary>At most this many cylenorDL devices per database.</summary>
        private const int MaxCylenorDLDevices = 60;

        /// <summary>Neuron ID of a device that has none yet.</summary>
        private const string EmptyNeuronId = "000000000000";

        /// <summary>Program ID of the cylenorDL device (device file SL331110EC_03.XIF).</summary>
        internal const string ProgramIdCylenorDL = "8000E655008A0403";

        /// <summary>Program ID of the BACnet gateway LGATE-950 (device file SC133950EC_E1_FT.XIF).</summary>
        internal const string ProgramIdBACnetGateway = "80000C5E03010402";

        #endregion Constants

        #region Fields

        /// <summary>
        /// The LNS network that every instance member works on; the factory methods open it before
        /// the constructor gets it, and System reopens it if it has been closed since.
        /// </summary>
        private LcaNetwork _network;
        /// <summary>
        /// Cached device list; null means it is rebuilt from LNS on the next read of
        /// CylenorDLDevices, which is how the device actions force a refresh after a change.
        /// </summary>
        private BaseLNSDeviceDBListe _cylenorDLDevices;
        /// <summary>
        /// The setter turns null into an empty string, so this field is never null.
        /// </summary>
        private string _selectedCylenorDLDevice = string.Empty;
        /// <summary>
        /// Written by the handler that BeginServicePinEvent attaches; read and cleared through
        /// ServicePinNeuronId.
        /// </summary>
        private string _servicePinNeuronId = string.Empty;
        /// <summary>
        /// Cached session of the selected device: it is cleared when the selection changes, and
        /// filled either lazily by BaseLNSSessionDeviceInfo or directly by ReadDeviceInfo after
        /// commissioning or replacing.
        /// </summary>
        private object _baseLNSSessionDeviceInfo;
        /// <summary>
        /// The exact delegate attached to OnServicePin, kept so that EndServicePinEvent can detach
        /// that same instance; a newly written lambda would not match it.
        /// </summary>
        private Action<string> _servicePinHandler;

        #endregion Fields

        #region Properties

        public string NetworkName
        {
            get { return _network.Name; }
        }

        /// <summary>
        /// On each access, opens the network and then its first system if either is closed, so
        /// callers never open them themselves; the code indexes LNS collections from 1, so [1] is
        /// the first system.
        /// </summary>
        private LcaSystem System
        {
            get
            {
                if (!_network.IsOpen)
                {
                    _network.Open();
                }
                LcaSystem system = (LcaSystem)((LcaSystems)_network.Systems)[1];
                if (!system.IsOpen)
                {
                    system.Open();
                }
                return system;
            }
        }

        /// <summary>
        /// The subsystem that holds the devices: the first one of the system (the stand-in lists the
        /// "All" subsystem last).
        /// </summary>
        private LcaSubsystem Subsystem
        {
            get { return (LcaSubsystem)((LcaSubsystems)System.Subsystems)[1]; }
        }

        /// <summary>
        /// Read from LNS on first use after it was set to null; the device list keeps it between
        /// postbacks.
        /// </summary>
        public BaseLNSDeviceDBListe CylenorDLDevices
        {
            get
            {
                // Built once and reused until a device action sets the property to null again.
                if (_cylenorDLDevices == null)
                {
                    // The list is made from the subsystem's app devices, together with the program
                    // IDs of the cylenorDL device and the BACnet gateway.
                    _cylenorDLDevices = BaseLNSDeviceDBListe.Create((LcaAppDevices)Subsystem.AppDevices, ProgramIdCylenorDL, ProgramIdBACnetGateway);
                }
                return _cylenorDLDevices;
            }
            set { _cylenorDLDevices = value; }
        }

        public bool CanAddDevices
        {
            // Compares the listed count with 60: 59 allows adding and 60 does not;
            // CreateCylenorDLDevices still checks the full requested count itself.
            get { return CylenorDLDevices.Count < MaxCylenorDLDevices; }
        }

        /// <summary>
        /// Name of the device the user picked in the device list; the device actions work on it.
        /// </summary>
        public string SelectedCylenorDLDevice
        {
            get { return _selectedCylenorDLDevice; }
            set
            {
                _selectedCylenorDLDevice = value ?? string.Empty;
                // Clears the cached session so that the next read builds one for the newly
                // selected device; this also happens when the same name is set again.
                _baseLNSSessionDeviceInfo = null;
            }
        }

        public string SelectedCylenorDLDeviceID
        {
            get
            {
                // Looks the selected device up by name in the first subsystem.
                string neuronId = GetAppDevice(SelectedCylenorDLDevice).NeuronId;
                // A blank Neuron ID is reported as twelve zeros, the same value that
                // VerifyNeuronId refuses.
                return string.IsNullOrWhiteSpace(neuronId) ? EmptyNeuronId : neuronId;
            }
        }

        /// <summary>
        /// LNS session of the selected device, as DeviceInfo.Get expects it.
        /// </summary>
        public object BaseLNSSessionDeviceInfo
        {
            get
            {
                if (_baseLNSSessionDeviceInfo == null)
                {
                    // Built once per selection from the device and the opened system; if
                    // ReadDeviceInfo has already stored a session, this step is skipped.
                    _baseLNSSessionDeviceInfo = BaseLNSSession.Init(GetAppDevice(SelectedCylenorDLDevice), System);
                }
                return _baseLNSSessionDeviceInfo;
            }
        }

        /// <summary>
        /// Neuron ID of the last service pin message received since BeginServicePinEvent; the caller
        /// clears it once used.
        /// </summary>
        public string ServicePinNeuronId
        {
            get { return _servicePinNeuronId; }
            set { _servicePinNeuronId = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Private, so instances come only from GetCylenorDLDatabase and Create, which both hand in
        /// an open network.
        /// </summary>
        private BaseLNSDatabase(LcaNetwork network)
        {
            _network = network;
        }

        #endregion Constructors

        #region Databases (static)

        private static BaseLNSApplication GetApplication(ref object baseTechApplication)
        {
            // Creates the application on first use and writes it back through ref, so the caller
            // keeps one application object for later calls; the cast assumes the stored object
            // came from here.
            if (baseTechApplication == null)
            {
                baseTechApplication = BaseLNSApplication.Create(new NameValueCollection());
            }
            return (BaseLNSApplication)baseTechApplication;
        }

        /// <summary>
        /// The network of that name, only if it was created by the DirectorApp.
        /// </summary>
        private static LcaNetwork GetCylenorDLNetwork(LcaNetworks networks, string dbName)
        {
            LcaNetwork network = null;
            // Linear search by name, ignoring case, that stops at the first match.
            for (int networkIndex = 1; networkIndex <= networks.Count; networkIndex++)
            {
                LcaNetwork current = (LcaNetwork)networks[networkIndex];
                if (current.Name.Equals(dbName, StringComparison.OrdinalIgnoreCase))
                {
                    network = current;
                    break;
                }
            }
            // A network with that name that lacks the DirectorApp extension gets the same message
            // key 65 as a missing one, so only databases marked this way can be opened or deleted
            // here.
            if (network == null || !BaseLNSSession.NetworkExtensionExist(network, BusinessEnums.ExtensionType.CreatedByDirectorAppCylenorDL))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("65", false, dbName));
            }
            return network;
        }

        private static bool NetworkExists(LcaNetworks networks, string dbName)
        {
            // Uses the same case-insensitive match as GetCylenorDLNetwork but has no extension
            // check, so the name of any LNS network counts as taken.
            for (int networkIndex = 1; networkIndex <= networks.Count; networkIndex++)
            {
                if (((LcaNetwork)networks[networkIndex]).Name.Equals(dbName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The database folder; a relative root path counts from the application folder.
        /// </summary>
        private static string GetDatabasePath(string rootPath, string dbName)
        {
            // For example, rootPath "Databases" and dbName "Plant" give "<application
            // folder>\Databases\Plant", while an absolute rootPath is used as given.
            if (!Path.IsPathRooted(rootPath))
            {
                rootPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, rootPath);
            }
            return Path.Combine(rootPath, dbName);
        }

        private static void VerifyNewDatabaseName(LcaNetworks networks, string dbName)
        {
            // The name also becomes a folder name, so blanks, characters that are invalid in file
            // names, slashes and dots are refused; for example, "Plant.2" fails with key 66 while
            // "Plant_2" passes.
            if (string.IsNullOrWhiteSpace(dbName) || dbName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || dbName.Contains("/") || dbName.Contains("\\") || dbName.Contains("."))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("66"));
            }
            // The check ignores case, so "plant" is refused when "Plant" already exists.
            if (NetworkExists(networks, dbName))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("67", false, dbName));
            }
        }

        public static BaseLNSDBListe GetCylenorDLDatabases(ref object baseTechApplication)
        {
            try
            {
                // Every network of the application is handed to the list; any failure is wrapped
                // below, together with the method name.
                return BaseLNSDBListe.Create(GetApplication(ref baseTechApplication).Networks);
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Lesen der Datenbanken", ex), "BaseLNSDatabase.GetCylenorDLDatabases");
            }
        }

        public static BaseLNSDatabase GetCylenorDLDatabase(string dbName, ref object baseTechApplication)
        {
            try
            {
                // The key-65 refusal is thrown inside the try, so it too leaves through the
                // wrapping catch below.
                LcaNetwork network = GetCylenorDLNetwork(GetApplication(ref baseTechApplication).Networks, dbName);
                // Opened here so that the new instance starts with an open network.
                if (!network.IsOpen)
                {
                    network.Open();
                }
                return new BaseLNSDatabase(network);
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Öffnen der Datenbank", ex), "BaseLNSDatabase.GetCylenorDLDatabase");
            }
        }

        /// <summary>
        /// Creates the network under rootPath\dbName with one subsystem of the same name, marks it as a
        /// DirectorApp database and sets the network interface (0 = none).
        /// </summary>
        public static BaseLNSDatabase Create(string dbName, string rootPath, int networkInterfaceIndex, ref object baseTechApplication)
        {
            try
            {
                BaseLNSApplication application = GetApplication(ref baseTechApplication);
                LcaNetworks networks = application.Networks;
                // The name is checked before anything is added, so a refused name leaves LNS
                // untouched.
                VerifyNewDatabaseName(networks, dbName);

                // Adds the network with its folder under rootPath, then opens it so that System
                // can reach its first system.
                LcaNetwork network = (LcaNetwork)networks.Add(dbName, GetDatabasePath(rootPath, dbName), true);
                network.Open();
                BaseLNSDatabase database = new BaseLNSDatabase(network);
                LcaSystem system = database.System;
                // The subsystem, the marker extension and the interface are set in one
                // transaction, so a failure leaves none of them half done.
                system.StartTransaction();
                try
                {
                    ((LcaSubsystems)system.Subsystems).Add(dbName);
                    // Stores the creation time in the sortable "s" format as the extension value;
                    // GetCylenorDLNetwork only checks that the extension exists.
                    BaseLNSSession.NetworkExtensionSetValue(network, BusinessEnums.ExtensionType.CreatedByDirectorAppCylenorDL, DateTime.Now.ToString("s"));
                    // Index 0 leaves the network without an interface; any other value indexes
                    // application.NetworkInterfaces, with the same keys that GetNetworkInterfaces
                    // returns.
                    database.SetNetworkInterface(application, networkInterfaceIndex);
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    // After the cancel, the network itself is removed again, so a failed Create
                    // inside the transaction does not leave the name taken.
                    networks.Remove(dbName);
                    throw;
                }
                return database;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Erstellen der Datenbank", ex), "BaseLNSDatabase.Create");
            }
        }

        public static void Delete(string dbName, ref object baseTechApplication)
        {
            try
            {
                LcaNetworks networks = GetApplication(ref baseTechApplication).Networks;
                // Only a DirectorApp database can be deleted; any other name ends with key 65.
                LcaNetwork network = GetCylenorDLNetwork(networks, dbName);
                if (network.IsOpen)
                {
                    // An open network is closed before it is removed from the network list.
                    network.Close();
                }
                networks.Remove(network.Name);
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Löschen der Datenbank", ex), "BaseLNSDatabase.Delete");
            }
        }

        /// <summary>
        /// Imports the database from the zip file fileName in tempFolder (as written by Export) under the
        /// name dbName; the database path is rootPath\dbName.
        /// </summary>
        public static void Import(string rootPath, string dbName, string tempFolder, string fileName, ref object baseTechApplication)
        {
            // A fresh folder for each call: the file name, an underscore and a 32-digit GUID
            // without hyphens, so two imports of the same file do not share a folder.
            string extractFolder = Path.Combine(tempFolder, Path.GetFileNameWithoutExtension(fileName) + "_" + Guid.NewGuid().ToString("N"));
            try
            {
                LcaNetworks networks = GetApplication(ref baseTechApplication).Networks;
                // Checked before extracting, so a refused name causes no extraction.
                VerifyNewDatabaseName(networks, dbName);

                ZipFile.ExtractToDirectory(Path.Combine(tempFolder, fileName), extractFolder);
                // The first .xml file found anywhere in the archive is taken as the network file;
                // Export writes exactly one, named after the network.
                string networkFile = Directory.GetFiles(extractFolder, "*.xml", SearchOption.AllDirectories).FirstOrDefault();
                if (networkFile == null)
                {
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("68"));
                }
                // Imported under dbName rather than under the name stored in the file, so an
                // export can be imported again beside its source under a new name.
                LcaNetwork network = (LcaNetwork)networks.Import(networkFile, dbName);
                network.DatabasePath = GetDatabasePath(rootPath, dbName);
                // A network that arrives without the marker gets it here, so GetCylenorDLNetwork
                // will accept it afterwards.
                if (!BaseLNSSession.NetworkExtensionExist(network, BusinessEnums.ExtensionType.CreatedByDirectorAppCylenorDL))
                {
                    BaseLNSSession.NetworkExtensionSetValue(network, BusinessEnums.ExtensionType.CreatedByDirectorAppCylenorDL, DateTime.Now.ToString("s"));
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Importieren der Datenbank", ex), "BaseLNSDatabase.Import");
            }
            finally
            {
                // Cleanup errors are swallowed, so they cannot replace the import's result or its
                // exception.
                try
                {
                    if (Directory.Exists(extractFolder))
                    {
                        Directory.Delete(extractFolder, true);
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Fills networkInterfaces with the PC's network interfaces (key = 1-based LNS index) and
        /// returns the index of the one the database uses (0 when none or no database is given).
        /// </summary>
        public static int GetNetworkInterfaces(ref Dictionary<int, string> networkInterfaces, ref object baseTechApplication, BaseLNSDatabase database)
        {
            try
            {
                int selectedIndex = 0;
                LcaNetworkInterfaces interfaces = GetApplication(ref baseTechApplication).NetworkInterfaces;
                // Null when no database is given; name.Equals(null) is false, so the result then
                // stays 0.
                string usedInterface = database == null ? null : database.NetworkInterfaceName;
                for (int interfaceIndex = 1; interfaceIndex <= interfaces.Count; interfaceIndex++)
                {
                    string name = ((LcaNetworkInterface)interfaces[interfaceIndex]).Name;
                    // Keys run from 1 to Count, the same index that SetNetworkInterface takes;
                    // entries with those keys are overwritten and any others stay.
                    networkInterfaces[interfaceIndex] = name;
                    // The match is case-sensitive; if two interfaces share a name, the later index
                    // wins.
                    if (name.Equals(usedInterface))
                    {
                        selectedIndex = interfaceIndex;
                    }
                }
                return selectedIndex;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Lesen der Netzwerkschnittstellen", ex), "BaseLNSDatabase.GetNetworkInterfaces");
            }
        }

        #endregion Databases (static)

        #region Database (instance)

        private string NetworkInterfaceName
        {
            get
            {
                // The as cast yields null when no interface is set, and the name is then null as
                // well.
                LcaNetworkInterface networkInterface = ((LcaNetworkServiceDevice)_network.NetworkServiceDevice).NetworkInterface as LcaNetworkInterface;
                return networkInterface == null ? null : networkInterface.Name;
            }
        }

        /// <summary>
        /// For example, index 2 sets the second interface of application.NetworkInterfaces, while 0
        /// or less clears it.
        /// </summary>
        private void SetNetworkInterface(BaseLNSApplication application, int networkInterfaceIndex)
        {
            ((LcaNetworkServiceDevice)_network.NetworkServiceDevice).NetworkInterface = networkInterfaceIndex > 0 ? (LcaNetworkInterface)application.NetworkInterfaces[networkInterfaceIndex] : null;
        }

        /// <summary>
        /// Changes the network interface of the database (0 = none).
        /// </summary>
        public void Edit(object baseTechApplication, int networkInterfaceIndex)
        {
            try
            {
                LcaSystem system = System;
                system.StartTransaction();
                try
                {
                    // baseTechApplication is taken by value here, so an application that
                    // GetApplication creates for this call is not handed back to the caller.
                    SetNetworkInterface(GetApplication(ref baseTechApplication), networkInterfaceIndex);
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    throw;
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Ändern der Datenbank", ex), "BaseLNSDatabase.Edit");
            }
        }

        /// <summary>
        /// Writes the database to tempFolder\&lt;name&gt;.zip and returns that file's path.
        /// </summary>
        public string Export(string tempFolder)
        {
            try
            {
                if (!Directory.Exists(tempFolder))
                {
                    Directory.CreateDirectory(tempFolder);
                }
                // Both files are named after the network, for example "Plant.xml" and "Plant.zip".
                string networkFile = Path.Combine(tempFolder, NetworkName + ".xml");
                string zipFile = Path.Combine(tempFolder, NetworkName + ".zip");
                _network.Export(networkFile);
                // An old zip from an earlier export is deleted first, so the archive is always
                // written as a new file.
                if (File.Exists(zipFile))
                {
                    File.Delete(zipFile);
                }
                using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                {
                    // The single entry keeps the name "<network>.xml", which Import finds by its
                    // .xml extension.
                    archive.CreateEntryFromFile(networkFile, NetworkName + ".xml");
                }
                // Deleted only after the archive has been disposed, so that only the zip stays in
                // tempFolder.
                File.Delete(networkFile);
                return zipFile;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Exportieren der Datenbank", ex), "BaseLNSDatabase.Export");
            }
        }

        #endregion Database (instance)

        #region Devices

        private LcaAppDevice GetAppDevice(string deviceName)
        {
            // Looked up by name in the first subsystem.
            return (LcaAppDevice)((LcaAppDevices)Subsystem.AppDevices)[deviceName];
        }

        /// <summary>
        /// Network path of the device (network/subsystem/device), as the plug-ins take it.
        /// </summary>
        public string GetCylenorDLPath(string deviceName)
        {
            // For example, network "Plant", subsystem "Plant" and device "Dev_1" give
            // "Plant/Plant/Dev_1"; the name is taken from the device as LNS stores it.
            return NetworkName + "/" + Subsystem.Name + "/" + GetAppDevice(deviceName).Name;
        }

        /// <summary>
        /// Adds count devices named namePrefix_1, namePrefix_2 ... (numbers already used are skipped)
        /// from the device file xifFilePath; with a BACnet device file, a BACnet gateway is added once.
        /// More than 60 cylenorDL devices per database are refused.
        /// </summary>
        public void CreateCylenorDLDevices(string xifFilePath, string namePrefix, int count, string xifFilePathBACnet)
        {
            // Checked before the try, so this refusal reaches the caller unwrapped; for example,
            // with 58 devices a count of 3 gives 61 and fails, and so does a count of 0.
            if (count < 1 || CylenorDLDevices.Count + count > MaxCylenorDLDevices)
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("26"));
            }
            // Also checked before the try, so key 69 reaches the caller as the
            // ValtevelFachException itself.
            if (string.IsNullOrWhiteSpace(namePrefix))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("69"));
            }
            try
            {
                LcaSystem system = System;
                LcaAppDevices appDevices = (LcaAppDevices)Subsystem.AppDevices;
                system.StartTransaction();
                try
                {
                    LcaDeviceTemplate template = GetDeviceTemplate(system, xifFilePath);
                    // Numbering restarts at 1 on each call and skips taken names, ignoring case;
                    // for example, with Dev_1 and Dev_3 present and count 2, Dev_2 and then Dev_4
                    // are added.
                    int number = 1;
                    for (int created = 0; created < count; created++)
                    {
                        // number is not raised after Add, so on the next pass the name just added
                        // is found in appDevices and skipped.
                        while (ContainsDevice(appDevices, namePrefix + "_" + number))
                        {
                            number++;
                        }
                        appDevices.Add(namePrefix + "_" + number, template);
                    }
                    // The gateway is added only when a BACnet device file is given and the device
                    // list's BACnetConnection is false; reading CylenorDLDevices here may load the
                    // list from LNS.
                    if (!string.IsNullOrWhiteSpace(xifFilePathBACnet) && !CylenorDLDevices.BACnetConnection)
                    {
                        LcaDeviceTemplate templateBACnet = GetDeviceTemplate(system, xifFilePathBACnet);
                        string name = "BACnet";
                        number = 1;
                        // "BACnet" is tried first; if it is taken, then "BACnet_1", "BACnet_2" and
                        // so on, because number is raised after each use.
                        while (ContainsDevice(appDevices, name))
                        {
                            name = "BACnet_" + number++;
                        }
                        appDevices.Add(name, templateBACnet);
                    }
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    throw;
                }
                // Dropped only after the commit, so the next read includes the new devices.
                CylenorDLDevices = null;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Erstellen der Geräte", ex), "BaseLNSDatabase.CreateCylenorDLDevices");
            }
        }

        private static bool ContainsDevice(LcaAppDevices appDevices, string deviceName)
        {
            // Linear scan over all app devices of the subsystem, comparing names without regard to
            // case.
            for (int deviceIndex = 1; deviceIndex <= appDevices.Count; deviceIndex++)
            {
                if (((LcaAppDevice)appDevices[deviceIndex]).Name.Equals(deviceName, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The device template of the device file, imported into the system when it is not there yet.
        /// </summary>
        private static LcaDeviceTemplate GetDeviceTemplate(LcaSystem system, string xifFilePath)
        {
            // Import is called with the device file path on every use, and the template it returns
            // is used for the new devices.
            return (LcaDeviceTemplate)((LcaDeviceTemplates)system.DeviceTemplates).Import(xifFilePath);
        }

        /// <summary>
        /// Commissions the selected device with the given Neuron ID and loads its application when the
        /// device has none; then reads the device information anew.
        /// </summary>
        public void CommissionCylenorDLDevice(string neuronId, string appFilePath, XElement resourceFileScopes, XElement configDevicesFile)
        {
            // Checked before the try, so a bad ID reaches the caller as the ValtevelFachException
            // itself.
            VerifyNeuronId(neuronId);
            try
            {
                LcaAppDevice appDevice = GetAppDevice(SelectedCylenorDLDevice);
                LcaSystem system = System;
                system.StartTransaction();
                try
                {
                    // Read before the Neuron ID is set and the device is commissioned, so the load
                    // decision rests on the state the device had at the start.
                    bool applicationless = IsApplicationless(appDevice);
                    appDevice.NeuronId = neuronId;
                    appDevice.Commission();
                    // The load runs inside the same transaction, so a failed load cancels the
                    // commissioning as well.
                    LoadAppIfMissing(appDevice, applicationless, appFilePath);
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    throw;
                }
                // Runs after the commit and outside the transaction: if it fails, the
                // commissioning stays in place and only the error is reported.
                ReadDeviceInfo(appDevice, resourceFileScopes, configDevicesFile);
                CylenorDLDevices = null;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Inbetriebnehmen des Gerätes", ex), "BaseLNSDatabase.CommissionCylenorDLDevice");
            }
        }

        /// <summary>
        /// Replaces the selected device by the device with the given Neuron ID, which is commissioned in
        /// its place (its application is loaded when it has none); then reads the device information.
        /// </summary>
        public void ReplaceCylenorDLDevice(string neuronId, string appFilePath, XElement resourceFileScopes, XElement configDevicesFile)
        {
            VerifyNeuronId(neuronId);
            try
            {
                LcaAppDevice appDevice = GetAppDevice(SelectedCylenorDLDevice);
                LcaSystem system = System;
                system.StartTransaction();
                try
                {
                    bool applicationless = IsApplicationless(appDevice);
                    // Replace takes the new Neuron ID directly; unlike commissioning, NeuronId is
                    // not set beforehand.
                    appDevice.Replace(neuronId);
                    LoadAppIfMissing(appDevice, applicationless, appFilePath);
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    throw;
                }
                ReadDeviceInfo(appDevice, resourceFileScopes, configDevicesFile);
                CylenorDLDevices = null;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Ersetzen des Gerätes", ex), "BaseLNSDatabase.ReplaceCylenorDLDevice");
            }
        }

        private static void VerifyNeuronId(string neuronId)
        {
            // Requires exactly 12 hex digits, in either case, and not all zeros; for example,
            // "04A1B2C3D4E5" passes, while a 10-digit ID or "000000000000" fails with key 70.
            if (string.IsNullOrWhiteSpace(neuronId) || neuronId.Length != 12 || !neuronId.All(Uri.IsHexDigit) || neuronId.Equals(EmptyNeuronId))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("70", false, neuronId));
            }
        }

        /// <summary>
        /// State 3: the device has no application yet.
        /// </summary>
        private static bool IsApplicationless(LcaAppDevice appDevice)
        {
            // The device state is compared with the short value 3.
            return appDevice.State.Equals((short)3);
        }

        /// <summary>
        /// A device that had no application gets the application file loaded.
        /// </summary>
        private static void LoadAppIfMissing(LcaAppDevice appDevice, bool applicationless, string appFilePath)
        {
            if (applicationless)
            {
                appDevice.Load(appFilePath);
            }
        }

        private void ReadDeviceInfo(LcaAppDevice appDevice, XElement resourceFileScopes, XElement configDevicesFile)
        {
            BaseLNSSession session = BaseLNSSession.Init(appDevice, System);
            session.GetDeviceInfo(appDevice.ProgramId, true, resourceFileScopes, configDevicesFile);
            // Both callers pass the selected device, so the filled session is cached as the
            // selection's session, and BaseLNSSessionDeviceInfo then does not build another one.
            _baseLNSSessionDeviceInfo = session;
        }

        /// <summary>
        /// Gives the selected device the new name.
        /// </summary>
        public void RenameCylenorDLDevices(string newName)
        {
            // The network/subsystem/device path from GetCylenorDLPath uses "/" as its separator;
            // blanks and dots are refused with the same key 69 as a blank prefix.
            if (string.IsNullOrWhiteSpace(newName) || newName.Contains("/") || newName.Contains("."))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("69"));
            }
            try
            {
                LcaAppDevice appDevice = GetAppDevice(SelectedCylenorDLDevice);
                // An unchanged name skips the check and the transaction, but the selection and the
                // list are still refreshed below.
                if (!appDevice.Name.Equals(newName))
                {
                    // A name already taken by another device is refused with key 71, thrown inside
                    // the try so that it leaves through the wrapping catch.
                    if (ContainsDevice((LcaAppDevices)Subsystem.AppDevices, newName))
                    {
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("71", false, newName));
                    }
                    LcaSystem system = System;
                    system.StartTransaction();
                    try
                    {
                        appDevice.Name = newName;
                        system.CommitTransaction();
                    }
                    catch
                    {
                        system.CancelTransaction();
                        throw;
                    }
                }
                // Setting the property also drops the cached session, so it is rebuilt for the
                // renamed device.
                SelectedCylenorDLDevice = newName;
                CylenorDLDevices = null;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Umbenennen des Gerätes", ex), "BaseLNSDatabase.RenameCylenorDLDevices");
            }
        }

        /// <summary>
        /// Removes the devices from the database and from the device list.
        /// </summary>
        public void DeleteCylenorDLDevices(List<string> deviceNames)
        {
            try
            {
                LcaSystem system = System;
                LcaAppDevices appDevices = (LcaAppDevices)Subsystem.AppDevices;
                system.StartTransaction();
                try
                {
                    // All removals share one transaction: if any one fails, none of them is kept.
                    foreach (string deviceName in deviceNames)
                    {
                        appDevices.Remove(deviceName);
                    }
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    throw;
                }
                // After the commit the cached list is trimmed instead of dropped; if it was null,
                // reading CylenorDLDevices here loads it from LNS first.
                foreach (string deviceName in deviceNames)
                {
                    CylenorDLDevices.Remove(deviceName);
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Löschen der Geräte", ex), "BaseLNSDatabase.DeleteCylenorDLDevices");
            }
        }

        /// <summary>
        /// Loads the application file into the device.
        /// </summary>
        public void LoadAppCylenorDLDevice(string deviceName, string appFilePath)
        {
            try
            {
                // Works on the named device, not on the selection.
                LcaAppDevice appDevice = GetAppDevice(deviceName);
                LcaSystem system = System;
                system.StartTransaction();
                try
                {
                    appDevice.Load(appFilePath);
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    throw;
                }
                CylenorDLDevices = null;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Laden der Applikation", ex), "BaseLNSDatabase.LoadAppCylenorDLDevice");
            }
        }

        public void DecommissionCylenorDLDevice(string deviceName)
        {
            try
            {
                // Works on the named device, not on the selection; the decommission runs in its
                // own transaction.
                LcaAppDevice appDevice = GetAppDevice(deviceName);
                LcaSystem system = System;
                system.StartTransaction();
                try
                {
                    appDevice.Decommission();
                    system.CommitTransaction();
                }
                catch
                {
                    system.CancelTransaction();
                    throw;
                }
                CylenorDLDevices = null;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Ausser-Betrieb-Nehmen des Gerätes", ex), "BaseLNSDatabase.DecommissionCylenorDLDevice");
            }
        }

        #endregion Devices

        #region Service pin

        /// <summary>
        /// From now on every service pin message of the network stores its Neuron ID in
        /// ServicePinNeuronId, until EndServicePinEvent.
        /// </summary>
        public void BeginServicePinEvent(object baseTechApplication)
        {
            // Detaches any earlier handler first, so repeated calls never leave two handlers
            // writing the ID.
            EndServicePinEvent();
            // Clears the last ID so that the caller only sees service pin messages that arrive
            // after this call.
            ServicePinNeuronId = string.Empty;
            // Writes through the property, so each new message overwrites the previous ID.
            _servicePinHandler = neuronId => ServicePinNeuronId = neuronId;
            _network.OnServicePin += _servicePinHandler;
        }

        public void EndServicePinEvent()
        {
            // Does nothing when no handler is attached, so it can be called repeatedly, and
            // BeginServicePinEvent calls it first.
            if (_servicePinHandler != null)
            {
                _network.OnServicePin -= _servicePinHandler;
                // Cleared so that the next call finds no handler to detach.
                _servicePinHandler = null;
            }
        }

        #endregion Service pin
    }
}
