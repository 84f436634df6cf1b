/*
 * Exposes an occupancy controller's configuration properties, read through an LNS session, as
 * typed properties. It checks them against their ranges and a function profile, and writes them
 * back in one transaction. Get builds an instance; for the LNS tech type, FetchLNS loads two
 * device-level values, then FetchLNS_NVsCPs loads single values and two-element value lists for
 * each network-variable group, and finally the program ID is kept as the filter and the configured
 * function is checked once. The entity properties wrap backing BaseValue fields, and most of them
 * fall back to a default when the field is null. IsValid runs CheckRules to rebuild BrokenRules,
 * while Save runs SaveLNSEntities inside a transaction and collects the saved entities in
 * EntitiesForWriting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Echelon.LNS.Interop;    

namespace zenneNor.Business
{
    /// <summary>
    /// An instance created with new, or through Get with a tech type other than LNS, keeps every
    /// backing field null. Its value getters then return their defaults, its setters do nothing and
    /// every _IsAvailable property is false.
    /// </summary>
    public class OccupancyControllerConfigurationBusiness
    {

        // BaseValueListe Deklarationen
        BaseLNSValueListe _NvoOcValue__SCPTprimeVal_BVL;
        BaseLNSValueListe _NvoOcValue__UCPTunoccValue_BVL;
        BaseLNSValueListe _NvoOcSetting__UCPTprimeSet_BVL;
        BaseLNSValueListe _NvoOcSetting__UCPTunoccSet_BVL;
        BaseLNSValueListe _NviOcCtrlSetting__SCPTpowerupState_BVL;

        // BaseValue Deklarationen
        BaseValue _UCPTconfigState_BV;
        BaseValue _UCPToccEvalMode_BV;
        BaseValue _NviOcCtrlSetting__SCPTpowerupState_Function_BV;
        BaseValue _NviOcCtrlSetting__SCPTpowerupState_Setting_BV;
        BaseValue _NviOcOccSensor__SCPTholdTime_BV;
        BaseValue _NvoOcValue__UCPTlampOnOffMode_BV;
        BaseValue _NvoOcValue__SCPTprimeVal_Value_BV;
        BaseValue _NvoOcValue__SCPTprimeVal_State_BV;
        BaseValue _NvoOcValue__UCPTunoccValue_Value_BV;
        BaseValue _NvoOcValue__UCPTunoccValue_State_BV;
        BaseValue _NvoOcValue__SCPTholdTime_BV;
        BaseValue _NvoOcValue__UCPTdynamicHold_BV;
        BaseValue _NvoOcSetting__UCPTctrlOnOffMode_BV;
        BaseValue _NvoOcSetting__UCPTprimeSet_Setting_BV;
        BaseValue _NvoOcSetting__UCPTprimeSet_Function_BV;
        BaseValue _NvoOcSetting__UCPTunoccSet_Setting_BV;
        BaseValue _NvoOcSetting__UCPTunoccSet_Function_BV;
        BaseValue _NvoOcSetting__SCPTholdTime_BV;
        BaseValue _NvoOcSetting__UCPTdynamicHold_BV;
        BaseValue _NvoOcOccupancy__SCPTholdTime_BV;
        BaseValue _NvoOcOccupancy__UCPTdynamicHold_BV;
        BaseValue _NviOcOccSensor__SCPTmaxRcvTime_BV;
        

        /// <summary>
        /// SaveLNSEntities clears this list at the start of each save and hands it by ref to every
        /// Save call it makes, so the list reflects only the latest save. The getter returns the
        /// reference the field holds when it is read, so read it after Save returns.
        /// </summary>
        List<string> _entitiesForWriting = new List<string>();
        public List<string> EntitiesForWriting
        {
            get { return _entitiesForWriting; }
        }

        /// <summary>
        /// Function-profile document taken from configData.File4 in FetchLNS. It is null until
        /// FetchLNS runs and is handed to each ValteVelFunctionEntity call in
        /// CheckValteVelFunction.
        /// </summary>
        private XElement _functionsFile;

        /// <summary>
        /// Returns Byte.MaxValue when the entity is missing, the same value CheckValteVelFunction
        /// writes for a function that does not fit.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            get
            {
                // The raw value is turned into a string and mapped through
                // BusinessEnums.ToOccupancyControllerFunction, so the getter yields the mapped
                // function code, while the setter stores the given byte unchanged.
                byte val = Byte.MaxValue;
                if (_UCPTconfigState_BV != null)
                    val = BusinessEnums.ToOccupancyControllerFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                return val;
            }
            set
            {
                // A write to a missing entity is dropped silently; every setter in this class has
                // the same null guard.
                if(_UCPTconfigState_BV != null)
                    _UCPTconfigState_BV.Value = value;
            }
        }

        /// <summary>
        /// Lets callers tell a stored 0 from the default a getter returns when the entity is
        /// missing; every _IsAvailable property follows this form.
        /// </summary>
        public bool UCPTconfigState_IsAvailable
        {
            get { return _UCPTconfigState_BV != null; }
        }

        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                // None for a missing entity keeps SaveLNSEntities away from the null field,
                // because it saves an entity only when its permission equals Save.
                if (_UCPTconfigState_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPTconfigState_BV.AccessPermission;
            }
        }

        [ValteVel(Import = true)]
        public byte UCPToccEvalMode
        {
            get
            {
                // Convert.ToByte throws when the stored value lies outside 0 to 255 or is text
                // that is not a number; the getter does not catch that.
                byte val = 0;
                if (_UCPToccEvalMode_BV != null)
                    val = Convert.ToByte(_UCPToccEvalMode_BV.Value);
                return val;
            }
            set
            {
                if(_UCPToccEvalMode_BV != null)
                    _UCPToccEvalMode_BV.Value = value;
            }
        }

        /// <summary>
        /// Decodes UCPToccEvalMode into three flags, and every branch assigns all three refs, so
        /// their incoming values are ignored. A missing entity reads as 0 and therefore decodes to
        /// all three true. Example: code 6 gives lampValue and occupancy true and setting false.
        /// </summary>
        public void GetUCPToccEvalMode(ref bool lampValue, ref bool setting, ref bool occupancy)
        {
            byte shortValue = UCPToccEvalMode;
            switch (shortValue)
            {
                case 0:
                    lampValue = setting = occupancy = true;
                    break;
                case 2:
                    lampValue = true;
                    setting = occupancy = false;
                    break;
                case 3:
                    setting = true;
                    lampValue = occupancy = false;
                    break;
                case 4:
                    occupancy = true;
                    lampValue = setting = false;
                    break;
                case 5:
                    lampValue = setting = true;
                    occupancy = false;
                    break;
                case 6:
                    lampValue = occupancy = true;
                    setting = false;
                    break;
                case 7:
                    setting = occupancy = true;
                    lampValue = false;
                    break;
                // Code 1, which SetUCPToccEvalMode writes for all three false, lands here together
                // with codes 8 to 255, so each of these decodes to all three false.
                default:
                    lampValue = setting = occupancy =false;
                    break;
            }
        }

        /// <summary>
        /// Inverse of GetUCPToccEvalMode. The flags are joined as lowercase text because
        /// bool.ToString gives "True" or "False"; without ToLower no case label would match and
        /// every call would fall to the default. Example: (true, false, true) becomes
        /// "true|false|true" and stores 6.
        /// </summary>
        public void SetUCPToccEvalMode(bool lampValue, bool setting, bool occupancy)
        {
            string tr = lampValue.ToString().ToLower() + "|" + setting.ToString().ToLower() + "|" + occupancy.ToString().ToLower();
            switch (tr)
            {
                case "true|true|true":
                    UCPToccEvalMode = 0;
                    break;
                case "true|false|false":
                    UCPToccEvalMode = 2;
                    break;
                case "false|true|false":
                    UCPToccEvalMode = 3;
                    break;
                case "false|false|true":
                    UCPToccEvalMode = 4;
                    break;
                case "true|true|false":
                    UCPToccEvalMode = 5;
                    break;
                case "true|false|true":
                    UCPToccEvalMode = 6;
                    break;
                case "false|true|true":
                    UCPToccEvalMode = 7;
                    break;
                // The only combination left for the default is all three false, stored as 1, which
                // GetUCPToccEvalMode decodes back to all false. With the entity present, each of
                // the eight combinations survives a Set followed by a Get.
                default:
                    UCPToccEvalMode = 1;
                    break;
            }
        }

        public bool UCPToccEvalMode_IsAvailable
        {
            get { return _UCPToccEvalMode_BV != null; }
        }

        public BusinessEnums.DataAccess UCPToccEvalMode_AccessPermission
        {
            get
            {
                if (_UCPToccEvalMode_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _UCPToccEvalMode_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Reads FunctionEntity from the backing field without a null test, so it requires
        /// UCPToccEvalMode_IsAvailable to be true; the other _FunctionEntity properties carry the
        /// same precondition.
        /// </summary>
        public ValteVelFunctionEntity UCPToccEvalMode_FunctionEntity
        {
            get { return _UCPToccEvalMode_BV.FunctionEntity; }
        }

        /// <summary>
        /// Raw byte of element 0 of the SCPTpowerupState list. It also decides the setting element
        /// at save time: SaveLNSEntities writes 100 to the setting when this is 1 and 0 otherwise.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviOcCtrlSetting__SCPTpowerupState_Function
        {
            get
            {
                byte val = 0;
                if (_NviOcCtrlSetting__SCPTpowerupState_Function_BV != null)
                    val = Convert.ToByte(_NviOcCtrlSetting__SCPTpowerupState_Function_BV.Value);
                return val;
            }
            set
            {
                if(_NviOcCtrlSetting__SCPTpowerupState_Function_BV != null)
                    _NviOcCtrlSetting__SCPTpowerupState_Function_BV.Value = value;
            }
        }

        public bool NviOcCtrlSetting__SCPTpowerupState_Function_IsAvailable
        {
            get { return _NviOcCtrlSetting__SCPTpowerupState_Function_BV != null; }
        }

        public BusinessEnums.DataAccess NviOcCtrlSetting__SCPTpowerupState_Function_AccessPermission
        {
            get
            {
                if (_NviOcCtrlSetting__SCPTpowerupState_Function_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NviOcCtrlSetting__SCPTpowerupState_Function_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Private and not imported. When the function element's permission is Save,
        /// SaveLNSEntities fills it from that element just before the list is saved, overwriting
        /// any earlier value.
        /// </summary>
        float NviOcCtrlSetting__SCPTpowerupState_Setting
        {
            get
            {
                if (_NviOcCtrlSetting__SCPTpowerupState_Setting_BV == null)
                    return 0f;
                return Convert.ToSingle(_NviOcCtrlSetting__SCPTpowerupState_Setting_BV.Value);
            }
            set
            {
                if(_NviOcCtrlSetting__SCPTpowerupState_Setting_BV != null)
                    _NviOcCtrlSetting__SCPTpowerupState_Setting_BV.Value = value;
            }
        }

        /// <summary>
        /// Integer view of the sensor group's SCPTholdTime. If the stored number is fractional,
        /// Convert.ToInt32 rounds to the nearest integer with halves going to even, so 2.5 becomes
        /// 2 and 3.5 becomes 4.
        /// </summary>
        [ValteVel(Import = true)]
        public int NviOcOccSensor__SCPTholdTime
        {
            get
            {
                if (_NviOcOccSensor__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTholdTime_BV.Value);
            }
            set
            {
                if(_NviOcOccSensor__SCPTholdTime_BV != null)
                    _NviOcOccSensor__SCPTholdTime_BV.Value = value;
            }
        }

        public bool NviOcOccSensor__SCPTholdTime_IsAvailable
        {
            get { return _NviOcOccSensor__SCPTholdTime_BV != null; }
        }

        /// <summary>
        /// A limit getter of this kind returns 0 for a missing entity. The range itself is enforced
        /// in CheckRules through CheckRange, not by the setter, which accepts any int.
        /// </summary>
        public int NviOcOccSensor__SCPTholdTime_MinValue
        {
            get
            {
                if (_NviOcOccSensor__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTholdTime_BV.MinValue);
            }
        }

        public int NviOcOccSensor__SCPTholdTime_MaxValue
        {
            get
            {
                if (_NviOcOccSensor__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTholdTime_BV.MaxValue);
            }
        }

        public int NviOcOccSensor__SCPTholdTime_NullValue
        {
            get
            {
                if (_NviOcOccSensor__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTholdTime_BV.NullValue);
            }
        }

        /// <summary>
        /// Step falls back to 1 rather than 0, so a missing entity never reports a zero step.
        /// </summary>
        public int NviOcOccSensor__SCPTholdTime_Step
        {
            get
            {
                if (_NviOcOccSensor__SCPTholdTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NviOcOccSensor__SCPTholdTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NviOcOccSensor__SCPTholdTime_AccessPermission
        {
            get
            {
                if (_NviOcOccSensor__SCPTholdTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NviOcOccSensor__SCPTholdTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Byte setting of the NvoOcValue group. SaveLNSEntities saves it on its own, with no
        /// companion element, when its permission is Save.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NvoOcValue__UCPTlampOnOffMode
        {
            get
            {
                byte val = 0;
                if (_NvoOcValue__UCPTlampOnOffMode_BV != null)
                    val = Convert.ToByte(_NvoOcValue__UCPTlampOnOffMode_BV.Value);
                return val;
            }
            set
            {
                if(_NvoOcValue__UCPTlampOnOffMode_BV != null)
                    _NvoOcValue__UCPTlampOnOffMode_BV.Value = value;
            }
        }

        public bool NvoOcValue__UCPTlampOnOffMode_IsAvailable
        {
            get { return _NvoOcValue__UCPTlampOnOffMode_BV != null; }
        }

        public BusinessEnums.DataAccess NvoOcValue__UCPTlampOnOffMode_AccessPermission
        {
            get
            {
                if (_NvoOcValue__UCPTlampOnOffMode_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcValue__UCPTlampOnOffMode_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Element 0 of the SCPTprimeVal list. It is range-checked in CheckRules and also drives
        /// element 1: at save, a value equal to 0 gives state 0 and anything else gives 1, so 0
        /// becomes 0 and 37.5 becomes 1.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoOcValue__SCPTprimeVal_Value
        {
            get
            {
                if (_NvoOcValue__SCPTprimeVal_Value_BV == null)
                    return 0f;
                return Convert.ToSingle(_NvoOcValue__SCPTprimeVal_Value_BV.Value);
            }
            set
            {
                if(_NvoOcValue__SCPTprimeVal_Value_BV != null)
                    _NvoOcValue__SCPTprimeVal_Value_BV.Value = value;
            }
        }

        public bool NvoOcValue__SCPTprimeVal_Value_IsAvailable
        {
            get { return _NvoOcValue__SCPTprimeVal_Value_BV != null; }
        }

        /// <summary>
        /// For float entities the limits come straight from the BaseValue without a Convert call,
        /// unlike the int entities.
        /// </summary>
        public float NvoOcValue__SCPTprimeVal_Value_MinValue
        {
            get
            {
                if (_NvoOcValue__SCPTprimeVal_Value_BV == null)
                    return 0f;
                return _NvoOcValue__SCPTprimeVal_Value_BV.MinValue;
            }
        }

        public float NvoOcValue__SCPTprimeVal_Value_MaxValue
        {
            get
            {
                if (_NvoOcValue__SCPTprimeVal_Value_BV == null)
                    return 0f;
                return _NvoOcValue__SCPTprimeVal_Value_BV.MaxValue;
            }
        }

        public float NvoOcValue__SCPTprimeVal_Value_NullValue
        {
            get
            {
                if (_NvoOcValue__SCPTprimeVal_Value_BV == null)
                    return 0f;
                return _NvoOcValue__SCPTprimeVal_Value_BV.NullValue;
            }
        }

        /// <summary>
        /// Same fallback of 1 as the int entities, so a float step is never zero for a missing
        /// entity either.
        /// </summary>
        public float NvoOcValue__SCPTprimeVal_Value_Step
        {
            get
            {
                if (_NvoOcValue__SCPTprimeVal_Value_BV == null)
                    return 1f;
                return _NvoOcValue__SCPTprimeVal_Value_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NvoOcValue__SCPTprimeVal_Value_AccessPermission
        {
            get
            {
                if (_NvoOcValue__SCPTprimeVal_Value_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcValue__SCPTprimeVal_Value_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Private state element. Its only assignment is in SaveLNSEntities, where it is derived
        /// from the value element, so callers cannot set it independently.
        /// </summary>
        sbyte NvoOcValue__SCPTprimeVal_State
        {
            get
            {
                if (_NvoOcValue__SCPTprimeVal_State_BV == null)
                    return Convert.ToSByte(0);
                // Convert.ToSByte throws when the stored value lies outside -128 to 127.
                return Convert.ToSByte(_NvoOcValue__SCPTprimeVal_State_BV.Value);
            }
            set
            {
                if(_NvoOcValue__SCPTprimeVal_State_BV != null)
                    _NvoOcValue__SCPTprimeVal_State_BV.Value = value;
            }
        }

        /// <summary>
        /// Element 0 of the UCPTunoccValue list, paired with its state element the same way as
        /// SCPTprimeVal. At save, 0 gives state 0 and any other value, negative ones included,
        /// gives 1.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoOcValue__UCPTunoccValue_Value
        {
            get
            {
                if (_NvoOcValue__UCPTunoccValue_Value_BV == null)
                    return 0f;
                return Convert.ToSingle(_NvoOcValue__UCPTunoccValue_Value_BV.Value);
            }
            set
            {
                if(_NvoOcValue__UCPTunoccValue_Value_BV != null)
                    _NvoOcValue__UCPTunoccValue_Value_BV.Value = value;
            }
        }

        public bool NvoOcValue__UCPTunoccValue_Value_IsAvailable
        {
            get { return _NvoOcValue__UCPTunoccValue_Value_BV != null; }
        }

        public float NvoOcValue__UCPTunoccValue_Value_MinValue
        {
            get
            {
                if (_NvoOcValue__UCPTunoccValue_Value_BV == null)
                    return 0f;
                return _NvoOcValue__UCPTunoccValue_Value_BV.MinValue;
            }
        }

        public float NvoOcValue__UCPTunoccValue_Value_MaxValue
        {
            get
            {
                if (_NvoOcValue__UCPTunoccValue_Value_BV == null)
                    return 0f;
                return _NvoOcValue__UCPTunoccValue_Value_BV.MaxValue;
            }
        }

        public float NvoOcValue__UCPTunoccValue_Value_NullValue
        {
            get
            {
                if (_NvoOcValue__UCPTunoccValue_Value_BV == null)
                    return 0f;
                return _NvoOcValue__UCPTunoccValue_Value_BV.NullValue;
            }
        }

        public float NvoOcValue__UCPTunoccValue_Value_Step
        {
            get
            {
                if (_NvoOcValue__UCPTunoccValue_Value_BV == null)
                    return 1f;
                return _NvoOcValue__UCPTunoccValue_Value_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NvoOcValue__UCPTunoccValue_Value_AccessPermission
        {
            get
            {
                if (_NvoOcValue__UCPTunoccValue_Value_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcValue__UCPTunoccValue_Value_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Private state of UCPTunoccValue, written only in SaveLNSEntities right before its list
        /// is saved.
        /// </summary>
        sbyte NvoOcValue__UCPTunoccValue_State
        {
            get
            {
                if (_NvoOcValue__UCPTunoccValue_State_BV == null)
                    return Convert.ToSByte(0);
                return Convert.ToSByte(_NvoOcValue__UCPTunoccValue_State_BV.Value);
            }
            set
            {
                if(_NvoOcValue__UCPTunoccValue_State_BV != null)
                    _NvoOcValue__UCPTunoccValue_State_BV.Value = value;
            }
        }

        /// <summary>
        /// Hold time of the NvoOcValue group. It is range-checked in CheckRules and saved as a
        /// single value.
        /// </summary>
        [ValteVel(Import = true)]
        public int NvoOcValue__SCPTholdTime
        {
            get
            {
                if (_NvoOcValue__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcValue__SCPTholdTime_BV.Value);
            }
            set
            {
                if(_NvoOcValue__SCPTholdTime_BV != null)
                    _NvoOcValue__SCPTholdTime_BV.Value = value;
            }
        }

        public bool NvoOcValue__SCPTholdTime_IsAvailable
        {
            get { return _NvoOcValue__SCPTholdTime_BV != null; }
        }

        public int NvoOcValue__SCPTholdTime_MinValue
        {
            get
            {
                if (_NvoOcValue__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcValue__SCPTholdTime_BV.MinValue);
            }
        }

        public int NvoOcValue__SCPTholdTime_MaxValue
        {
            get
            {
                if (_NvoOcValue__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcValue__SCPTholdTime_BV.MaxValue);
            }
        }

        public int NvoOcValue__SCPTholdTime_NullValue
        {
            get
            {
                if (_NvoOcValue__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcValue__SCPTholdTime_BV.NullValue);
            }
        }

        public int NvoOcValue__SCPTholdTime_Step
        {
            get
            {
                if (_NvoOcValue__SCPTholdTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NvoOcValue__SCPTholdTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NvoOcValue__SCPTholdTime_AccessPermission
        {
            get
            {
                if (_NvoOcValue__SCPTholdTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcValue__SCPTholdTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Dynamic hold of the NvoOcValue group, saved alone when permitted. Unlike the hold time
        /// beside it, it gets no range check in CheckRules.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NvoOcValue__UCPTdynamicHold
        {
            get
            {
                byte val = 0;
                if (_NvoOcValue__UCPTdynamicHold_BV != null)
                    val = Convert.ToByte(_NvoOcValue__UCPTdynamicHold_BV.Value);
                return val;
            }
            set
            {
                if(_NvoOcValue__UCPTdynamicHold_BV != null)
                    _NvoOcValue__UCPTdynamicHold_BV.Value = value;
            }
        }

        public bool NvoOcValue__UCPTdynamicHold_IsAvailable
        {
            get { return _NvoOcValue__UCPTdynamicHold_BV != null; }
        }

        public BusinessEnums.DataAccess NvoOcValue__UCPTdynamicHold_AccessPermission
        {
            get
            {
                if (_NvoOcValue__UCPTdynamicHold_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcValue__UCPTdynamicHold_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Single byte of the NvoOcSetting group. Like UCPToccEvalMode it also exposes a
        /// FunctionEntity, which needs the entity to be present.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NvoOcSetting__UCPTctrlOnOffMode
        {
            get
            {
                byte val = 0;
                if (_NvoOcSetting__UCPTctrlOnOffMode_BV != null)
                    val = Convert.ToByte(_NvoOcSetting__UCPTctrlOnOffMode_BV.Value);
                return val;
            }
            set
            {
                if(_NvoOcSetting__UCPTctrlOnOffMode_BV != null)
                    _NvoOcSetting__UCPTctrlOnOffMode_BV.Value = value;
            }
        }

        public bool NvoOcSetting__UCPTctrlOnOffMode_IsAvailable
        {
            get { return _NvoOcSetting__UCPTctrlOnOffMode_BV != null; }
        }

        public BusinessEnums.DataAccess NvoOcSetting__UCPTctrlOnOffMode_AccessPermission
        {
            get
            {
                if (_NvoOcSetting__UCPTctrlOnOffMode_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcSetting__UCPTctrlOnOffMode_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity NvoOcSetting__UCPTctrlOnOffMode_FunctionEntity
        {
            get { return _NvoOcSetting__UCPTctrlOnOffMode_BV.FunctionEntity; }
        }

        /// <summary>
        /// Element 1 of the UCPTprimeSet list, with element 0 being the function, so the index
        /// order is the reverse of SCPTprimeVal. At save the function is derived from this value: 0
        /// gives function 0, and any other value, such as 12.5, gives 1.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoOcSetting__UCPTprimeSet_Setting
        {
            get
            {
                if (_NvoOcSetting__UCPTprimeSet_Setting_BV == null)
                    return 0f;
                return Convert.ToSingle(_NvoOcSetting__UCPTprimeSet_Setting_BV.Value);
            }
            set
            {
                if(_NvoOcSetting__UCPTprimeSet_Setting_BV != null)
                    _NvoOcSetting__UCPTprimeSet_Setting_BV.Value = value;
            }
        }

        public bool NvoOcSetting__UCPTprimeSet_Setting_IsAvailable
        {
            get { return _NvoOcSetting__UCPTprimeSet_Setting_BV != null; }
        }

        public float NvoOcSetting__UCPTprimeSet_Setting_MinValue
        {
            get
            {
                if (_NvoOcSetting__UCPTprimeSet_Setting_BV == null)
                    return 0f;
                return _NvoOcSetting__UCPTprimeSet_Setting_BV.MinValue;
            }
        }

        public float NvoOcSetting__UCPTprimeSet_Setting_MaxValue
        {
            get
            {
                if (_NvoOcSetting__UCPTprimeSet_Setting_BV == null)
                    return 0f;
                return _NvoOcSetting__UCPTprimeSet_Setting_BV.MaxValue;
            }
        }

        public float NvoOcSetting__UCPTprimeSet_Setting_NullValue
        {
            get
            {
                if (_NvoOcSetting__UCPTprimeSet_Setting_BV == null)
                    return 0f;
                return _NvoOcSetting__UCPTprimeSet_Setting_BV.NullValue;
            }
        }

        public float NvoOcSetting__UCPTprimeSet_Setting_Step
        {
            get
            {
                if (_NvoOcSetting__UCPTprimeSet_Setting_BV == null)
                    return 1f;
                return _NvoOcSetting__UCPTprimeSet_Setting_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NvoOcSetting__UCPTprimeSet_Setting_AccessPermission
        {
            get
            {
                if (_NvoOcSetting__UCPTprimeSet_Setting_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcSetting__UCPTprimeSet_Setting_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity NvoOcSetting__UCPTprimeSet_Setting_FunctionEntity
        {
            get { return _NvoOcSetting__UCPTprimeSet_Setting_BV.FunctionEntity; }
        }

        /// <summary>
        /// Private function element of UCPTprimeSet; its only assignment is in SaveLNSEntities,
        /// from the setting element.
        /// </summary>
        byte NvoOcSetting__UCPTprimeSet_Function
        {
            get
            {
                if (_NvoOcSetting__UCPTprimeSet_Function_BV == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(_NvoOcSetting__UCPTprimeSet_Function_BV.Value);
            }
            set
            {
                if(_NvoOcSetting__UCPTprimeSet_Function_BV != null)
                    _NvoOcSetting__UCPTprimeSet_Function_BV.Value = value;
            }
        }

        /// <summary>
        /// Element 1 of the UCPTunoccSet list. Its function element is derived from it at save
        /// exactly as for UCPTprimeSet.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoOcSetting__UCPTunoccSet_Setting
        {
            get
            {
                if (_NvoOcSetting__UCPTunoccSet_Setting_BV == null)
                    return 0f;
                return Convert.ToSingle(_NvoOcSetting__UCPTunoccSet_Setting_BV.Value);
            }
            set
            {
                if(_NvoOcSetting__UCPTunoccSet_Setting_BV != null)
                    _NvoOcSetting__UCPTunoccSet_Setting_BV.Value = value;
            }
        }

        public bool NvoOcSetting__UCPTunoccSet_Setting_IsAvailable
        {
            get { return _NvoOcSetting__UCPTunoccSet_Setting_BV != null; }
        }

        public float NvoOcSetting__UCPTunoccSet_Setting_MinValue
        {
            get
            {
                if (_NvoOcSetting__UCPTunoccSet_Setting_BV == null)
                    return 0f;
                return _NvoOcSetting__UCPTunoccSet_Setting_BV.MinValue;
            }
        }

        public float NvoOcSetting__UCPTunoccSet_Setting_MaxValue
        {
            get
            {
                if (_NvoOcSetting__UCPTunoccSet_Setting_BV == null)
                    return 0f;
                return _NvoOcSetting__UCPTunoccSet_Setting_BV.MaxValue;
            }
        }

        public float NvoOcSetting__UCPTunoccSet_Setting_NullValue
        {
            get
            {
                if (_NvoOcSetting__UCPTunoccSet_Setting_BV == null)
                    return 0f;
                return _NvoOcSetting__UCPTunoccSet_Setting_BV.NullValue;
            }
        }

        public float NvoOcSetting__UCPTunoccSet_Setting_Step
        {
            get
            {
                if (_NvoOcSetting__UCPTunoccSet_Setting_BV == null)
                    return 1f;
                return _NvoOcSetting__UCPTunoccSet_Setting_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NvoOcSetting__UCPTunoccSet_Setting_AccessPermission
        {
            get
            {
                if (_NvoOcSetting__UCPTunoccSet_Setting_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcSetting__UCPTunoccSet_Setting_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity NvoOcSetting__UCPTunoccSet_Setting_FunctionEntity
        {
            get { return _NvoOcSetting__UCPTunoccSet_Setting_BV.FunctionEntity; }
        }

        /// <summary>
        /// Private function element of UCPTunoccSet, written only during save.
        /// </summary>
        byte NvoOcSetting__UCPTunoccSet_Function
        {
            get
            {
                if (_NvoOcSetting__UCPTunoccSet_Function_BV == null)
                    return Convert.ToByte(0);
                return Convert.ToByte(_NvoOcSetting__UCPTunoccSet_Function_BV.Value);
            }
            set
            {
                if(_NvoOcSetting__UCPTunoccSet_Function_BV != null)
                    _NvoOcSetting__UCPTunoccSet_Function_BV.Value = value;
            }
        }

        /// <summary>
        /// Hold time of the NvoOcSetting group; it is checked in CheckRules and saved on its own.
        /// </summary>
        [ValteVel(Import = true)]
        public int NvoOcSetting__SCPTholdTime
        {
            get
            {
                if (_NvoOcSetting__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcSetting__SCPTholdTime_BV.Value);
            }
            set
            {
                if(_NvoOcSetting__SCPTholdTime_BV != null)
                    _NvoOcSetting__SCPTholdTime_BV.Value = value;
            }
        }

        public bool NvoOcSetting__SCPTholdTime_IsAvailable
        {
            get { return _NvoOcSetting__SCPTholdTime_BV != null; }
        }

        public int NvoOcSetting__SCPTholdTime_MinValue
        {
            get
            {
                if (_NvoOcSetting__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcSetting__SCPTholdTime_BV.MinValue);
            }
        }

        public int NvoOcSetting__SCPTholdTime_MaxValue
        {
            get
            {
                if (_NvoOcSetting__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcSetting__SCPTholdTime_BV.MaxValue);
            }
        }

        public int NvoOcSetting__SCPTholdTime_NullValue
        {
            get
            {
                if (_NvoOcSetting__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcSetting__SCPTholdTime_BV.NullValue);
            }
        }

        public int NvoOcSetting__SCPTholdTime_Step
        {
            get
            {
                if (_NvoOcSetting__SCPTholdTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NvoOcSetting__SCPTholdTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NvoOcSetting__SCPTholdTime_AccessPermission
        {
            get
            {
                if (_NvoOcSetting__SCPTholdTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcSetting__SCPTholdTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Requires NvoOcSetting__SCPTholdTime_IsAvailable, because the backing field is read
        /// directly.
        /// </summary>
        public ValteVelFunctionEntity NvoOcSetting__SCPTholdTime_FunctionEntity
        {
            get { return _NvoOcSetting__SCPTholdTime_BV.FunctionEntity; }
        }

        /// <summary>
        /// Dynamic hold of the NvoOcSetting group; no range check applies to it.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NvoOcSetting__UCPTdynamicHold
        {
            get
            {
                byte val = 0;
                if (_NvoOcSetting__UCPTdynamicHold_BV != null)
                    val = Convert.ToByte(_NvoOcSetting__UCPTdynamicHold_BV.Value);
                return val;
            }
            set
            {
                if(_NvoOcSetting__UCPTdynamicHold_BV != null)
                    _NvoOcSetting__UCPTdynamicHold_BV.Value = value;
            }
        }

        public bool NvoOcSetting__UCPTdynamicHold_IsAvailable
        {
            get { return _NvoOcSetting__UCPTdynamicHold_BV != null; }
        }

        public BusinessEnums.DataAccess NvoOcSetting__UCPTdynamicHold_AccessPermission
        {
            get
            {
                if (_NvoOcSetting__UCPTdynamicHold_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcSetting__UCPTdynamicHold_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity NvoOcSetting__UCPTdynamicHold_FunctionEntity
        {
            get { return _NvoOcSetting__UCPTdynamicHold_BV.FunctionEntity; }
        }

        /// <summary>
        /// Hold time of the NvoOcOccupancy group, the last of the four hold times that CheckRules
        /// range-checks.
        /// </summary>
        [ValteVel(Import = true)]
        public int NvoOcOccupancy__SCPTholdTime
        {
            get
            {
                if (_NvoOcOccupancy__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcOccupancy__SCPTholdTime_BV.Value);
            }
            set
            {
                if(_NvoOcOccupancy__SCPTholdTime_BV != null)
                    _NvoOcOccupancy__SCPTholdTime_BV.Value = value;
            }
        }

        public bool NvoOcOccupancy__SCPTholdTime_IsAvailable
        {
            get { return _NvoOcOccupancy__SCPTholdTime_BV != null; }
        }

        public int NvoOcOccupancy__SCPTholdTime_MinValue
        {
            get
            {
                if (_NvoOcOccupancy__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcOccupancy__SCPTholdTime_BV.MinValue);
            }
        }

        public int NvoOcOccupancy__SCPTholdTime_MaxValue
        {
            get
            {
                if (_NvoOcOccupancy__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcOccupancy__SCPTholdTime_BV.MaxValue);
            }
        }

        public int NvoOcOccupancy__SCPTholdTime_NullValue
        {
            get
            {
                if (_NvoOcOccupancy__SCPTholdTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NvoOcOccupancy__SCPTholdTime_BV.NullValue);
            }
        }

        public int NvoOcOccupancy__SCPTholdTime_Step
        {
            get
            {
                if (_NvoOcOccupancy__SCPTholdTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NvoOcOccupancy__SCPTholdTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NvoOcOccupancy__SCPTholdTime_AccessPermission
        {
            get
            {
                if (_NvoOcOccupancy__SCPTholdTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcOccupancy__SCPTholdTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Byte setting of the occupancy group, saved when permitted and never range-checked.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NvoOcOccupancy__UCPTdynamicHold
        {
            get
            {
                byte val = 0;
                if (_NvoOcOccupancy__UCPTdynamicHold_BV != null)
                    val = Convert.ToByte(_NvoOcOccupancy__UCPTdynamicHold_BV.Value);
                return val;
            }
            set
            {
                if(_NvoOcOccupancy__UCPTdynamicHold_BV != null)
                    _NvoOcOccupancy__UCPTdynamicHold_BV.Value = value;
            }
        }

        public bool NvoOcOccupancy__UCPTdynamicHold_IsAvailable
        {
            get { return _NvoOcOccupancy__UCPTdynamicHold_BV != null; }
        }

        public BusinessEnums.DataAccess NvoOcOccupancy__UCPTdynamicHold_AccessPermission
        {
            get
            {
                if (_NvoOcOccupancy__UCPTdynamicHold_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NvoOcOccupancy__UCPTdynamicHold_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Receive time of the sensor group. CheckRules calls CheckRange on it with true, where
        /// every other range check passes false.
        /// </summary>
        [ValteVel(Import = true)]
        public int NviOcOccSensor__SCPTmaxRcvTime
        {
            get
            {
                if (_NviOcOccSensor__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTmaxRcvTime_BV.Value);
            }
            set
            {
                if(_NviOcOccSensor__SCPTmaxRcvTime_BV != null)
                    _NviOcOccSensor__SCPTmaxRcvTime_BV.Value = value;
            }
        }

        public bool NviOcOccSensor__SCPTmaxRcvTime_IsAvailable
        {
            get { return _NviOcOccSensor__SCPTmaxRcvTime_BV != null; }
        }

        public int NviOcOccSensor__SCPTmaxRcvTime_MinValue
        {
            get
            {
                if (_NviOcOccSensor__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTmaxRcvTime_BV.MinValue);
            }
        }

        public int NviOcOccSensor__SCPTmaxRcvTime_MaxValue
        {
            get
            {
                if (_NviOcOccSensor__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTmaxRcvTime_BV.MaxValue);
            }
        }

        public int NviOcOccSensor__SCPTmaxRcvTime_NullValue
        {
            get
            {
                if (_NviOcOccSensor__SCPTmaxRcvTime_BV == null)
                    return 0;
                return Convert.ToInt32(_NviOcOccSensor__SCPTmaxRcvTime_BV.NullValue);
            }
        }

        public int NviOcOccSensor__SCPTmaxRcvTime_Step
        {
            get
            {
                if (_NviOcOccSensor__SCPTmaxRcvTime_BV == null)
                    return 1;
                return Convert.ToInt32(_NviOcOccSensor__SCPTmaxRcvTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess NviOcOccSensor__SCPTmaxRcvTime_AccessPermission
        {
            get
            {
                if (_NviOcOccSensor__SCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                return _NviOcOccSensor__SCPTmaxRcvTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Requires NviOcOccSensor__SCPTmaxRcvTime_IsAvailable, since the backing field is
        /// dereferenced without a test.
        /// </summary>
        public ValteVelFunctionEntity NviOcOccSensor__SCPTmaxRcvTime_FunctionEntity
        {
            get { return _NviOcOccSensor__SCPTmaxRcvTime_BV.FunctionEntity; }
        }

        /// <summary>
        /// Each read re-runs CheckRules, which replaces BrokenRules and may call
        /// CheckValteVelFunction, which can reset UCPTconfigState to Byte.MaxValue. Reading IsValid
        /// can therefore change data, and two reads in a row may give different results.
        /// </summary>
        public bool IsValid
        {
            get { return CheckRules(); }
        }
        List<string> _brokenRules = new List<string>();
        /// <summary>
        /// Returns the list built by the latest CheckRules. A reference kept from before that call
        /// still holds the older messages, because CheckRules assigns a new list instead of
        /// clearing the old one.
        /// </summary>
        public List<string> BrokenRules
        {
            get { return _brokenRules; }
        }
        /// <summary>
        /// Runs every check even after a failure, so BrokenRules collects all problems in one pass.
        /// The function check comes first, then the range check of each present range-checked
        /// entity; a missing entity is skipped and counts as valid. Each range failure adds two
        /// messages: one with the value as read before CheckRange and one with the range list
        /// CheckRange returns.
        /// </summary>
        bool CheckRules()
        {
            bool isValid = true;
            _brokenRules = new List<string>();

            // Einzelne Value
            if (_UCPTconfigState_BV != null)
            {
                // The first CheckRules after Get reuses the invalid value FetchLNS found. When
                // nothing is pending, the function check runs again against the current
                // UCPTconfigState.
                if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();
                // An invalid function value is always reported, and CheckValteVelFunction has by
                // then reset UCPTconfigState to Byte.MaxValue.
                if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState)) //Wenn ein eCF invalid ist immer zurückstellen
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // Clearing makes the next CheckRules run CheckValteVelFunction afresh instead
                    // of reporting the same entered value twice.
                    _invalidValue_UCPTconfigState = string.Empty;
                    isValid = false;
                }
            }
            // One list serves as the out target of every CheckRange call. Each call must assign it
            // before its messages are built, so no entity's range list reaches another entity's
            // message.
            List<string> _rangeList;
            if (_NviOcOccSensor__SCPTholdTime_BV != null)
            {
                // Read before CheckRange, so the first message shows the value as it stood when
                // the check began.
                object savedValue = _NviOcOccSensor__SCPTholdTime_BV.Value;
                if (!_NviOcOccSensor__SCPTholdTime_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("26", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NvoOcValue__SCPTprimeVal_Value_BV != null)
            {
                object savedValue = _NvoOcValue__SCPTprimeVal_Value_BV.Value;
                if (!_NvoOcValue__SCPTprimeVal_Value_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("13", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NvoOcValue__UCPTunoccValue_Value_BV != null)
            {
                object savedValue = _NvoOcValue__UCPTunoccValue_Value_BV.Value;
                if (!_NvoOcValue__UCPTunoccValue_Value_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("14", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NvoOcValue__SCPTholdTime_BV != null)
            {
                object savedValue = _NvoOcValue__SCPTholdTime_BV.Value;
                if (!_NvoOcValue__SCPTholdTime_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("15", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NvoOcSetting__UCPTprimeSet_Setting_BV != null)
            {
                object savedValue = _NvoOcSetting__UCPTprimeSet_Setting_BV.Value;
                if (!_NvoOcSetting__UCPTprimeSet_Setting_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("18", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NvoOcSetting__UCPTunoccSet_Setting_BV != null)
            {
                object savedValue = _NvoOcSetting__UCPTunoccSet_Setting_BV.Value;
                if (!_NvoOcSetting__UCPTunoccSet_Setting_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("19", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NvoOcSetting__SCPTholdTime_BV != null)
            {
                object savedValue = _NvoOcSetting__SCPTholdTime_BV.Value;
                if (!_NvoOcSetting__SCPTholdTime_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("20", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NvoOcOccupancy__SCPTholdTime_BV != null)
            {
                object savedValue = _NvoOcOccupancy__SCPTholdTime_BV.Value;
                if (!_NvoOcOccupancy__SCPTholdTime_BV.CheckRange(out _rangeList, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("7", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }
            if (_NviOcOccSensor__SCPTmaxRcvTime_BV != null)
            {
                object savedValue = _NviOcOccSensor__SCPTmaxRcvTime_BV.Value;
                if (!_NviOcOccSensor__SCPTmaxRcvTime_BV.CheckRange(out _rangeList, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(savedValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, _rangeList));
                    isValid = false;
                }
            }

            // False if any check above failed; with no entity present it stays true.
            return isValid;
        }

        /// <summary>
        /// Entered text of a function value that failed the fit check, or empty when none is
        /// pending. FetchLNS fills it, and CheckRules reads and clears it.
        /// </summary>
        string _invalidValue_UCPTconfigState = string.Empty;
        /// <summary>
        /// Precondition: _UCPTconfigState_BV is not null, since it is dereferenced at once; both
        /// callers test for that. A value recognized as UserDefined skips the fit test. An
        /// unrecognized value, or any other function, goes through FunctionFits; on failure the
        /// entered text is returned and UCPTconfigState is reset. The result is empty when the
        /// function fits or is user-defined.
        /// </summary>
        string CheckValteVelFunction()
        {
            bool valFound;
            BusinessEnums.OccupancyControllerFunction eCFFunc;
            string enteredVal;
            string invalidValue = string.Empty;

            // The raw stored value is used rather than the mapped UCPTconfigState getter, so the
            // entered text reaches the conversion and the error message unchanged.
            enteredVal = Convert.ToString(_UCPTconfigState_BV.Value);
            valFound = BusinessEnums.TryConvertToOccupancyControllerFunction(enteredVal, out eCFFunc);
            // Loads the function entities for whatever code
            // TryConvertToOccupancyControllerFunction left in eCFFunc, including when it returned
            // false. The fit test below runs after this load and also receives this object.
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)eCFFunc, false, this, _functionsFile, _filter);
            if (!valFound || !eCFFunc.Equals(BusinessEnums.OccupancyControllerFunction.UserDefined))
            {
                // The determinative values are computed from this object and the entered text,
                // then handed to FunctionFits together with the same filter and profile file.
                string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, enteredVal);
                bool functionFits = ValteVelFunctionEntity.FunctionFits(_functionsFile, enteredVal, _filter, determinativeValues);
                if (!functionFits)
                {
                    invalidValue = enteredVal;
                    // Stores Byte.MaxValue directly through the setter. The getter used next maps
                    // that byte through ToOccupancyControllerFunction before the entities are
                    // fetched again.
                    UCPTconfigState = Byte.MaxValue;
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }
            return invalidValue;
        }

        /// <summary>
        /// Program ID kept by FetchLNS. It is empty until then and is passed to every
        /// ValteVelFunctionEntity call.
        /// </summary>
        private string _filter = string.Empty;

        /// <summary>
        /// Returns an empty business object with all entities unavailable when the tech type is not
        /// LNS. Any failure is wrapped in an ValtevelException.
        /// </summary>
        public static OccupancyControllerConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
        {
            // A new instance is made on every call. The application and session are ref parameters
            // so the caller can keep them for later calls; FetchLNS creates the application only
            // when none is passed in. filter receives the program ID read during the fetch, and an
            // exception from any step, the fetch included, is wrapped.
            try
            {
                OccupancyControllerConfigurationBusiness business = new OccupancyControllerConfigurationBusiness();
                if (techType == BusinessEnums.TechType.LNS)
                    business.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
                return business;
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "OccupancyControllerConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Does nothing for a tech type other than LNS. baseTechSession must hold the
        /// BaseLNSSession that Get set up, because SaveLNS casts it. Save does not run CheckRules,
        /// so validating through IsValid is a separate step for the caller.
        /// </summary>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                    SaveLNS(ref baseTechSession);
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "OccupancyControllerConfigurationBusiness.Save");
            }
        }

        private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
        {
            // File1 supplies the plug-in configuration nodes, File2 the resources passed to every
            // Create, and File4 the function profiles.
            XElement configFile = configData.File1;
            XElement resourceFile = configData.File2;
            _functionsFile = configData.File4;

            // An application passed in by the caller is reused; only a null one is created from
            // initParams.
            if (baseTechApplication == null)
                baseTechApplication = BaseLNSApplication.Create(initParams);

            // Initializes the session through ref. From here on, baseTechSession is cast to
            // BaseLNSSession, so it must hold one.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 28, ref baseTechSession);
            // Device-level configuration properties. This call also writes programID, which is
            // later stored as the filter and flows back to Get's caller.
            LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

            // Plug-in nodes from the config file, verified against the properties, program ID and
            // session path. Every later Create call and NV-index lookup reads from this sequence.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, configFile.Elements());
            
            // The two device-level entities are created from the configuration properties read
            // above, not from a network-variable group.
            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configProperties, configNodePlugIn, resourceFile, loggedUser);
            _UCPToccEvalMode_BV = BaseValue.Create("UCPToccEvalMode", configProperties, configNodePlugIn, resourceFile, loggedUser);

            // Runs before the function check below, which passes this object, with all fetched
            // entities, to the profile lookups.
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFile, configData, ref entitiesDiscrepanciesState, loggedUser);
            
            // Must be set before CheckValteVelFunction below, which passes the filter to every
            // function-profile lookup.
            _filter = programID;
            // The result is kept so the first CheckRules can report it.
            if (_UCPTconfigState_BV != null)
                _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }

        /// <summary>
        /// For each network-variable group, the NV index is looked up by a name pattern; an index
        /// of 0 skips the group and leaves its fields null. For a group that is found, the
        /// configuration properties scoped to that index are read, and the group's values and lists
        /// are created from them.
        /// </summary>
        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser)
        {
            LcaConfigProperties configProperties;

            // Receives the program ID from each per-group read but is not used afterwards, so the
            // filter comes only from the device-level read in FetchLNS.
            string progID=string.Empty;

            int nvIndex = BaseValue.GetConfigPropertyNVIndex("NviOcCtrlSetting.*", configNodePlugIn);
            if (nvIndex != 0)
            {
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref progID, nvIndex, true);
                _NviOcCtrlSetting__SCPTpowerupState_BVL = BaseLNSValueListe.Create("NviOcCtrlSetting.SCPTpowerupState", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                // ItemIsNotNull keeps a missing element from being indexed. The split field stays
                // null, so the related properties report the entity as unavailable.
                _NviOcCtrlSetting__SCPTpowerupState_Function_BV = _NviOcCtrlSetting__SCPTpowerupState_BVL.ItemIsNotNull(0) ? _NviOcCtrlSetting__SCPTpowerupState_BVL[0] : null;
                _NviOcCtrlSetting__SCPTpowerupState_Setting_BV = _NviOcCtrlSetting__SCPTpowerupState_BVL.ItemIsNotNull(1) ? _NviOcCtrlSetting__SCPTpowerupState_BVL[1] : null;
            }

            // nvIndex and configProperties are reused for each group, and each lookup or read
            // replaces the previous one.
            nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoOcValue.*", configNodePlugIn);
            if (nvIndex != 0)
            {
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref progID, nvIndex, true);
                // This group mixes single values with two lists whose value element sits at index
                // 0.
                _NvoOcValue__UCPTlampOnOffMode_BV = BaseValue.Create("NvoOcValue.UCPTlampOnOffMode", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcValue__SCPTprimeVal_BVL = BaseLNSValueListe.Create("NvoOcValue.SCPTprimeVal", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcValue__SCPTprimeVal_Value_BV = _NvoOcValue__SCPTprimeVal_BVL.ItemIsNotNull(0) ? _NvoOcValue__SCPTprimeVal_BVL[0] : null;
                _NvoOcValue__SCPTprimeVal_State_BV = _NvoOcValue__SCPTprimeVal_BVL.ItemIsNotNull(1) ? _NvoOcValue__SCPTprimeVal_BVL[1] : null;
                _NvoOcValue__UCPTunoccValue_BVL = BaseLNSValueListe.Create("NvoOcValue.UCPTunoccValue", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcValue__UCPTunoccValue_Value_BV = _NvoOcValue__UCPTunoccValue_BVL.ItemIsNotNull(0) ? _NvoOcValue__UCPTunoccValue_BVL[0] : null;
                _NvoOcValue__UCPTunoccValue_State_BV = _NvoOcValue__UCPTunoccValue_BVL.ItemIsNotNull(1) ? _NvoOcValue__UCPTunoccValue_BVL[1] : null;
                _NvoOcValue__SCPTholdTime_BV = BaseValue.Create("NvoOcValue.SCPTholdTime", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcValue__UCPTdynamicHold_BV = BaseValue.Create("NvoOcValue.UCPTdynamicHold", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
            }

            nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoOcSetting.*", configNodePlugIn);
            if (nvIndex != 0)
            {
                // In this group's lists the function sits at index 0 and the setting at index 1.
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref progID, nvIndex, true);
                _NvoOcSetting__UCPTctrlOnOffMode_BV = BaseValue.Create("NvoOcSetting.UCPTctrlOnOffMode", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcSetting__UCPTprimeSet_BVL = BaseLNSValueListe.Create("NvoOcSetting.UCPTprimeSet", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcSetting__UCPTprimeSet_Function_BV = _NvoOcSetting__UCPTprimeSet_BVL.ItemIsNotNull(0) ? _NvoOcSetting__UCPTprimeSet_BVL[0] : null;
                _NvoOcSetting__UCPTprimeSet_Setting_BV = _NvoOcSetting__UCPTprimeSet_BVL.ItemIsNotNull(1) ? _NvoOcSetting__UCPTprimeSet_BVL[1] : null;
                _NvoOcSetting__UCPTunoccSet_BVL = BaseLNSValueListe.Create("NvoOcSetting.UCPTunoccSet", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcSetting__UCPTunoccSet_Function_BV = _NvoOcSetting__UCPTunoccSet_BVL.ItemIsNotNull(0) ? _NvoOcSetting__UCPTunoccSet_BVL[0] : null;
                _NvoOcSetting__UCPTunoccSet_Setting_BV = _NvoOcSetting__UCPTunoccSet_BVL.ItemIsNotNull(1) ? _NvoOcSetting__UCPTunoccSet_BVL[1] : null;
                _NvoOcSetting__SCPTholdTime_BV = BaseValue.Create("NvoOcSetting.SCPTholdTime", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcSetting__UCPTdynamicHold_BV = BaseValue.Create("NvoOcSetting.UCPTdynamicHold", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
            }

            nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoOcOccupancy.*", configNodePlugIn);
            if (nvIndex != 0)
            {
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref progID, nvIndex, true);
                // The occupancy group holds only single values.
                _NvoOcOccupancy__SCPTholdTime_BV = BaseValue.Create("NvoOcOccupancy.SCPTholdTime", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoOcOccupancy__UCPTdynamicHold_BV = BaseValue.Create("NvoOcOccupancy.UCPTdynamicHold", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
            }

            nvIndex = BaseValue.GetConfigPropertyNVIndex("NviOcOccSensor.*", configNodePlugIn);
            if (nvIndex != 0)
            {
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref progID, nvIndex, true);
                // Both sensor values are single values; SCPTmaxRcvTime is the one range-checked
                // with true.
                _NviOcOccSensor__SCPTmaxRcvTime_BV = BaseValue.Create("NviOcOccSensor.SCPTmaxRcvTime", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NviOcOccSensor__SCPTholdTime_BV = BaseValue.Create("NviOcOccSensor.SCPTholdTime", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
            }
            
        }

        /// <summary>
        /// Runs the whole save inside one transaction, and any exception cancels it. A COMException
        /// that BaseLNSErrors.IsDeviceNotUpdatedError matches is then swallowed, so Save returns
        /// normally although the transaction was cancelled, and EntitiesForWriting keeps what was
        /// added before the failure. Every other exception is rethrown to Save, which wraps it.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
                // Any exception here skips CommitTransaction and reaches a catch block that
                // cancels the transaction.
                SaveLNSEntities();
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (COMException ex)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
                    throw ex;
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // A bare throw keeps the original stack trace for the wrapping in Save.
                throw;
            }
        }

        /// <summary>
        /// Writes each entity whose AccessPermission is Save, so a missing entity, whose permission
        /// is None, is skipped. For the five paired lists, the condition checks one element's
        /// permission, the other element is derived from it, and then the whole list is saved.
        /// </summary>
        private void SaveLNSEntities()
        {
            // Cleared first, so the list reports only this save.
            _entitiesForWriting.Clear();

            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);
            if (UCPToccEvalMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPToccEvalMode_BV.Save(ref _entitiesForWriting);
            if (NviOcCtrlSetting__SCPTpowerupState_Function_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Function 1 gives setting 100; 0, 2 or any other function gives 0. The setting
                // goes through the private property, which does nothing when that element is
                // missing.
                NviOcCtrlSetting__SCPTpowerupState_Setting = NviOcCtrlSetting__SCPTpowerupState_Function.Equals(1) ? 100 : 0;
                _NviOcCtrlSetting__SCPTpowerupState_BVL.Save(ref _entitiesForWriting);
            }
            if (NviOcOccSensor__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NviOcOccSensor__SCPTholdTime_BV.Save(ref _entitiesForWriting);
            if (NvoOcValue__UCPTlampOnOffMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcValue__UCPTlampOnOffMode_BV.Save(ref _entitiesForWriting);
            if (NvoOcValue__SCPTprimeVal_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // State follows the value: 0 gives 0, while 37.5 or -5 gives 1.
                NvoOcValue__SCPTprimeVal_State = NvoOcValue__SCPTprimeVal_Value.Equals(0) ? Convert.ToSByte(0) : Convert.ToSByte(1);
                _NvoOcValue__SCPTprimeVal_BVL.Save(ref _entitiesForWriting);
            }
            if (NvoOcValue__UCPTunoccValue_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Same derivation for the unoccupied value: 0 gives state 0, any other value gives
                // 1.
                NvoOcValue__UCPTunoccValue_State = NvoOcValue__UCPTunoccValue_Value.Equals(0) ? Convert.ToSByte(0) : Convert.ToSByte(1);
                _NvoOcValue__UCPTunoccValue_BVL.Save(ref _entitiesForWriting);
            }
            if (NvoOcValue__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcValue__SCPTholdTime_BV.Save(ref _entitiesForWriting);
            if (NvoOcValue__UCPTdynamicHold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcValue__UCPTdynamicHold_BV.Save(ref _entitiesForWriting);
            if (NvoOcSetting__UCPTctrlOnOffMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcSetting__UCPTctrlOnOffMode_BV.Save(ref _entitiesForWriting);
            if (NvoOcSetting__UCPTprimeSet_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The function follows the setting: 0 gives 0, while 12.5 gives 1.
                NvoOcSetting__UCPTprimeSet_Function = NvoOcSetting__UCPTprimeSet_Setting.Equals(0) ? Convert.ToByte(0) : Convert.ToByte(1);
                _NvoOcSetting__UCPTprimeSet_BVL.Save(ref _entitiesForWriting);
            }
            if (NvoOcSetting__UCPTunoccSet_Setting_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Same derivation for the unoccupied setting, done before the list is saved so the
                // derived function is included.
                NvoOcSetting__UCPTunoccSet_Function = NvoOcSetting__UCPTunoccSet_Setting.Equals(0) ? Convert.ToByte(0) : Convert.ToByte(1);
                _NvoOcSetting__UCPTunoccSet_BVL.Save(ref _entitiesForWriting);
            }
            if (NvoOcSetting__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcSetting__SCPTholdTime_BV.Save(ref _entitiesForWriting);
            if (NvoOcSetting__UCPTdynamicHold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcSetting__UCPTdynamicHold_BV.Save(ref _entitiesForWriting);
            if (NvoOcOccupancy__SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcOccupancy__SCPTholdTime_BV.Save(ref _entitiesForWriting);
            if (NvoOcOccupancy__UCPTdynamicHold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoOcOccupancy__UCPTdynamicHold_BV.Save(ref _entitiesForWriting);
            // The receive time is saved last, on its own, when permitted.
            if (NviOcOccSensor__SCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NviOcOccSensor__SCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
        }

    }
}
