/*
 * Exposes display, menu, multisensor, analog-input, binary-input and maintenance settings as typed
 * properties, each backed by a private _..._BV object whose Value and AccessPermission are read
 * here. Each value getter returns a fixed fallback when its backing object is absent and otherwise
 * converts Value with System.Convert; in that case the setters do nothing. All groups except the
 * maintenance start hour add an IsAvailable test and an AccessPermission that falls back to
 * DataAccess.None. The SWObjects properties at the top, together with the IsAvailableAsSWObject
 * properties below, combine these values and WallModuleType to decide which software objects
 * apply.
 */
using System;

namespace zenneNor.Business
{
    public partial class CylenorDL110ConfigurationBusiness
    {
        #region [ SWObjects ]

        /// <summary>
        /// Decides whether a relative humidity sensor object applies. Either the analog input is
        /// configured as AIT_REL_HUMIDITY, or the wall module is one of the two rH variants,
        /// DWM11rH or DWM21rH. Either source is enough on its own, so a wall module without rH
        /// combined with a humidity analog input still qualifies.
        /// </summary>
        public bool RelativeHumiditySensor_IsAvailableAsSWObject
        {
            get
            {
                // The analog input check runs first. If its backing object is absent, the Io_Type
                // getter hands back 255, which is compared with AIT_REL_HUMIDITY like any stored
                // value before the wall module checks run.
                return BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_REL_HUMIDITY)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM11rH)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM21rH);
            }
        }

        /// <summary>
        /// Any one of six conditions enables the command module: the wall module is DWM11rH, DWM20,
        /// DWM21 or DWM21rH, the multisensor is DMS20IR, or the analog input is configured as
        /// AIT_SETPOINT.
        /// </summary>
        public bool CommandModule_IsAvailableAsSWObject
        {
            get
            {
                // MultisensorType and UCPTanalogInputConfig_Io_Type are read here without their
                // IsAvailable checks. For an absent backing object, the 255 fallback of either
                // getter is what gets compared with DMS20IR or AIT_SETPOINT.
                return BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM11rH)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM20)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM21)
                    || BusinessEnums.IsEqualTo(WallModuleType, BusinessEnums.WallModuleType.DWM21rH)
                    || BusinessEnums.IsEqualTo(MultisensorType, BusinessEnums.MultisensorType.DMS20IR)
                    || BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_SETPOINT);
            }
        }

        /// <summary>
        /// Only the DMS20IR multisensor enables the scene panel. That same type is also one of the
        /// command module conditions, so a DMS20IR configuration makes both objects available
        /// together.
        /// </summary>
        public bool ScenePanel_IsAvailableAsSWObject
        {
            get
            {
                // As in CommandModule_IsAvailableAsSWObject, no availability check comes first, so
                // an absent multisensor object contributes its 255 fallback to this comparison.
                return BusinessEnums.IsEqualTo(MultisensorType, BusinessEnums.MultisensorType.DMS20IR);
            }
        }
        #endregion

        #region [imports and exports]

        #region [imports and exports MultisensorType]

        /// <summary>
        /// The getter turns the stored value into text and maps it with
        /// BusinessEnums.ToMultisensorType, while the setter stores the given byte as is. A byte
        /// written here is therefore read back only after that mapping, not directly.
        /// </summary>
        [ValteVel(Import = true)]
        public byte MultisensorType
        {
            get
            {
                // When the backing object is absent, 255 is returned without calling
                // ToMultisensorType. MultisensorType_IsAvailableAsSWObject tests availability
                // first, so this fallback never reaches its None comparison, but the SWObjects
                // properties above do see it.
                byte ret = 255;
                if (_MultisensorType_BV != null)
                {
                    // Convert.ToString turns whatever object Value holds into text before the
                    // mapping; a stored byte 3, for example, reaches ToMultisensorType as "3".
                    ret = BusinessEnums.ToMultisensorType(Convert.ToString(_MultisensorType_BV.Value));
                }
                return ret;
            }
            set
            {
                if (_MultisensorType_BV != null)
                {
                    // The raw byte goes straight into the backing object with no mapping or range
                    // check. The symmetric conversion happens only on the read path.
                    _MultisensorType_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Reports only whether the backing object exists; the stored value is not inspected, so a
        /// stored None still counts as available here.
        /// </summary>
        public bool MultisensorType_IsAvailable
        {
            get
            {
                return _MultisensorType_BV != null; ;
            }
        }

        /// <summary>
        /// Requires both an existing backing object and a type other than None. The &amp;&amp;
        /// short-circuit means an absent object returns false before MultisensorType is read,
        /// keeping the 255 fallback out of the None comparison.
        /// </summary>
        public bool MultisensorType_IsAvailableAsSWObject
        {
            get
            {
                return MultisensorType_IsAvailable && !BusinessEnums.IsEqualTo(MultisensorType, BusinessEnums.MultisensorType.None);
            }
        }

        /// <summary>
        /// The permission belongs to the backing object. Without that object, DataAccess.None is
        /// reported instead of reading a permission.
        /// </summary>
        public BusinessEnums.DataAccess MultisensorType_AccessPermission
        {
            get
            {
                if (_MultisensorType_BV != null) { return _MultisensorType_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports MultisensorType]

        #region [imports and exports UCPTdisplayConfig_Show_Type]

        /// <summary>
        /// Converts the stored value with Convert.ToByte on read and stores the given byte
        /// unchanged on write. A stored number outside 0–255 makes Convert.ToByte throw an
        /// OverflowException rather than wrap around.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayConfig_Show_Type
        {
            get
            {
                byte ret = 0; //OFF is default Empty
                if (_UCPTdisplayConfig_Show_Type_BV != null)
                {
                    ret = Convert.ToByte(_UCPTdisplayConfig_Show_Type_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTdisplayConfig_Show_Type_BV != null)
                {
                    _UCPTdisplayConfig_Show_Type_BV.Value = value;
                }
            }
        }

        /// <summary>
        /// Tests the backing field directly. Callers need this to tell an absent setting from a
        /// stored 0, since 0 is also the getter's fallback.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Type_IsAvailable
        {
            get
            {
                return _UCPTdisplayConfig_Show_Type_BV != null; ;
            }
        }

        /// <summary>
        /// Guards the same null case as the value accessors and reports DataAccess.None for it
        /// instead of reading a permission.
        /// </summary>
        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Type_AccessPermission
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Type_BV != null) { return _UCPTdisplayConfig_Show_Type_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayConfig_Show_Type]

        #region [imports and exports UCPTdisplayConfig_Show_Alarm]

        /// <summary>
        /// The flag is kept as a byte. Reading yields true only for exactly 1, so a stored 2 reads
        /// as false. Writing stores Convert.ToByte(true) = 1 or Convert.ToByte(false) = 0, so a
        /// write followed by a read returns the same bool.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Alarm
        {
            get
            {
                // Returns before touching Value, so Convert.ToByte is never reached when the
                // backing object is absent.
                if (_UCPTdisplayConfig_Show_Alarm_BV == null) { return false; }

                return Convert.ToByte(_UCPTdisplayConfig_Show_Alarm_BV.Value).Equals(0x01);
            }
            set
            {
                if (_UCPTdisplayConfig_Show_Alarm_BV != null)
                {
                    _UCPTdisplayConfig_Show_Alarm_BV.Value = Convert.ToByte(value);
                }
            }
        }

        /// <summary>
        /// The getter reports false both for an absent object and for a stored 0; only this
        /// property separates the two cases.
        /// </summary>
        public bool UCPTdisplayConfig_Show_Alarm_IsAvailable
        {
            get
            {
                return _UCPTdisplayConfig_Show_Alarm_BV != null; ;
            }
        }

        /// <summary>
        /// The permission is read from the backing object, not from the bool view of it, so it does
        /// not change with the flag's value.
        /// </summary>
        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Alarm_AccessPermission
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Alarm_BV != null) { return _UCPTdisplayConfig_Show_Alarm_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayConfig_Show_Alarm]

        #region [imports and exports UCPTdisplayConfig_Show_Occ]

        /// <summary>
        /// Uses the same 0/1 byte encoding as the alarm flag. Only a stored 1 reads as true, and
        /// writes store 1 or 0.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Occ
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Occ_BV == null) { return false; }

                return Convert.ToByte(_UCPTdisplayConfig_Show_Occ_BV.Value).Equals(0x01);
            }
            // A write to an absent backing object is dropped without notice; check
            // UCPTdisplayConfig_Show_Occ_IsAvailable first if the write must take effect.
            set
            {
                if (_UCPTdisplayConfig_Show_Occ_BV != null)
                {
                    _UCPTdisplayConfig_Show_Occ_BV.Value = Convert.ToByte(value);
                }
            }
        }

        public bool UCPTdisplayConfig_Show_Occ_IsAvailable
        {
            get
            {
                return _UCPTdisplayConfig_Show_Occ_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Occ_AccessPermission
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Occ_BV != null) { return _UCPTdisplayConfig_Show_Occ_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayConfig_Show_Occ]

        #region [imports and exports UCPTdisplayConfig_Show_Fan]

        /// <summary>
        /// Same byte encoding as the other display flags. For example, a stored 0 and a stored 5
        /// both read as false, and only 1 reads as true.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Fan
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Fan_BV == null) { return false; }

                return Convert.ToByte(_UCPTdisplayConfig_Show_Fan_BV.Value).Equals(0x01);
            }
            set
            {
                if (_UCPTdisplayConfig_Show_Fan_BV != null)
                {
                    _UCPTdisplayConfig_Show_Fan_BV.Value = Convert.ToByte(value);
                }
            }
        }

        public bool UCPTdisplayConfig_Show_Fan_IsAvailable
        {
            get
            {
                return _UCPTdisplayConfig_Show_Fan_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Fan_AccessPermission
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Fan_BV != null) { return _UCPTdisplayConfig_Show_Fan_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayConfig_Show_Fan]

        #region [imports and exports UCPTdisplayConfig_Show_Heatcool]

        /// <summary>
        /// Stored as 1 or 0 like the other display flags. An absent backing object reads as false
        /// and ignores writes.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Heatcool
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Heatcool_BV == null) { return false; }

                return Convert.ToByte(_UCPTdisplayConfig_Show_Heatcool_BV.Value).Equals(0x01);
            }
            set
            {
                if (_UCPTdisplayConfig_Show_Heatcool_BV != null)
                {
                    _UCPTdisplayConfig_Show_Heatcool_BV.Value = Convert.ToByte(value);
                }
            }
        }

        public bool UCPTdisplayConfig_Show_Heatcool_IsAvailable
        {
            get
            {
                return _UCPTdisplayConfig_Show_Heatcool_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Heatcool_AccessPermission
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Heatcool_BV != null) { return _UCPTdisplayConfig_Show_Heatcool_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayConfig_Show_Heatcool]

        #region [imports and exports UCPTdisplayConfig_Show_Energyholdoff]

        /// <summary>
        /// Follows the same 0/1 byte convention. Values other than 1 that reach the backing object
        /// from elsewhere all read back as false.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Energyholdoff
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Energyholdoff_BV == null) { return false; }

                return Convert.ToByte(_UCPTdisplayConfig_Show_Energyholdoff_BV.Value).Equals(0x01);
            }
            set
            {
                if (_UCPTdisplayConfig_Show_Energyholdoff_BV != null)
                {
                    _UCPTdisplayConfig_Show_Energyholdoff_BV.Value = Convert.ToByte(value);
                }
            }
        }

        public bool UCPTdisplayConfig_Show_Energyholdoff_IsAvailable
        {
            get
            {
                return _UCPTdisplayConfig_Show_Energyholdoff_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Energyholdoff_AccessPermission
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Energyholdoff_BV != null) { return _UCPTdisplayConfig_Show_Energyholdoff_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayConfig_Show_Energyholdoff]

        #region [imports and exports UCPTdisplayConfig_Show_Dewpoint]

        /// <summary>
        /// Same 0/1 byte flag pattern. The getter returns false for an absent object before
        /// Convert.ToByte runs.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTdisplayConfig_Show_Dewpoint
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Dewpoint_BV == null) { return false; }

                return Convert.ToByte(_UCPTdisplayConfig_Show_Dewpoint_BV.Value).Equals(0x01);
            }
            set
            {
                if (_UCPTdisplayConfig_Show_Dewpoint_BV != null)
                {
                    _UCPTdisplayConfig_Show_Dewpoint_BV.Value = Convert.ToByte(value);
                }
            }
        }

        public bool UCPTdisplayConfig_Show_Dewpoint_IsAvailable
        {
            get
            {
                return _UCPTdisplayConfig_Show_Dewpoint_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayConfig_Show_Dewpoint_AccessPermission
        {
            get
            {
                if (_UCPTdisplayConfig_Show_Dewpoint_BV != null) { return _UCPTdisplayConfig_Show_Dewpoint_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayConfig_Show_Dewpoint]

        #region [imports and exports UCPTdisplayFormats_Temp_Format]

        /// <summary>
        /// Read through Convert.ToByte and written unchanged. Nothing here limits the byte to the
        /// formats the device accepts, so any value from 0 to 255 passes through.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayFormats_Temp_Format
        {
            get
            {
                byte ret = 0; // Initialize to Celsius because it's most wide
                if (_UCPTdisplayFormats_Temp_Format_BV != null)
                {
                    ret = Convert.ToByte(_UCPTdisplayFormats_Temp_Format_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTdisplayFormats_Temp_Format_BV != null)
                {
                    _UCPTdisplayFormats_Temp_Format_BV.Value = value;
                }
            }
        }

        public bool UCPTdisplayFormats_Temp_Format_IsAvailable
        {
            get
            {
                return _UCPTdisplayFormats_Temp_Format_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Temp_Format_AccessPermission
        {
            get
            {
                if (_UCPTdisplayFormats_Temp_Format_BV != null) { return _UCPTdisplayFormats_Temp_Format_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayFormats_Temp_Format]

        #region [imports and exports UCPTdisplayFormats_Setpt_Mode]

        /// <summary>
        /// Same byte pattern as the temperature format. An absent backing object yields 0 and drops
        /// writes.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTdisplayFormats_Setpt_Mode
        {
            get
            {
                byte ret = 0; // Temperature is default Empty
                if (_UCPTdisplayFormats_Setpt_Mode_BV != null)
                {
                    ret = Convert.ToByte(_UCPTdisplayFormats_Setpt_Mode_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTdisplayFormats_Setpt_Mode_BV != null)
                {
                    _UCPTdisplayFormats_Setpt_Mode_BV.Value = value;
                }
            }
        }

        public bool UCPTdisplayFormats_Setpt_Mode_IsAvailable
        {
            get
            {
                return _UCPTdisplayFormats_Setpt_Mode_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Setpt_Mode_AccessPermission
        {
            get
            {
                if (_UCPTdisplayFormats_Setpt_Mode_BV != null) { return _UCPTdisplayFormats_Setpt_Mode_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayFormats_Setpt_Mode]

        #region [imports and exports UCPTdisplayFormats_Temp_Resolution]

        /// <summary>
        /// Read through Convert.ToSingle, so a stored integer such as 5 reads back as 5.0F. The
        /// float given to the setter is stored without conversion or rounding.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTdisplayFormats_Temp_Resolution
        {
            get
            {
                // The 0F fallback looks the same as a stored zero resolution;
                // UCPTdisplayFormats_Temp_Resolution_IsAvailable tells them apart.
                if (_UCPTdisplayFormats_Temp_Resolution_BV == null) { return 0F; }

                return Convert.ToSingle(_UCPTdisplayFormats_Temp_Resolution_BV.Value);
            }
            set
            {
                if (_UCPTdisplayFormats_Temp_Resolution_BV != null)
                {
                    _UCPTdisplayFormats_Temp_Resolution_BV.Value = value;
                }
            }
        }

        public bool UCPTdisplayFormats_Temp_Resolution_IsAvailable
        {
            get
            {
                return _UCPTdisplayFormats_Temp_Resolution_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTdisplayFormats_Temp_Resolution_AccessPermission
        {
            get
            {
                if (_UCPTdisplayFormats_Temp_Resolution_BV != null) { return _UCPTdisplayFormats_Temp_Resolution_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTdisplayFormats_Temp_Resolution]

        #region [imports and exports UCPTmenuBaseConfig_Show_Stpt_Menu]

        /// <summary>
        /// Uses the same 0/1 byte encoding as the display flags, with true only for a stored 1.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTmenuBaseConfig_Show_Stpt_Menu
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Stpt_Menu_BV == null) { return false; }

                return Convert.ToByte(_UCPTmenuBaseConfig_Show_Stpt_Menu_BV.Value).Equals(0x01);
            }
            set
            {
                if (_UCPTmenuBaseConfig_Show_Stpt_Menu_BV != null)
                {
                    _UCPTmenuBaseConfig_Show_Stpt_Menu_BV.Value = Convert.ToByte(value);
                }
            }
        }

        public bool UCPTmenuBaseConfig_Show_Stpt_Menu_IsAvailable
        {
            get
            {
                return _UCPTmenuBaseConfig_Show_Stpt_Menu_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTmenuBaseConfig_Show_Stpt_Menu_AccessPermission
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Stpt_Menu_BV != null) { return _UCPTmenuBaseConfig_Show_Stpt_Menu_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTmenuBaseConfig_Show_Stpt_Menu]

        #region [imports and exports UCPTmenuBaseConfig_Show_Fan_Menu]

        /// <summary>
        /// Same 0/1 byte flag pattern as the setpoint menu flag, with its own backing object, so
        /// either menu can be present without the other.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTmenuBaseConfig_Show_Fan_Menu
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Fan_Menu_BV == null) { return false; }

                return Convert.ToByte(_UCPTmenuBaseConfig_Show_Fan_Menu_BV.Value).Equals(0x01);
            }
            set
            {
                if (_UCPTmenuBaseConfig_Show_Fan_Menu_BV != null)
                {
                    _UCPTmenuBaseConfig_Show_Fan_Menu_BV.Value = Convert.ToByte(value);
                }
            }
        }

        public bool UCPTmenuBaseConfig_Show_Fan_Menu_IsAvailable
        {
            get
            {
                return _UCPTmenuBaseConfig_Show_Fan_Menu_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTmenuBaseConfig_Show_Fan_Menu_AccessPermission
        {
            get
            {
                if (_UCPTmenuBaseConfig_Show_Fan_Menu_BV != null) { return _UCPTmenuBaseConfig_Show_Fan_Menu_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTmenuBaseConfig_Show_Fan_Menu]

        #region [imports and exports UCPTmsConfig_Led_Use]

        /// <summary>
        /// Plain byte pass-through: Convert.ToByte on read, and the unchanged byte on write.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTmsConfig_Led_Use
        {
            get
            {
                byte ret = 0; // Default value is None
                if (_UCPTmsConfig_Led_Use_BV != null)
                {
                    ret = Convert.ToByte(_UCPTmsConfig_Led_Use_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTmsConfig_Led_Use_BV != null)
                {
                    _UCPTmsConfig_Led_Use_BV.Value = value;
                }
            }
        }

        public bool UCPTmsConfig_Led_Use_IsAvailable
        {
            get
            {
                return _UCPTmsConfig_Led_Use_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTmsConfig_Led_Use_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Led_Use_BV != null) { return _UCPTmsConfig_Led_Use_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTmsConfig_Led_Use]

        #region [imports and exports UCPTmsConfig_Ir_Code]

        /// <summary>
        /// Byte pass-through like UCPTmsConfig_Led_Use, with 0 as the fallback when absent.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTmsConfig_Ir_Code
        {
            get
            {
                byte ret = 0; // Default value is None
                if (_UCPTmsConfig_Ir_Code_BV != null)
                {
                    ret = Convert.ToByte(_UCPTmsConfig_Ir_Code_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTmsConfig_Ir_Code_BV != null)
                {
                    _UCPTmsConfig_Ir_Code_BV.Value = value;
                }
            }
        }

        public bool UCPTmsConfig_Ir_Code_IsAvailable
        {
            get
            {
                return _UCPTmsConfig_Ir_Code_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTmsConfig_Ir_Code_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Ir_Code_BV != null) { return _UCPTmsConfig_Ir_Code_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTmsConfig_Ir_Code]

        #region [imports and exports UCPTmsConfig_Pir_Treatment]

        /// <summary>
        /// Byte pass-through. The stored byte is neither checked nor mapped on either path.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTmsConfig_Pir_Treatment
        {
            get
            {
                byte ret = 0; // Immediate is default Empty
                if (_UCPTmsConfig_Pir_Treatment_BV != null)
                {
                    ret = Convert.ToByte(_UCPTmsConfig_Pir_Treatment_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTmsConfig_Pir_Treatment_BV != null)
                {
                    _UCPTmsConfig_Pir_Treatment_BV.Value = value;
                }
            }
        }

        public bool UCPTmsConfig_Pir_Treatment_IsAvailable
        {
            get
            {
                return _UCPTmsConfig_Pir_Treatment_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTmsConfig_Pir_Treatment_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Pir_Treatment_BV != null) { return _UCPTmsConfig_Pir_Treatment_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTmsConfig_Pir_Treatment]

        #region [imports and exports UCPTmsConfig_Pir_Threshold]

        /// <summary>
        /// Byte pass-through with a 0 fallback. A threshold of 0 and an absent object read the
        /// same, so use the matching IsAvailable property to tell them apart.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTmsConfig_Pir_Threshold
        {
            get
            {
                byte ret = 0; // Default value is None
                if (_UCPTmsConfig_Pir_Threshold_BV != null)
                {
                    ret = Convert.ToByte(_UCPTmsConfig_Pir_Threshold_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTmsConfig_Pir_Threshold_BV != null)
                {
                    _UCPTmsConfig_Pir_Threshold_BV.Value = value;
                }
            }
        }

        public bool UCPTmsConfig_Pir_Threshold_IsAvailable
        {
            get
            {
                return _UCPTmsConfig_Pir_Threshold_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTmsConfig_Pir_Threshold_AccessPermission
        {
            get
            {
                if (_UCPTmsConfig_Pir_Threshold_BV != null) { return _UCPTmsConfig_Pir_Threshold_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTmsConfig_Pir_Threshold]

        #region [imports and exports UCPTanalogInputConfig_Io_Type]   

        /// <summary>
        /// Read as a plain byte via Convert.ToByte, but written through
        /// BaseLNSEnums.ToAnalog_Input_Type_T. The backing object holds whatever that call returns
        /// for the byte, and the read path turns it back into a byte for the comparisons in this
        /// class.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTanalogInputConfig_Io_Type
        {
            get
            {
                // 255 is returned when the backing object is absent.
                // RelativeHumiditySensor_IsAvailableAsSWObject and
                // CommandModule_IsAvailableAsSWObject compare this value without an availability
                // check; UCPTanalogInputConfig_Io_Type_IsAvailableAsSWObject checks availability
                // first.
                byte ret = 255;
                if (_UCPTanalogInputConfig_Io_Type_BV != null)
                {
                    ret = Convert.ToByte(_UCPTanalogInputConfig_Io_Type_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTanalogInputConfig_Io_Type_BV != null)
                {
                    _UCPTanalogInputConfig_Io_Type_BV.Value = BaseLNSEnums.ToAnalog_Input_Type_T(value);
                }
            }
        }

        public bool UCPTanalogInputConfig_Io_Type_IsAvailable
        {
            get
            {
                return _UCPTanalogInputConfig_Io_Type_BV != null; ;
            }
        }

        /// <summary>
        /// True only for an existing object whose type is AIT_AIR_QUALITY. A humidity or setpoint
        /// configuration instead feeds RelativeHumiditySensor_IsAvailableAsSWObject or
        /// CommandModule_IsAvailableAsSWObject.
        /// </summary>
        public bool UCPTanalogInputConfig_Io_Type_IsAvailableAsSWObject
        {
            get
            {
                return UCPTanalogInputConfig_Io_Type_IsAvailable
                    && BaseLNSEnums.IsEqualTo(UCPTanalogInputConfig_Io_Type, BaseLNSEnums.Analog_Input_Type_T.AIT_AIR_QUALITY);
            }
        }


        /// <summary>
        /// Tests the backing field directly rather than through
        /// UCPTanalogInputConfig_Io_Type_IsAvailable; both give the same answer.
        /// </summary>
        public BusinessEnums.DataAccess UCPTanalogInputConfig_Io_Type_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Io_Type_BV != null) { return _UCPTanalogInputConfig_Io_Type_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTanalogInputConfig_Io_Type]

        #region [imports and exports UCPTanalogInputConfig_Io_Range]

        /// <summary>
        /// Byte pass-through with a 0 fallback. Unlike the type above, the write path stores the
        /// byte without any conversion.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTanalogInputConfig_Io_Range
        {
            get
            {
                byte ret = 0; // Default value is None
                if (_UCPTanalogInputConfig_Io_Range_BV != null)
                {
                    ret = Convert.ToByte(_UCPTanalogInputConfig_Io_Range_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTanalogInputConfig_Io_Range_BV != null)
                {
                    _UCPTanalogInputConfig_Io_Range_BV.Value = value;
                }
            }
        }

        public bool UCPTanalogInputConfig_Io_Range_IsAvailable
        {
            get
            {
                return _UCPTanalogInputConfig_Io_Range_BV != null; ;
            }
        }

        public BusinessEnums.DataAccess UCPTanalogInputConfig_Io_Range_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Io_Range_BV != null) { return _UCPTanalogInputConfig_Io_Range_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTanalogInputConfig_Io_Range]

        #region [imports and exports UCPTanalogInputConfig_Min_Value]

        /// <summary>
        /// Reads pass the stored float through CalcAnalogInputConfigValue with true, and writes
        /// pass the new value through it with false. Because the two paths use opposite flags, any
        /// change to that helper has to be weighed on both sides, or a value written and read back
        /// changes.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTanalogInputConfig_Min_Value
        {
            get
            {
                // When the backing object is absent, 0 is returned without calling the helper.
                float ret = 0;
                if (_UCPTanalogInputConfig_Min_Value_BV != null)
                {
                    // Convert.ToSingle runs before the helper, so the stored value must be numeric
                    // or convertible to float.
                    ret = CalcAnalogInputConfigValue(Convert.ToSingle(_UCPTanalogInputConfig_Min_Value_BV.Value), true);
                }
                return ret;
            }
            set
            {
                if (_UCPTanalogInputConfig_Min_Value_BV != null)
                {
                    _UCPTanalogInputConfig_Min_Value_BV.Value = CalcAnalogInputConfigValue(value, false);
                }
            }
        }

        public bool UCPTanalogInputConfig_Min_Value_IsAvailable
        {
            get
            {
                return _UCPTanalogInputConfig_Min_Value_BV != null; ;
            }
        }

        /// <summary>
        /// The lower bound is taken straight from the backing object, with 0 when it is absent, and
        /// is not passed through CalcAnalogInputConfigValue.
        /// </summary>
        public Single UCPTanalogInputConfig_Min_Value_MinValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null) { return 0; }
                return _UCPTanalogInputConfig_Min_Value_BV.MinValue;
            }
        }

        /// <summary>
        /// The upper bound is read with the true flag like the value itself, so both pass through
        /// the same read conversion.
        /// </summary>
        public Single UCPTanalogInputConfig_Min_Value_MaxValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null) { return 0; }
                return CalcAnalogInputConfigValue(_UCPTanalogInputConfig_Min_Value_BV.MaxValue, true);
            }
            set
            {
                // With no backing object, the new bound is dropped. Otherwise it is converted with
                // the false flag and handed to ChangeMaxValue together with 0F.
                if (_UCPTanalogInputConfig_Min_Value_BV == null) { return; }

                _UCPTanalogInputConfig_Min_Value_BV.ChangeMaxValue(CalcAnalogInputConfigValue(value, false), 0F);
            }
        }

        /// <summary>
        /// Returned as stored, with 0 when the backing object is absent.
        /// </summary>
        public Single UCPTanalogInputConfig_Min_Value_NullValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null) { return 0; }
                return _UCPTanalogInputConfig_Min_Value_BV.NullValue;
            }
        }

        /// <summary>
        /// When the backing object is absent, the step reads as 1, not 0. Otherwise the stored step
        /// is returned without conversion.
        /// </summary>
        public Single UCPTanalogInputConfig_Min_Value_Step
        {
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV == null) { return 1; }
                return _UCPTanalogInputConfig_Min_Value_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTanalogInputConfig_Min_Value_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Min_Value_BV != null) { return _UCPTanalogInputConfig_Min_Value_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTanalogInputConfig_Min_Value]

        #region [imports and exports UCPTanalogInputConfig_Max_Value]

        /// <summary>
        /// Same structure as UCPTanalogInputConfig_Min_Value, but on its own backing object. Its
        /// reads use CalcAnalogInputConfigValue with true, its writes use false, and the fallback
        /// is 0.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTanalogInputConfig_Max_Value
        {
            get
            {
                float ret = 0;
                if (_UCPTanalogInputConfig_Max_Value_BV != null)
                {
                    ret = CalcAnalogInputConfigValue(Convert.ToSingle(_UCPTanalogInputConfig_Max_Value_BV.Value), true);
                }
                return ret;
            }
            set
            {
                if (_UCPTanalogInputConfig_Max_Value_BV != null)
                {
                    // Converted with the false flag before storing, matching the true flag used by
                    // the getter.
                    _UCPTanalogInputConfig_Max_Value_BV.Value = CalcAnalogInputConfigValue(value, false);
                }
            }
        }

        public bool UCPTanalogInputConfig_Max_Value_IsAvailable
        {
            get
            {
                return _UCPTanalogInputConfig_Max_Value_BV != null; ;
            }
        }

        public Single UCPTanalogInputConfig_Max_Value_MinValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null) { return 0; }
                return _UCPTanalogInputConfig_Max_Value_BV.MinValue;
            }
        }

        /// <summary>
        /// This bound belongs to the maximum value's backing object and is set separately from the
        /// minimum value's bound, through its own setter.
        /// </summary>
        public Single UCPTanalogInputConfig_Max_Value_MaxValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null) { return 0; }
                return CalcAnalogInputConfigValue(_UCPTanalogInputConfig_Max_Value_BV.MaxValue, true);
            }
            set
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null) { return; }

                // Converted with the false flag and passed to ChangeMaxValue with 0F as the second
                // argument, as in the minimum value's bound setter.
                _UCPTanalogInputConfig_Max_Value_BV.ChangeMaxValue(CalcAnalogInputConfigValue(value, false), 0F);
            }
        }

        public Single UCPTanalogInputConfig_Max_Value_NullValue
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null) { return 0; }
                return _UCPTanalogInputConfig_Max_Value_BV.NullValue;
            }
        }

        /// <summary>
        /// Falls back to 1 when absent, like the minimum value's step.
        /// </summary>
        public Single UCPTanalogInputConfig_Max_Value_Step
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV == null) { return 1; }
                return _UCPTanalogInputConfig_Max_Value_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTanalogInputConfig_Max_Value_AccessPermission
        {
            get
            {
                if (_UCPTanalogInputConfig_Max_Value_BV != null) { return _UCPTanalogInputConfig_Max_Value_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTanalogInputConfig_Max_Value]

        #region [imports and exports UCPTbinaryInputConfig1]  
  
        /// <summary>
        /// 255 serves both as the fallback for an absent object and as the value that
        /// UCPTbinaryInputConfig1_IsAvailableAsSWObject treats as not in use.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTbinaryInputConfig1
        {
            get
            {
                byte ret = 255;
                if (_UCPTbinaryInputConfig1_BV != null)
                {
                    ret = Convert.ToByte(_UCPTbinaryInputConfig1_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTbinaryInputConfig1_BV != null)
                {
                    // Stored unchanged. Writing 255 makes the IsAvailableAsSWObject check below
                    // return false.
                    _UCPTbinaryInputConfig1_BV.Value = value;
                }
            }
        }

        public bool UCPTbinaryInputConfig1_IsAvailable
        {
            get
            {
                return _UCPTbinaryInputConfig1_BV != null; ;
            }
        }

        /// <summary>
        /// Traced cases: a stored 2 gives true, a stored 255 gives false, and an absent object
        /// gives false without the value being read, because availability is checked first.
        /// </summary>
        public bool UCPTbinaryInputConfig1_IsAvailableAsSWObject
        {
            get
            {
                if (UCPTbinaryInputConfig1_IsAvailable)
                {
                    return !UCPTbinaryInputConfig1.Equals((byte)255);
                }
                return false;
            }
        }

        public BusinessEnums.DataAccess UCPTbinaryInputConfig1_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig1_BV != null) { return _UCPTbinaryInputConfig1_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTbinaryInputConfig1]

        #region [imports and exports UCPTbinaryInputConfig2]

        /// <summary>
        /// Same 255 convention as the first binary input, on a separate backing object, so each
        /// input can be configured independently.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTbinaryInputConfig2
        {
            get
            {
                byte ret = 255;
                if (_UCPTbinaryInputConfig2_BV != null)
                {
                    ret = Convert.ToByte(_UCPTbinaryInputConfig2_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTbinaryInputConfig2_BV != null)
                {
                    _UCPTbinaryInputConfig2_BV.Value = value;
                }
            }
        }

        public bool UCPTbinaryInputConfig2_IsAvailable
        {
            get
            {
                return _UCPTbinaryInputConfig2_BV != null; ;
            }
        }

        /// <summary>
        /// False when the object is absent or holds 255, true for any other byte; for example, a
        /// stored 0 yields true.
        /// </summary>
        public bool UCPTbinaryInputConfig2_IsAvailableAsSWObject
        {
            get
            {
                if (UCPTbinaryInputConfig2_IsAvailable)
                {
                    return !UCPTbinaryInputConfig2.Equals((byte)255);
                }
                return false;
            }
        }

        public BusinessEnums.DataAccess UCPTbinaryInputConfig2_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig2_BV != null) { return _UCPTbinaryInputConfig2_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTbinaryInputConfig2]

        #region [imports and exports UCPTbinaryInputConfig3]

        /// <summary>
        /// Third binary input. Same byte pass-through, with 255 as the fallback and as the value
        /// that marks the input as unused.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTbinaryInputConfig3
        {
            get
            {
                byte ret = 255;
                if (_UCPTbinaryInputConfig3_BV != null)
                {
                    ret = Convert.ToByte(_UCPTbinaryInputConfig3_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTbinaryInputConfig3_BV != null)
                {
                    _UCPTbinaryInputConfig3_BV.Value = value;
                }
            }
        }

        public bool UCPTbinaryInputConfig3_IsAvailable
        {
            get
            {
                return _UCPTbinaryInputConfig3_BV != null; ;
            }
        }

        /// <summary>
        /// Checks availability before reading, so the 255 fallback and a stored 255 both lead to
        /// false.
        /// </summary>
        public bool UCPTbinaryInputConfig3_IsAvailableAsSWObject
        {
            get
            {
                if (UCPTbinaryInputConfig3_IsAvailable)
                {
                    return !UCPTbinaryInputConfig3.Equals((byte)255);
                }
                return false;
            }
        }

        public BusinessEnums.DataAccess UCPTbinaryInputConfig3_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig3_BV != null) { return _UCPTbinaryInputConfig3_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTbinaryInputConfig3]

        #region [imports and exports UCPTbinaryInputConfig4]

        /// <summary>
        /// Fourth binary input. It follows the same pattern as the first three, with its own
        /// backing object.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTbinaryInputConfig4
        {
            get
            {
                byte ret = 255;
                if (_UCPTbinaryInputConfig4_BV != null)
                {
                    ret = Convert.ToByte(_UCPTbinaryInputConfig4_BV.Value);
                }
                return ret;
            }
            set
            {
                if (_UCPTbinaryInputConfig4_BV != null)
                {
                    _UCPTbinaryInputConfig4_BV.Value = value;
                }
            }
        }

        public bool UCPTbinaryInputConfig4_IsAvailable
        {
            get
            {
                return _UCPTbinaryInputConfig4_BV != null; ;
            }
        }

        /// <summary>
        /// Returns true only when the backing object exists and its byte is not 255.
        /// </summary>
        public bool UCPTbinaryInputConfig4_IsAvailableAsSWObject
        {
            get
            {
                if (UCPTbinaryInputConfig4_IsAvailable)
                {
                    return !UCPTbinaryInputConfig4.Equals((byte)255);
                }
                return false;
            }
        }

        public BusinessEnums.DataAccess UCPTbinaryInputConfig4_AccessPermission
        {
            get
            {
                if (_UCPTbinaryInputConfig4_BV != null) { return _UCPTbinaryInputConfig4_BV.AccessPermission; }
                return BusinessEnums.DataAccess.None;
            }
        }

        #endregion //[imports and exports UCPTbinaryInputConfig4]

        #region [imports and exports UCPTmaintTimeSpan__Start_Hour]

        /// <summary>
        /// Read with Convert.ToInt32 and written as the given int. Only a getter and setter are
        /// defined for this setting, so an absent backing object and a stored hour of 0 both read
        /// as 0.
        /// </summary>
        [ValteVel(Import = true)]
        public int UCPTmaintTimeSpan__Start_Hour
        {
            get
            {
                if (_UCPTmaintTimeSpan__Start_Hour_BV == null) { return 0; }

                return Convert.ToInt32(_UCPTmaintTimeSpan__Start_Hour_BV.Value);
            }
            set
            {
                if (_UCPTmaintTimeSpan__Start_Hour_BV != null)
                {
                    // The int is stored without any range check, so values outside the hours of a
                    // day reach the backing object unchanged.
                    _UCPTmaintTimeSpan__Start_Hour_BV.Value = value;
                }
            }
        }


        #endregion //[imports and exports UCPTmaintTimeSpan__Start_Hour]

        #endregion  //[imports and exports]
    }
}
