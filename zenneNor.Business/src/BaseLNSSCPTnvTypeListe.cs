using System;
using System.Collections.Generic;
using System.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Die wählbaren Netzwerkvariablen-Typen einer Konfigurations-Eigenschaft SCPTnvType.
    /// Der Rohwert von SCPTnvType ist die LonMark-Struktur: Byte 0-7 ProgramID, Byte 8 Scope, Byte 9-10 Typ-Index
    /// (höherwertiges Byte zuerst), Byte 11 Kategorie, Byte 12 Länge, danach die Skalierungsfaktoren.
    /// Ausgewählt ist beim Erstellen der Typ, dessen ProgramID, Scope und Index im Rohwert stehen.
    /// </summary>
    public class BaseLNSSCPTnvTypeListe : List<BaseLNSSCPTnvTypeInfo>
    {
        #region Standard-Typen (Scope 0)

        private static readonly BaseLNSSCPTnvTypeInfo SNVT_lev_disc = BaseLNSSCPTnvTypeInfo.Create("SNVT_lev_disc", 22, 7, 1);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_lev_percent = BaseLNSSCPTnvTypeInfo.Create("SNVT_lev_percent", 81, 5, 2);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_switch = BaseLNSSCPTnvTypeInfo.Create("SNVT_switch", 95, 9, 2);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_hvac_emerg = BaseLNSSCPTnvTypeInfo.Create("SNVT_hvac_emerg", 103, 7, 1);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_hvac_mode = BaseLNSSCPTnvTypeInfo.Create("SNVT_hvac_mode", 108, 7, 1);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_occupancy = BaseLNSSCPTnvTypeInfo.Create("SNVT_occupancy", 109, 7, 1);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_scene = BaseLNSSCPTnvTypeInfo.Create("SNVT_scene", 115, 9, 2);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_setting = BaseLNSSCPTnvTypeInfo.Create("SNVT_setting", 117, 9, 4);
        private static readonly BaseLNSSCPTnvTypeInfo SNVT_tod_event = BaseLNSSCPTnvTypeInfo.Create("SNVT_tod_event", 128, 9, 4);

        #endregion

        private byte[] _rawValue;
        private BaseLNSSCPTnvTypeInfo _selectedItem;

        private BaseLNSSCPTnvTypeListe()
        {
        }

        #region Factory-Methoden

        /// <summary>Schalter: SNVT_switch; mit Schaltbefehlen (UCPTbinaryCmdOn) auch die Aufzählungstypen, deren Ein-/Aus-Werte die Befehle tragen.</summary>
        internal static BaseLNSSCPTnvTypeListe CreateForSwitch(byte[] rawValue, bool binaryCmdsAvailable)
        {
            return binaryCmdsAvailable ? Create(rawValue, SNVT_switch, SNVT_occupancy, SNVT_hvac_mode, SNVT_hvac_emerg, SNVT_lev_disc)
                                       : Create(rawValue, SNVT_switch);
        }

        /// <summary>Binäreingang: SNVT_switch (Wert und Zustand je Seite) oder ein Aufzählungstyp (ein Wert je Seite).</summary>
        internal static BaseLNSSCPTnvTypeListe CreateForBinaryInput(byte[] rawValue)
        {
            return Create(rawValue, SNVT_switch, SNVT_occupancy, SNVT_hvac_mode, SNVT_hvac_emerg, SNVT_lev_disc);
        }

        /// <summary>Gruppen-Steuerung: Jalousiegruppen kurz nur SNVT_setting; SNVT_scene steht nur in der vollen Liste.</summary>
        internal static BaseLNSSCPTnvTypeListe CreateForGroupController(byte[] rawValue, BusinessEnums.GroupType groupType, bool shortList)
        {
            switch (groupType)
            {
                case BusinessEnums.GroupType.SunblindGroup:
                    return shortList ? Create(rawValue, SNVT_setting) : Create(rawValue, SNVT_setting, SNVT_scene);
                case BusinessEnums.GroupType.LampGroup:
                    return shortList ? Create(rawValue, SNVT_switch) : Create(rawValue, SNVT_switch, SNVT_scene);
                default:
                    return shortList ? Create(rawValue, SNVT_switch, SNVT_setting) : Create(rawValue, SNVT_switch, SNVT_setting, SNVT_scene);
            }
        }

        /// <summary>HVAC-Aktor: Stellwert in Prozent oder als SNVT_switch.</summary>
        internal static BaseLNSSCPTnvTypeListe CreateForHvacActuator(byte[] rawValue)
        {
            return Create(rawValue, SNVT_lev_percent, SNVT_switch);
        }

        /// <summary>Raumregler-Ausgänge: Stellwert in Prozent oder als SNVT_switch.</summary>
        internal static BaseLNSSCPTnvTypeListe CreateForSpaceComfortController(byte[] rawValue)
        {
            return Create(rawValue, SNVT_lev_percent, SNVT_switch);
        }

        /// <summary>Raumregler-Belegungsplan: SNVT_tod_event oder SNVT_occupancy.</summary>
        internal static BaseLNSSCPTnvTypeListe CreateForSpaceComfortControllerOccSchedule(byte[] rawValue)
        {
            return Create(rawValue, SNVT_tod_event, SNVT_occupancy);
        }

        private static BaseLNSSCPTnvTypeListe Create(byte[] rawValue, params BaseLNSSCPTnvTypeInfo[] items)
        {
            BaseLNSSCPTnvTypeListe result = new BaseLNSSCPTnvTypeListe();
            result._rawValue = rawValue;
            result.AddRange(items);
            result._selectedItem = result.FirstOrDefault(k => k.Matches(rawValue));
            return result;
        }

        #endregion

        #region Auswahl

        /// <summary>Wählt den Typ mit dem Namen aus; false, wenn die Liste ihn nicht hat (die Auswahl bleibt dann).</summary>
        public bool SelectItem(string name)
        {
            BaseLNSSCPTnvTypeInfo item = Find(k => k.Name.Equals(name));
            if (item == null) return false;
            _selectedItem = item;
            return true;
        }

        /// <summary>Name des ausgewählten Typs, leer ohne Auswahl.</summary>
        public string GetSelectedName()
        {
            return _selectedItem == null ? string.Empty : _selectedItem.Name;
        }

        /// <summary>Der zu schreibende Rohwert des ausgewählten Typs, null ohne Auswahl.</summary>
        public byte[] GetSelectedRawValue()
        {
            return _selectedItem == null ? null : _selectedItem.ToRawValue(_rawValue);
        }

        /// <summary>ProgramID, Scope und Index des ausgewählten Typs (für die Scopes der Principal-NV), null ohne Auswahl.</summary>
        internal BaseLNSPincipalNVInfo GetSelectedValues()
        {
            return _selectedItem == null ? null : BaseLNSPincipalNVInfo.Create(_selectedItem.ProgramID, _selectedItem.Scope, _selectedItem.Index);
        }

        #endregion
    }

    /// <summary>
    /// Ein Netzwerkvariablen-Typ der Liste.
    /// </summary>
    public class BaseLNSSCPTnvTypeInfo
    {
        private const int OffsetScope = 8;
        private const int OffsetIndex = 9;
        private const int OffsetCategory = 11;
        private const int OffsetLength = 12;

        private string _name;
        private byte[] _programID = new byte[8];
        private short _scope;
        private int _index;
        private byte _category;
        private byte _length;

        public string Name
        {
            get { return _name; }
        }

        /// <summary>ProgramID als Hex-Text (16 Zeichen).</summary>
        internal string ProgramID
        {
            get { return BitConverter.ToString(_programID).Replace("-", ""); }
        }

        internal short Scope
        {
            get { return _scope; }
        }

        internal int Index
        {
            get { return _index; }
        }

        private BaseLNSSCPTnvTypeInfo()
        {
        }

        internal static BaseLNSSCPTnvTypeInfo Create(string name, int index, byte category, byte length)
        {
            return new BaseLNSSCPTnvTypeInfo { _name = name, _scope = 0, _index = index, _category = category, _length = length };
        }

        /// <summary>True, wenn ProgramID, Scope und Index im Rohwert die dieses Typs sind.</summary>
        internal bool Matches(byte[] rawValue)
        {
            if (rawValue == null || rawValue.Length < OffsetIndex + 2) return false;
            return rawValue.Take(8).SequenceEqual(_programID) && rawValue[OffsetScope] == _scope &&
                   ((rawValue[OffsetIndex] << 8) | rawValue[OffsetIndex + 1]) == _index;
        }

        /// <summary>Der Rohwert mit ProgramID, Scope, Index, Kategorie und Länge dieses Typs; die übrigen Bytes (Skalierung) bleiben.</summary>
        internal byte[] ToRawValue(byte[] currentRawValue)
        {
            byte[] result = currentRawValue == null ? new byte[OffsetLength + 1] : (byte[])currentRawValue.Clone();
            Array.Copy(_programID, result, Math.Min(8, result.Length));
            if (result.Length > OffsetScope) result[OffsetScope] = (byte)_scope;
            if (result.Length > OffsetIndex + 1)
            {
                result[OffsetIndex] = (byte)(_index >> 8);
                result[OffsetIndex + 1] = (byte)(_index & 0xFF);
            }
            if (result.Length > OffsetCategory) result[OffsetCategory] = _category;
            if (result.Length > OffsetLength) result[OffsetLength] = _length;
            return result;
        }
    }
}
