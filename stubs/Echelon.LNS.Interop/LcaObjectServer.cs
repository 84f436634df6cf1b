// Stand-in for the Echelon LNS network server's COM interop (Echelon.LNS.Interop): object server, networks,
// network interfaces and the network service device. Networks come from the XML files of the networks folder
// (NetworkStore) and stay in memory for the life of the process; network-level changes (networks, devices,
// network extensions) are written back to the network's file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Echelon.LNS.Interop
{
    /// <summary>The LNS object server: entry point to networks and network interfaces.</summary>
    public partial class LcaObjectServer
    {
        public bool RemoteFlag { get; set; }

        public bool IsOpen { get; private set; }

        public void Open()
        {
            NetworkStore.EnsureLoaded();
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
        }

        public string Version
        {
            get { return typeof(LcaObjectServer).Assembly.GetName().Version.ToString(); }
        }

        /// <summary>All networks of the networks folder (shared by every object server of the process).</summary>
        public LcaNetworks Networks
        {
            get { return NetworkStore.EnsureLoaded(); }
        }

        /// <summary>Network interfaces listed in NetworkInterfaces.xml of the networks folder.</summary>
        public LcaNetworkInterfaces NetworkInterfaces
        {
            get
            {
                NetworkStore.EnsureLoaded();
                return NetworkStore.NetworkInterfaces;
            }
        }

        /// <summary>Drops every change held in memory and reads the networks folder again.</summary>
        public static void ReloadNetworks()
        {
            NetworkStore.Reload();
        }

        /// <summary>The folder that holds the network files.</summary>
        public string NetworksFolder
        {
            get { return NetworkStore.Folder; }
        }
    }

    /// <summary>Creatable object server (new LcaObjectServerClass()).</summary>
    public partial class LcaObjectServerClass : LcaObjectServer
    {
    }

    /// <summary>The networks of the object server.</summary>
    public partial class LcaNetworks : LcaCollection<LcaNetwork>
    {
        /// <summary>
        /// Creates a new, empty network (file &lt;folder&gt;/&lt;name&gt;.xml). With createDatabase false the
        /// network must already exist as a file in the networks folder and is (re)loaded from it.
        /// path is kept as the network's database path.
        /// </summary>
        public LcaNetwork Add(string name, string path, bool createDatabase)
        {
            if (string.IsNullOrWhiteSpace(name))
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Der Netzwerkname ist leer.");
            }
            if (Find(name) != null)
            {
                throw LcaErrors.Error(LcaErrors.AlreadyExists, "Das Netzwerk '" + name + "' existiert bereits.");
            }
            LcaNetwork network;
            string file = NetworkStore.FileOf(name);
            if (createDatabase)
            {
                network = new LcaNetwork();
                network.SetNameSilently(name);
                network.FilePath = file;
            }
            else
            {
                if (!File.Exists(file))
                {
                    throw LcaErrors.Error(LcaErrors.PathNotFound, "Die Netzwerkdatenbank '" + name + "' wurde nicht gefunden.");
                }
                network = NetworkStore.Read(XDocument.Load(file).Root, file);
            }
            network.DatabasePath = path ?? string.Empty;
            Items.Add(network);
            network.Save();
            return network;
        }

        /// <summary>Removes the network from the server and deletes its file.</summary>
        public void Remove(string name)
        {
            LcaNetwork network = this[name];
            Items.Remove(network);
            network.IsOpen = false;
            if (File.Exists(network.FilePath))
            {
                File.Delete(network.FilePath);
            }
        }

        /// <summary>
        /// Imports a network file (as written by LcaNetwork.Export) under its own name, or under newName if
        /// given; it is stored in the networks folder.
        /// </summary>
        public LcaNetwork Import(string filePath, string newName = null)
        {
            if (!File.Exists(filePath))
            {
                throw LcaErrors.Error(LcaErrors.PathNotFound, "Die Datei '" + filePath + "' wurde nicht gefunden.");
            }
            XElement root = XDocument.Load(filePath).Root;
            string name = string.IsNullOrWhiteSpace(newName) ? (string)root.Attribute("Name") : newName;
            if (Find(name) != null)
            {
                throw LcaErrors.Error(LcaErrors.AlreadyExists, "Das Netzwerk '" + name + "' existiert bereits.");
            }
            root.SetAttributeValue("Name", name);
            LcaNetwork network = NetworkStore.Read(root, NetworkStore.FileOf(name));
            Items.Add(network);
            network.Save();
            return network;
        }
    }

    /// <summary>A network (LNS database).</summary>
    public partial class LcaNetwork : LcaObject
    {
        private readonly LcaSystems _systems = new LcaSystems();
        private readonly LcaExtensions _extensions;
        private readonly LcaNetworkServiceDevice _networkServiceDevice;

        public LcaNetwork()
        {
            LcaSystem system = new LcaSystem();
            system.Parent = this;
            _systems.Items.Add(system);
            _extensions = new LcaExtensions(this);
            _networkServiceDevice = new LcaNetworkServiceDevice();
            _networkServiceDevice.Parent = this;
        }

        public override short ClassId { get { return ClassIdNetwork; } }

        public bool IsOpen { get; internal set; }

        public void Open()
        {
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
        }

        public LcaSystems Systems { get { return _systems; } }

        internal LcaSystem System { get { return _systems.Items[0]; } }

        public LcaExtensions Extensions { get { return _extensions; } }

        public LcaNetworkServiceDevice NetworkServiceDevice { get { return _networkServiceDevice; } }

        /// <summary>The database path given when the network was added.</summary>
        public string DatabasePath { get; set; }

        /// <summary>The network's file in the networks folder.</summary>
        public string FilePath { get; internal set; }

        /// <summary>Writes the whole network (tree, devices, values, bindings) to filePath.</summary>
        public void Export(string filePath)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(filePath));
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
            NetworkStore.Write(this).Save(filePath);
        }

        /// <summary>Neuron ID of the last simulated service pin message.</summary>
        public string LastServicePinNeuronId { get; private set; }

        private Action<string> _onServicePin;
        private System.Threading.Timer _servicePinTimer;

        /// <summary>
        /// Raised with the Neuron ID of a device that sent a service pin message: by ServicePin(), or from outside the
        /// process by a line "&lt;network name&gt;[;&lt;neuron id&gt;]" in the file ServicePin.txt of the networks folder
        /// (checked every 0.5 s while the event has subscribers; the file is deleted when read).
        /// </summary>
        public event Action<string> OnServicePin
        {
            add
            {
                lock (this)
                {
                    _onServicePin += value;
                    if (_servicePinTimer == null)
                    {
                        _servicePinTimer = new System.Threading.Timer(k => NetworkStore.PollServicePinFile(), null, 500, 500);
                    }
                }
            }
            remove
            {
                lock (this)
                {
                    _onServicePin -= value;
                    if (_onServicePin == null && _servicePinTimer != null)
                    {
                        _servicePinTimer.Dispose();
                        _servicePinTimer = null;
                    }
                }
            }
        }

        /// <summary>
        /// Simulates a service pin message: from the device with neuronId, or (no argument) from a new device whose
        /// Neuron ID no device of any loaded network uses. Returns the Neuron ID and raises OnServicePin.
        /// </summary>
        public string ServicePin(string neuronId = null)
        {
            if (string.IsNullOrWhiteSpace(neuronId)) neuronId = NetworkStore.NewNeuronId();
            LastServicePinNeuronId = neuronId;
            Action<string> handler = _onServicePin;
            if (handler != null) handler(neuronId);
            return neuronId;
        }

        /// <summary>All devices of the network (every subsystem).</summary>
        public List<LcaAppDevice> AllDevices()
        {
            return System.AllDevices();
        }

        internal bool ChangePending;

        internal string PendingInterfaceName;

        /// <summary>Network-level change: written to the file now, or at CommitTransaction.</summary>
        internal void MarkChanged()
        {
            if (System.InTransaction)
            {
                ChangePending = true;
            }
            else
            {
                Save();
            }
        }

        internal void Save()
        {
            ChangePending = false;
            if (string.IsNullOrEmpty(FilePath)) return;
            try
            {
                string folder = Path.GetDirectoryName(FilePath);
                if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                NetworkStore.Write(this).Save(FilePath);
            }
            catch (Exception ex)
            {
                throw LcaErrors.Error(LcaErrors.NotOpen, "Die Netzwerkdatei '" + FilePath + "' konnte nicht geschrieben werden: " + ex.Message);
            }
        }
    }

    /// <summary>The network's service device (the PC's connection to the network).</summary>
    public partial class LcaNetworkServiceDevice : LcaObject
    {
        private LcaNetworkInterface _networkInterface;

        public LcaNetworkInterface NetworkInterface
        {
            get { return _networkInterface; }
            set
            {
                _networkInterface = value;
                NetworkChanged();
            }
        }

        internal void SetInterfaceSilently(LcaNetworkInterface value)
        {
            _networkInterface = value;
        }
    }

    /// <summary>Network interfaces of the PC (from NetworkInterfaces.xml of the networks folder).</summary>
    public partial class LcaNetworkInterfaces : LcaCollection<LcaNetworkInterface>
    {
    }

    public partial class LcaNetworkInterface : LcaObject
    {
    }
}
