// Stand-in for the Echelon LNS network server's COM interop (Echelon.LNS.Interop): network variables (values,
// type, bindings) and configuration properties (raw values in the database and on the device).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Echelon.LNS.Interop
{
    public partial class LcaNetworkVariables : LcaCollection<LcaNetworkVariable>
    {
    }

    /// <summary>
    /// A network variable. Its parent is always the device interface (class id 22). Bindings: AddTarget collects
    /// targets, Connect binds this hub to them, Disconnect removes those bindings; NVHubs lists the hubs of every
    /// binding the variable takes part in.
    /// </summary>
    public partial class LcaNetworkVariable : LcaObject
    {
        private readonly LcaConfigProperties _configProperties = new LcaConfigProperties();
        private readonly LcaTypeSpec _typeSpec = new LcaTypeSpec();
        private readonly LcaDataPoint _dataPoint;
        internal byte[] Raw = new byte[0];
        internal string Formatted;
        internal readonly List<LcaNetworkVariable> Targets = new List<LcaNetworkVariable>();
        internal readonly List<LcaNetworkVariable> Pending = new List<LcaNetworkVariable>();

        public LcaNetworkVariable()
        {
            _dataPoint = new LcaDataPoint(this);
            _typeSpec.Parent = this;
        }

        public override short ClassId { get { return ClassIdNetworkVariable; } }

        /// <summary>0 = input, 1 = output.</summary>
        public short Direction { get; set; }

        /// <summary>Index of the LonMark object the variable belongs to (-1 for device variables).</summary>
        public int LonMarkObjectNumber { get; set; } = -1;

        public LcaTypeSpec TypeSpec { get { return _typeSpec; } }

        public LcaConfigProperties ConfigProperties { get { return _configProperties; } }

        public LcaConnectDescTemplate ConnectDescTemplate { get; set; }

        public LcaDataPoint GetDataPoint(int fieldIndex)
        {
            return _dataPoint;
        }

        /// <summary>Hubs of all bindings of this variable (itself if it is a connected hub).</summary>
        public LcaNetworkVariables NVHubs
        {
            get
            {
                LcaNetworkVariables hubs = new LcaNetworkVariables();
                if (Targets.Count > 0) hubs.Items.Add(this);
                LcaNetwork network = OwnerNetwork;
                if (network != null)
                {
                    foreach (LcaAppDevice device in network.AllDevices())
                    {
                        foreach (LcaNetworkVariable nv in device.AllNetworkVariables())
                        {
                            if (nv != this && nv.Targets.Contains(this) && !hubs.Items.Contains(nv)) hubs.Items.Add(nv);
                        }
                    }
                }
                return hubs;
            }
        }

        /// <summary>Targets bound to this hub.</summary>
        public LcaNetworkVariables ConnectedTargets
        {
            get
            {
                LcaNetworkVariables targets = new LcaNetworkVariables();
                targets.Items.AddRange(Targets);
                return targets;
            }
        }

        public void AddTarget(LcaNetworkVariable target)
        {
            if (target == null)
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Kein Ziel angegeben.");
            }
            if (!Pending.Contains(target)) Pending.Add(target);
        }

        public void Connect()
        {
            List<LcaNetworkVariable> added = Pending.Where(k => !Targets.Contains(k)).ToList();
            Targets.AddRange(added);
            Pending.Clear();
            if (added.Count > 0) Record(() => { foreach (LcaNetworkVariable nv in added) Targets.Remove(nv); });
        }

        public void Disconnect()
        {
            List<LcaNetworkVariable> removed = Pending.Where(k => Targets.Contains(k)).ToList();
            foreach (LcaNetworkVariable nv in removed) Targets.Remove(nv);
            Pending.Clear();
            if (removed.Count > 0) Record(() => Targets.AddRange(removed));
        }

        internal bool DeviceReachable
        {
            get
            {
                LcaAppDevice device = OwnerDevice;
                return device == null || device.State == LcaAppDevice.StateConfiguredOnline;
            }
        }
    }

    /// <summary>Value of a network variable: RawValue (byte[]) and FormattedValue (text).</summary>
    public partial class LcaDataPoint : LcaObject
    {
        private readonly LcaNetworkVariable _nv;

        internal LcaDataPoint(LcaNetworkVariable nv)
        {
            _nv = nv;
            Parent = nv;
        }

        /// <summary>The raw bytes (byte[]); writing sends them to the device (COMException DeviceNotUpdated if it is not reachable).</summary>
        public object RawValue
        {
            get { return (byte[])_nv.Raw.Clone(); }
            set
            {
                byte[] bytes = ToBytes(value);
                if (!_nv.DeviceReachable)
                {
                    throw LcaErrors.Error(LcaErrors.DeviceNotUpdated, "Fehler beim Senden einer Nachricht an das Gerät.");
                }
                byte[] oldRaw = _nv.Raw;
                string oldFormatted = _nv.Formatted;
                _nv.Raw = bytes;
                _nv.Formatted = null;
                Record(() => { _nv.Raw = oldRaw; _nv.Formatted = oldFormatted; });
            }
        }

        /// <summary>
        /// The text of the value: as stored in the network file (Formatted) until the value is written; else formatted
        /// from the raw bytes by the type: SNVT_switch "value state" (value 0.5 % steps), scaled numbers for the types in
        /// Scales (in the regional format of the current culture, as LNS formats by the regional settings), other values of up to 4 bytes as a big-endian unsigned number, longer ones as hex bytes.
        /// </summary>
        public string FormattedValue
        {
            get
            {
                if (_nv.Formatted != null) return _nv.Formatted;
                byte[] raw = _nv.Raw;
                string typeName = _nv.TypeSpec.TypeName;
                CultureInfo invariant = CultureInfo.InvariantCulture;
                if (typeName == "SNVT_switch" && raw.Length == 2)
                {
                    return (raw[0] * 0.5).ToString("0.0", invariant) + " " + (sbyte)raw[1];
                }
                Tuple<bool, double, string> scale;
                if (typeName != null && Scales.TryGetValue(typeName, out scale) && raw.Length == 2)
                {
                    int value = (raw[0] << 8) | raw[1];
                    if (scale.Item1 && value > 0x7FFF) value -= 0x10000;
                    return (value * scale.Item2).ToString(scale.Item3, CultureInfo.CurrentCulture);
                }
                if (raw.Length > 0 && raw.Length <= 4)
                {
                    long value = 0;
                    foreach (byte b in raw) value = (value << 8) | b;
                    return value.ToString(invariant);
                }
                return string.Join(" ", raw.Select(k => k.ToString("X2")));
            }
        }

        /// <summary>2-byte numeric types: signed, factor, format.</summary>
        internal static readonly Dictionary<string, Tuple<bool, double, string>> Scales = new Dictionary<string, Tuple<bool, double, string>>
        {
            { "SNVT_temp_p", Tuple.Create(true, 0.01, "0.00") },
            { "SNVT_lev_percent", Tuple.Create(true, 0.005, "0.000") },
            { "SNVT_lux", Tuple.Create(false, 1.0, "0") },
            { "SNVT_ppm", Tuple.Create(false, 1.0, "0") },
            { "SNVT_time_sec", Tuple.Create(false, 0.1, "0.0") },
            { "SNVT_count", Tuple.Create(false, 1.0, "0") },
            { "SNVT_power", Tuple.Create(false, 0.1, "0.0") },
        };

        internal static byte[] ToBytes(object value)
        {
            if (value is byte[]) return (byte[])((byte[])value).Clone();
            Array array = value as Array;
            if (array == null)
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Der Wert ist kein Byte-Array.");
            }
            byte[] bytes = new byte[array.Length];
            int i = 0;
            foreach (object item in array) bytes[i++] = Convert.ToByte(item);
            return bytes;
        }
    }

    /// <summary>Type of a network variable.</summary>
    public partial class LcaTypeSpec : LcaObject
    {
        public string TypeName { get; set; } = string.Empty;
        public short Index { get; set; }
        public short Length { get; set; }
        public short Scope { get; set; }
    }

    public partial class LcaConfigProperties : LcaCollection<LcaConfigProperty>
    {
    }

    /// <summary>
    /// A configuration property. Raw values: the database value (GetRawValuesEx option 0 and 2) and the device's
    /// value (option 1; the same as the database unless the file gives DeviceRaw or a write did not reach the device).
    /// </summary>
    public partial class LcaConfigProperty : LcaObject
    {
        internal byte[] Raw;
        internal byte[] DeviceRaw;
        internal bool IsNci;
        internal int Offset;

        public override short ClassId { get { return ClassIdConfigProperty; } }

        /// <summary>Number of elements (array properties); the raw value holds Dimension elements of equal length.</summary>
        public int Dimension { get; set; } = 1;

        public short TypeIndex { get; set; }

        public bool ConstantAttribute { get; set; }

        public bool DeviceSpecificAttribute { get; set; }

        /// <summary>Offset in the configuration file; COMException ConfigPropertyIsNCI for a property implemented as NCI.</summary>
        public int ConfigFileOffset
        {
            get
            {
                if (IsNci)
                {
                    throw LcaErrors.Error(LcaErrors.ConfigPropertyIsNCI, "Die Konfigurations-Eigenschaft '" + Name + "' ist als Netzwerkvariable implementiert.");
                }
                return Offset;
            }
        }

        private LcaAppDevice Device { get { return OwnerDevice; } }

        private bool DeviceReachable
        {
            get
            {
                LcaAppDevice device = Device;
                return device == null || device.State == LcaAppDevice.StateConfiguredOnline;
            }
        }

        /// <summary>
        /// count elements from index (0-based) as one byte[]. options: 0 and 2 = database value, 1 = value read from
        /// the device. COMException DeviceCPsWithoutValues if there is no value, DeviceNotUpdated if the value has to
        /// come from a device that is not reachable (option 1, device-specific properties).
        /// </summary>
        public object GetRawValuesEx(int index, int count, short options)
        {
            bool fromDevice = options == 1 || DeviceSpecificAttribute;
            if (fromDevice && !DeviceReachable)
            {
                throw LcaErrors.Error(LcaErrors.DeviceNotUpdated, "Fehler beim Senden einer Nachricht an das Gerät.");
            }
            byte[] raw = fromDevice && DeviceRaw != null ? DeviceRaw : Raw;
            if (raw == null)
            {
                throw LcaErrors.Error(LcaErrors.DeviceCPsWithoutValues, "Die Konfigurations-Eigenschaft '" + Name + "' hat keinen Wert.");
            }
            int elementLength = Dimension > 0 ? raw.Length / Dimension : raw.Length;
            if (index < 0 || count < 0 || (index + count) * elementLength > raw.Length)
            {
                throw LcaErrors.Error(LcaErrors.InvalidValue, "Ungültiger Bereich " + index + "+" + count + " für '" + Name + "' (Dimension " + Dimension + ").");
            }
            byte[] result = new byte[count * elementLength];
            Array.Copy(raw, index * elementLength, result, 0, result.Length);
            return result;
        }

        /// <summary>
        /// Writes count elements from index (0-based). The database takes the value; the device too when it is
        /// commissioned and reachable in OnNet mode. A commissioned device that is not reachable in OnNet mode keeps
        /// its old value and the call raises COMException DeviceNotUpdated after updating the database.
        /// </summary>
        public void SetRawValuesEx(int index, int count, object values, int options)
        {
            byte[] bytes = LcaDataPoint.ToBytes(values);
            byte[] oldRaw = Raw;
            byte[] oldDeviceRaw = DeviceRaw;
            byte[] newRaw;
            if (Raw == null || (index == 0 && count == Dimension))
            {
                newRaw = bytes;
            }
            else
            {
                int elementLength = Dimension > 0 ? Raw.Length / Dimension : Raw.Length;
                if (index < 0 || count < 0 || bytes.Length != count * elementLength || (index + count) * elementLength > Raw.Length)
                {
                    throw LcaErrors.Error(LcaErrors.InvalidValue, "Ungültiger Wert für '" + Name + "' (" + bytes.Length + " Bytes für " + count + " Elemente ab " + index + ").");
                }
                newRaw = (byte[])Raw.Clone();
                Array.Copy(bytes, 0, newRaw, index * elementLength, bytes.Length);
            }

            LcaAppDevice device = Device;
            LcaSystem system = OwnerSystem;
            bool onNet = system == null || system.MgmtMode == LcaSystem.MgmtModeOnNet;
            bool commissioned = device != null && device.HasBeenCommissioned;
            bool deviceUpdated = commissioned && onNet && DeviceReachable;
            if (!deviceUpdated && DeviceRaw == null)
            {
                // the device keeps the value it had
                DeviceRaw = oldRaw;
            }
            Raw = newRaw;
            if (deviceUpdated) DeviceRaw = null;
            Record(() => { Raw = oldRaw; DeviceRaw = oldDeviceRaw; });

            if (commissioned && onNet && !DeviceReachable)
            {
                throw LcaErrors.Error(LcaErrors.DeviceNotUpdated, "Fehler beim Senden einer Nachricht an das Gerät.");
            }
        }
    }
}
