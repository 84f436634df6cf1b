// Stand-in for the Echelon LNS network server's COM interop (Echelon.LNS.Interop): the LNS host and its
// devices are not rebuilt. This library keeps networks as plain XML files in one folder (see NetworkStore.cs),
// holds them in memory for the life of the process and answers reads and writes from that data.
// This file: the common base of all LNS objects, the 1-based collections and the COM error codes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Echelon.LNS.Interop
{
    /// <summary>
    /// COM error codes (HRESULTs) that the stand-in raises as COMException.ErrorCode.
    /// </summary>
    public static partial class LcaErrors
    {
        /// <summary>Message to the device could not be sent: the database is updated, the device is not.</summary>
        public const int DeviceNotUpdated = unchecked((int)0x8004084E);
        /// <summary>Object (network, subsystem, device, LonMark object, extension ...) not found by name, index or handle.</summary>
        public const int PathNotFound = unchecked((int)0x80040FA1);
        /// <summary>ConfigFileOffset of a configuration property implemented as network variable (NCI).</summary>
        public const int ConfigPropertyIsNCI = unchecked((int)0x80040FA2);
        /// <summary>The configuration property holds no value (neither in the database nor on the device).</summary>
        public const int DeviceCPsWithoutValues = unchecked((int)0x80040FA3);
        /// <summary>A value of the wrong length or an invalid argument.</summary>
        public const int InvalidValue = unchecked((int)0x80040FA4);
        /// <summary>An object of that name already exists.</summary>
        public const int AlreadyExists = unchecked((int)0x80040FA5);
        /// <summary>Network or file could not be opened / read.</summary>
        public const int NotOpen = unchecked((int)0x80040FA6);

        internal static COMException Error(int code, string message)
        {
            return new COMException(message, code);
        }
    }

    /// <summary>
    /// Base of every LNS object: name, class id and parent.
    /// Class ids used by the callers: 7 = AppDevice, 28 = LonMarkObject, 22 = Interface (parent of every network variable).
    /// </summary>
    public abstract partial class LcaObject
    {
        public const short ClassIdNetwork = 1;
        public const short ClassIdSystem = 2;
        public const short ClassIdSubsystem = 3;
        public const short ClassIdAppDevice = 7;
        public const short ClassIdInterface = 22;
        public const short ClassIdLonMarkObject = 28;
        public const short ClassIdNetworkVariable = 30;
        public const short ClassIdConfigProperty = 31;
        public const short ClassIdExtension = 32;

        private string _name = string.Empty;

        public virtual short ClassId { get { return 0; } }

        public LcaObject Parent { get; internal set; }

        public virtual string Name
        {
            get { return _name; }
            set
            {
                string old = _name;
                _name = value ?? string.Empty;
                if (!string.Equals(old, _name))
                {
                    Record(() => _name = old);
                    OnChanged();
                }
            }
        }

        internal void SetNameSilently(string value)
        {
            _name = value ?? string.Empty;
        }

        internal LcaNetwork OwnerNetwork
        {
            get
            {
                LcaObject o = this;
                while (o != null && !(o is LcaNetwork)) o = o.Parent;
                return o as LcaNetwork;
            }
        }

        internal LcaSystem OwnerSystem
        {
            get
            {
                LcaNetwork network = OwnerNetwork;
                return network == null ? null : network.System;
            }
        }

        internal LcaAppDevice OwnerDevice
        {
            get
            {
                LcaObject o = this;
                while (o != null && !(o is LcaAppDevice)) o = o.Parent;
                return o as LcaAppDevice;
            }
        }

        /// <summary>Registers an undo step with the running transaction of the owning system (if any).</summary>
        internal void Record(Action undo)
        {
            LcaSystem system = OwnerSystem;
            if (system != null) system.Record(undo);
        }

        /// <summary>Called after a change that belongs in the network file (network-level bookkeeping).</summary>
        internal virtual void OnChanged()
        {
        }

        internal void NetworkChanged()
        {
            LcaNetwork network = OwnerNetwork;
            if (network != null) network.MarkChanged();
        }
    }

    /// <summary>
    /// LNS collections: 1-based, indexable by number and by name (case-insensitive); a missing item raises
    /// a COMException with LcaErrors.PathNotFound.
    /// </summary>
    public abstract partial class LcaCollection<T> : IEnumerable<T> where T : LcaObject
    {
        internal readonly List<T> Items = new List<T>();

        public int Count { get { return Items.Count; } }

        public T this[int index]
        {
            get
            {
                if (index < 1 || index > Items.Count)
                {
                    throw LcaErrors.Error(LcaErrors.PathNotFound, "Index " + index + " ist ausserhalb der Auflistung (1.." + Items.Count + ").");
                }
                return Items[index - 1];
            }
        }

        public T this[string name]
        {
            get
            {
                T item = FindByKey(name);
                if (item == null)
                {
                    throw LcaErrors.Error(LcaErrors.PathNotFound, "Objekt '" + name + "' wurde nicht gefunden.");
                }
                return item;
            }
        }

        /// <summary>Item for the string indexer: by name (subsystems also by path).</summary>
        internal virtual T FindByKey(string key)
        {
            return Find(key);
        }

        internal T Find(string name)
        {
            foreach (T item in Items)
            {
                if (string.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase)) return item;
            }
            return null;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    internal static class ListExtensions
    {
        internal static List<T> ToList<T>(this List<T> list)
        {
            return new List<T>(list);
        }
    }
}
