// Stand-in for the Echelon LNS network server's COM interop (Echelon.LNS.Interop): application devices with
// their interface, LonMark objects (function blocks), extensions and device bookkeeping (add, remove, rename,
// commission, load, decommission, replace).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Echelon.LNS.Interop
{
    /// <summary>Devices of a subsystem.</summary>
    public partial class LcaAppDevices : LcaCollection<LcaAppDevice>
    {
        private readonly LcaSubsystem _owner;

        internal LcaAppDevices(LcaSubsystem owner)
        {
            _owner = owner;
        }

        /// <summary>The device with this handle; COMException PathNotFound if there is none.</summary>
        public LcaAppDevice ItemByHandle(int handle)
        {
            LcaAppDevice device = Items.FirstOrDefault(k => k.Handle == handle);
            if (device == null)
            {
                throw LcaErrors.Error(LcaErrors.PathNotFound, "Kein Gerät mit dem Handle " + handle + ".");
            }
            return device;
        }

        /// <summary>
        /// Creates a device in this subsystem. Its interface (LonMark objects, configuration properties, network
        /// variables with their default values) is copied from a device with the same ProgramId in any loaded
        /// network (the device template); without one the device has an empty interface.
        /// The new device is neither commissioned nor loaded (State 3 = applicationless, Neuron ID empty).
        /// </summary>
        public LcaAppDevice Add(string name, string programId, string templateName, string channelName)
        {
            if (_owner == null)
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Im Untersystem 'All' können keine Geräte angelegt werden.");
            }
            if (string.IsNullOrWhiteSpace(name))
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Der Gerätename ist leer.");
            }
            if (Find(name) != null)
            {
                throw LcaErrors.Error(LcaErrors.AlreadyExists, "Das Gerät '" + name + "' existiert bereits.");
            }
            LcaAppDevice device = new LcaAppDevice();
            device.SetNameSilently(name);
            device.ProgramId = programId ?? string.Empty;
            device.Channel.SetNameSilently(channelName ?? string.Empty);
            device.DeviceTemplate.SetNameSilently(templateName ?? string.Empty);
            device.State = LcaAppDevice.StateApplicationless;
            device.Parent = _owner;
            LcaNetwork network = _owner.OwnerNetwork;
            device.Handle = network == null ? 1 : network.AllDevices().Select(k => k.Handle).DefaultIfEmpty(0).Max() + 1;
            LcaAppDevice template = NetworkStore.FindDeviceByProgramId(programId);
            if (template != null)
            {
                NetworkStore.CopyInterface(template, device);
            }
            Items.Add(device);
            device.Record(() => Items.Remove(device));
            device.NetworkChanged();
            return device;
        }

        /// <summary>Creates a device from a device template (see Add(name, programId, templateName, channelName)).</summary>
        public LcaAppDevice Add(string name, LcaDeviceTemplate template)
        {
            if (template == null)
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Keine Gerätevorlage angegeben.");
            }
            return Add(name, template.ProgramId, template.Name, "Channel 1");
        }

        /// <summary>Deletes the device (and its bindings) from the network.</summary>
        public void Remove(string name)
        {
            LcaAppDevice device = this[name];
            if (_owner == null)
            {
                // "All" subsystem: remove from the device's own subsystem.
                ((LcaSubsystem)device.Parent).AppDevices.Remove(name);
                return;
            }
            device.RemoveAllBindings();
            int position = Items.IndexOf(device);
            Items.RemoveAt(position);
            _owner.Record(() => Items.Insert(position, device));
            _owner.NetworkChanged();
        }
    }

    /// <summary>An application device.</summary>
    public partial class LcaAppDevice : LcaObject
    {
        /// <summary>State values: 2 unconfigured, 3 applicationless, 4 configured online (reachable), 6 configured offline.</summary>
        public const short StateUnconfigured = 2;
        public const short StateApplicationless = 3;
        public const short StateConfiguredOnline = 4;
        public const short StateConfiguredOffline = 6;

        private readonly LcaInterface _interface;
        private readonly LcaExtensions _extensions;
        private readonly LcaChannel _channel = new LcaChannel();
        private readonly LcaDeviceTemplate _deviceTemplate = new LcaDeviceTemplate();
        private readonly LcaDetailInfo _detailInfo = new LcaDetailInfo();
        private string _neuronId = string.Empty;

        public LcaAppDevice()
        {
            _interface = new LcaInterface();
            _interface.Parent = this;
            _extensions = new LcaExtensions(this);
            _channel.Parent = this;
            _deviceTemplate.Parent = this;
            _detailInfo.Parent = this;
        }

        public override short ClassId { get { return ClassIdAppDevice; } }

        public int Handle { get; internal set; }

        public string ProgramId { get; set; } = string.Empty;

        public string NeuronId
        {
            get { return _neuronId; }
            set
            {
                string old = _neuronId;
                _neuronId = value ?? string.Empty;
                Record(() => _neuronId = old);
                NetworkChanged();
            }
        }

        internal void SetNeuronIdSilently(string value)
        {
            _neuronId = value ?? string.Empty;
        }

        public short SubnetId { get; set; }

        public short NodeId { get; set; }

        /// <summary>4 = configured online (reachable); see the State constants.</summary>
        public short State { get; set; } = StateConfiguredOnline;

        public bool HasBeenCommissioned { get; set; }

        /// <summary>Path of the application image loaded with Load (empty if none).</summary>
        public string ApplicationImage { get; set; } = string.Empty;

        public LcaChannel Channel { get { return _channel; } }

        public LcaDeviceTemplate DeviceTemplate { get { return _deviceTemplate; } }

        public LcaDetailInfo DetailInfo { get { return _detailInfo; } }

        /// <summary>The subsystems holding the device; [1] is its own subsystem.</summary>
        public LcaSubsystems Subsystems
        {
            get
            {
                LcaSubsystems subsystems = new LcaSubsystems(null);
                LcaSubsystem home = Parent as LcaSubsystem;
                if (home != null) subsystems.Items.Add(home);
                return subsystems;
            }
        }

        public LcaExtensions Extensions { get { return _extensions; } }

        public LcaInterface Interface { get { return _interface; } }

        internal override void OnChanged()
        {
            NetworkChanged();
        }

        /// <summary>
        /// Commissions the device: it needs a Neuron ID; gets a subnet/node address if it has none, becomes
        /// configured online (State 4) and HasBeenCommissioned.
        /// </summary>
        public void Commission()
        {
            if (string.IsNullOrWhiteSpace(NeuronId))
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Das Gerät '" + Name + "' hat keine Neuron-ID.");
            }
            short oldSubnet = SubnetId, oldNode = NodeId, oldState = State;
            bool oldCommissioned = HasBeenCommissioned;
            if (SubnetId == 0) SubnetId = 1;
            if (NodeId == 0)
            {
                LcaNetwork network = OwnerNetwork;
                List<LcaAppDevice> devices = network == null ? new List<LcaAppDevice>() : network.AllDevices();
                short node = 1;
                while (devices.Any(k => k != this && k.SubnetId == SubnetId && k.NodeId == node)) node++;
                NodeId = node;
            }
            State = StateConfiguredOnline;
            HasBeenCommissioned = true;
            Record(() => { SubnetId = oldSubnet; NodeId = oldNode; State = oldState; HasBeenCommissioned = oldCommissioned; });
            NetworkChanged();
        }

        /// <summary>
        /// Loads an application image (.APB file; its program ID line must match the device's ProgramId): the device
        /// then has an application (State 2 unless commissioned).
        /// </summary>
        public void Load(string applicationImagePath)
        {
            if (string.IsNullOrWhiteSpace(applicationImagePath) || !System.IO.File.Exists(applicationImagePath))
            {
                throw LcaErrors.Error(LcaErrors.PathNotFound, "Die Applikationsdatei '" + applicationImagePath + "' wurde nicht gefunden.");
            }
            string programId = NetworkStore.ReadProgramId(applicationImagePath);
            if (programId != null && !string.Equals(programId, ProgramId, StringComparison.OrdinalIgnoreCase))
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Die Applikation '" + applicationImagePath + "' (" + programId + ") passt nicht zum Gerät '" + Name + "' (" + ProgramId + ").");
            }
            string oldImage = ApplicationImage;
            short oldState = State;
            ApplicationImage = applicationImagePath ?? string.Empty;
            State = HasBeenCommissioned ? StateConfiguredOnline : StateUnconfigured;
            Record(() => { ApplicationImage = oldImage; State = oldState; });
            NetworkChanged();
        }

        /// <summary>Decommissions the device: unconfigured (State 2), no longer commissioned, address released.</summary>
        public void Decommission()
        {
            short oldSubnet = SubnetId, oldNode = NodeId, oldState = State;
            bool oldCommissioned = HasBeenCommissioned;
            HasBeenCommissioned = false;
            State = StateUnconfigured;
            NodeId = 0;
            Record(() => { SubnetId = oldSubnet; NodeId = oldNode; State = oldState; HasBeenCommissioned = oldCommissioned; });
            NetworkChanged();
        }

        /// <summary>Replaces the physical device: the new Neuron ID takes over name, address, values and bindings; it is commissioned.</summary>
        public void Replace(string newNeuronId)
        {
            if (string.IsNullOrWhiteSpace(newNeuronId))
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Die neue Neuron-ID ist leer.");
            }
            NeuronId = newNeuronId;
            Commission();
        }

        /// <summary>Every network variable of the device (device NVs and LonMark object NVs).</summary>
        internal IEnumerable<LcaNetworkVariable> AllNetworkVariables()
        {
            return _interface.NetworkVariables.Items;
        }

        internal void RemoveAllBindings()
        {
            LcaNetwork network = OwnerNetwork;
            List<LcaAppDevice> devices = network == null ? new List<LcaAppDevice>() : network.AllDevices();
            HashSet<LcaNetworkVariable> mine = new HashSet<LcaNetworkVariable>(AllNetworkVariables());
            foreach (LcaAppDevice device in devices)
            {
                foreach (LcaNetworkVariable nv in device.AllNetworkVariables())
                {
                    if (mine.Contains(nv))
                    {
                        List<LcaNetworkVariable> old = nv.Targets.ToList();
                        nv.Targets.Clear();
                        nv.Record(() => { nv.Targets.Clear(); nv.Targets.AddRange(old); });
                    }
                    else
                    {
                        List<LcaNetworkVariable> removed = nv.Targets.Where(mine.Contains).ToList();
                        foreach (LcaNetworkVariable target in removed) nv.Targets.Remove(target);
                        if (removed.Count > 0) nv.Record(() => nv.Targets.AddRange(removed));
                    }
                }
            }
        }
    }

    public partial class LcaChannel : LcaObject
    {
    }

    /// <summary>Device template (imported from a device interface file, XIF): name and program ID.</summary>
    public partial class LcaDeviceTemplate : LcaObject
    {
        public string ProgramId { get; set; } = string.Empty;

        /// <summary>The interface file the template was imported from.</summary>
        public string XifPath { get; set; } = string.Empty;
    }

    /// <summary>Device templates of a system.</summary>
    public partial class LcaDeviceTemplates : LcaCollection<LcaDeviceTemplate>
    {
        private readonly LcaSystem _owner;

        internal LcaDeviceTemplates(LcaSystem owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// Imports a device interface file (XIF): the template is named after the file (without extension) and takes the
        /// program ID from the file's first line that holds 8 colon-separated hex bytes (80:00:E6:55:00:8A:04:03) or
        /// 16 hex digits. A template of that name or program ID that exists already is returned as it is.
        /// </summary>
        public LcaDeviceTemplate Import(string xifFilePath)
        {
            if (string.IsNullOrWhiteSpace(xifFilePath) || !System.IO.File.Exists(xifFilePath))
            {
                throw LcaErrors.Error(LcaErrors.PathNotFound, "Die Gerätedatei '" + xifFilePath + "' wurde nicht gefunden.");
            }
            string name = System.IO.Path.GetFileNameWithoutExtension(xifFilePath);
            string programId = NetworkStore.ReadProgramId(xifFilePath);
            if (programId == null)
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Die Gerätedatei '" + xifFilePath + "' enthält keine Programm-ID.");
            }
            LcaDeviceTemplate template = Find(name) ?? Items.FirstOrDefault(k => string.Equals(k.ProgramId, programId, StringComparison.OrdinalIgnoreCase));
            if (template != null) return template;
            template = new LcaDeviceTemplate();
            template.SetNameSilently(name);
            template.ProgramId = programId;
            template.XifPath = xifFilePath;
            template.Parent = _owner;
            Items.Add(template);
            _owner.Record(() => Items.Remove(template));
            _owner.NetworkChanged();
            return template;
        }
    }

    public partial class LcaDetailInfo : LcaObject
    {
        /// <summary>Firmware version number of the device.</summary>
        public int VersionNumber { get; set; }
    }

    /// <summary>The device interface (class id 22): device configuration properties, all network variables, LonMark objects.</summary>
    public partial class LcaInterface : LcaObject
    {
        private readonly LcaConfigProperties _configProperties = new LcaConfigProperties();
        private readonly LcaNetworkVariables _networkVariables = new LcaNetworkVariables();
        private readonly LcaLonMarkObjects _lonMarkObjects = new LcaLonMarkObjects();

        public override short ClassId { get { return ClassIdInterface; } }

        /// <summary>Device-level configuration properties (not those of LonMark objects or NVs).</summary>
        public LcaConfigProperties ConfigProperties { get { return _configProperties; } }

        /// <summary>Every network variable of the device in file order (device NVs and LonMark object NVs).</summary>
        public LcaNetworkVariables NetworkVariables { get { return _networkVariables; } }

        public LcaLonMarkObjects LonMarkObjects { get { return _lonMarkObjects; } }
    }

    public partial class LcaLonMarkObjects : LcaCollection<LcaLonMarkObject>
    {
    }

    /// <summary>A LonMark object (function block, class id 28).</summary>
    public partial class LcaLonMarkObject : LcaObject
    {
        private readonly LcaConfigProperties _configProperties = new LcaConfigProperties();
        private readonly LcaNetworkVariables _networkVariables = new LcaNetworkVariables();
        private readonly LcaExtensions _extensions;

        public LcaLonMarkObject()
        {
            _extensions = new LcaExtensions(this);
        }

        public override short ClassId { get { return ClassIdLonMarkObject; } }

        /// <summary>LonMark object index on the device (0 = node object).</summary>
        public int Index { get; set; }

        /// <summary>Functional profile number (e.g. 3200 switch, 20012 room).</summary>
        public short TypeIndex { get; set; }

        public LcaConfigProperties ConfigProperties { get { return _configProperties; } }

        /// <summary>Member network variables of the object, 1-based in file order.</summary>
        public LcaNetworkVariables NetworkVariables { get { return _networkVariables; } }

        public LcaExtensions Extensions { get { return _extensions; } }
    }

    /// <summary>Extensions (named string values) of a network, device or LonMark object.</summary>
    public partial class LcaExtensions : LcaCollection<LcaExtension>
    {
        private readonly LcaObject _owner;

        internal LcaExtensions(LcaObject owner)
        {
            _owner = owner;
        }

        internal LcaObject Owner { get { return _owner; } }

        public LcaExtension Add(string name)
        {
            if (Find(name) != null)
            {
                throw LcaErrors.Error(LcaErrors.AlreadyExists, "Die Erweiterung '" + name + "' existiert bereits.");
            }
            LcaExtension extension = new LcaExtension();
            extension.SetNameSilently(name);
            extension.Parent = _owner;
            Items.Add(extension);
            _owner.Record(() => Items.Remove(extension));
            extension.OnChanged();
            return extension;
        }

        public void Remove(string name)
        {
            LcaExtension extension = this[name];
            int position = Items.IndexOf(extension);
            Items.RemoveAt(position);
            _owner.Record(() => Items.Insert(position, extension));
            extension.OnChanged();
        }
    }

    public partial class LcaExtension : LcaObject
    {
        private string _value1 = string.Empty;

        public override short ClassId { get { return ClassIdExtension; } }

        public string Value1
        {
            get { return _value1; }
            set
            {
                string old = _value1;
                _value1 = value ?? string.Empty;
                Record(() => _value1 = old);
                OnChanged();
            }
        }

        internal void SetValueSilently(string value)
        {
            _value1 = value ?? string.Empty;
        }

        /// <summary>Network extensions belong in the network file; device and LonMark object extensions stay in memory.</summary>
        internal override void OnChanged()
        {
            if (Parent is LcaNetwork) NetworkChanged();
        }
    }
}
