/*
 * Exposes device configuration values for display, menu and multisensor settings, plus a few
 * availability flags that combine wall-module and multisensor types. Each setting is stored in a
 * backing object (the matching `_..._BV` field) that holds a `Value` and an `AccessPermission`.
 * Each public property follows one pattern. The getter returns a fixed default when the backing
 * object is absent and otherwise converts `Value`. The setter silently does nothing when the
 * backing object is absent. `_IsAvailable` reports whether the backing object exists, and
 * `_AccessPermission` returns `DataAccess.None` in that case. Settings ending in `_B` have their
 * own backing objects and never read or write the unsuffixed ones.
 */
using System;


namespace zenneNor.Business
{
    public partial class CylenorDL110MRConfigurationBusiness
    {
        #region derived properties

        /// <summary>
        /// True in either of two cases. The first is when the analog input type is relative
        /// humidity and `WallModuleType` is DWM11rH or DWM21rH. The second is when
        /// `WallModuleType_B` alone is DWM11rH or DWM21rH. The parentheses group the first case, so
        /// the input type does not gate the `_B` checks. Example: input type not humidity,
        /// `WallModuleType_B` = DWM21rH gives true; input type humidity, `WallModuleType` =
        /// DWM11rH, `WallModuleType_B` anything gives true.
        /// </summary>
        public bool RelativeHumiditySensor_B_IsAvailableAsSWObject
        {
            get { return (BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY) && (BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM11rH) || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM21rH))) || BusinessEnums.IsEqualTo(WallModuleType_B, BusinessEnums.WallModuleType.DWM11rH) || BusinessEnums.IsEqualTo(WallModuleType_B, BusinessEnums.WallModuleType.DWM21rH); }
        }

        /// <summary>
        /// True when `WallModuleType_B` is one of four wall-module types (DWM11rH, DWM20, DWM21,
        /// DWM21rH) or when `MultisensorType_B` is DMS20IR. A DMS20IR multisensor therefore makes
        /// this true even when `WallModuleType_B` matches none of the four.
        /// </summary>
        public bool CommandModule_B_IsAvailableAsSWObject
        {
            get { return BusinessEnums.IsEqualTo(WallModuleType_B, BusinessEnums.WallModuleType.DWM11rH) || BusinessEnums.IsEqualTo(WallModuleType_B, BusinessEnums.WallModuleType.DWM20) || BusinessEnums.IsEqualTo(WallModuleType_B, BusinessEnums.WallModuleType.DWM21) || BusinessEnums.IsEqualTo(WallModuleType_B, BusinessEnums.WallModuleType.DWM21rH) || BusinessEnums.IsEqualTo(MultisensorType_B, BusinessEnums.MultisensorType.DMS20IR); }
        }
        /// <summary>
        /// Depends only on the `_B` multisensor type, not on any wall-module type. DMS20IR is also
        /// one of the conditions that makes `CommandModule_B_IsAvailableAsSWObject` true.
        /// </summary>
        public bool ScenePanel_B_IsAvailableAsSWObject
        {
            get { return BusinessEnums.IsEqualTo(MultisensorType_B, BusinessEnums.MultisensorType.DMS20IR); }
        }
        
        #endregion

        #region Business Variables


        /// <summary>
        /// Reads differently from the other byte settings here. The getter converts `Value` to a
        /// string and maps it through `BusinessEnums.ToMultisensorType` instead of
        /// `Convert.ToByte`. The setter stores the raw byte. Example: setting 5 stores 5, and the
        /// next read passes "5" to `ToMultisensorType`.
        /// </summary>
        [ValteVel(Import = true)]
        public byte MultisensorType_B
        {
            get
            {
                // Used as the result when no backing object exists. This differs from the 0
                // default that every other byte getter in this class falls back to.
                byte type = 0xFF;
                // Without this check the getter would dereference a null backing object.
                if (_MultisensorType_B_BV != null)
                    type = BusinessEnums.ToMultisensorType(Convert.ToString(_MultisensorType_B_BV.Value));

                return type;
            }
            // Writes are dropped, not queued, when no backing object exists, so a later read still
            // returns the 0xFF default.
            set
            {
                if (_MultisensorType_B_BV != null)
                    _MultisensorType_B_BV.Value = value;
            }
        }

        /// <summary>
        /// Only reports that a backing object exists; the stored value may still be None.
        /// </summary>
        public bool MultisensorType_B_IsAvailable
        {
            get { return _MultisensorType_B_BV != null; }
        }

        /// <summary>
        /// Requires both a backing object and a type other than None. The availability test runs
        /// first, so without a backing object the 0xFF fallback value is never compared.
        /// </summary>
        public bool MultisensorType_B_IsAvailableAsSWObject
        {
            get { return MultisensorType_B_IsAvailable && !BusinessEnums.IsEqualTo(MultisensorType_B, BusinessEnums.MultisensorType.None); }
        }

        /// <summary>
        /// Reports `DataAccess.None` when there is no backing object; otherwise passes the backing
        /// object's own permission through unchanged.
        /// </summary>
        public BusinessEnums.DataAccess MultisensorType_B_AccessPermission
        {
            get { return _MultisensorType_B_BV == null ? BusinessEnums.DataAccess.None : _MultisensorType_B_BV.AccessPermission; }
        }


        /// <summary>
        /// Returns 0 when the backing object is absent. `Convert.ToByte` accepts a null `Value` as
        /// 0. It throws for values outside 0 to 255 and for strings that are not numbers.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayConfig_Show_Type
        {
            get
            {
                byte value = 0;
                if (_UCPTdisplayConfig_Show_Type_BV != null)
                    value = Convert.ToByte(_UCPTdisplayConfig_Show_Type_BV.Value);

                return value;
            }
            // The byte is stored as is, with no range check against the values the display
            // accepts.
            set
            {
                if (_UCPTdisplayConfig_Show_Type_BV != null)
                    _UCPTdisplayConfig_Show_Type_BV.Value = value;
            }
        }

        /// <summary>
        /// Callers can use this to tell a real stored 0 from the 0 returned for a missing backing
        /// object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Type_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Type_BV != null; }
        }

        /// <summary>
        /// Mirrors the availability check: no backing object gives `DataAccess.None`.
        /// </summary>
        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Type_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Type_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Type_BV.AccessPermission; }
        }

        /// <summary>
        /// A boolean stored as a byte. The getter returns true only when the byte equals exactly 1,
        /// so a stored 2 reads as false. The setter writes 1 for true and 0 for false via
        /// `Convert.ToByte(bool)`.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Alarm
        {
            get
            {
                // A missing backing object reads as false, the same result as a stored 0.
                if (_UCPTdisplayConfig_Show_Alarm_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Alarm_BV.Value).Equals(1);
            }

            set
            {
                // `Convert.ToByte` turns the boolean into 1 or 0 before storing, keeping the byte
                // encoding the getter expects.
                if (_UCPTdisplayConfig_Show_Alarm_BV != null)
                    _UCPTdisplayConfig_Show_Alarm_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Distinguishes a missing setting from one stored as 0, since both read as false.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Alarm_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Alarm_BV != null; }
        }

        /// <summary>
        /// No backing object means `DataAccess.None`; otherwise the backing object's permission.
        /// </summary>
        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Alarm_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Alarm_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Alarm_BV.AccessPermission; }
        }

        /// <summary>
        /// Same 1/0 byte encoding as `UCPTdisplayConfig_Show_Alarm`: only a stored 1 reads as true,
        /// and an absent backing object reads as false.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Occ
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Occ_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Occ_BV.Value).Equals(1);
            }

            // Ignored when no backing object exists; the property then keeps returning false.
            set
            {
                if (_UCPTdisplayConfig_Show_Occ_BV != null)
                    _UCPTdisplayConfig_Show_Occ_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// True only when a backing object for this flag exists.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Occ_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Occ_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Occ_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Occ_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Occ_BV.AccessPermission; }
        }

        /// <summary>
        /// Byte-backed flag. A stored 1 gives true, and any other value or an absent backing object
        /// gives false. Writing true stores 1, writing false stores 0.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Fan
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Fan_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Fan_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Fan_BV != null)
                    _UCPTdisplayConfig_Show_Fan_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the fan display flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Fan_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Fan_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Fan_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Fan_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Fan_BV.AccessPermission; }
        }

        /// <summary>
        /// Same 1/0 byte encoding as the other display flags. Reads return false and writes are
        /// skipped when the backing object is absent.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Heatcool
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Heatcool_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Heatcool_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Heatcool_BV != null)
                    _UCPTdisplayConfig_Show_Heatcool_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the heat/cool display flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Heatcool_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Heatcool_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Heatcool_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Heatcool_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Heatcool_BV.AccessPermission; }
        }

        /// <summary>
        /// Byte-backed flag read as true only for exactly 1. With no backing object it reads false
        /// and writes are discarded.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Energyholdoff
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Energyholdoff_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Energyholdoff_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Energyholdoff_BV != null)
                    _UCPTdisplayConfig_Show_Energyholdoff_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the energy hold-off display flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Energyholdoff_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Energyholdoff_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Energyholdoff_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Energyholdoff_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Energyholdoff_BV.AccessPermission; }
        }

        /// <summary>
        /// Byte-backed flag read as true only for exactly 1. Writing stores 1 or 0 when a backing
        /// object exists.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Dewpoint
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Dewpoint_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Dewpoint_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Dewpoint_BV != null)
                    _UCPTdisplayConfig_Show_Dewpoint_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the dew point display flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Dewpoint_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Dewpoint_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Dewpoint_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Dewpoint_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Dewpoint_BV.AccessPermission; }
        }

        /// <summary>
        /// Separate `_B` copy of `UCPTdisplayConfig_Show_Type` with its own backing object. It
        /// shares the 0 default and the `Convert.ToByte` behavior on out-of-range values.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayConfig_Show_Type_B
        {
            get
            {
                byte value = 0;
                if (_UCPTdisplayConfig_Show_Type_B_BV != null)
                    value = Convert.ToByte(_UCPTdisplayConfig_Show_Type_B_BV.Value);

                return value;
            }
            // Stores the byte only when the `_B` backing object exists, leaving the unsuffixed
            // setting untouched.
            set
            {
                if (_UCPTdisplayConfig_Show_Type_B_BV != null)
                    _UCPTdisplayConfig_Show_Type_B_BV.Value = value;
            }
        }

        public bool UCPTdisplayConfig_Show_Type_B_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Type_B_BV != null; }
        }

        /// <summary>
        /// `DataAccess.None` when the `_B` backing object is absent.
        /// </summary>
        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Type_B_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Type_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Type_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` alarm flag with its own backing object. It uses the same encoding: exactly 1 reads
        /// true, and true writes 1, false writes 0.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Alarm_B
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Alarm_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Alarm_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Alarm_B_BV != null)
                    _UCPTdisplayConfig_Show_Alarm_B_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Availability of the `_B` alarm flag's backing object, independent of the unsuffixed
        /// alarm flag.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Alarm_B_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Alarm_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Alarm_B_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Alarm_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Alarm_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` occupancy flag; false when absent or when the stored byte is anything but 1.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Occ_B
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Occ_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Occ_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Occ_B_BV != null)
                    _UCPTdisplayConfig_Show_Occ_B_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the `_B` occupancy flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Occ_B_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Occ_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Occ_B_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Occ_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Occ_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` fan flag. Same byte encoding, with writes dropped when there is no backing object.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Fan_B
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Fan_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Fan_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Fan_B_BV != null)
                    _UCPTdisplayConfig_Show_Fan_B_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the `_B` fan flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Fan_B_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Fan_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Fan_B_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Fan_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Fan_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` heat/cool flag; a stored 1 is the only value that reads as true.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Heatcool_B
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Heatcool_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Heatcool_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Heatcool_B_BV != null)
                    _UCPTdisplayConfig_Show_Heatcool_B_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the `_B` heat/cool flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Heatcool_B_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Heatcool_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Heatcool_B_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Heatcool_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Heatcool_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` energy hold-off flag. It reads false without a backing object and stores 1 or 0
        /// otherwise.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Energyholdoff_B
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Energyholdoff_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Energyholdoff_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Energyholdoff_B_BV != null)
                    _UCPTdisplayConfig_Show_Energyholdoff_B_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the `_B` energy hold-off flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Energyholdoff_B_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Energyholdoff_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Energyholdoff_B_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Energyholdoff_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Energyholdoff_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` dew point flag using the same 1/0 byte encoding as the other flags.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Dewpoint_B
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Dewpoint_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTdisplayConfig_Show_Dewpoint_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTdisplayConfig_Show_Dewpoint_B_BV != null)
                    _UCPTdisplayConfig_Show_Dewpoint_B_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the `_B` dew point flag has a backing object.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Dewpoint_B_IsAvailable
        {
            get { return _UCPTdisplayConfig_Show_Dewpoint_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Dewpoint_B_AccessPermission
        {
            get { return _UCPTdisplayConfig_Show_Dewpoint_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayConfig_Show_Dewpoint_B_BV.AccessPermission; }
        }

        /// <summary>
        /// Byte setting with a 0 default when the backing object is absent. Reads go through
        /// `Convert.ToByte`, so a stored value above 255 throws instead of wrapping.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayFormats_Temp_Format
        {
            get
            {
                byte value = 0;
                if (_UCPTdisplayFormats_Temp_Format_BV != null)
                    value = Convert.ToByte(_UCPTdisplayFormats_Temp_Format_BV.Value);

                return value;
            }
            set
            {
                if (_UCPTdisplayFormats_Temp_Format_BV != null)
                    _UCPTdisplayFormats_Temp_Format_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the temperature format setting has a backing object.
        /// </summary>
        public bool UCPTdisplayFormats_Temp_Format_IsAvailable
        {
            get { return _UCPTdisplayFormats_Temp_Format_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Temp_Format_AccessPermission
        {
            get { return _UCPTdisplayFormats_Temp_Format_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayFormats_Temp_Format_BV.AccessPermission; }
        }

        /// <summary>
        /// Byte setting read through `Convert.ToByte`, returning 0 when the backing object is
        /// absent; any byte is accepted on write.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayFormats_Setpt_Mode
        {
            get
            {
                byte value = 0;
                if (_UCPTdisplayFormats_Setpt_Mode_BV != null)
                    value = Convert.ToByte(_UCPTdisplayFormats_Setpt_Mode_BV.Value);

                return value;
            }
            set
            {
                if (_UCPTdisplayFormats_Setpt_Mode_BV != null)
                    _UCPTdisplayFormats_Setpt_Mode_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the setpoint mode setting has a backing object.
        /// </summary>
        public bool UCPTdisplayFormats_Setpt_Mode_IsAvailable
        {
            get { return _UCPTdisplayFormats_Setpt_Mode_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Setpt_Mode_AccessPermission
        {
            get { return _UCPTdisplayFormats_Setpt_Mode_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayFormats_Setpt_Mode_BV.AccessPermission; }
        }

        /// <summary>
        /// The only float settings in this file. The getter uses `Convert.ToSingle` and returns
        /// 0.0f when the backing object is absent. The setter stores the float itself, so a stored
        /// 0.5f reads back as 0.5f.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTdisplayFormats_Temp_Resolution
        {
            get
            {
                if (_UCPTdisplayFormats_Temp_Resolution_BV == null)
                    return 0.0f;

                return Convert.ToSingle(_UCPTdisplayFormats_Temp_Resolution_BV.Value);
            }

            set
            {
                // No rounding or range check is applied before storing.
                if (_UCPTdisplayFormats_Temp_Resolution_BV != null)
                    _UCPTdisplayFormats_Temp_Resolution_BV.Value = value;
            }
        }

        /// <summary>
        /// Separates a real stored 0.0f from the 0.0f returned for a missing backing object.
        /// </summary>
        public bool UCPTdisplayFormats_Temp_Resolution_IsAvailable
        {
            get { return _UCPTdisplayFormats_Temp_Resolution_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Temp_Resolution_AccessPermission
        {
            get { return _UCPTdisplayFormats_Temp_Resolution_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayFormats_Temp_Resolution_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` temperature format with its own backing object; it defaults to 0 when that object
        /// is absent.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayFormats_Temp_Format_B
        {
            get
            {
                byte value = 0;
                if (_UCPTdisplayFormats_Temp_Format_B_BV != null)
                    value = Convert.ToByte(_UCPTdisplayFormats_Temp_Format_B_BV.Value);

                return value;
            }
            set
            {
                if (_UCPTdisplayFormats_Temp_Format_B_BV != null)
                    _UCPTdisplayFormats_Temp_Format_B_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the `_B` temperature format has a backing object.
        /// </summary>
        public bool UCPTdisplayFormats_Temp_Format_B_IsAvailable
        {
            get { return _UCPTdisplayFormats_Temp_Format_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Temp_Format_B_AccessPermission
        {
            get { return _UCPTdisplayFormats_Temp_Format_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayFormats_Temp_Format_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` setpoint mode. It converts with `Convert.ToByte` and defaults to 0.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayFormats_Setpt_Mode_B
        {
            get
            {
                byte value = 0;
                if (_UCPTdisplayFormats_Setpt_Mode_B_BV != null)
                    value = Convert.ToByte(_UCPTdisplayFormats_Setpt_Mode_B_BV.Value);

                return value;
            }
            set
            {
                if (_UCPTdisplayFormats_Setpt_Mode_B_BV != null)
                    _UCPTdisplayFormats_Setpt_Mode_B_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the `_B` setpoint mode has a backing object.
        /// </summary>
        public bool UCPTdisplayFormats_Setpt_Mode_B_IsAvailable
        {
            get { return _UCPTdisplayFormats_Setpt_Mode_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Setpt_Mode_B_AccessPermission
        {
            get { return _UCPTdisplayFormats_Setpt_Mode_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayFormats_Setpt_Mode_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` float resolution. It returns 0.0f without a backing object and stores the float
        /// unchanged otherwise.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTdisplayFormats_Temp_Resolution_B
        {
            get
            {
                if (_UCPTdisplayFormats_Temp_Resolution_B_BV == null)
                    return 0.0f;

                return Convert.ToSingle(_UCPTdisplayFormats_Temp_Resolution_B_BV.Value);
            }

            set
            {
                if (_UCPTdisplayFormats_Temp_Resolution_B_BV != null)
                    _UCPTdisplayFormats_Temp_Resolution_B_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the `_B` resolution has a backing object.
        /// </summary>
        public bool UCPTdisplayFormats_Temp_Resolution_B_IsAvailable
        {
            get { return _UCPTdisplayFormats_Temp_Resolution_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Temp_Resolution_B_AccessPermission
        {
            get { return _UCPTdisplayFormats_Temp_Resolution_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTdisplayFormats_Temp_Resolution_B_BV.AccessPermission; }
        }

        /// <summary>
        /// Menu flag stored as a byte. Exactly 1 reads as true, and writing true or false stores 1
        /// or 0.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTmenuBaseConfig_Show_Stpt_Menu
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Stpt_Menu_BV == null)
                    return false;

                return Convert.ToByte(_UCPTmenuBaseConfig_Show_Stpt_Menu_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTmenuBaseConfig_Show_Stpt_Menu_BV != null)
                    _UCPTmenuBaseConfig_Show_Stpt_Menu_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the setpoint menu flag has a backing object.
        /// </summary>
        public bool UCPTmenuBaseConfig_Show_Stpt_Menu_IsAvailable
        {
            get { return _UCPTmenuBaseConfig_Show_Stpt_Menu_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTmenuBaseConfig_Show_Stpt_Menu_AccessPermission
        {
            get { return _UCPTmenuBaseConfig_Show_Stpt_Menu_BV == null ? BusinessEnums.DataAccess.None : _UCPTmenuBaseConfig_Show_Stpt_Menu_BV.AccessPermission; }
        }

        /// <summary>
        /// Menu flag with the same 1/0 byte encoding; false when no backing object exists.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTmenuBaseConfig_Show_Fan_Menu
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Fan_Menu_BV == null)
                    return false;

                return Convert.ToByte(_UCPTmenuBaseConfig_Show_Fan_Menu_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTmenuBaseConfig_Show_Fan_Menu_BV != null)
                    _UCPTmenuBaseConfig_Show_Fan_Menu_BV.Value = Convert.ToByte(value);
            }
        }

        public bool UCPTmenuBaseConfig_Show_Fan_Menu_IsAvailable
        {
            get { return _UCPTmenuBaseConfig_Show_Fan_Menu_BV != null; }
        }

        /// <summary>
        /// Same null check as the other permission properties, only split over several lines.
        /// </summary>
        public BusinessEnums.DataAccess
            UCPTmenuBaseConfig_Show_Fan_Menu_AccessPermission
        {
            get
            {
                return _UCPTmenuBaseConfig_Show_Fan_Menu_BV == null
                    ? BusinessEnums.DataAccess.None
                    : _UCPTmenuBaseConfig_Show_Fan_Menu_BV.AccessPermission;
            }
        }

        /// <summary>
        /// `_B` setpoint menu flag with its own backing object and the same 1/0 encoding.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTmenuBaseConfig_Show_Stpt_Menu_B
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV != null)
                    _UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV.Value = Convert.ToByte(value);
            }
        }

        /// <summary>
        /// Whether the `_B` setpoint menu flag has a backing object.
        /// </summary>
        public bool UCPTmenuBaseConfig_Show_Stpt_Menu_B_IsAvailable
        {
            get { return _UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTmenuBaseConfig_Show_Stpt_Menu_B_AccessPermission
        {
            get { return _UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV == null ? BusinessEnums.DataAccess.None : _UCPTmenuBaseConfig_Show_Stpt_Menu_B_BV.AccessPermission; }
        }

        /// <summary>
        /// `_B` fan menu flag. It reads false without a backing object and ignores writes in that
        /// case.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTmenuBaseConfig_Show_Fan_Menu_B
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Fan_Menu_B_BV == null)
                    return false;

                return Convert.ToByte(_UCPTmenuBaseConfig_Show_Fan_Menu_B_BV.Value).Equals(1);
            }

            set
            {
                if (_UCPTmenuBaseConfig_Show_Fan_Menu_B_BV != null)
                    _UCPTmenuBaseConfig_Show_Fan_Menu_B_BV.Value = Convert.ToByte(value);
            }
        }

        public bool UCPTmenuBaseConfig_Show_Fan_Menu_B_IsAvailable
        {
            get { return _UCPTmenuBaseConfig_Show_Fan_Menu_B_BV != null; }
        }

        /// <summary>
        /// `DataAccess.None` when the `_B` fan menu backing object is absent, otherwise its stored
        /// permission.
        /// </summary>
        public BusinessEnums.DataAccess
            UCPTmenuBaseConfig_Show_Fan_Menu_B_AccessPermission
        {
            get
            {
                return _UCPTmenuBaseConfig_Show_Fan_Menu_B_BV == null
                    ? BusinessEnums.DataAccess.None
                    : _UCPTmenuBaseConfig_Show_Fan_Menu_B_BV.AccessPermission;
            }
        }
        
        /// <summary>
        /// Multisensor byte setting read with `Convert.ToByte`. Unlike `MultisensorType_B`, it
        /// defaults to 0 rather than 0xFF when the backing object is absent.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTmsConfig_Led_Use
        {
            get
            {
                byte value = 0;
                if (_UCPTmsConfig_Led_Use_BV != null)
                    value = Convert.ToByte(_UCPTmsConfig_Led_Use_BV.Value);

                return value;
            }
            set
            {
                if (_UCPTmsConfig_Led_Use_BV != null)
                    _UCPTmsConfig_Led_Use_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the LED use setting has a backing object.
        /// </summary>
        public bool UCPTmsConfig_Led_Use_IsAvailable
        {
            get { return _UCPTmsConfig_Led_Use_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTmsConfig_Led_Use_AccessPermission
        {
            get { return _UCPTmsConfig_Led_Use_BV == null ? BusinessEnums.DataAccess.None : _UCPTmsConfig_Led_Use_BV.AccessPermission; }
        }

        /// <summary>
        /// Byte code read with `Convert.ToByte` and 0 when absent. No check ties it to the value of
        /// `MultisensorType_B`.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTmsConfig_Ir_Code
        {
            get
            {
                byte value = 0;
                if (_UCPTmsConfig_Ir_Code_BV != null)
                    value = Convert.ToByte(_UCPTmsConfig_Ir_Code_BV.Value);

                return value;
            }
            set
            {
                if (_UCPTmsConfig_Ir_Code_BV != null)
                    _UCPTmsConfig_Ir_Code_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the IR code setting has a backing object.
        /// </summary>
        public bool UCPTmsConfig_Ir_Code_IsAvailable
        {
            get { return _UCPTmsConfig_Ir_Code_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTmsConfig_Ir_Code_AccessPermission
        {
            get { return _UCPTmsConfig_Ir_Code_BV == null ? BusinessEnums.DataAccess.None : _UCPTmsConfig_Ir_Code_BV.AccessPermission; }
        }

        /// <summary>
        /// Byte setting with a 0 default. Writes are stored unchanged when a backing object exists
        /// and dropped otherwise.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTmsConfig_Pir_Treatment
        {
            get
            {
                byte value = 0;
                if (_UCPTmsConfig_Pir_Treatment_BV != null)
                    value = Convert.ToByte(_UCPTmsConfig_Pir_Treatment_BV.Value);

                return value;
            }
            set
            {
                if (_UCPTmsConfig_Pir_Treatment_BV != null)
                    _UCPTmsConfig_Pir_Treatment_BV.Value = value;
            }
        }

        /// <summary>
        /// Whether the PIR treatment setting has a backing object; a false result means reads
        /// return 0 and writes are discarded.
        /// </summary>
        public bool UCPTmsConfig_Pir_Treatment_IsAvailable
        {
            get { return _UCPTmsConfig_Pir_Treatment_BV != null; }
        }

        #endregion
    }
}
