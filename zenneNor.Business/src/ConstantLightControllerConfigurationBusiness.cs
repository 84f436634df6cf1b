/*
 * Loads the settings of a constant light controller from an LNS database into value wrappers and
 * exposes each one as typed properties: value, availability, limits, step, null value, access
 * permission and function entity. It also checks the values and writes the permitted ones back.
 * Control starts in Get, which calls FetchLNS; FetchLNS builds the wrappers, calls FetchLNS_NVsCPs
 * for settings bound to network variables, and finally runs CheckValteVelFunction. Callers then
 * read or set properties, read IsValid (which runs CheckRules), and call Save (which runs SaveLNS
 * and then SaveLNSEntities). All these steps share the wrapper fields, _filter, _functionsFile and
 * _invalidValue_UCPTconfigState, so Get must run before anything else.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public partial class ConstantLightControllerConfigurationBusiness
    {
        #region Fields

        /// <summary>
        /// Names of the entities written by the last SaveLNSEntities call. Each wrapper's Save
        /// appends to this list through its ref argument, and the list is cleared at the start of
        /// every save, so it only ever describes the most recent save.
        /// </summary>
        List<string> _entitiesForWriting = new List<string>();

        /// <summary>
        /// List wrappers for settings that have several parts. The fetch methods copy individual
        /// parts out of them by index into the single-value fields below, while saving writes each
        /// list as a whole.
        /// </summary>
        BaseLNSValueListe _UCPTgains_BVL;
        BaseLNSValueListe _SCPTprimeVal_BVL;
        /// <summary>
        /// Assigned only in FetchLNS_NVsCPs when the NviClcSetting network variable is found;
        /// otherwise it stays null and SaveLNSEntities skips it.
        /// </summary>
        BaseLNSValueListe _NviClcSetting__SCPTpowerupState_BVL;

        /// <summary>
        /// Config state wrapper. When it is null, the UCPTconfigState property reports UserDefined
        /// and the function check is skipped in both FetchLNS and CheckRules.
        /// </summary>
        BaseValue _UCPTconfigState_BV;

        /// <summary>
        /// Text of a config state value that failed the function check. FetchLNS or CheckRules sets
        /// it and CheckRules consumes it; an empty string means nothing is waiting to be reported.
        /// </summary>
        string _invalidValue_UCPTconfigState = string.Empty;
        /// <summary>
        /// Program ID copied at the end of FetchLNS. It is passed as the filter to every
        /// ValteVelFunctionEntity call in CheckValteVelFunction.
        /// </summary>
        string _filter = string.Empty;

        /// <summary>
        /// Functions XML taken from configData.File4. Together with _filter it is the source for
        /// every function lookup and fit check.
        /// </summary>
        private XElement _functionsFile;
        /// <summary>
        /// Single-value wrappers. Any of them is null when its setting was not created, and the
        /// properties below test for null before using them, apart from the FunctionEntity getters.
        /// </summary>
        BaseValue _UCPTprimaryLamp_BV;
        BaseValue _UCPTcycleTime_BV;
        BaseValue _UCPTgains_Up_BV;
        BaseValue _UCPTgains_Down_BV;
        BaseValue _UCPTclcType_BV;
        /// <summary>
        /// Parts 0, 1 and 2 of the NviClcSetting.SCPTpowerupState list. Only part 0 is exposed as a
        /// property; parts 1 and 2 are reset to 0 on every save.
        /// </summary>
        BaseValue _NviClcSetting__SCPTpowerupState_Function_BV;
        BaseValue _NviClcSetting__SCPTpowerupState_Setting_BV;
        BaseValue _NviClcSetting__SCPTpowerupState_Rotation_BV;
        BaseValue _SCPTluxSetpoint_BV;
        BaseValue _SCPTclOnDelay_BV;
        BaseValue _SCPTclOffDelay_BV;
        BaseValue _SCPTonOffHysteresis_BV;
        /// <summary>
        /// Parts 0 and 1 of the SCPTprimeVal list. The state part is private and is derived from
        /// the value in SaveLNSEntities.
        /// </summary>
        BaseValue _SCPTprimeVal_Value_BV;
        BaseValue _SCPTprimeVal_State_BV;
        /// <summary>
        /// Settings attached to the NvoClcLampValue and NvoClcWndLampVal network variables. They
        /// are created from a separate config lookup for each variable and stay null when that
        /// variable is not found.
        /// </summary>
        BaseValue _NvoClcLampValue__SCPTminDeltaLevel_BV;
        BaseValue _NvoClcLampValue__SCPTmaxOut_BV;
        BaseValue _NvoClcWndLampVal__SCPTmaxOut_BV;
        BaseValue _UCPTtrackOnMan_BV;
        BaseValue _UCPTforerun_BV;
        #endregion

        #region FetchTech

        /// <summary>
        /// Loads every setting. It makes sure an application and a session exist, reads the config
        /// properties of the current object, narrows the plug-in definitions, and creates one
        /// wrapper per setting. It then fetches the settings bound to network variables and checks
        /// the config state against the function definitions. The application and session are
        /// returned through ref, so the caller can pass the same session to Save later.
        /// </summary>
        private void FetchLNS(
            NameValueCollection initParams,
            ConfigData configData,
            ref object baseTechApplication,
            ref object baseTechSession,
            ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
            ref string programID,
            LoginProfile loggedUser)
        {
            // File1 holds the config node definitions of the plug-in, and File2 holds the resource
            // scopes that every Create call receives.
            XElement configNodePlugInFile = configData.File1;
            XElement resourceFileScopes = configData.File2;

            _functionsFile = configData.File4;

            // An existing application is reused; only a null reference is replaced by a new one
            // built from initParams.
            if (baseTechApplication == null)
                baseTechApplication = BaseLNSApplication.Create(initParams);

            // Session initialisation runs on every fetch, whether or not the application was just
            // created, and the resulting session comes back through baseTechSession.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams,
                28, ref baseTechSession);

            //Properties for current LNS Object
            LcaConfigProperties config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
            // programID was filled by GetConfigProperties on the line above and also goes back to
            // the caller through ref. Every Create call below reads its definition from the
            // filtered sequence built here.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(config, programID, ((BaseLNSSession)baseTechSession).Path, configNodePlugInFile.Elements());

            #region Basic variables of the controller function

            // Created before the other settings because CheckValteVelFunction, at the end of this
            // method, only runs when this wrapper exists.
            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", config, configNodePlugIn, resourceFileScopes, loggedUser);

            #endregion

            #region Configuration in the node

            // Each Create call looks up one named setting in config and configNodePlugIn. Any
            // setting that ends up null makes its properties return their fallback values.
            _UCPTprimaryLamp_BV = BaseValue.Create("UCPTprimaryLamp", config, configNodePlugIn, resourceFileScopes, loggedUser);
            _UCPTcycleTime_BV = BaseValue.Create("UCPTcycleTime", config, configNodePlugIn, resourceFileScopes, loggedUser);

            // The gains arrive as a list: item 0 is used as the up gain and item 1 as the down
            // gain. A missing item leaves the matching field null, so its properties fall back to
            // 0, or to 1 for the step.
            _UCPTgains_BVL = BaseLNSValueListe.Create("UCPTgains", config, configNodePlugIn, resourceFileScopes, loggedUser);
            _UCPTgains_Up_BV = _UCPTgains_BVL.ItemIsNotNull(0) ? _UCPTgains_BVL[0] : null;
            _UCPTgains_Down_BV = _UCPTgains_BVL.ItemIsNotNull(1) ? _UCPTgains_BVL[1] : null;

            _UCPTclcType_BV = BaseValue.Create("UCPTclcType", config, configNodePlugIn, resourceFileScopes, loggedUser);

            _SCPTluxSetpoint_BV = BaseValue.Create("SCPTluxSetpoint", config, configNodePlugIn, resourceFileScopes, loggedUser);
            _SCPTclOnDelay_BV = BaseValue.Create("SCPTclOnDelay", config, configNodePlugIn, resourceFileScopes, loggedUser);
            _SCPTclOffDelay_BV = BaseValue.Create("SCPTclOffDelay", config, configNodePlugIn, resourceFileScopes, loggedUser);
            _SCPTonOffHysteresis_BV = BaseValue.Create("SCPTonOffHysteresis", config, configNodePlugIn, resourceFileScopes, loggedUser);

            // Item 0 is the prime value and item 1 is its state. SaveLNSEntities overwrites the
            // state from the value before writing the list.
            _SCPTprimeVal_BVL = BaseLNSValueListe.Create("SCPTprimeVal", config, configNodePlugIn, resourceFileScopes, loggedUser);
            _SCPTprimeVal_Value_BV = _SCPTprimeVal_BVL.ItemIsNotNull(0) ? _SCPTprimeVal_BVL[0] : null;
            _SCPTprimeVal_State_BV = _SCPTprimeVal_BVL.ItemIsNotNull(1) ? _SCPTprimeVal_BVL[1] : null;

            // Neither of these two settings has a list; each is a single wrapper like the settings
            // above.
            _UCPTtrackOnMan_BV = BaseValue.Create("UCPTtrackOnMan", config, configNodePlugIn, resourceFileScopes, loggedUser);
            _UCPTforerun_BV = BaseValue.Create("UCPTforerun", config, configNodePlugIn, resourceFileScopes, loggedUser);
            #endregion

            #region Configuration network variables

            // Settings bound to network variables need a separate config lookup for each variable,
            // done in FetchLNS_NVsCPs with the same plug-in sequence and scopes.
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser);
            #endregion

            #region Constructor

            _filter = programID;                                    // filter for valteVel functions
            // This must run after _filter is set and after all settings above are fetched, because
            // CheckValteVelFunction passes this object and _filter to the function lookup. An
            // empty result means the function fits, the function is user-defined, or the setting is missing.
            _invalidValue_UCPTconfigState = _UCPTconfigState_BV != null ? CheckValteVelFunction() : string.Empty;// check whether current value of UCPTconfigState fits to the configured function in the node
            #endregion
        }

        /// <summary>
        /// Handles three network variables in turn. For each one it looks up the variable's index
        /// in the plug-in definitions, fetches the config properties for that index, and creates
        /// the wrappers for its settings. An index of 0 skips the block, so those fields stay null
        /// and their _IsAvailable properties return false.
        /// </summary>
        private void FetchLNS_NVsCPs(
            object baseTechSession,
            IEnumerable<XElement> configNodePlugIn,
            XElement resourceFileScopes,
            ConfigData configData,
            ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
            LoginProfile loggedUser)
        {

            LcaConfigProperties config;
            // A local program ID receives the ref output of the lookups below, so the programID
            // from FetchLNS, and therefore _filter, is not changed here.
            string programID = string.Empty;

            // replacement in algorithm for simulation of controller defined by user
            int index = BaseValue.GetConfigPropertyNVIndex("NviClcSetting.*", configNodePlugIn);
            // An index of 0 is treated as "variable not present in the plug-in definitions".
            if (index != 0)
            {
                // Fetches the config properties for the variable at this index; the Create calls
                // in this block read from this config instead of the object-level one.
                config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, index, true);
                // The power-up state is a list with three parts: function, setting and rotation,
                // copied below to items 0, 1 and 2.
                _NviClcSetting__SCPTpowerupState_BVL = BaseLNSValueListe.Create("NviClcSetting.SCPTpowerupState", config, configNodePlugIn, resourceFileScopes, loggedUser);
                _NviClcSetting__SCPTpowerupState_Function_BV = _NviClcSetting__SCPTpowerupState_BVL.ItemIsNotNull(0) ? _NviClcSetting__SCPTpowerupState_BVL[0] : null;
                _NviClcSetting__SCPTpowerupState_Setting_BV = _NviClcSetting__SCPTpowerupState_BVL.ItemIsNotNull(1) ? _NviClcSetting__SCPTpowerupState_BVL[1] : null;
                _NviClcSetting__SCPTpowerupState_Rotation_BV = _NviClcSetting__SCPTpowerupState_BVL.ItemIsNotNull(2) ? _NviClcSetting__SCPTpowerupState_BVL[2] : null;
            }

            // replacement in algorithm for simulation of controller defined by user
            index = BaseValue.GetConfigPropertyNVIndex("NvoClcLampValue.*", configNodePlugIn);
            // Same pattern for NvoClcLampValue: an index of 0 skips it, and both of its settings
            // stay null.
            if (index != 0)
            {
                config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, index, true);
                // Both settings of this variable are read from the config fetched for its index
                // just above.
                _NvoClcLampValue__SCPTminDeltaLevel_BV = BaseValue.Create("NvoClcLampValue.SCPTminDeltaLevel", config, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoClcLampValue__SCPTmaxOut_BV = BaseValue.Create("NvoClcLampValue.SCPTmaxOut", config, configNodePlugIn, resourceFileScopes, loggedUser);
            }

            // replacement in algorithm for simulation of controller defined by user
            index = BaseValue.GetConfigPropertyNVIndex("NvoClcWndLampVal.*", configNodePlugIn);
            // Same pattern for NvoClcWndLampVal, which has a single setting.
            if (index != 0)
            {
                config = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, index, true);
                // This variable contributes only its max out setting.
                _NvoClcWndLampVal__SCPTmaxOut_BV = BaseValue.Create("NvoClcWndLampVal.SCPTmaxOut", config, configNodePlugIn, resourceFileScopes, loggedUser);
            }
        }

        #endregion

        #region SaveTech

        /// <summary>
        /// Writes all permitted settings inside one LNS transaction: start it, let SaveLNSEntities
        /// issue the writes, then commit. On any exception the transaction is cancelled before the
        /// error is handled.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
                // Every write made by SaveLNSEntities happens between StartTransaction and
                // CommitTransaction, so a failure in the middle leads to CancelTransaction instead
                // of a commit.
                SaveLNSEntities();
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // A COM error whose code BaseLNSErrors classifies as device-not-updated is not
                // rethrown after the cancel, so Save returns normally in that case. Any other COM
                // error propagates.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
                    throw ex;
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // Exceptions that are not COM errors are rethrown after the cancel; the public
                // Save wraps them.
                throw;
            }
        }

        /// <summary>
        /// Saves, in a fixed order, each setting whose access permission equals Save, and appends
        /// the written entity names to _entitiesForWriting. A missing single-value setting reports
        /// None from its permission getter, so the same test also skips it.
        /// </summary>
        private void SaveLNSEntities()
        {
            #region NVs and CPs

            // Cleared first, so EntitiesForWriting lists only the entities of this save and not
            // those of earlier calls.
            _entitiesForWriting.Clear();

            // config state
            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);

            // used lamp is primary lamp
            if (UCPTprimaryLamp_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTprimaryLamp_BV.Save(ref _entitiesForWriting);
            // cycle time of turn control
            if (UCPTcycleTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTcycleTime_BV.Save(ref _entitiesForWriting);
            // gains of turn control
            if (_UCPTgains_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTgains_BVL.Save(ref _entitiesForWriting);
            // setting for combination of controllers
            if (UCPTclcType_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTclcType_BV.Save(ref _entitiesForWriting);
            // Variante Simulation of controller at power up
            if (_NviClcSetting__SCPTpowerupState_BVL != null && _NviClcSetting__SCPTpowerupState_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Only the function part of the power-up state keeps its value. Setting and
                // rotation are forced to 0 before the list is written, so a list holding function
                // 3, setting 5 and rotation 2 is written as 3, 0, 0.
                if (_NviClcSetting__SCPTpowerupState_Setting_BV != null)
                    _NviClcSetting__SCPTpowerupState_Setting_BV.Value = 0;
                if (_NviClcSetting__SCPTpowerupState_Rotation_BV != null)
                    _NviClcSetting__SCPTpowerupState_Rotation_BV.Value = 0;
                // The list is saved as one entity, so all three parts are written together.
                _NviClcSetting__SCPTpowerupState_BVL.Save(ref _entitiesForWriting);
            }
            // set-point of light controller with closed loop
            if (SCPTluxSetpoint_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _SCPTluxSetpoint_BV.Save(ref _entitiesForWriting);
            // On-delay
            if (SCPTclOnDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _SCPTclOnDelay_BV.Save(ref _entitiesForWriting);
            // Off-delay
            if (SCPTclOffDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _SCPTclOffDelay_BV.Save(ref _entitiesForWriting);
            // On/off-hysteresis
            if (SCPTonOffHysteresis_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _SCPTonOffHysteresis_BV.Save(ref _entitiesForWriting);
            // configuration of value of SCPTprimeVal (individual value or disable)
            if (SCPTprimeVal_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The state follows the value: a value of exactly 0 stores -1 and any other value
                // stores 1, so 0 gives -1 and 12.5 gives 1. The state has no permission check of
                // its own; the value's permission decides for both.
                SCPTprimeVal_State = SCPTprimeVal_Value.Equals(0f) ? Convert.ToSByte(-1) : Convert.ToSByte(1);
                // Saved as a list, so the updated state is written together with the value.
                _SCPTprimeVal_BVL.Save(ref _entitiesForWriting);
            }
            // analog output: 10 V, minimal difference for updating
            if (NvoClcLampValue__SCPTminDeltaLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoClcLampValue__SCPTminDeltaLevel_BV.Save(ref _entitiesForWriting);
            // analog output: 10 V, maximum percentage
            if (NvoClcLampValue__SCPTmaxOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoClcLampValue__SCPTmaxOut_BV.Save(ref _entitiesForWriting);
            // analog output: 10 V of a window
            if (NvoClcWndLampVal__SCPTmaxOut_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoClcWndLampVal__SCPTmaxOut_BV.Save(ref _entitiesForWriting);
            // set track on man mode
            if (UCPTtrackOnMan_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTtrackOnMan_BV.Save(ref _entitiesForWriting);
            // setting for switch on before presence
            if (UCPTforerun_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTforerun_BV.Save(ref _entitiesForWriting);
            #endregion
        }
        #endregion

        #region Properties UCP/SCP/CP/NV

        /// <summary>
        /// The same list instance that SaveLNSEntities clears and refills. Read it after Save to
        /// see which entities were written.
        /// </summary>
        public List<string> EntitiesForWriting
        {
            get { return _entitiesForWriting; }
        }

        #region UCPTconfigState

        /// <summary>
        /// Returns UserDefined when the setting is missing; otherwise it converts the stored
        /// value's text through BusinessEnums.ToConstantLightControllerFunction. Setting it when
        /// the wrapper is missing does nothing.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            get
            {
                byte configState = (byte)BusinessEnums.ConstantLightControllerFunction.UserDefined;

                // The stored value is converted to text first, so the enum conversion receives a
                // string whatever type the wrapper holds.
                if (_UCPTconfigState_BV != null)
                    configState = BusinessEnums.ToConstantLightControllerFunction(Convert.ToString(_UCPTconfigState_BV.Value));

                return configState;
            }
            set
            {
                // The new value only goes into the wrapper; nothing reaches the database until
                // Save runs and the access permission is Save.
                if (_UCPTconfigState_BV != null)
                    _UCPTconfigState_BV.Value = value;
            }
        }

        /// <summary>
        /// True when FetchLNS created the wrapper. Callers can test this before using members with
        /// no fallback, such as the FunctionEntity getters.
        /// </summary>
        public bool UCPTconfigState_IsAvailable
        {
            get
            {
                return _UCPTconfigState_BV != null;
            }
        }

        /// <summary>
        /// None when the setting is missing. SaveLNSEntities compares this value with Save to
        /// decide whether to write the setting.
        /// </summary>
        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                if (_UCPTconfigState_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTconfigState_BV.AccessPermission;
            }
        }
        #endregion

        #region Configuration in the node

        #region UCPTprimaryLamp
        /// <summary>
        /// Returns 0 when the setting is missing. The stored value goes through Convert.ToByte,
        /// which throws an OverflowException for numbers outside 0 to 255.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTprimaryLamp
        {
            get
            {
                byte primaryLamp = 0;

                if (_UCPTprimaryLamp_BV != null)
                    primaryLamp = Convert.ToByte(_UCPTprimaryLamp_BV.Value);

                return primaryLamp;
            }
            set
            {
                // Assigning to a missing setting is ignored silently, the same as for every other
                // setter in this class.
                if (_UCPTprimaryLamp_BV != null)
                    _UCPTprimaryLamp_BV.Value = value;
            }
        }

        public bool UCPTprimaryLamp_IsAvailable
        {
            get
            {
                return _UCPTprimaryLamp_BV != null;
            }
        }

        /// <summary>
        /// Same rule as every _AccessPermission property here: None for a missing wrapper,
        /// otherwise the wrapper's own permission.
        /// </summary>
        public BusinessEnums.DataAccess UCPTprimaryLamp_AccessPermission
        {
            get
            {
                if (_UCPTprimaryLamp_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTprimaryLamp_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Reads the wrapper's FunctionEntity with no null test, so it is only usable when
        /// UCPTprimaryLamp_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity UCPTprimaryLamp_FunctionEntity
        {
            get { return _UCPTprimaryLamp_BV.FunctionEntity; }
        }
        #endregion

        #region UCPTcycleTime
        /// <summary>
        /// Returns 0 when the setting is missing; otherwise it converts the stored value with
        /// Convert.ToInt32.
        /// </summary>
        [ValteVel(Import = true)]
        public int UCPTcycleTime
        {
            get
            {
                if (_UCPTcycleTime_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTcycleTime_BV.Value);
            }
            set
            {
                if (_UCPTcycleTime_BV != null)
                    _UCPTcycleTime_BV.Value = value;
            }
        }

        public bool UCPTcycleTime_IsAvailable
        {
            get
            {
                return _UCPTcycleTime_BV != null;
            }
        }

        /// <summary>
        /// The limits and the null value fall back to 0 when the setting is missing.
        /// Convert.ToInt32 rounds a fractional bound to the nearest integer with halves going to
        /// even, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        public int UCPTcycleTime_MinValue
        {
            get
            {
                if (_UCPTcycleTime_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTcycleTime_BV.MinValue);
            }
        }

        public int UCPTcycleTime_MaxValue
        {
            get
            {
                if (_UCPTcycleTime_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTcycleTime_BV.MaxValue);
            }
        }

        public int UCPTcycleTime_NullValue
        {
            get
            {
                if (_UCPTcycleTime_BV == null)
                    return 0;
                return Convert.ToInt32(_UCPTcycleTime_BV.NullValue);
            }
        }

        /// <summary>
        /// The step falls back to 1 rather than 0 when the setting is missing, the same as every
        /// _Step property in this class.
        /// </summary>
        public int UCPTcycleTime_Step
        {
            get
            {
                if (_UCPTcycleTime_BV == null)
                    return 1;
                return Convert.ToInt32(_UCPTcycleTime_BV.Step);
            }
        }

        public BusinessEnums.DataAccess UCPTcycleTime_AccessPermission
        {
            get
            {
                if (_UCPTcycleTime_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTcycleTime_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Same precondition as the other FunctionEntity getters: only usable when
        /// UCPTcycleTime_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity UCPTcycleTime_FunctionEntity
        {
            get { return _UCPTcycleTime_BV.FunctionEntity; }
        }
        #endregion

        #region UCPTgains
        /// <summary>
        /// The up gain is item 0 of the UCPTgains list. Setting it changes that item, and
        /// SaveLNSEntities writes the whole list.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTgains_Up
        {
            get
            {
                if (_UCPTgains_Up_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTgains_Up_BV.Value);
            }
            set
            {
                if (_UCPTgains_Up_BV != null)
                    _UCPTgains_Up_BV.Value = value;
            }
        }

        public bool UCPTgains_Up_IsAvailable
        {
            get
            {
                return _UCPTgains_Up_BV != null;
            }
        }

        /// <summary>
        /// The float limits are returned as the wrapper gives them, without any integer rounding.
        /// </summary>
        public float UCPTgains_Up_MinValue
        {
            get
            {
                if (_UCPTgains_Up_BV == null)
                    return 0;
                return _UCPTgains_Up_BV.MinValue;
            }
        }

        public float UCPTgains_Up_MaxValue
        {
            get
            {
                if (_UCPTgains_Up_BV == null)
                    return 0;
                return _UCPTgains_Up_BV.MaxValue;
            }
        }

        public float UCPTgains_Up_NullValue
        {
            get
            {
                if (_UCPTgains_Up_BV == null)
                    return 0;
                return _UCPTgains_Up_BV.NullValue;
            }
        }

        /// <summary>
        /// Returns 1 when the up gain is missing, so a missing item still reports a non-zero step.
        /// </summary>
        public float UCPTgains_Up_Step
        {
            get
            {
                if (_UCPTgains_Up_BV == null)
                    return 1;
                return _UCPTgains_Up_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTgains_Up_AccessPermission
        {
            get
            {
                if (_UCPTgains_Up_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTgains_Up_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Only usable when UCPTgains_Up_IsAvailable is true, because the wrapper is read with no
        /// null test.
        /// </summary>
        public ValteVelFunctionEntity UCPTgains_Up_FunctionEntity
        {
            get { return _UCPTgains_Up_BV.FunctionEntity; }
        }

        /// <summary>
        /// The down gain is item 1 of the UCPTgains list; it is saved together with the up gain as
        /// one list.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTgains_Down
        {
            get
            {
                if (_UCPTgains_Down_BV == null)
                    return 0;
                return Convert.ToSingle(_UCPTgains_Down_BV.Value);
            }
            set
            {
                if (_UCPTgains_Down_BV != null)
                    _UCPTgains_Down_BV.Value = value;
            }
        }

        public bool UCPTgains_Down_IsAvailable
        {
            get
            {
                return _UCPTgains_Down_BV != null;
            }
        }

        /// <summary>
        /// Uses the same fallbacks as the up gain: 0 for the limits and null value, and 1 for the
        /// step.
        /// </summary>
        public float UCPTgains_Down_MinValue
        {
            get
            {
                if (_UCPTgains_Down_BV == null)
                    return 0;
                return _UCPTgains_Down_BV.MinValue;
            }
        }

        public float UCPTgains_Down_MaxValue
        {
            get
            {
                if (_UCPTgains_Down_BV == null)
                    return 0;
                return _UCPTgains_Down_BV.MaxValue;
            }
        }

        public float UCPTgains_Down_NullValue
        {
            get
            {
                if (_UCPTgains_Down_BV == null)
                    return 0;
                return _UCPTgains_Down_BV.NullValue;
            }
        }

        public float UCPTgains_Down_Step
        {
            get
            {
                if (_UCPTgains_Down_BV == null)
                    return 1;
                return _UCPTgains_Down_BV.Step;
            }
        }

        public BusinessEnums.DataAccess UCPTgains_Down_AccessPermission
        {
            get
            {
                if (_UCPTgains_Down_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTgains_Down_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Only usable when UCPTgains_Down_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity UCPTgains_Down_FunctionEntity
        {
            get { return _UCPTgains_Down_BV.FunctionEntity; }
        }
        #endregion

        #region UCPTclcType
        /// <summary>
        /// Returns 0 when the setting is missing. CheckRules passes this value to
        /// IsClcType_DaylightSwitch to choose the message for a hysteresis range error.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTclcType
        {
            get
            {
                byte clcType = 0;

                if (_UCPTclcType_BV != null)
                    clcType = Convert.ToByte(_UCPTclcType_BV.Value);

                return clcType;
            }
            set
            {
                if (_UCPTclcType_BV != null)
                    _UCPTclcType_BV.Value = value;
            }
        }

        public bool UCPTclcType_IsAvailable
        {
            get
            {
                return _UCPTclcType_BV != null;
            }
        }

        public BusinessEnums.DataAccess UCPTclcType_AccessPermission
        {
            get
            {
                if (_UCPTclcType_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTclcType_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Only usable when UCPTclcType_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity UCPTclcType_FunctionEntity
        {
            get { return _UCPTclcType_BV.FunctionEntity; }
        }
        #endregion

        #region NviClcSetting__SCPTpowerupState
        /// <summary>
        /// The function part, item 0, of the power-up state list. It reports UserDefined when the
        /// network variable or the item is missing, and it is the only part that keeps its value on
        /// save.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviClcSetting__SCPTpowerupState_Function
        {
            get
            {
                byte powerupState = (byte)BusinessEnums.ConstantLightControllerFunction.UserDefined;

                if (_NviClcSetting__SCPTpowerupState_Function_BV != null)
                    powerupState = Convert.ToByte(_NviClcSetting__SCPTpowerupState_Function_BV.Value);

                return powerupState;
            }
            set
            {
                // Stored in item 0 of the list; SaveLNSEntities writes it with items 1 and 2 set
                // to 0.
                if (_NviClcSetting__SCPTpowerupState_Function_BV != null)
                    _NviClcSetting__SCPTpowerupState_Function_BV.Value = value;
            }
        }

        public bool NviClcSetting__SCPTpowerupState_Function_IsAvailable
        {
            get
            {
                return _NviClcSetting__SCPTpowerupState_Function_BV != null;
            }
        }

        public BusinessEnums.DataAccess NviClcSetting__SCPTpowerupState_Function_AccessPermission
        {
            get
            {
                if (_NviClcSetting__SCPTpowerupState_Function_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _NviClcSetting__SCPTpowerupState_Function_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Only usable when the power-up function part exists, as reported by
        /// NviClcSetting__SCPTpowerupState_Function_IsAvailable.
        /// </summary>
        public ValteVelFunctionEntity NviClcSetting__SCPTpowerupState_Function_FunctionEntity
        {
            get { return _NviClcSetting__SCPTpowerupState_Function_BV.FunctionEntity; }
        }
        #endregion

        #region SCPTluxSetpoint
        /// <summary>
        /// Returns 0 when the setting is missing. CheckRules range-checks it with null values not
        /// allowed.
        /// </summary>
        [ValteVel(Import = true)]
        public int SCPTluxSetpoint
        {
            get
            {
                if (_SCPTluxSetpoint_BV == null)
                    return 0;
                return Convert.ToInt32(_SCPTluxSetpoint_BV.Value);
            }
            set
            {
                if (_SCPTluxSetpoint_BV != null)
                    _SCPTluxSetpoint_BV.Value = value;
            }
        }

        public bool SCPTluxSetpoint_IsAvailable
        {
            get
            {
                return _SCPTluxSetpoint_BV != null;
            }
        }

        /// <summary>
        /// The integer limits use the same Convert.ToInt32 rounding as the cycle time limits.
        /// </summary>
        public int SCPTluxSetpoint_MinValue
        {
            get
            {
                if (_SCPTluxSetpoint_BV == null)
                    return 0;
                return Convert.ToInt32(_SCPTluxSetpoint_BV.MinValue);
            }
        }

        public int SCPTluxSetpoint_MaxValue
        {
            get
            {
                if (_SCPTluxSetpoint_BV == null)
                    return 0;
                return Convert.ToInt32(_SCPTluxSetpoint_BV.MaxValue);
            }
        }

        public int SCPTluxSetpoint_NullValue
        {
            get
            {
                if (_SCPTluxSetpoint_BV == null)
                    return 0;
                return Convert.ToInt32(_SCPTluxSetpoint_BV.NullValue);
            }
        }

        public int SCPTluxSetpoint_Step
        {
            get
            {
                if (_SCPTluxSetpoint_BV == null)
                    return 1;
                return Convert.ToInt32(_SCPTluxSetpoint_BV.Step);
            }
        }

        public BusinessEnums.DataAccess SCPTluxSetpoint_AccessPermission
        {
            get
            {
                if (_SCPTluxSetpoint_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _SCPTluxSetpoint_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity SCPTluxSetpoint_FunctionEntity
        {
            get { return _SCPTluxSetpoint_BV.FunctionEntity; }
        }
        #endregion

        #region SCPTclOnDelay
        /// <summary>
        /// Returns 0 when the setting is missing. The delay is a float, so its limits and step
        /// below are returned without integer conversion.
        /// </summary>
        [ValteVel(Import = true)]
        public float SCPTclOnDelay
        {
            get
            {
                if (_SCPTclOnDelay_BV == null)
                    return 0;

                return Convert.ToSingle(_SCPTclOnDelay_BV.Value);
            }
            set
            {
                if (_SCPTclOnDelay_BV != null)
                    _SCPTclOnDelay_BV.Value = value;
            }
        }

        public bool SCPTclOnDelay_IsAvailable
        {
            get
            {
                return _SCPTclOnDelay_BV != null;
            }
        }

        public float SCPTclOnDelay_MinValue
        {
            get
            {
                if (_SCPTclOnDelay_BV == null)
                    return 0;

                return _SCPTclOnDelay_BV.MinValue;
            }
        }

        public float SCPTclOnDelay_MaxValue
        {
            get
            {
                if (_SCPTclOnDelay_BV == null)
                    return 0;

                return _SCPTclOnDelay_BV.MaxValue;
            }
        }

        public float SCPTclOnDelay_NullValue
        {
            get
            {
                if (_SCPTclOnDelay_BV == null)
                    return 0;

                return _SCPTclOnDelay_BV.NullValue;
            }
        }

        /// <summary>
        /// Returns 1 when the on-delay is missing, so that a missing setting still reports a
        /// non-zero step.
        /// </summary>
        public float SCPTclOnDelay_Step
        {
            get
            {
                if (_SCPTclOnDelay_BV == null)
                    return 1;

                return _SCPTclOnDelay_BV.Step;
            }
        }

        public BusinessEnums.DataAccess SCPTclOnDelay_AccessPermission
        {
            get
            {
                if (_SCPTclOnDelay_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _SCPTclOnDelay_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity SCPTclOnDelay_FunctionEntity
        {
            get { return _SCPTclOnDelay_BV.FunctionEntity; }
        }
        #endregion

        #region SCPTclOffDelay
        /// <summary>
        /// Off-delay: it has the same float handling and fallbacks as the on-delay, but CheckRules
        /// reports it with its own message key.
        /// </summary>
        [ValteVel(Import = true)]
        public float SCPTclOffDelay
        {
            get
            {
                if (_SCPTclOffDelay_BV == null)
                    return 0;

                return Convert.ToSingle(_SCPTclOffDelay_BV.Value);
            }
            set
            {
                if (_SCPTclOffDelay_BV != null)
                    _SCPTclOffDelay_BV.Value = value;
            }
        }

        public bool SCPTclOffDelay_IsAvailable
        {
            get
            {
                return _SCPTclOffDelay_BV != null;
            }
        }

        public float SCPTclOffDelay_MinValue
        {
            get
            {
                if (_SCPTclOffDelay_BV == null)
                    return 0;

                return _SCPTclOffDelay_BV.MinValue;
            }
        }

        public float SCPTclOffDelay_MaxValue
        {
            get
            {
                if (_SCPTclOffDelay_BV == null)
                    return 0;

                return _SCPTclOffDelay_BV.MaxValue;
            }
        }

        public float SCPTclOffDelay_NullValue
        {
            get
            {
                if (_SCPTclOffDelay_BV == null)
                    return 0;

                return _SCPTclOffDelay_BV.NullValue;
            }
        }

        public float SCPTclOffDelay_Step
        {
            get
            {
                if (_SCPTclOffDelay_BV == null)
                    return 1;

                return _SCPTclOffDelay_BV.Step;
            }
        }

        public BusinessEnums.DataAccess SCPTclOffDelay_AccessPermission
        {
            get
            {
                if (_SCPTclOffDelay_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _SCPTclOffDelay_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity SCPTclOffDelay_FunctionEntity
        {
            get { return _SCPTclOffDelay_BV.FunctionEntity; }
        }
        #endregion

        #region SCPTonOffHysteresis
        /// <summary>
        /// Returns 0 when the setting is missing. CheckRules is the only check here that allows the
        /// null value, and the message key it uses depends on UCPTclcType.
        /// </summary>
        [ValteVel(Import = true)]
        public int SCPTonOffHysteresis
        {
            get
            {
                if (_SCPTonOffHysteresis_BV == null)
                    return 0;

                return Convert.ToInt32(_SCPTonOffHysteresis_BV.Value);
            }
            set
            {
                if (_SCPTonOffHysteresis_BV != null)
                    _SCPTonOffHysteresis_BV.Value = value;
            }
        }

        public bool SCPTonOffHysteresis_IsAvailable
        {
            get
            {
                return _SCPTonOffHysteresis_BV != null;
            }
        }

        /// <summary>
        /// The integer limits are rounded with Convert.ToInt32 in the same way as the other integer
        /// settings.
        /// </summary>
        public int SCPTonOffHysteresis_MinValue
        {
            get
            {
                if (_SCPTonOffHysteresis_BV == null)
                    return 0;

                return Convert.ToInt32(_SCPTonOffHysteresis_BV.MinValue);
            }
        }

        public int SCPTonOffHysteresis_MaxValue
        {
            get
            {
                if (_SCPTonOffHysteresis_BV == null)
                    return 0;

                return Convert.ToInt32(_SCPTonOffHysteresis_BV.MaxValue);
            }
        }

        public int SCPTonOffHysteresis_NullValue
        {
            get
            {
                if (_SCPTonOffHysteresis_BV == null)
                    return 0;

                return Convert.ToInt32(_SCPTonOffHysteresis_BV.NullValue);
            }
        }

        public int SCPTonOffHysteresis_Step
        {
            get
            {
                if (_SCPTonOffHysteresis_BV == null)
                    return 1;

                return Convert.ToInt32(_SCPTonOffHysteresis_BV.Step);
            }
        }

        public BusinessEnums.DataAccess SCPTonOffHysteresis_AccessPermission
        {
            get
            {
                if (_SCPTonOffHysteresis_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _SCPTonOffHysteresis_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity SCPTonOffHysteresis_FunctionEntity
        {
            get { return _SCPTonOffHysteresis_BV.FunctionEntity; }
        }
        #endregion

        #region SCPTprimeVal
        /// <summary>
        /// A value of 0 disables the prime value when it is saved, because SaveLNSEntities then
        /// stores -1 in the state part.
        /// </summary>
        [ValteVel(Import = true)]
        public float SCPTprimeVal_Value
        {
            get
            {
                if (_SCPTprimeVal_Value_BV == null)
                    return 0;

                return Convert.ToSingle(_SCPTprimeVal_Value_BV.Value);
            }
            set
            {
                if (_SCPTprimeVal_Value_BV != null)
                    _SCPTprimeVal_Value_BV.Value = value;
            }
        }

        public bool SCPTprimeVal_Value_IsAvailable
        {
            get
            {
                return _SCPTprimeVal_Value_BV != null;
            }
        }

        /// <summary>
        /// The limits come straight from the wrapper. CheckRules allows the null value for this
        /// setting.
        /// </summary>
        public float SCPTprimeVal_Value_MinValue
        {
            get
            {
                if (_SCPTprimeVal_Value_BV == null)
                    return 0;

                return _SCPTprimeVal_Value_BV.MinValue;
            }
        }

        public float SCPTprimeVal_Value_MaxValue
        {
            get
            {
                if (_SCPTprimeVal_Value_BV == null)
                    return 0;

                return _SCPTprimeVal_Value_BV.MaxValue;
            }
        }

        public float SCPTprimeVal_Value_NullValue
        {
            get
            {
                if (_SCPTprimeVal_Value_BV == null)
                    return 0;

                return _SCPTprimeVal_Value_BV.NullValue;
            }
        }

        public float SCPTprimeVal_Value_Step
        {
            get
            {
                if (_SCPTprimeVal_Value_BV == null)
                    return 1;

                return _SCPTprimeVal_Value_BV.Step;
            }
        }

        public BusinessEnums.DataAccess SCPTprimeVal_Value_AccessPermission
        {
            get
            {
                if (_SCPTprimeVal_Value_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _SCPTprimeVal_Value_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity SCPTprimeVal_Value_FunctionEntity
        {
            get { return _SCPTprimeVal_Value_BV.FunctionEntity; }
        }

        /// <summary>
        /// changing states of the variable SCPTprimeVal_State
        /// 1. SCPTprimeVal_State=1     _> SCPTprimeVal_Value is active
        /// 2. SCPTprimeVal_State=-1    _> SCPTprimeVal_Value is disabled
        /// </summary>
        sbyte SCPTprimeVal_State
        {
            // Returns 0 when the state part is missing, which is neither the active value 1 nor
            // the disabled value -1.
            get
            {
                if (_SCPTprimeVal_State_BV == null)
                    return Convert.ToSByte(0);
                return Convert.ToSByte(_SCPTprimeVal_State_BV.Value);
            }
            // Private; only SaveLNSEntities assigns it, and always with either 1 or -1.
            set
            {
                if (_SCPTprimeVal_State_BV != null)
                    _SCPTprimeVal_State_BV.Value = value;
            }
        }
        #endregion

        #region NvoClcLampValue__SCPTminDeltaLevel
        /// <summary>
        /// Exists only when FetchLNS_NVsCPs found the NvoClcLampValue network variable. It returns
        /// 0 otherwise, and CheckRules does not allow the null value for it.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoClcLampValue__SCPTminDeltaLevel
        {
            get
            {
                if (_NvoClcLampValue__SCPTminDeltaLevel_BV == null)
                    return 0;

                return Convert.ToSingle(_NvoClcLampValue__SCPTminDeltaLevel_BV.Value);
            }
            set
            {
                if (_NvoClcLampValue__SCPTminDeltaLevel_BV != null)
                    _NvoClcLampValue__SCPTminDeltaLevel_BV.Value = value;
            }
        }

        public bool NvoClcLampValue__SCPTminDeltaLevel_IsAvailable
        {
            get
            {
                return _NvoClcLampValue__SCPTminDeltaLevel_BV != null;
            }
        }

        public float NvoClcLampValue__SCPTminDeltaLevel_MinValue
        {
            get
            {
                if (_NvoClcLampValue__SCPTminDeltaLevel_BV == null)
                    return 0;

                return _NvoClcLampValue__SCPTminDeltaLevel_BV.MinValue;
            }
        }

        public float NvoClcLampValue__SCPTminDeltaLevel_MaxValue
        {
            get
            {
                if (_NvoClcLampValue__SCPTminDeltaLevel_BV == null)
                    return 0;

                return _NvoClcLampValue__SCPTminDeltaLevel_BV.MaxValue;
            }
        }

        public float NvoClcLampValue__SCPTminDeltaLevel_NullValue
        {
            get
            {
                if (_NvoClcLampValue__SCPTminDeltaLevel_BV == null)
                    return 0;

                return _NvoClcLampValue__SCPTminDeltaLevel_BV.NullValue;
            }
        }

        /// <summary>
        /// Returns 1 when the setting is missing, consistent with the other _Step properties.
        /// </summary>
        public float NvoClcLampValue__SCPTminDeltaLevel_Step
        {
            get
            {
                if (_NvoClcLampValue__SCPTminDeltaLevel_BV == null)
                    return 1;

                return _NvoClcLampValue__SCPTminDeltaLevel_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NvoClcLampValue__SCPTminDeltaLevel_AccessPermission
        {
            get
            {
                if (_NvoClcLampValue__SCPTminDeltaLevel_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _NvoClcLampValue__SCPTminDeltaLevel_BV.AccessPermission;
            }
        }
        #endregion

        #region NvoClcLampValue__SCPTmaxOut
        /// <summary>
        /// Shares the NvoClcLampValue config with the min delta level. It is range-checked with
        /// null values not allowed.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoClcLampValue__SCPTmaxOut
        {
            get
            {
                if (_NvoClcLampValue__SCPTmaxOut_BV == null)
                    return 0;

                return Convert.ToSingle(_NvoClcLampValue__SCPTmaxOut_BV.Value);
            }
            set
            {
                if (_NvoClcLampValue__SCPTmaxOut_BV != null)
                    _NvoClcLampValue__SCPTmaxOut_BV.Value = value;
            }
        }

        public bool NvoClcLampValue__SCPTmaxOut_IsAvailable
        {
            get
            {
                return _NvoClcLampValue__SCPTmaxOut_BV != null;
            }
        }

        public float NvoClcLampValue__SCPTmaxOut_MinValue
        {
            get
            {
                if (_NvoClcLampValue__SCPTmaxOut_BV == null)
                    return 0;

                return _NvoClcLampValue__SCPTmaxOut_BV.MinValue;
            }
        }

        public float NvoClcLampValue__SCPTmaxOut_MaxValue
        {
            get
            {
                if (_NvoClcLampValue__SCPTmaxOut_BV == null)
                    return 0;

                return _NvoClcLampValue__SCPTmaxOut_BV.MaxValue;
            }
        }

        public float NvoClcLampValue__SCPTmaxOut_NullValue
        {
            get
            {
                if (_NvoClcLampValue__SCPTmaxOut_BV == null)
                    return 0;

                return _NvoClcLampValue__SCPTmaxOut_BV.NullValue;
            }
        }

        public float NvoClcLampValue__SCPTmaxOut_Step
        {
            get
            {
                if (_NvoClcLampValue__SCPTmaxOut_BV == null)
                    return 1;

                return _NvoClcLampValue__SCPTmaxOut_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NvoClcLampValue__SCPTmaxOut_AccessPermission
        {
            get
            {
                if (_NvoClcLampValue__SCPTmaxOut_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _NvoClcLampValue__SCPTmaxOut_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Only usable when NvoClcLampValue__SCPTmaxOut_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity NvoClcLampValue__SCPTmaxOut_FunctionEntity
        {
            get { return _NvoClcLampValue__SCPTmaxOut_BV.FunctionEntity; }
        }
        #endregion

        #region NvoClcWndLampVal__SCPTmaxOut
        /// <summary>
        /// Exists only when the NvoClcWndLampVal network variable was found. Its range error uses
        /// the same message key as the lamp value's max out.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoClcWndLampVal__SCPTmaxOut
        {
            get
            {
                if (_NvoClcWndLampVal__SCPTmaxOut_BV == null)
                    return 0;

                return Convert.ToSingle(_NvoClcWndLampVal__SCPTmaxOut_BV.Value);
            }
            set
            {
                if (_NvoClcWndLampVal__SCPTmaxOut_BV != null)
                    _NvoClcWndLampVal__SCPTmaxOut_BV.Value = value;
            }
        }

        public bool NvoClcWndLampVal__SCPTmaxOut_IsAvailable
        {
            get
            {
                return _NvoClcWndLampVal__SCPTmaxOut_BV != null;
            }
        }

        public float NvoClcWndLampVal__SCPTmaxOut_MinValue
        {
            get
            {
                if (_NvoClcWndLampVal__SCPTmaxOut_BV == null)
                    return 0;

                return _NvoClcWndLampVal__SCPTmaxOut_BV.MinValue;
            }
        }

        public float NvoClcWndLampVal__SCPTmaxOut_MaxValue
        {
            get
            {
                if (_NvoClcWndLampVal__SCPTmaxOut_BV == null)
                    return 0;

                return _NvoClcWndLampVal__SCPTmaxOut_BV.MaxValue;
            }
        }

        public float NvoClcWndLampVal__SCPTmaxOut_NullValue
        {
            get
            {
                if (_NvoClcWndLampVal__SCPTmaxOut_BV == null)
                    return 0;

                return _NvoClcWndLampVal__SCPTmaxOut_BV.NullValue;
            }
        }

        public float NvoClcWndLampVal__SCPTmaxOut_Step
        {
            get
            {
                if (_NvoClcWndLampVal__SCPTmaxOut_BV == null)
                    return 1;

                return _NvoClcWndLampVal__SCPTmaxOut_BV.Step;
            }
        }

        public BusinessEnums.DataAccess NvoClcWndLampVal__SCPTmaxOut_AccessPermission
        {
            get
            {
                if (_NvoClcWndLampVal__SCPTmaxOut_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _NvoClcWndLampVal__SCPTmaxOut_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Only usable when NvoClcWndLampVal__SCPTmaxOut_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity NvoClcWndLampVal__SCPTmaxOut_FunctionEntity
        {
            get { return _NvoClcWndLampVal__SCPTmaxOut_BV.FunctionEntity; }
        }
        #endregion

        #region UCPTtrackOnMan
        /// <summary>
        /// Stored as a byte on the device and exposed here as a bool; it returns false when the
        /// setting is missing.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTtrackOnMan
        {
            get
            {
                if (_UCPTtrackOnMan_BV == null)
                    return false;

                // The getter returns true only when the stored byte equals BOOL_TRUE. The setter
                // stores true as 1 and false as 0.
                return Convert.ToByte(_UCPTtrackOnMan_BV.Value).Equals((byte)BaseLNSEnums.Boolean_T.BOOL_TRUE);
            }
            set
            {
                if (_UCPTtrackOnMan_BV != null)
                    _UCPTtrackOnMan_BV.Value = Convert.ToByte(value);
            }
        }

        public bool UCPTtrackOnMan_IsAvailable
        {
            get
            {
                return _UCPTtrackOnMan_BV != null;
            }
        }

        /// <summary>
        /// None when the setting is missing, which keeps it out of SaveLNSEntities.
        /// </summary>
        public BusinessEnums.DataAccess UCPTtrackOnMan_AccessPermission
        {
            get
            {
                if (_UCPTtrackOnMan_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTtrackOnMan_BV.AccessPermission;
            }
        }

        public ValteVelFunctionEntity UCPTtrackOnMan_FunctionEntity
        {
            get { return _UCPTtrackOnMan_BV.FunctionEntity; }
        }
        #endregion

        #region UCPTforerun
        /// <summary>
        /// Returns 0 when the setting is missing. CheckRules range-checks it with null values not
        /// allowed.
        /// </summary>
        [ValteVel(Import = true)]
        public int UCPTforerun
        {
            get
            {
                if (_UCPTforerun_BV == null)
                    return 0;

                return Convert.ToInt32(_UCPTforerun_BV.Value);
            }
            set
            {
                if (_UCPTforerun_BV != null)
                    _UCPTforerun_BV.Value = value;
            }
        }

        public bool UCPTforerun_IsAvailable
        {
            get
            {
                return _UCPTforerun_BV != null;
            }
        }

        /// <summary>
        /// The integer limits are rounded with Convert.ToInt32, the same as for the cycle time and
        /// the lux setpoint.
        /// </summary>
        public int UCPTforerun_MinValue
        {
            get
            {
                if (_UCPTforerun_BV == null)
                    return 0;

                return Convert.ToInt32(_UCPTforerun_BV.MinValue);
            }
        }

        public int UCPTforerun_MaxValue
        {
            get
            {
                if (_UCPTforerun_BV == null)
                    return 0;

                return Convert.ToInt32(_UCPTforerun_BV.MaxValue);
            }
        }

        public int UCPTforerun_NullValue
        {
            get
            {
                if (_UCPTforerun_BV == null)
                    return 0;

                return Convert.ToInt32(_UCPTforerun_BV.NullValue);
            }
        }

        public int UCPTforerun_Step
        {
            get
            {
                if (_UCPTforerun_BV == null)
                    return 1;

                return Convert.ToInt32(_UCPTforerun_BV.Step);
            }
        }

        public BusinessEnums.DataAccess UCPTforerun_AccessPermission
        {
            get
            {
                if (_UCPTforerun_BV == null)
                    return BusinessEnums.DataAccess.None;
                else
                    return _UCPTforerun_BV.AccessPermission;
            }
        }

        /// <summary>
        /// Only usable when UCPTforerun_IsAvailable is true.
        /// </summary>
        public ValteVelFunctionEntity UCPTforerun_FunctionEntity
        {
            get { return _UCPTforerun_BV.FunctionEntity; }
        }
        #endregion

        #endregion

        #endregion

        #region Rules

        #region CheckRules

        /// <summary>
        /// Messages from the most recent CheckRules call. Each call replaces this field with a new
        /// list instead of clearing the old one.
        /// </summary>
        List<string> _brokenRules = new List<string>();

        /// <summary>
        /// Runs the full check on every read, so each access rebuilds BrokenRules and may also
        /// change UCPTconfigState through CheckValteVelFunction.
        /// </summary>
        public bool IsValid
        {
            get { return CheckRules(); }
        }

        /// <summary>
        /// A reference taken before a later IsValid read keeps the old list, because CheckRules
        /// assigns a new instance each time.
        /// </summary>
        public List<string> BrokenRules
        {
            get { return _brokenRules; }
        }

        /// <summary>
        /// Checks the config state against the function definitions and every present numeric
        /// setting against its range, adding localized messages for each failure. Missing settings
        /// are skipped. Every check runs even after an earlier one fails, so a single call reports
        /// all broken rules.
        /// </summary>
        private bool CheckRules()
        {
            bool valid = true;

            _brokenRules = new List<string>();
            List<string> limitValues;

            // The function check runs only when a config state exists.
            if (_UCPTconfigState_BV != null)
            {
                // Check of corresponding valteVel function in LNS database (valteVel Function does not match the definitions in the controller):
                if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();

                // A message left by FetchLNS is reported as it stands; otherwise the check has
                // just run again against the current values.
                if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // The message is reported once, and the field is then cleared so the next
                    // CheckRules call runs CheckValteVelFunction again instead of reporting stale
                    // text.
                    _invalidValue_UCPTconfigState = string.Empty;
                    valid = false;
                }
            }

            if (_UCPTcycleTime_BV != null)
            {
                // The value is captured before CheckRange and shown in the first message of a
                // failure.
                object value = _UCPTcycleTime_BV.Value;
                if (!_UCPTcycleTime_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    // Each range failure adds two messages: one naming the value, then key 2 with
                    // the limits that CheckRange returned. For example, an out-of-range cycle time
                    // adds both messages and sets valid to false.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("29", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            // The up and down gains are checked separately, each with its own value message key,
            // followed by the shared limits message.
            if (_UCPTgains_Up_BV != null)
            {
                object value = _UCPTgains_Up_BV.Value;
                if (!_UCPTgains_Up_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("31", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_UCPTgains_Down_BV != null)
            {
                object value = _UCPTgains_Down_BV.Value;
                if (!_UCPTgains_Down_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("33", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            // The lux setpoint and the two delays follow the same two-message pattern, with null
            // values not allowed.
            if (_SCPTluxSetpoint_BV != null)
            {
                object value = _SCPTluxSetpoint_BV.Value;
                if (!_SCPTluxSetpoint_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("7", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_SCPTclOnDelay_BV != null)
            {
                object value = _SCPTclOnDelay_BV.Value;
                if (!_SCPTclOnDelay_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("11", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_SCPTclOffDelay_BV != null)
            {
                object value = _SCPTclOffDelay_BV.Value;
                if (!_SCPTclOffDelay_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("13", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_SCPTonOffHysteresis_BV != null)
            {
                object value = _SCPTonOffHysteresis_BV.Value;
                if (!_SCPTonOffHysteresis_BV.CheckRange(out limitValues, true)) // null value is allowed
                {
                    // Key 17 is used when UCPTclcType is above 1 and key 15 otherwise, so clcType
                    // 2 gives 17 and clcType 1 gives 15.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey(IsClcType_DaylightSwitch(UCPTclcType) ? "17" : "15", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_SCPTprimeVal_Value_BV != null)
            {
                object value = _SCPTprimeVal_Value_BV.Value;
                // The prime value allows the null value, so a stored null value passes this check.
                if (!_SCPTprimeVal_Value_BV.CheckRange(out limitValues, true)) // null value is allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("24", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_NvoClcLampValue__SCPTminDeltaLevel_BV != null)
            {
                object value = _NvoClcLampValue__SCPTminDeltaLevel_BV.Value;
                if (!_NvoClcLampValue__SCPTminDeltaLevel_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_NvoClcLampValue__SCPTmaxOut_BV != null)
            {
                object value = _NvoClcLampValue__SCPTmaxOut_BV.Value;
                if (!_NvoClcLampValue__SCPTmaxOut_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("20", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_NvoClcWndLampVal__SCPTmaxOut_BV != null)
            {
                object value = _NvoClcWndLampVal__SCPTmaxOut_BV.Value;
                // The window lamp value uses the same key 20 as the lamp value's max out, so the
                // two failures produce the same first message for equal values.
                if (!_NvoClcWndLampVal__SCPTmaxOut_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("20", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }
            if (_UCPTforerun_BV != null)
            {
                object value = _UCPTforerun_BV.Value;
                if (!_UCPTforerun_BV.CheckRange(out limitValues, false)) // null value is not allowed
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("22", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, limitValues));
                    valid = false;
                }
            }

            // The result is false if any check above failed; BrokenRules then holds the messages.
            return valid;
        }
        #endregion

        #region Helper methods

        /// <summary>
        /// Returns the current config state as text when the function definitions do not fit it,
        /// after resetting the state to UserDefined; otherwise it returns an empty string. It needs
        /// _UCPTconfigState_BV to be non-null and reads _functionsFile and _filter, so it only
        /// works after FetchLNS has set them.
        /// </summary>
        private string CheckValteVelFunction()
        {
            string invalidValue = string.Empty;
            // The raw text is kept because it is both the input to the fit check and the value
            // reported when the check fails.
            string functionCurrentValue = Convert.ToString(_UCPTconfigState_BV.Value);

            //  Check whether valteVel Function is configured by user
            //  In this case no check of function!
            BusinessEnums.ConstantLightControllerFunction functionCurrentEnum;
            // The parse result is kept separately because the condition below treats a failed
            // parse like a known function and checks it.
            Boolean parseSuccess = BusinessEnums.TryConvertToConstantLightControllerFunction(functionCurrentValue, out functionCurrentEnum);

            // Algorithm simulation is to be done 
            // - always before detecting valteVel function to avoid wrong detection!
            //- before comparision of valteVel function in databae with definitons of the controller
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)functionCurrentEnum, false, this, _functionsFile, _filter);

            // The check is skipped only for a state that parses to UserDefined. An unparsable
            // value, or any other function, is compared with the definitions.
            if (!parseSuccess || !functionCurrentEnum.Equals(BusinessEnums.ConstantLightControllerFunction.UserDefined))
            {
                // The determinative values are gathered from this object's current settings, so
                // the function entities must already have been fetched on the line above.
                string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, functionCurrentValue);
                //  check whether valteVel functions within database are identical to valteVel functions within controller
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, functionCurrentValue, _filter, determinativeValues))
                {
                    // The rejected text is kept for the message. The state falls back to
                    // UserDefined, and the entities are fetched again for that state so they match
                    // it. The change stays in memory until Save.
                    invalidValue = functionCurrentValue;
                    UCPTconfigState = (byte)BusinessEnums.ConstantLightControllerFunction.UserDefined;
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }

            return invalidValue;
        }

        #endregion
        #endregion

        #region Factory methods

        /// <summary>
        /// Creates an instance and fills it for the given technology. Only LNS fetches anything, so
        /// any other type returns an instance with every setting missing. filter receives the
        /// program ID through FetchLNS. Any exception is wrapped in a ValtevelException tagged with
        /// this method's name.
        /// </summary>
        public static ConstantLightControllerConfigurationBusiness Get(
            BusinessEnums.TechType techType,
            NameValueCollection initParams,
            ConfigData configData,
            ref object baseTechApplication,
            ref object baseTechSession,
            ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
            ref string filter,
            LoginProfile loggedUser)
        {
            try
            {
                // A new instance is built on every call, so settings are never shared between
                // calls.
                ConstantLightControllerConfigurationBusiness business = new ConstantLightControllerConfigurationBusiness();

                switch (techType)
                {
                    case BusinessEnums.TechType.LNS:
                        business.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
                        break;
                }

                return business;
            }
            catch (Exception ex)
            {
                // The original error becomes the inner exception of a ValtevelTechException with a
                // fixed message, and that exception is then wrapped once more.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ConstantLightControllerConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Writes through SaveLNS for LNS; any other type does nothing. Errors rethrown by SaveLNS
        /// are wrapped the same way as in Get.
        /// </summary>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            try
            {
                switch (techType)
                {
                    case BusinessEnums.TechType.LNS:
                        SaveLNS(ref baseTechSession);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "ConstantLightControllerConfigurationBusiness.Save");
            }
        }
        #endregion

        #region Additional class elements
        /// <summary>
        /// True for any type above 1, so 2 and 3 give true while 0 and 1 give false.
        /// </summary>
        public static bool IsClcType_DaylightSwitch(byte clcType)
        {
            return clcType > 1;
        }

        /// <summary>
        /// True only for 0 and 2. Type 2 therefore counts as both single and daylight switch, 1
        /// counts as neither, and 3 counts as daylight switch only.
        /// </summary>
        public static bool IsClcType_Single(byte clcType)
        {
            return clcType.Equals((byte)0) ||
                clcType.Equals((byte)2);
        }
        #endregion
    }
}
