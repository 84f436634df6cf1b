/*
 * Loads a command module's configuration values from an LNS session, exposes each value with its
 * availability, limits and access rights as typed properties, checks them against range and preset
 * rules, and writes the permitted ones back in one transaction. The static Get creates an instance
 * and, for LNS, runs FetchLNS, which initialises the session, reads the device's configuration
 * properties and splits two list values into per-item fields. Every property falls back to a fixed
 * default when its field stayed null. IsValid runs CheckRules, which fills BrokenRules and may
 * narrow the fan stage ranges; Save then commits through SaveLNS and records the written entities
 * in EntitiesForWriting.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// Holds one configuration snapshot per instance; the fields are set by FetchLNS and stay null
    /// for anything the device does not provide, which every accessor below treats as not
    /// available.
    /// </summary>
    public class CommandModuleConfigurationBusiness
    {
        #region access to data - fields

        /// <summary>
        /// List values whose items are split into the separate item fields below; saving goes
        /// through each list as a whole, not through its items.
        /// </summary>
        private BaseLNSValueListe _UCPTstptRange_BVL;
        private BaseLNSValueListe _UCPTfanConfig_BVL;

        /// <summary>
        /// Preset value; when present, its fit against the functions file is checked at load and
        /// again in CheckRules.
        /// </summary>
        private BaseValue _UCPTconfigState_BV;

        /// <summary>
        /// Functions file taken from configData.File4, read together with _filter by
        /// CheckValteVelFunction.
        /// </summary>
        private XElement _functionsFile;

        private BaseValue _UCPToccCmdOn_BV;

        /// <summary>
        /// Items 0, 1 and 2 of the UCPTstptRange list, or null when the list has no non-null item
        /// at that index.
        /// </summary>
        private BaseValue _UCPTstptRange_Min_Range_BV;
        private BaseValue _UCPTstptRange_Max_Range_BV;
        private BaseValue _UCPTstptRange_Step_BV;

        /// <summary>
        /// Items 0 to 4 of the UCPTfanConfig list, in this order; null for any index the list
        /// leaves empty.
        /// </summary>
        private BaseValue _UCPTfanConfig_EnableOff_BV;
        private BaseValue _UCPTfanConfig_EnableAuto_BV;
        private BaseValue _UCPTfanConfig_Stage1_BV;
        private BaseValue _UCPTfanConfig_Stage2_BV;
        private BaseValue _UCPTfanConfig_Stage3_BV;

        /// <summary>
        /// Values fetched through a separate per-variable property lookup in FetchLNS_NVsCPs; both
        /// stay null when that lookup finds no index.
        /// </summary>
        private BaseValue _NvoCmSpaceTemp__SCPTmaxSendTime_BV;
        private BaseValue _NvoCmSpaceTemp__UCPTtempMode_BV;

        #endregion

        #region access to data - initialization

        /// <summary>
        /// Fills every field from LNS. The application object is created only if the caller passes
        /// null, so one can be reused across instances; the session is initialised on its networks
        /// and handed back through the ref parameter. GetConfigProperties also updates
        /// entitiesDiscrepanciesState and programID for the caller.
        /// </summary>
        private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication,
            ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
        {
            XElement resourceFileTranslations = configData.File1;
            XElement resourceFileScopes = configData.File2;
            _functionsFile = configData.File4;
            if (baseTechApplication == null)
            {
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }
            BaseLNSSession.Init(((BaseLNSApplication) baseTechApplication).Networks, initParams,
                28, ref baseTechSession);
            var configProperties = ((BaseLNSSession) baseTechSession).GetConfigProperties(configData.SecureMode,
                ref entitiesDiscrepanciesState, ref programID);
            // VerifyLNSInit yields the plug-in node set that every BaseValue.Create and
            // BaseLNSValueListe.Create call below uses to resolve its property, together with the
            // scopes file and the logged user.
            var configNodePlugIn = BaseValue.VerifyLNSInit(configProperties, programID,
                ((BaseLNSSession) baseTechSession).Path, resourceFileTranslations.Elements());

            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configProperties,
                configNodePlugIn, resourceFileScopes, loggedUser);

            _UCPToccCmdOn_BV = BaseValue.Create("UCPToccCmdOn", configProperties,
                configNodePlugIn, resourceFileScopes, loggedUser);

            // list
            _UCPTstptRange_BVL = BaseLNSValueListe.Create("UCPTstptRange", configProperties,
                configNodePlugIn, resourceFileScopes, loggedUser);
            // ItemIsNotNull guards each index, so a short list leaves the later item fields null
            // instead of indexing past its end; a two-item list, for example, gives Min and Max
            // but a null Step, and UCPTstptRange_Step then reads 0.
            _UCPTstptRange_Min_Range_BV = _UCPTstptRange_BVL.ItemIsNotNull(0) ? _UCPTstptRange_BVL[0] : null;
            _UCPTstptRange_Max_Range_BV = _UCPTstptRange_BVL.ItemIsNotNull(1) ? _UCPTstptRange_BVL[1] : null;
            _UCPTstptRange_Step_BV = _UCPTstptRange_BVL.ItemIsNotNull(2) ? _UCPTstptRange_BVL[2] : null;

            _UCPTfanConfig_BVL = BaseLNSValueListe.Create("UCPTfanConfig", configProperties,
                configNodePlugIn, resourceFileScopes, loggedUser);
            _UCPTfanConfig_EnableOff_BV = _UCPTfanConfig_BVL.ItemIsNotNull(0) ? _UCPTfanConfig_BVL[0] : null;
            _UCPTfanConfig_EnableAuto_BV = _UCPTfanConfig_BVL.ItemIsNotNull(1) ? _UCPTfanConfig_BVL[1] : null;
            _UCPTfanConfig_Stage1_BV = _UCPTfanConfig_BVL.ItemIsNotNull(2) ? _UCPTfanConfig_BVL[2] : null;
            _UCPTfanConfig_Stage2_BV = _UCPTfanConfig_BVL.ItemIsNotNull(3) ? _UCPTfanConfig_BVL[3] : null;
            _UCPTfanConfig_Stage3_BV = _UCPTfanConfig_BVL.ItemIsNotNull(4) ? _UCPTfanConfig_BVL[4] : null;

            // Reads the values tied to one network variable, after the node-level values above
            // have been created.
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser);
            // The program ID from the session becomes the filter for function-file lookups. It has
            // to be set before CheckValteVelFunction runs on the next line.
            _filter = programID;
            // Runs the preset check at once and keeps the rejected value, so the first CheckRules
            // can report it even though CheckValteVelFunction has already reset the preset to 255.
            if (_UCPTconfigState_BV != null) _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }

        /// <summary>
        /// Looks up the index of a variable matching "NvoCmSpaceTemp.*" in the plug-in nodes and,
        /// when one is found, reads that variable's configuration properties and creates both
        /// NvoCmSpaceTemp values from them.
        /// </summary>
        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes,
            ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser)
        {
            Echelon.LNS.Interop.LcaConfigProperties configProperties;
            // A local program ID receives the value from this second GetConfigProperties call and
            // is then dropped, so the caller's programID is not changed here.
            string programID = string.Empty;
            int NvoCmSpaceTemp_NVindex = BaseValue.GetConfigPropertyNVIndex("NvoCmSpaceTemp.*", configNodePlugIn);
            // An index of 0 is treated as not found; both fields then stay null and their
            // properties report not available.
            if (NvoCmSpaceTemp_NVindex != 0)
            {
                configProperties = ((BaseLNSSession) baseTechSession).GetConfigProperties(configData.SecureMode,
                    ref entitiesDiscrepanciesState, ref programID, NvoCmSpaceTemp_NVindex, true);
                _NvoCmSpaceTemp__SCPTmaxSendTime_BV = BaseValue.Create("NvoCmSpaceTemp.SCPTmaxSendTime", configProperties, configNodePlugIn,
                    resourceFileScopes, loggedUser);
                _NvoCmSpaceTemp__UCPTtempMode_BV = BaseValue.Create("NvoCmSpaceTemp.UCPTtempMode", configProperties, configNodePlugIn,
                    resourceFileScopes, loggedUser);
            }
        }

        #endregion

        #region access to data - finalize
        /// <summary>
        /// Wraps SaveLNSEntities in one LNS system transaction, so the values are committed
        /// together or the transaction is cancelled. A COMException whose code
        /// IsDeviceNotUpdatedError recognises is cancelled and then swallowed, so Save returns
        /// normally in that case; any other exception is cancelled and rethrown, and Save wraps it.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((Echelon.LNS.Interop.ILcaSystem) ((BaseLNSSession) baseTechSession).System).StartTransaction();
                SaveLNSEntities();
                ((Echelon.LNS.Interop.ILcaSystem) ((BaseLNSSession) baseTechSession).System).CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                ((Echelon.LNS.Interop.ILcaSystem) ((BaseLNSSession) baseTechSession).System).CancelTransaction();
                // Geräte-Update-Fehler ignorieren!
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(e.ErrorCode))
                {
                    throw e;
                }
            }
            catch
            {
                ((Echelon.LNS.Interop.ILcaSystem) ((BaseLNSSession) baseTechSession).System).CancelTransaction();
                throw;
            }
        }

        /// <summary>
        /// Filled during each save and exposed through EntitiesForWriting; the same list instance
        /// is reused, so a caller holding it sees it cleared at the next save.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();

        /// <summary>
        /// Saves only values whose access permission is Save, passing the shared list by ref to
        /// each Save call. Absent values report None through their AccessPermission property, so
        /// they are skipped without a separate null check.
        /// </summary>
        private void SaveLNSEntities()
        {
            _entitiesForWriting.Clear();
            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _UCPTconfigState_BV.Save(ref _entitiesForWriting);
            if (UCPToccCmdOn_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _UCPToccCmdOn_BV.Save(ref _entitiesForWriting);
            // The setpoint range is saved as one list, so all three items must be savable; if any
            // item is absent its permission is None and the whole list stays unsaved, e.g. a
            // missing Step item blocks saving Min and Max as well.
            if (UCPTstptRange_Min_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save) && 
                UCPTstptRange_Max_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save) && 
                UCPTstptRange_Step_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTstptRange_BVL.Save(ref _entitiesForWriting);
            }
            // The fan list is gated on the list's own permission rather than on its items, and
            // saved as a whole.
            if (_UCPTfanConfig_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))_UCPTfanConfig_BVL.Save(ref _entitiesForWriting);
            if (NvoCmSpaceTemp__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _NvoCmSpaceTemp__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
            if (NvoCmSpaceTemp__UCPTtempMode_AccessPermission.Equals(BusinessEnums.DataAccess.Save)) _NvoCmSpaceTemp__UCPTtempMode_BV.Save(ref _entitiesForWriting);
        }

        /// <summary>
        /// Same instance as _entitiesForWriting; its contents reflect the last SaveLNSEntities run.
        /// </summary>
        public List<string> EntitiesForWriting
        {
            get { return _entitiesForWriting; }
        }

        #endregion

        #region access to data - properties

        /// <summary>
        /// The getter passes the stored value's string form to ToCommandModuleFunction; the setter
        /// stores the raw byte and is ignored when the preset is absent.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            // 255 is returned when the property is absent. This is the same value
            // CheckValteVelFunction writes for a preset that does not fit.
            get { var val = (byte)255; if (_UCPTconfigState_BV != null) val = BusinessEnums.ToCommandModuleFunction(Convert.ToString(_UCPTconfigState_BV.Value)); return val; }
            set { if (_UCPTconfigState_BV != null) _UCPTconfigState_BV.Value = value; }
        }

        public bool UCPTconfigState_IsAvailable
        { get { return _UCPTconfigState_BV != null; } }

        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        { get { return (_UCPTconfigState_BV == null)? BusinessEnums.DataAccess.None : _UCPTconfigState_BV.AccessPermission; } }

        /// <summary>
        /// Reads 255 when absent, as the preset does; otherwise the stored value converted to a
        /// byte.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPToccCmdOn
        {
            get { var val = (byte)255;if (_UCPToccCmdOn_BV != null) val = Convert.ToByte(_UCPToccCmdOn_BV.Value); return val; }
            set { if (_UCPToccCmdOn_BV != null) _UCPToccCmdOn_BV.Value = value; }
        }

        public bool UCPToccCmdOn_IsAvailable
        { get { return _UCPToccCmdOn_BV != null; } }

        public BusinessEnums.DataAccess UCPToccCmdOn_AccessPermission
        { get { return (_UCPToccCmdOn_BV == null)? BusinessEnums.DataAccess.None : _UCPToccCmdOn_BV.AccessPermission; } }

        /// <summary>
        /// Reads the field directly, without the null fallback the other accessors have, so it is
        /// usable only when UCPToccCmdOn_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity UCPToccCmdOn_FunctionEntity
        { get {return _UCPToccCmdOn_BV.FunctionEntity; } }

        /// <summary>
        /// The setpoint range accessors share one pattern: the value reads 0 when absent, writes
        /// are dropped when absent, and the limit properties fall back to 0 with a step of 1.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTstptRange_Min_Range
        {
            get { return _UCPTstptRange_Min_Range_BV == null ? 0f : Convert.ToSingle(_UCPTstptRange_Min_Range_BV.Value); }
            set { if (_UCPTstptRange_Min_Range_BV != null) _UCPTstptRange_Min_Range_BV.Value = value; }
        }

        public bool UCPTstptRange_Min_Range_IsAvailable
        { get { return _UCPTstptRange_Min_Range_BV != null; } }

        public float UCPTstptRange_Min_Range_MinValue
        { get { return _UCPTstptRange_Min_Range_BV == null ? default(float) : _UCPTstptRange_Min_Range_BV.MinValue; } }

        public float UCPTstptRange_Min_Range_MaxValue
        {
            get
            {
                return _UCPTstptRange_Min_Range_BV == null ? 0f : _UCPTstptRange_Min_Range_BV.MaxValue;
            }
        }

        public float UCPTstptRange_Min_Range_NullValue
        { get { return _UCPTstptRange_Min_Range_BV == null ? default(float) : _UCPTstptRange_Min_Range_BV.NullValue; } }

        /// <summary>
        /// Step falls back to 1 rather than 0 when absent, so callers always get a nonzero
        /// increment.
        /// </summary>
        public float UCPTstptRange_Min_Range_Step
        { get { return _UCPTstptRange_Min_Range_BV == null ? 1f : _UCPTstptRange_Min_Range_BV.Step; } }

        public BusinessEnums.DataAccess UCPTstptRange_Min_Range_AccessPermission
        { get { return _UCPTstptRange_Min_Range_BV == null ? BusinessEnums.DataAccess.None : _UCPTstptRange_Min_Range_BV.AccessPermission; } }

        [ValteVel(Import = true)]
        public float UCPTstptRange_Max_Range
        {
            get { return _UCPTstptRange_Max_Range_BV == null ? 0f : Convert.ToSingle(_UCPTstptRange_Max_Range_BV.Value); }
            set { if (_UCPTstptRange_Max_Range_BV != null) _UCPTstptRange_Max_Range_BV.Value = value; }
        }

        public bool UCPTstptRange_Max_Range_IsAvailable
        { get { return _UCPTstptRange_Max_Range_BV != null; } }

        public float UCPTstptRange_Max_Range_MinValue
        { get { return _UCPTstptRange_Max_Range_BV == null ? default(float) : _UCPTstptRange_Max_Range_BV.MinValue; } }

        public float UCPTstptRange_Max_Range_MaxValue
        {
            get { return _UCPTstptRange_Max_Range_BV == null ? default(float) : _UCPTstptRange_Max_Range_BV.MaxValue; }
        }

        public float UCPTstptRange_Max_Range_NullValue
        { get { return _UCPTstptRange_Max_Range_BV == null ? default(float) : _UCPTstptRange_Max_Range_BV.NullValue; } }

        public float UCPTstptRange_Max_Range_Step
        { get { return _UCPTstptRange_Max_Range_BV == null ? 1f : _UCPTstptRange_Max_Range_BV.Step; } }

        public BusinessEnums.DataAccess UCPTstptRange_Max_Range_AccessPermission
        { get { return _UCPTstptRange_Max_Range_BV == null ? BusinessEnums.DataAccess.None : _UCPTstptRange_Max_Range_BV.AccessPermission; } }

        [ValteVel(Import = true)]
        public float UCPTstptRange_Step
        {
            get { return _UCPTstptRange_Step_BV == null ? default(float) : Convert.ToSingle(_UCPTstptRange_Step_BV.Value); }
            set { if (_UCPTstptRange_Step_BV != null) _UCPTstptRange_Step_BV.Value = value; }
        }

        public bool UCPTstptRange_Step_IsAvailable
        { get { return _UCPTstptRange_Step_BV != null; } }

        public float UCPTstptRange_Step_MinValue
        { get { return _UCPTstptRange_Step_BV == null ? default(float) : _UCPTstptRange_Step_BV.MinValue; } }

        public float UCPTstptRange_Step_MaxValue
        { get { return _UCPTstptRange_Step_BV == null ? default(float) : _UCPTstptRange_Step_BV.MaxValue; } }

        public float UCPTstptRange_Step_NullValue
        { get { return _UCPTstptRange_Step_BV == null ? default(float) : _UCPTstptRange_Step_BV.NullValue; } }

        public float UCPTstptRange_Step_Step
        { get { return _UCPTstptRange_Step_BV == null ? 1f : _UCPTstptRange_Step_BV.Step; } }

        public BusinessEnums.DataAccess UCPTstptRange_Step_AccessPermission
        { get { return _UCPTstptRange_Step_BV == null ? BusinessEnums.DataAccess.None : _UCPTstptRange_Step_BV.AccessPermission; } }

        /// <summary>
        /// Derives the fan type from the three stage values, tested in order with exact float
        /// comparison: all three at 0 gives Continuous; Stage2 and Stage3 both at 127.5 gives
        /// Stage1; only Stage3 at 127.5 gives Stage2; anything else gives Stage3. Because absent
        /// stages read 0, a device with no stage values reads as Continuous, while 33, 66.5, 100
        /// matches none of the tests and returns Stage3.
        /// </summary>
        public BusinessEnums.FanType FanType
        {
            get
            {
                var fanType = BusinessEnums.FanType.Stage3;
                if (UCPTfanConfig_Stage1.Equals(0f) && UCPTfanConfig_Stage2.Equals(0f) && UCPTfanConfig_Stage3.Equals(0f))
                    fanType = BusinessEnums.FanType.Continuous;
                else if (UCPTfanConfig_Stage2.Equals(127.5f) && UCPTfanConfig_Stage3.Equals(127.5f))
                    fanType = BusinessEnums.FanType.Stage1;
                else if (UCPTfanConfig_Stage3.Equals(127.5f))
                    fanType = BusinessEnums.FanType.Stage2;
                return fanType;
            }
            // Writes the preset stage triple for each type, and each triple reads back as the same
            // type through the getter: Stage2 writes 50, 100, 127.5; Stage2 is not 127.5 but
            // Stage3 is, so the getter returns Stage2. Any value other than the first three gets
            // the Stage3 triple, and writes to absent stages are dropped.
            set
            {
                if (value.Equals(BusinessEnums.FanType.Continuous))
                    UCPTfanConfig_Stage1 = UCPTfanConfig_Stage2 = UCPTfanConfig_Stage3 = 0f;
                else if (value.Equals(BusinessEnums.FanType.Stage1))
                {
                    UCPTfanConfig_Stage1 = 100f; UCPTfanConfig_Stage2 = 127.5f; UCPTfanConfig_Stage3 = 127.5f;
                }
                else if (value.Equals(BusinessEnums.FanType.Stage2))
                {
                    UCPTfanConfig_Stage1 = 50f; UCPTfanConfig_Stage2 = 100f; UCPTfanConfig_Stage3 = 127.5f;
                }
                else
                {
                    UCPTfanConfig_Stage1 = 33f; UCPTfanConfig_Stage2 = 66.5f; UCPTfanConfig_Stage3 = 100f;
                }
            }
        }

        /// <summary>
        /// Stored as a byte; only 1 reads as true, any other byte reads as false, and the setter
        /// writes 1 or 0 from the bool.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTfanConfig_EnableOff
        {
            get { return _UCPTfanConfig_EnableOff_BV == null ? default(bool) : Convert.ToByte(_UCPTfanConfig_EnableOff_BV.Value) == 1; }
            set { if (_UCPTfanConfig_EnableOff_BV != null) _UCPTfanConfig_EnableOff_BV.Value = Convert.ToByte(value); }
        }

        public bool UCPTfanConfig_EnableOff_IsAvailable
        { get { return _UCPTfanConfig_EnableOff_BV != null; } }

        public BusinessEnums.DataAccess UCPTfanConfig_EnableOff_AccessPermission
        { get { return (_UCPTfanConfig_EnableOff_BV == null)? BusinessEnums.DataAccess.None : _UCPTfanConfig_EnableOff_BV.AccessPermission; } }

        [ValteVel(Import = true)]
        public bool UCPTfanConfig_EnableAuto
        {
            get { return _UCPTfanConfig_EnableAuto_BV == null ? default(bool) : Convert.ToByte(_UCPTfanConfig_EnableAuto_BV.Value) == 1; }
            set { if (_UCPTfanConfig_EnableAuto_BV != null) _UCPTfanConfig_EnableAuto_BV.Value = Convert.ToByte(value); }
        }

        public bool UCPTfanConfig_EnableAuto_IsAvailable
        { get { return _UCPTfanConfig_EnableAuto_BV != null; } }

        public BusinessEnums.DataAccess UCPTfanConfig_EnableAuto_AccessPermission
        { get { return (_UCPTfanConfig_EnableAuto_BV == null)? BusinessEnums.DataAccess.None : _UCPTfanConfig_EnableAuto_BV.AccessPermission; } }

        [ValteVel(Import = true)]
        public float UCPTfanConfig_Stage1
        {
            get { return _UCPTfanConfig_Stage1_BV == null ? 0f : Convert.ToSingle(_UCPTfanConfig_Stage1_BV.Value); }
            set { if (_UCPTfanConfig_Stage1_BV != null) _UCPTfanConfig_Stage1_BV.Value = value; }
        }

        public bool UCPTfanConfig_Stage1_IsAvailable
        { get { return _UCPTfanConfig_Stage1_BV != null; } }

        public float UCPTfanConfig_Stage1_MinValue
        { get { return _UCPTfanConfig_Stage1_BV == null ? default(float) : _UCPTfanConfig_Stage1_BV.MinValue; } }

        /// <summary>
        /// The setter passes the new limit and the negated Stage1 step to ChangeMaxValue.
        /// CheckRules uses it to keep Stage1 from exceeding Stage2, and calls
        /// RestoreOriginalValidRange_FanConfig_Stage1 for the other fan types.
        /// </summary>
        public float UCPTfanConfig_Stage1_MaxValue
        {
            get { return _UCPTfanConfig_Stage1_BV == null ? default(float) : _UCPTfanConfig_Stage1_BV.MaxValue; }
            set { if (_UCPTfanConfig_Stage1_BV != null) _UCPTfanConfig_Stage1_BV.ChangeMaxValue(value, - UCPTfanConfig_Stage1_Step); }
        }

        public float UCPTfanConfig_Stage1_NullValue
        { get { return _UCPTfanConfig_Stage1_BV == null ? default(float) : _UCPTfanConfig_Stage1_BV.NullValue; } }

        public float UCPTfanConfig_Stage1_Step
        { get { return _UCPTfanConfig_Stage1_BV == null ? 1f : _UCPTfanConfig_Stage1_BV.Step; } }

        public BusinessEnums.DataAccess UCPTfanConfig_Stage1_AccessPermission
        { get { return _UCPTfanConfig_Stage1_BV == null ? BusinessEnums.DataAccess.None : _UCPTfanConfig_Stage1_BV.AccessPermission; } }

        [ValteVel(Import = true)]
        public float UCPTfanConfig_Stage2
        {
            get { return _UCPTfanConfig_Stage2_BV == null ? 0f : Convert.ToSingle(_UCPTfanConfig_Stage2_BV.Value); }
            set { if (_UCPTfanConfig_Stage2_BV != null) _UCPTfanConfig_Stage2_BV.Value = value; }
        }
        public bool UCPTfanConfig_Stage2_IsAvailable
        { get { return _UCPTfanConfig_Stage2_BV != null; } }

        public float UCPTfanConfig_Stage2_MinValue
        { get { return _UCPTfanConfig_Stage2_BV == null ? default(float) : _UCPTfanConfig_Stage2_BV.MinValue; } }

        /// <summary>
        /// CheckRules lowers this limit to the current Stage3 value for a three-stage fan, in the
        /// same way as for Stage1.
        /// </summary>
        public float UCPTfanConfig_Stage2_MaxValue
        {
            get { return _UCPTfanConfig_Stage2_BV == null ? default(float) : _UCPTfanConfig_Stage2_BV.MaxValue; }
            set { if (_UCPTfanConfig_Stage2_BV != null) _UCPTfanConfig_Stage2_BV.ChangeMaxValue(value, - UCPTfanConfig_Stage2_Step); }
        }

        public float UCPTfanConfig_Stage2_NullValue
        { get { return _UCPTfanConfig_Stage2_BV == null ? default(float) : _UCPTfanConfig_Stage2_BV.NullValue; } }

        public float UCPTfanConfig_Stage2_Step
        { get { return _UCPTfanConfig_Stage2_BV == null ? 1f : _UCPTfanConfig_Stage2_BV.Step; } }

        public BusinessEnums.DataAccess UCPTfanConfig_Stage2_AccessPermission
        { get { return _UCPTfanConfig_Stage2_BV == null ? BusinessEnums.DataAccess.None : _UCPTfanConfig_Stage2_BV.AccessPermission; } }

        [ValteVel(Import = true)]
        public float UCPTfanConfig_Stage3
        {
            get { return _UCPTfanConfig_Stage3_BV == null ? 0f : Convert.ToSingle(_UCPTfanConfig_Stage3_BV.Value); }
            set { if (_UCPTfanConfig_Stage3_BV != null) _UCPTfanConfig_Stage3_BV.Value = value; }
        }

        public bool UCPTfanConfig_Stage3_IsAvailable
        { get { return _UCPTfanConfig_Stage3_BV != null; } }

        public float UCPTfanConfig_Stage3_MinValue
        { get { return _UCPTfanConfig_Stage3_BV == null ? default(float) : _UCPTfanConfig_Stage3_BV.MinValue; } }

        public float UCPTfanConfig_Stage3_MaxValue
        { get { return _UCPTfanConfig_Stage3_BV == null ? default(float) : _UCPTfanConfig_Stage3_BV.MaxValue; } }

        public float UCPTfanConfig_Stage3_NullValue
        { get { return _UCPTfanConfig_Stage3_BV == null ? default(float) : _UCPTfanConfig_Stage3_BV.NullValue; } }

        public float UCPTfanConfig_Stage3_Step
        { get { return _UCPTfanConfig_Stage3_BV == null ? 1f : _UCPTfanConfig_Stage3_BV.Step; } }

        public BusinessEnums.DataAccess UCPTfanConfig_Stage3_AccessPermission
        { get { return _UCPTfanConfig_Stage3_BV == null ? BusinessEnums.DataAccess.None : _UCPTfanConfig_Stage3_BV.AccessPermission; } }

        /// <summary>
        /// Its range check in CheckRules passes true to CheckRange, as the fan stages do, while the
        /// setpoint range items pass false.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoCmSpaceTemp__SCPTmaxSendTime
        {
            get { return _NvoCmSpaceTemp__SCPTmaxSendTime_BV == null ? 0f : Convert.ToSingle(_NvoCmSpaceTemp__SCPTmaxSendTime_BV.Value); }
            set { if (_NvoCmSpaceTemp__SCPTmaxSendTime_BV != null) _NvoCmSpaceTemp__SCPTmaxSendTime_BV.Value = value; }
        }

        public bool NvoCmSpaceTemp__SCPTmaxSendTime_IsAvailable
        { get { return _NvoCmSpaceTemp__SCPTmaxSendTime_BV != null; } }

        public float NvoCmSpaceTemp__SCPTmaxSendTime_MinValue
        { get { return _NvoCmSpaceTemp__SCPTmaxSendTime_BV == null ? default(float) : _NvoCmSpaceTemp__SCPTmaxSendTime_BV.MinValue; } }

        public float NvoCmSpaceTemp__SCPTmaxSendTime_MaxValue
        { get { return _NvoCmSpaceTemp__SCPTmaxSendTime_BV == null ? default(float) : _NvoCmSpaceTemp__SCPTmaxSendTime_BV.MaxValue; } }

        public float NvoCmSpaceTemp__SCPTmaxSendTime_NullValue
        { get { return _NvoCmSpaceTemp__SCPTmaxSendTime_BV == null ? default(float) : _NvoCmSpaceTemp__SCPTmaxSendTime_BV.NullValue; } }

        public float NvoCmSpaceTemp__SCPTmaxSendTime_Step
        { get { return _NvoCmSpaceTemp__SCPTmaxSendTime_BV == null ? 1f : _NvoCmSpaceTemp__SCPTmaxSendTime_BV.Step; } }

        public BusinessEnums.DataAccess NvoCmSpaceTemp__SCPTmaxSendTime_AccessPermission
        { get { return (_NvoCmSpaceTemp__SCPTmaxSendTime_BV == null)? BusinessEnums.DataAccess.None : _NvoCmSpaceTemp__SCPTmaxSendTime_BV.AccessPermission; } }

        /// <summary>
        /// Like UCPToccCmdOn_FunctionEntity, this reads the field without a null fallback, so
        /// NvoCmSpaceTemp__SCPTmaxSendTime_IsAvailable must be true first.
        /// </summary>
        public ValteVelFunctionEntity NvoCmSpaceTemp__SCPTmaxSendTime_FunctionEntity
        { get { return _NvoCmSpaceTemp__SCPTmaxSendTime_BV.FunctionEntity; } }

        /// <summary>
        /// Reads 255 when absent, otherwise the stored value as a byte.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NvoCmSpaceTemp__UCPTtempMode
        {
            get { var val = (byte)255; if (_NvoCmSpaceTemp__UCPTtempMode_BV != null) val = Convert.ToByte(_NvoCmSpaceTemp__UCPTtempMode_BV.Value); return val; }
            set { if (_NvoCmSpaceTemp__UCPTtempMode_BV != null) _NvoCmSpaceTemp__UCPTtempMode_BV.Value = value; }
        }

        public bool NvoCmSpaceTemp__UCPTtempMode_IsAvailable
        { get { return _NvoCmSpaceTemp__UCPTtempMode_BV != null; } }

        public BusinessEnums.DataAccess NvoCmSpaceTemp__UCPTtempMode_AccessPermission
        { get { return (_NvoCmSpaceTemp__UCPTtempMode_BV == null)? BusinessEnums.DataAccess.None : _NvoCmSpaceTemp__UCPTtempMode_BV.AccessPermission; } }

        public ValteVelFunctionEntity NvoCmSpaceTemp__UCPTtempMode_FunctionEntity
        { get { return _NvoCmSpaceTemp__UCPTtempMode_BV.FunctionEntity; } }

        #endregion

        /// <summary>
        /// Each read reruns CheckRules, which rebuilds BrokenRules and can change the fan stage
        /// limits and the preset, so reading IsValid has side effects.
        /// </summary>
        public bool IsValid
        {
            get { return CheckRules(); }
        }

        private List<string> _brokenRules = new List<string>();

        /// <summary>
        /// Holds the messages of the last CheckRules run; empty until IsValid is first read.
        /// </summary>
        public List<string> BrokenRules
        {
            get { return _brokenRules; }
        }

        /// <summary>
        /// Checks every present value and collects localized messages; one failure does not stop
        /// the rest, so all broken rules are reported together. A failed range check adds two
        /// messages: one keyed to the value and one carrying the limits returned by CheckRange.
        /// </summary>
        private bool CheckRules()
        {
            var result = true;
            _brokenRules = new List<string>();
            
            if (_UCPTconfigState_BV != null)
            {

                // If no rejected preset is pending from load, the check runs again on the current
                // value; a pending one is reported once and then cleared, so the next call
                // re-checks instead of repeating the old message.
                if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();
                }
                if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    _invalidValue_UCPTconfigState = string.Empty;
                    result = false;
                }
            }

            if (_NvoCmSpaceTemp__SCPTmaxSendTime_BV != null)
            {
                // The value is captured before CheckRange so the message shows the value that was
                // checked.
                var val = _NvoCmSpaceTemp__SCPTmaxSendTime_BV.Value;
                List<string> limits;
                if (!_NvoCmSpaceTemp__SCPTmaxSendTime_BV.CheckRange(out limits, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(val)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            if (_UCPTstptRange_Min_Range_BV != null)
            {
                var val = _UCPTstptRange_Min_Range_BV.Value;
                List<string> limits;
                if (!_UCPTstptRange_Min_Range_BV.CheckRange(out limits, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(val)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            if (_UCPTstptRange_Max_Range_BV != null)
            {
                var val = _UCPTstptRange_Max_Range_BV.Value;
                List<string> limits;
                if (!_UCPTstptRange_Max_Range_BV.CheckRange(out limits, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("4", false, Convert.ToString(val)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            if (_UCPTstptRange_Step_BV != null)
            {
                var val = _UCPTstptRange_Step_BV.Value;
                List<string> limits;
                if (!_UCPTstptRange_Step_BV.CheckRange(out limits, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("5", false, Convert.ToString(val)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            if (_UCPTfanConfig_Stage1_BV != null)
            {
                var val = _UCPTfanConfig_Stage1_BV.Value;
                // For two- and three-stage fans the Stage1 upper limit is lowered to the current
                // Stage2 value when it is not already below it, e.g. a limit of 100 with Stage2 at
                // 66.5 becomes 66.5, so Stage1 at 70 then fails. For the other types the original
                // range is restored first, so a limit lowered by an earlier run does not linger.
                if (FanType.Equals(BusinessEnums.FanType.Stage2) || FanType.Equals(BusinessEnums.FanType.Stage3))
                {
                    if (UCPTfanConfig_Stage1_MaxValue >= UCPTfanConfig_Stage2) UCPTfanConfig_Stage1_MaxValue = UCPTfanConfig_Stage2;
                }
                else RestoreOriginalValidRange_FanConfig_Stage1();
                List<string> limits;
                if (!_UCPTfanConfig_Stage1_BV.CheckRange(out limits, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("19", false, "1", Convert.ToString(val)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            if (_UCPTfanConfig_Stage2_BV != null)
            {
                var val = _UCPTfanConfig_Stage2_BV.Value;
                // Only a three-stage fan ties Stage2's upper limit to Stage3; Stage3 keeps its own
                // range in every case.
                if (FanType.Equals(BusinessEnums.FanType.Stage3))
                {
                    if (UCPTfanConfig_Stage2_MaxValue >= UCPTfanConfig_Stage3) UCPTfanConfig_Stage2_MaxValue = UCPTfanConfig_Stage3;
                }
                else RestoreOriginalValidRange_FanConfig_Stage2();
                List<string> limits;
                if (!_UCPTfanConfig_Stage2_BV.CheckRange(out limits, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("19", false, "2", Convert.ToString(val)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            if (_UCPTfanConfig_Stage3_BV != null)
            {
                var val = _UCPTfanConfig_Stage3_BV.Value;
                List<string> limits;
                if (!_UCPTfanConfig_Stage3_BV.CheckRange(out limits, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("19", false, "3", Convert.ToString(val)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limits));
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Holds the preset value rejected by CheckValteVelFunction until CheckRules reports it;
        /// empty means none is pending.
        /// </summary>
        private string _invalidValue_UCPTconfigState = string.Empty;
        /// <summary>
        /// Program ID set by FetchLNS and passed to every function-file lookup.
        /// </summary>
        private string _filter = string.Empty;

        /// <summary>
        /// Checks the stored preset against the functions file and returns the rejected value's
        /// string, or an empty string when it fits. Unless the value converts to UserDefined, it
        /// gathers the determining values from this instance and asks FunctionFits; on a mismatch
        /// the preset is set to 255 and the function entities are reloaded for the value the getter
        /// then returns.
        /// </summary>
        private string CheckValteVelFunction()
        {
            string invalidValue = string.Empty;
            string versionNuber = Convert.ToString(_UCPTconfigState_BV.Value);
            BusinessEnums.CommandModuleFunction convertedVersion;
            var convertable = BusinessEnums.TryConvertToCommandModuleFunction(versionNuber, out convertedVersion);
            // Runs whether or not the conversion succeeded, using whatever convertedVersion holds.
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)convertedVersion, false, this, _functionsFile, _filter);
            // UserDefined skips the fit test, so it is never rejected here; a string that does not
            // convert is always tested.
            if (!convertable || !convertedVersion.Equals(BusinessEnums.CommandModuleFunction.UserDefined))
            {
                // The determining values are read from this instance, so they reflect any property
                // values set since load.
                string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, versionNuber);
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, versionNuber, _filter, determinativeValues))
                {
                    invalidValue = versionNuber;
                    UCPTconfigState = 255;
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }
            return invalidValue;
        }

        /// <summary>
        /// Creates an instance and fills it only for LNS; any other tech type returns an instance
        /// with every value absent. filter is passed as FetchLNS's programID, so the caller gets
        /// the session's program ID back. Any exception, including one from FetchLNS, is wrapped in
        /// a ValtevelException tagged with this method's name.
        /// </summary>
        public static CommandModuleConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams,
            ConfigData configData, ref object baseTechApplication, ref object baseTechSession, 
            ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
        {
            try
            {
                var result = new CommandModuleConfigurationBusiness();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    result.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, 
                        ref entitiesDiscrepanciesState, ref filter, loggedUser);
                }
                return result;
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(
                    new ValtevelTechException("Fehler beim Datenzugriff", e), "CommandModuleConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Save does nothing for a technology other than LNS. Errors are wrapped in an
        /// ValtevelException.
        /// </summary>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    SaveLNS(ref baseTechSession);
                }
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(
                    new ValtevelTechException("Fehler beim Datenzugriff", e), "CommandModuleConfigurationBusiness.Save");
            }
        }
        /// <summary>
        /// Public so callers can reset a range that CheckRules narrowed; it does nothing when the
        /// stage is absent.
        /// </summary>
        public void RestoreOriginalValidRange_FanConfig_Stage1()
        { if (UCPTfanConfig_Stage1_IsAvailable)_UCPTfanConfig_Stage1_BV.RestoreOriginalValidRange(); }

        /// <summary>
        /// Same as the Stage1 reset, for the Stage2 limit that CheckRules ties to Stage3.
        /// </summary>
        public void RestoreOriginalValidRange_FanConfig_Stage2()
        { if (UCPTfanConfig_Stage2_IsAvailable)_UCPTfanConfig_Stage2_BV.RestoreOriginalValidRange(); }

    }

}
