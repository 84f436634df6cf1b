// Stand-in for the Echelon LNS network server's COM interop (Echelon.LNS.Interop): system (transactions,
// management mode, domain), subsystem tree and connection description templates of a network.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Echelon.LNS.Interop
{
    /// <summary>Transaction and management-mode part of the system.</summary>
    public partial interface ILcaSystem
    {
        /// <summary>
        /// Keeps the system of one network for the stub. StartTransaction only raises a depth
        /// counter, and Record keeps undo actions only while that depth is above zero. The
        /// outermost CommitTransaction drops those actions and saves the owning network if a change
        /// is pending. CancelTransaction runs them newest first, sets the depth to zero and clears
        /// the pending flag, so a cancel inside nested starts also undoes the outer ones.
        /// Subsystems form a tree below the system, ending in an "All" entry whose device list is
        /// rebuilt from all other subsystems on each read.
        /// </summary>
        void StartTransaction();
        void CommitTransaction();
        void CancelTransaction();
        /// <summary>0 = OnNet (changes go to the devices), 1 = OffNet (database only).</summary>
        short MgmtMode { get; set; }
    }

    public partial class LcaSystems : LcaCollection<LcaSystem>
    {
    }

    /// <summary>
    /// The system of a network. Writes between StartTransaction and CommitTransaction are kept;
    /// CancelTransaction undoes every write since StartTransaction. Nested starts are counted.
    /// </summary>
    public partial class LcaSystem : LcaObject, ILcaSystem
    {
        public const short MgmtModeOnNet = 0;
        public const short MgmtModeOffNet = 1;

        private readonly List<Action> _undo = new List<Action>();
        private int _depth;
        private readonly LcaSubsystems _subsystems;
        private readonly LcaTemplateLibrary _templateLibrary = new LcaTemplateLibrary();
        private readonly LcaDeviceTemplates _deviceTemplates;

        public LcaSystem()
        {
            SetNameSilently("System");
            _subsystems = new LcaSubsystems(this);
            LcaSubsystem all = new LcaSubsystem();
            all.SetNameSilently("All");
            all.IsAll = true;
            all.Parent = this;
            _subsystems.Items.Add(all);
            _templateLibrary.Parent = this;
            _deviceTemplates = new LcaDeviceTemplates(this);
        }

        public override short ClassId { get { return ClassIdSystem; } }

        public bool IsOpen { get; private set; }

        public void Open()
        {
            IsOpen = true;
        }

        public void Close()
        {
            if (InTransaction) CancelTransaction();
            IsOpen = false;
        }

        public string DomainId { get; set; } = string.Empty;

        /// <summary>
        /// In this stub the mode is only stored and written to the network file. Nothing here sends
        /// a change to a device in OnNet mode, as the real server does.
        /// </summary>
        public short MgmtMode { get; set; } = MgmtModeOnNet;

        /// <summary>Top-level subsystems; the last item is the "All" subsystem holding every device.</summary>
        public LcaSubsystems Subsystems { get { return _subsystems; } }

        public LcaTemplateLibrary TemplateLibrary { get { return _templateLibrary; } }

        /// <summary>Device templates imported from device interface files (XIF).</summary>
        public LcaDeviceTemplates DeviceTemplates { get { return _deviceTemplates; } }

        internal bool InTransaction { get { return _depth > 0; } }

        public void StartTransaction()
        {
            _depth++;
        }

        public void CommitTransaction()
        {
            if (_depth == 0) return;
            _depth--;
            if (_depth == 0)
            {
                _undo.Clear();
                LcaNetwork network = Parent as LcaNetwork;
                if (network != null && network.ChangePending) network.Save();
            }
        }

        public void CancelTransaction()
        {
            if (_depth == 0) return;
            _depth = 0;
            for (int i = _undo.Count - 1; i >= 0; i--)
            {
                _undo[i]();
            }
            _undo.Clear();
            LcaNetwork network = Parent as LcaNetwork;
            if (network != null) network.ChangePending = false;
        }

        internal new void Record(Action undo)
        {
            if (_depth > 0) _undo.Add(undo);
        }

        internal List<LcaAppDevice> AllDevices()
        {
            List<LcaAppDevice> result = new List<LcaAppDevice>();
            foreach (LcaSubsystem subsystem in _subsystems.Items)
            {
                if (!subsystem.IsAll) subsystem.CollectDevices(result);
            }
            return result;
        }
    }

    /// <summary>Subsystems of the system or of a subsystem; Add/Remove keep the tree.</summary>
    public partial class LcaSubsystems : LcaCollection<LcaSubsystem>
    {
        private readonly LcaObject _owner;

        internal LcaSubsystems(LcaObject owner)
        {
            _owner = owner;
        }

        /// <summary>
        /// By name, or by subsystem path ("Net.Sub.Sub", as LcaSubsystem.Path gives it; the network name may be left
        /// out) resolved from this collection downwards.
        /// </summary>
        internal override LcaSubsystem FindByKey(string key)
        {
            LcaSubsystem item = Find(key);
            if (item != null || key == null || key.IndexOf('.') < 0) return item;
            List<string> names = key.Split('.').ToList();
            LcaNetwork network = _owner == null ? null : _owner.OwnerNetwork;
            if (network != null && names.Count > 1 && string.Equals(names[0], network.Name, StringComparison.OrdinalIgnoreCase) && Find(names[0]) == null)
            {
                names.RemoveAt(0);
            }
            LcaSubsystems current = this;
            foreach (string name in names)
            {
                item = current == null ? null : current.Find(name);
                if (item == null) return null;
                current = item.Subsystems;
            }
            return item;
        }

        /// <summary>Adds a subsystem (before the "All" subsystem of the system).</summary>
        public LcaSubsystem Add(string name)
        {
            if (Find(name) != null)
            {
                throw LcaErrors.Error(LcaErrors.AlreadyExists, "Das Untersystem '" + name + "' existiert bereits.");
            }
            LcaSubsystem subsystem = new LcaSubsystem();
            subsystem.SetNameSilently(name);
            subsystem.Parent = _owner;
            int position = Items.Count;
            if (position > 0 && Items[position - 1].IsAll) position--;
            Items.Insert(position, subsystem);
            subsystem.Record(() => Items.Remove(subsystem));
            subsystem.NetworkChanged();
            return subsystem;
        }

        public void Remove(string name)
        {
            LcaSubsystem subsystem = this[name];
            if (subsystem.IsAll)
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Das Untersystem 'All' kann nicht entfernt werden.");
            }
            int position = Items.IndexOf(subsystem);
            Items.RemoveAt(position);
            if (_owner != null)
            {
                _owner.Record(() => Items.Insert(position, subsystem));
                _owner.NetworkChanged();
            }
        }
    }

    /// <summary>A subsystem: devices and nested subsystems; Path = network name and subsystem names joined by '.'.</summary>
    public partial class LcaSubsystem : LcaObject
    {
        private readonly LcaSubsystems _subsystems;
        private readonly LcaAppDevices _appDevices;

        public LcaSubsystem()
        {
            _subsystems = new LcaSubsystems(this);
            _appDevices = new LcaAppDevices(this);
        }

        public override short ClassId { get { return ClassIdSubsystem; } }

        internal bool IsAll;

        public LcaSubsystems Subsystems { get { return _subsystems; } }

        /// <summary>Devices of this subsystem; for the "All" subsystem every device of the system.</summary>
        public LcaAppDevices AppDevices
        {
            get
            {
                if (IsAll)
                {
                    LcaAppDevices all = new LcaAppDevices(null);
                    LcaSystem system = Parent as LcaSystem;
                    if (system != null) all.Items.AddRange(system.AllDevices());
                    return all;
                }
                return _appDevices;
            }
        }

        public string Path
        {
            get
            {
                List<string> names = new List<string>();
                LcaObject o = this;
                while (o is LcaSubsystem)
                {
                    names.Insert(0, o.Name);
                    o = o.Parent;
                }
                LcaNetwork network = OwnerNetwork;
                if (network != null) names.Insert(0, network.Name);
                return string.Join(".", names);
            }
        }

        internal override void OnChanged()
        {
            NetworkChanged();
        }

        internal void CollectDevices(List<LcaAppDevice> result)
        {
            result.AddRange(_appDevices.Items);
            foreach (LcaSubsystem subsystem in _subsystems.Items)
            {
                subsystem.CollectDevices(result);
            }
        }
    }

    public partial class LcaTemplateLibrary : LcaObject
    {
        private readonly LcaConnectDescTemplates _connectDescTemplates = new LcaConnectDescTemplates();

        public LcaConnectDescTemplates ConnectDescTemplates { get { return _connectDescTemplates; } }
    }

    public partial class LcaConnectDescTemplates : LcaCollection<LcaConnectDescTemplate>
    {
    }

    /// <summary>Connection description template (service type and options of a binding).</summary>
    public partial class LcaConnectDescTemplate : LcaObject
    {
        public short ServiceType { get; set; }
        public short BroadcastOptions { get; set; }
        public short AliasOptions { get; set; }
        public short PropertyOptions { get; set; }
    }
}
