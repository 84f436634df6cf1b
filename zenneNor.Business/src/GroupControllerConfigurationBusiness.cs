/*
 * Loads and saves a group controller device's configuration properties over an LNS session, and
 * exposes each one as a typed property with availability, range and access-permission companions.
 * Get builds an instance and, for LNS, runs FetchLNS. FetchLNS opens the application and session,
 * reads the configuration properties and plug-in config nodes, creates one value object per
 * property, and then checks whether the stored configState still fits the function definitions.
 * Callers read and set the typed properties, consult IsValid and BrokenRules, and call Save, which
 * writes each value whose access permission is Save inside one LNS transaction. A property whose
 * value object is null reports itself unavailable, reads a default and is skipped on save.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public class GroupControllerConfigurationBusiness
    {
        /// <summary>
        /// Holds the cmdSpec configuration property; its items 0 and 1 back the Use and Index
        /// fields, and only this list, not those item fields, is passed to Save.
        /// </summary>
        private BaseLNSValueListe _UCPTcmdSpec_BVL;
        /// <summary>
        /// Holds the timeoutValue property; items 0 to 3 back the four timeout value fields, and,
        /// as with cmdSpec, only the list as a whole is saved.
        /// </summary>
        private BaseLNSValueListe _UCPTtimeoutValue_BVL;
        /// <summary>
        /// Null when configState was not produced at load; FetchLNS and CheckRules then skip the
        /// function check entirely.
        /// </summary>
        private BaseValue _UCPTconfigState_BV;
        /// <summary>
        /// Function definitions taken from configData.File4; CheckValteVelFunction passes it to
        /// every function lookup together with _filter.
        /// </summary>
        private XElement _functionsFile;

        private BaseValue _SCPTdelayTime_BV;
        private BaseValue _UCPTrndDelay_BV;
        /// <summary>
        /// Every NviLGValue field stays null when the configuration has no NviLGValue property
        /// index (see FetchLNS_NVsCPs), and the matching properties then report unavailable and
        /// read defaults.
        /// </summary>
        private BaseValue _NviLGValue__UCPTpriority_BV;
        private BaseValue _NviLGValue__UCPTcmdSpec_Use_BV;
        private BaseValue _NviLGValue__UCPTcmdSpec_Index_BV;
        private BaseValue _NviLGValue__SCPTnvType_BV;
        /// <summary>
        /// Selectable nvType list built from the raw nvType bytes and the group type; a null or
        /// empty list makes the nvType access permission None.
        /// </summary>
        private BaseLNSSCPTnvTypeListe _NviLGValue__SCPTnvTypeListe;
        private BaseValue _NviLGValue__UCPTmaxRcvTime_BV;
        private BaseValue _NviLGValue__UCPTtimeoutValue1_BV;
        private BaseValue _NviLGValue__UCPTtimeoutValue2_BV;
        private BaseValue _NviLGValue__UCPTtimeoutValue3_BV;
        private BaseValue _NviLGValue__UCPTtimeoutValue4_BV;

        /// <summary>
        /// Read in FetchLNS; decides which nvType list is built and whether
        /// ChangeNviLGValue__SCPTnvType rebuilds a short or a long list.
        /// </summary>
        private BusinessEnums.GroupType _groupType;

        /// <summary>
        /// Entities written by the latest save; cleared at the start of SaveLNSEntities and filled
        /// by each value object's Save through a ref argument.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();

        /// <summary>
        /// configState text that failed the function check, kept so CheckRules can report it once;
        /// empty means no mismatch is pending.
        /// </summary>
        private string _invalidValue_UCPTconfigState = string.Empty;
        /// <summary>
        /// Program ID used as the filter for every function lookup; set near the end of FetchLNS
        /// and empty before that.
        /// </summary>
        private string _filter = string.Empty;

        /// <summary>
        /// Reads the device configuration through LNS and creates the value objects. The order of
        /// steps matters: the group type must exist before the nvType list is built, and the filter
        /// must be set before the function check. programID is filled by GetConfigProperties and
        /// travels back to the caller by ref.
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
            // File1 supplies the config nodes, and File2 the resource scopes that are handed to
            // each value object.
            XElement configNode = configData.File1;
            XElement resourceFileScopes = configData.File2;
            _functionsFile = configData.File4;

            // A caller that already holds an application passes it back in and it is reused; only
            // a null application causes one to be created from initParams.
            if (baseTechApplication == null)
            {
                // login operation
                // login using LNS connection
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }

            // The session is passed by ref, so whatever Init leaves in it is what the casts below,
            // and later the caller and Save, work with.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, (short)28, ref baseTechSession);
            // Fills programID by ref; it later becomes _filter and, through Get, reaches the
            // caller's filter argument.
            LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
            // The returned plug-in nodes are passed, together with configProperties, to every
            // Create call below and to FetchLNS_NVsCPs.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, configNode.Elements());

            // The field is tested for null before every use, so a property that Create does not
            // produce is treated as unavailable rather than failing.
            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);

            _SCPTdelayTime_BV = BaseValue.Create("SCPTdelayTime", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
            _UCPTrndDelay_BV = BaseValue.Create("UCPTrndDelay", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);

            // Must be set before FetchLNS_NVsCPs, because the nvType list built there is created
            // for this group type.
            _groupType = BusinessEnums.ToGroupType(BaseValue.GetType(configNode.Elements(), programID));
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser);

            // _filter must be set before CheckValteVelFunction, which passes it to every function
            // lookup.
            _filter = programID;

            // The function check runs only when configState exists; a mismatch is stored for the
            // first IsValid read instead of being thrown.
            if (_UCPTconfigState_BV != null)
                _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }

        /// <summary>
        /// Reads the properties belonging to NviLGValue from a second GetConfigProperties call that
        /// takes the property's index. When GetConfigPropertyNVIndex returns 0, nothing is read and
        /// every NviLGValue field keeps its null value.
        /// </summary>
        private void FetchLNS_NVsCPs(
            object baseTechSession,
            IEnumerable<XElement> configNodePlugIn,
            XElement resourceFileScopes,
            ConfigData configData,
            ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
            LoginProfile loggedUser)
        {
            LcaConfigProperties configProperties;
            // Local program ID for the index-specific call; whatever that call writes into it is
            // not passed back to FetchLNS.
            string programID = string.Empty;
            int index = BaseValue.GetConfigPropertyNVIndex("NviLGValue.*", configNodePlugIn);
            if (index != 0)
            {
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, index, true);

                _NviLGValue__UCPTpriority_BV = BaseValue.Create("NviLGValue.UCPTpriority", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);

                // Use the BVL implementation to get the UCPTcmdSpec config property
                _UCPTcmdSpec_BVL = BaseLNSValueListe.Create("NviLGValue.UCPTcmdSpec", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                // An item field is null when the list lacks that item, so Use and Index can each
                // be unavailable on their own.
                _NviLGValue__UCPTcmdSpec_Use_BV = _UCPTcmdSpec_BVL.ItemIsNotNull(0) ? _UCPTcmdSpec_BVL[0] : null;
                _NviLGValue__UCPTcmdSpec_Index_BV = _UCPTcmdSpec_BVL.ItemIsNotNull(1) ? _UCPTcmdSpec_BVL[1] : null;

                // Created with CreateSCPTnvType and without resourceFileScopes, unlike the other
                // properties here.
                _NviLGValue__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NviLGValue.SCPTnvType", configProperties, configNodePlugIn, loggedUser);
                // Use decides the list length: Use 0 gives shortList false, and any other Use, for
                // example 1, gives the short list. Use must be read after its field is set above,
                // or it would read as 0. Nothing is selected because selectItem is false.
                FetchLNS_NviLGValue__SCPTnvTypeListe(!NviLGValue__UCPTcmdSpec_Use.Equals((byte)0), false);

                _NviLGValue__UCPTmaxRcvTime_BV = BaseValue.Create("NviLGValue.UCPTmaxRcvTime", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);

                // Use the BVL implementation to get the UCPTtimeoutValue config property
                _UCPTtimeoutValue_BVL = BaseLNSValueListe.Create("NviLGValue.UCPTtimeoutValue", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                // Items 0 to 3 map to timeout values 1 to 4; a missing item leaves that one field
                // null while the others may still be set.
                _NviLGValue__UCPTtimeoutValue1_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(0) ? _UCPTtimeoutValue_BVL[0] : null;
                _NviLGValue__UCPTtimeoutValue2_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(1) ? _UCPTtimeoutValue_BVL[1] : null;
                _NviLGValue__UCPTtimeoutValue3_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(2) ? _UCPTtimeoutValue_BVL[2] : null;
                _NviLGValue__UCPTtimeoutValue4_BV = _UCPTtimeoutValue_BVL.ItemIsNotNull(3) ? _UCPTtimeoutValue_BVL[3] : null;
            }
        }

        /// <summary>
        /// Rebuilds the nvType list from the raw nvType bytes for the current group type and, when
        /// selectItem is true, reselects the name that was selected before the rebuild.
        /// </summary>
        public void FetchLNS_NviLGValue__SCPTnvTypeListe(bool shortList, bool selectItem)
        {
            string selected = string.Empty;
            // Reading the selected name throws while the list is still null, as on the first call
            // from FetchLNS_NVsCPs; selected then stays empty and no reselection happens.
            try
            {
                selected = NviLGValue__SCPTnvType;
            }
            catch { }

            // Without an nvType value object the current list, if any, is kept unchanged.
            if (_NviLGValue__SCPTnvType_BV != null)
                _NviLGValue__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForGroupController((byte[])_NviLGValue__SCPTnvType_BV.Value, _groupType, shortList);

            // Reselection also depends on Save permission, because ChangeNviLGValueType does
            // nothing without it.
            if (selectItem && !string.IsNullOrWhiteSpace(selected))
                ChangeNviLGValueType(selected);
        }

        /// <summary>
        /// Writes the saveable values inside one LNS transaction, committed when SaveLNSEntities
        /// succeeds and cancelled on any exception. A COMException whose code
        /// IsDeviceNotUpdatedError accepts is swallowed after the cancel, so the caller sees no
        /// error; every other failure is passed on after the cancel.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();

                // Runs between StartTransaction and CommitTransaction, so a failure in any one
                // Save is followed by CancelTransaction instead of a commit.
                SaveLNSEntities();

                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (COMException comEx)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                // if the device was not updated, just throw the exception
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(comEx.ErrorCode))
                    throw comEx;
            }
            catch (Exception)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();
                throw;
            }
        }

        /// <summary>
        /// Saves each value only when its access permission is Save. The permission getters return
        /// None for a null value object, which also keeps the Save calls off null fields; the two
        /// lists are null-checked directly instead.
        /// </summary>
        private void SaveLNSEntities()
        {
            // Clearing first makes EntitiesForWriting describe this save only.
            _entitiesForWriting.Clear();

            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);

            if (SCPTdelayTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _SCPTdelayTime_BV.Save(ref _entitiesForWriting);
            if (UCPTrndDelay_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTrndDelay_BV.Save(ref _entitiesForWriting);

            if (NviLGValue__UCPTpriority_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NviLGValue__UCPTpriority_BV.Save(ref _entitiesForWriting);

            // Use and Index have no Save of their own; only the cmdSpec list is saved.
            if (_UCPTcmdSpec_BVL != null && _UCPTcmdSpec_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTcmdSpec_BVL.Save(ref _entitiesForWriting);

            // The nvType is saved from the list's selected raw value, which is converted and
            // assigned to the value object first; a null selection writes nothing.
            if (NviLGValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                byte[] enumResult = NviLGValue__SCPTnvTypeListe.GetSelectedRawValue();
                if (enumResult != null)
                {
                    _NviLGValue__SCPTnvType_BV.Value = BusinessUtilities.GetValue(enumResult);
                    _NviLGValue__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }

            if (NviLGValue__UCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NviLGValue__UCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);

            // The four timeout values likewise have no Save of their own; only their list is
            // saved.
            if (_UCPTtimeoutValue_BVL != null && _UCPTtimeoutValue_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTtimeoutValue_BVL.Save(ref _entitiesForWriting);
        }

        /// <summary>
        /// Selects a name in the current list only; unlike ChangeNviLGValue__SCPTnvType it never
        /// rebuilds the list, and the result of SelectItem is discarded.
        /// </summary>
        public void ChangeNviLGValueType(string typeName)
        {
            if (NviLGValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                NviLGValue__SCPTnvTypeListe.SelectItem(typeName);
        }

        /// <summary>
        /// Selects typeName and, when the current list lacks it, rebuilds the list once and tries
        /// again. Example: in a SunblindGroup, SNVT_scene forces the long list and any other name
        /// gets the short list; other group types always get the long list. A failed second
        /// selection is not reported, and resourceFileScopes is not used.
        /// </summary>
        public void ChangeNviLGValue__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NviLGValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                if (!NviLGValue__SCPTnvTypeListe.SelectItem(typeName))
                {
                    bool shortList = _groupType.Equals(BusinessEnums.GroupType.SunblindGroup);
                    if (shortList && typeName.Equals("SNVT_scene"))
                        shortList = false;

                    FetchLNS_NviLGValue__SCPTnvTypeListe(shortList, false);
                    NviLGValue__SCPTnvTypeListe.SelectItem(typeName);
                }
            }
        }

        /// <summary>
        /// Returns the live list, which the next save clears and refills.
        /// </summary>
        public List<string> EntitiesForWriting
        {
            get { return _entitiesForWriting; }
        }

        #region UCPTconfigState

        /// <summary>
        /// The getter maps the stored configState text through ToGroupControllerFunction, while the
        /// setter stores the raw byte, so a read after a write goes through that mapping again.
        /// Writes are dropped when configState is unavailable.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            get
            {
                // With no configState value the getter returns 255. CheckValteVelFunction also
                // uses 255 as its reset value.
                Byte? enumResult = Byte.MaxValue;
                if (_UCPTconfigState_BV != null)
                {
                    enumResult = BusinessEnums.ToGroupControllerFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                }
                return ((byte)enumResult);
            }
            set
            {
                if (_UCPTconfigState_BV != null)
                {
                    _UCPTconfigState_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Is property available.
        /// </summary>
        public bool UCPTconfigState_IsAvailable
        {
            get { return (_UCPTconfigState_BV != null); }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                if (_UCPTconfigState_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _UCPTconfigState_BV.AccessPermission;
            }
        }

        #endregion UCPTconfigState


        #region SCPTdelayTime 

        /// <summary>
        /// Reads 0 and drops writes when unavailable, so callers need SCPTdelayTime_IsAvailable to
        /// tell a real 0 from a missing property.
        /// </summary>
        [ValteVel(Import = true)]
        public float SCPTdelayTime
        {
            get
            {
                if (_SCPTdelayTime_BV == null)
                    return 0;

                return Convert.ToSingle(_SCPTdelayTime_BV.Value);
            }
            set
            {
                if (_SCPTdelayTime_BV != null)
                    _SCPTdelayTime_BV.Value = value;
            }
        }
        public bool SCPTdelayTime_IsAvailable
        {
            get { return (_SCPTdelayTime_BV != null); }
        }
        /// <summary>
        /// Min, max and null values unbox the stored objects with a direct float cast, which
        /// requires them to be boxed floats; all three read 0 when unavailable.
        /// </summary>
        public float SCPTdelayTime_MinValue
        {
            get
            {
                if (_SCPTdelayTime_BV == null)
                    return 0;

                return ((float)_SCPTdelayTime_BV.MinValue);
            }
        }
        public float SCPTdelayTime_MaxValue
        {
            get
            {
                if (_SCPTdelayTime_BV == null)
                    return 0;

                return ((float)_SCPTdelayTime_BV.MaxValue);
            }
        }
        public float SCPTdelayTime_NullValue
        {
            get
            {
                if (_SCPTdelayTime_BV == null)
                    return 0;

                return ((float)_SCPTdelayTime_BV.NullValue);
            }
        }
        /// <summary>
        /// Falls back to 1, not 0, when unavailable.
        /// </summary>
        public float SCPTdelayTime_Step
        {
            get
            {
                if (_SCPTdelayTime_BV == null)
                    return 1;

                return ((float)_SCPTdelayTime_BV.Step);
            }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess SCPTdelayTime_AccessPermission
        {
            get
            {
                if (_SCPTdelayTime_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _SCPTdelayTime_BV.AccessPermission;
            }
        }

        #endregion SCPTdelayTime


        #region UCPTrndDelay 

        /// <summary>
        /// Stored as a byte: only 1 reads as true, so 0 or any other value such as 2 reads as
        /// false. The setter writes 1 for true and 0 for false.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTrndDelay
        {
            get
            {
                if (_UCPTrndDelay_BV == null)
                    return false;

                return Convert.ToByte(_UCPTrndDelay_BV.Value).Equals((byte)1);
            }
            set
            {
                if (_UCPTrndDelay_BV != null)
                    _UCPTrndDelay_BV.Value = Convert.ToByte(value);
            }
        }
        public bool UCPTrndDelay_IsAvailable
        {
            get { return (_UCPTrndDelay_BV != null); }
        }

        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess UCPTrndDelay_AccessPermission
        {
            get
            {
                if (_UCPTrndDelay_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _UCPTrndDelay_BV.AccessPermission;
            }
        }

        #endregion UCPTrndDelay


        #region NviLGValue.UCPTpriority 

        /// <summary>
        /// Reads 0 when unavailable; Convert.ToByte throws OverflowException for a stored value
        /// outside 0 to 255.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLGValue__UCPTpriority
        {
            get
            {
                byte result = 0;
                if (_NviLGValue__UCPTpriority_BV != null)
                {
                    result = Convert.ToByte(_NviLGValue__UCPTpriority_BV.Value);
                }
                return result;
            }
            set
            {
                if (_NviLGValue__UCPTpriority_BV != null)
                {
                    _NviLGValue__UCPTpriority_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Is property available
        /// </summary>
        public bool NviLGValue__UCPTpriority_IsAvailable
        {
            get { return (_NviLGValue__UCPTpriority_BV != null); }
        }
        /// <summary>
        /// Access rights for save or view
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTpriority_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTpriority_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTpriority_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTpriority_FunctionEntity
        {
            // Guarded by IsAvailable, so a missing priority yields null rather than an exception.
            get
            {
                if (!NviLGValue__UCPTpriority_IsAvailable)
                    return null;

                return _NviLGValue__UCPTpriority_BV.FunctionEntity;
            }
        }

        #endregion NviLGValue.UCPTpriority


        #region NviLGValue.UCPTcmdSpec.Use 

        /// <summary>
        /// Besides being imported and saved with the cmdSpec list, Use decides at load time whether
        /// the short nvType list is built.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLGValue__UCPTcmdSpec_Use
        {
            get
            {
                byte result = 0;
                if (_NviLGValue__UCPTcmdSpec_Use_BV != null)
                {
                    result = Convert.ToByte(_NviLGValue__UCPTcmdSpec_Use_BV.Value);
                }
                return result;
            }
            set
            {
                if (_NviLGValue__UCPTcmdSpec_Use_BV != null)
                {
                    _NviLGValue__UCPTcmdSpec_Use_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Is property available
        /// </summary>
        public bool NviLGValue__UCPTcmdSpec_Use_IsAvailable
        {
            get { return (_NviLGValue__UCPTcmdSpec_Use_BV != null); }
        }
        /// <summary>
        /// Access rights for save or view
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTcmdSpec_Use_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTcmdSpec_Use_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTcmdSpec_Use_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTcmdSpec_Use_FunctionEntity
        {
            get
            {
                if (!NviLGValue__UCPTcmdSpec_Use_IsAvailable)
                    return null;

                return _NviLGValue__UCPTcmdSpec_Use_BV.FunctionEntity;
            }
        }

        #endregion NviLGValue.UCPTcmdSpec.Use


        #region NviLGValue.UCPTcmdSpec.Index 

        /// <summary>
        /// Item 1 of the cmdSpec list; reads 0 when that item is missing, which callers can only
        /// tell from a stored 0 through Index_IsAvailable.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLGValue__UCPTcmdSpec_Index
        {
            get
            {
                byte result = 0;
                if (_NviLGValue__UCPTcmdSpec_Index_BV != null)
                {
                    result = Convert.ToByte(_NviLGValue__UCPTcmdSpec_Index_BV.Value);
                }
                return result;
            }
            set
            {
                if (_NviLGValue__UCPTcmdSpec_Index_BV != null)
                {
                    _NviLGValue__UCPTcmdSpec_Index_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Is property available
        /// </summary>
        public bool NviLGValue__UCPTcmdSpec_Index_IsAvailable
        {
            get { return (_NviLGValue__UCPTcmdSpec_Index_BV != null); }
        }
        /// <summary>
        /// Access rights for save or view
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTcmdSpec_Index_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTcmdSpec_Index_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTcmdSpec_Index_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTcmdSpec_Index_FunctionEntity
        {
            get
            {
                if (!NviLGValue__UCPTcmdSpec_Index_IsAvailable)
                    return null;

                return _NviLGValue__UCPTcmdSpec_Index_BV.FunctionEntity;
            }
        }

        #endregion NviLGValue.UCPTcmdSpec.Index


        #region NviLGValue.SCPTnvType 

        /// <summary>
        /// Read-only name of the selected list entry. It throws while the list is null, which is
        /// why FetchLNS_NviLGValue__SCPTnvTypeListe wraps its read in try/catch. Changes go through
        /// ChangeNviLGValueType or ChangeNviLGValue__SCPTnvType.
        /// </summary>
        [ValteVel(ExportOnly = true, NVType = true)]
        public string NviLGValue__SCPTnvType
        {
            get
            {
                return NviLGValue__SCPTnvTypeListe.GetSelectedName();
            }
        }

        /// <summary>
        /// The field is replaced, not updated, whenever the list is rebuilt, so a caller holding an
        /// earlier reference keeps the old list.
        /// </summary>
        public BaseLNSSCPTnvTypeListe NviLGValue__SCPTnvTypeListe
        {
            get { return _NviLGValue__SCPTnvTypeListe; }
        }

        /// <summary>
        /// Is property available.
        /// </summary>
        public bool NviLGValue__SCPTnvTypeListe_IsAvailable
        {
            // An empty list counts as unavailable, which makes the access permission None and so
            // blocks selecting and saving.
            get { return (_NviLGValue__SCPTnvTypeListe != null && _NviLGValue__SCPTnvTypeListe.Count > 0); }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__SCPTnvTypeListe_AccessPermission
        {
            get
            {
                if (!NviLGValue__SCPTnvTypeListe_IsAvailable)
                    return BusinessEnums.DataAccess.None;

                // The permission comes from the nvType value object, not from the list.
                return _NviLGValue__SCPTnvType_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__SCPTnvTypeListe_FunctionEntity
        {
            get { return _NviLGValue__SCPTnvType_BV.FunctionEntity; }
        }

        #endregion NviLGValue.SCPTnvType


        #region NviLGValue.UCPTmaxRcvTime 

        /// <summary>
        /// The only NviLGValue value that CheckRules range-checks; on failure it adds message key
        /// 70 with the value, followed by the CheckRange errors.
        /// </summary>
        [ValteVel(Import = true)]
        public int NviLGValue__UCPTmaxRcvTime
        {
            get
            {
                if (_NviLGValue__UCPTmaxRcvTime_BV == null)
                    return 0;

                return Convert.ToInt32(_NviLGValue__UCPTmaxRcvTime_BV.Value);
            }
            set
            {
                if (_NviLGValue__UCPTmaxRcvTime_BV != null)
                    _NviLGValue__UCPTmaxRcvTime_BV.Value = value;
            }
        }
        public bool NviLGValue__UCPTmaxRcvTime_IsAvailable
        {
            get { return (_NviLGValue__UCPTmaxRcvTime_BV != null); }
        }
        /// <summary>
        /// Min, max and null values go through Convert.ToInt32, so any convertible numeric type is
        /// accepted; all read 0 when unavailable.
        /// </summary>
        public int NviLGValue__UCPTmaxRcvTime_MinValue
        {
            get
            {
                if (_NviLGValue__UCPTmaxRcvTime_BV == null)
                    return 0;

                return Convert.ToInt32(_NviLGValue__UCPTmaxRcvTime_BV.MinValue);
            }
        }
        public int NviLGValue__UCPTmaxRcvTime_MaxValue
        {
            get
            {
                if (_NviLGValue__UCPTmaxRcvTime_BV == null)
                    return 0;

                return Convert.ToInt32(_NviLGValue__UCPTmaxRcvTime_BV.MaxValue);
            }
        }
        public int NviLGValue__UCPTmaxRcvTime_NullValue
        {
            get
            {
                if (_NviLGValue__UCPTmaxRcvTime_BV == null)
                    return 0;

                return Convert.ToInt32(_NviLGValue__UCPTmaxRcvTime_BV.NullValue);
            }
        }
        public int NviLGValue__UCPTmaxRcvTime_Step
        {
            // Falls back to 1, not 0, when unavailable.
            get
            {
                if (_NviLGValue__UCPTmaxRcvTime_BV == null)
                    return 1;

                return Convert.ToInt32(_NviLGValue__UCPTmaxRcvTime_BV.Step);
            }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTmaxRcvTime_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTmaxRcvTime_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTmaxRcvTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTmaxRcvTime_FunctionEntity
        {
            get { return _NviLGValue__UCPTmaxRcvTime_BV.FunctionEntity; }
        }

        #endregion NviLGValue.UCPTmaxRcvTime


        #region NviLGValue.UCPTtimeoutValue.1 

        /// <summary>
        /// Item 0 of the timeout list. MinValue and MaxValue use Convert.ToByte, while NullValue
        /// and Step unbox with a direct float cast and so require boxed floats. Unavailable values
        /// read 0, and Step reads 1. No rule in CheckRules checks the timeout values.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLGValue__UCPTtimeoutValue1
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue1_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue1_BV.Value);
            }
            set
            {
                if (_NviLGValue__UCPTtimeoutValue1_BV != null)
                    _NviLGValue__UCPTtimeoutValue1_BV.Value = value;
            }
        }
        public bool NviLGValue__UCPTtimeoutValue1_IsAvailable
        {
            get { return (_NviLGValue__UCPTtimeoutValue1_BV != null); }
        }
        public byte NviLGValue__UCPTtimeoutValue1_MinValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue1_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue1_BV.MinValue);
            }
        }
        public byte NviLGValue__UCPTtimeoutValue1_MaxValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue1_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue1_BV.MaxValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue1_NullValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue1_BV == null)
                    return 0;

                return ((float)_NviLGValue__UCPTtimeoutValue1_BV.NullValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue1_Step
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue1_BV == null)
                    return 1;

                return ((float)_NviLGValue__UCPTtimeoutValue1_BV.Step);
            }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTtimeoutValue1_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue1_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTtimeoutValue1_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTtimeoutValue1_FunctionEntity
        {
            get
            {
                if (!NviLGValue__UCPTtimeoutValue1_IsAvailable)
                    return null;

                return _NviLGValue__UCPTtimeoutValue1_BV.FunctionEntity;
            }
        }

        #endregion NviLGValue.UCPTtimeoutValue.1


        #region NviLGValue.UCPTtimeoutValue.2 

        /// <summary>
        /// Same pattern as timeout value 1, backed by item 1 of the timeout list.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLGValue__UCPTtimeoutValue2
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue2_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue2_BV.Value);
            }
            set
            {
                if (_NviLGValue__UCPTtimeoutValue2_BV != null)
                    _NviLGValue__UCPTtimeoutValue2_BV.Value = value;
            }
        }
        public bool NviLGValue__UCPTtimeoutValue2_IsAvailable
        {
            get { return (_NviLGValue__UCPTtimeoutValue2_BV != null); }
        }
        public byte NviLGValue__UCPTtimeoutValue2_MinValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue2_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue2_BV.MinValue);
            }
        }
        public byte NviLGValue__UCPTtimeoutValue2_MaxValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue2_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue2_BV.MaxValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue2_NullValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue2_BV == null)
                    return 0;

                return ((float)_NviLGValue__UCPTtimeoutValue2_BV.NullValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue2_Step
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue2_BV == null)
                    return 1;

                return ((float)_NviLGValue__UCPTtimeoutValue2_BV.Step);
            }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTtimeoutValue2_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue2_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTtimeoutValue2_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTtimeoutValue2_FunctionEntity
        {
            get
            {
                if (!NviLGValue__UCPTtimeoutValue2_IsAvailable)
                    return null;

                return _NviLGValue__UCPTtimeoutValue2_BV.FunctionEntity;
            }
        }

        #endregion NviLGValue.UCPTtimeoutValue.2


        #region NviLGValue.UCPTtimeoutValue.3 

        /// <summary>
        /// Same pattern as timeout value 1, backed by item 2 of the timeout list.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLGValue__UCPTtimeoutValue3
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue3_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue3_BV.Value);
            }
            set
            {
                if (_NviLGValue__UCPTtimeoutValue3_BV != null)
                    _NviLGValue__UCPTtimeoutValue3_BV.Value = value;
            }
        }
        public bool NviLGValue__UCPTtimeoutValue3_IsAvailable
        {
            get { return (_NviLGValue__UCPTtimeoutValue3_BV != null); }
        }
        public byte NviLGValue__UCPTtimeoutValue3_MinValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue3_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue3_BV.MinValue);
            }
        }
        public byte NviLGValue__UCPTtimeoutValue3_MaxValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue3_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue3_BV.MaxValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue3_NullValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue3_BV == null)
                    return 0;

                return ((float)_NviLGValue__UCPTtimeoutValue3_BV.NullValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue3_Step
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue3_BV == null)
                    return 1;

                return ((float)_NviLGValue__UCPTtimeoutValue3_BV.Step);
            }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTtimeoutValue3_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue3_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTtimeoutValue3_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTtimeoutValue3_FunctionEntity
        {
            get
            {
                if (!NviLGValue__UCPTtimeoutValue3_IsAvailable)
                    return null;

                return _NviLGValue__UCPTtimeoutValue3_BV.FunctionEntity;
            }
        }

        #endregion NviLGValue.UCPTtimeoutValue.3


        #region NviLGValue.UCPTtimeoutValue.4 

        /// <summary>
        /// Same pattern as timeout value 1, backed by item 3 of the timeout list.
        /// </summary>
        [ValteVel(Import = true)]
        public byte NviLGValue__UCPTtimeoutValue4
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue4_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue4_BV.Value);
            }
            set
            {
                if (_NviLGValue__UCPTtimeoutValue4_BV != null)
                    _NviLGValue__UCPTtimeoutValue4_BV.Value = value;
            }
        }
        public bool NviLGValue__UCPTtimeoutValue4_IsAvailable
        {
            get { return (_NviLGValue__UCPTtimeoutValue4_BV != null); }
        }
        public byte NviLGValue__UCPTtimeoutValue4_MinValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue4_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue4_BV.MinValue);
            }
        }
        public byte NviLGValue__UCPTtimeoutValue4_MaxValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue4_BV == null)
                    return 0;

                return Convert.ToByte(_NviLGValue__UCPTtimeoutValue4_BV.MaxValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue4_NullValue
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue4_BV == null)
                    return 0;

                return ((float)_NviLGValue__UCPTtimeoutValue4_BV.NullValue);
            }
        }
        public float NviLGValue__UCPTtimeoutValue4_Step
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue4_BV == null)
                    return 1;

                return ((float)_NviLGValue__UCPTtimeoutValue4_BV.Step);
            }
        }
        /// <summary>
        /// Access rights for save or view.
        /// </summary>
        public BusinessEnums.DataAccess NviLGValue__UCPTtimeoutValue4_AccessPermission
        {
            get
            {
                if (_NviLGValue__UCPTtimeoutValue4_BV == null)
                    return BusinessEnums.DataAccess.None;

                return _NviLGValue__UCPTtimeoutValue4_BV.AccessPermission;
            }
        }
        /// <summary>
        /// Retrieves the ValteVelFunctionEntity.
        /// </summary>
        public ValteVelFunctionEntity NviLGValue__UCPTtimeoutValue4_FunctionEntity
        {
            get
            {
                if (!NviLGValue__UCPTtimeoutValue4_IsAvailable)
                    return null;

                return _NviLGValue__UCPTtimeoutValue4_BV.FunctionEntity;
            }
        }

        #endregion NviLGValue.UCPTtimeoutValue.4

        /// <summary>
        /// Text form of the group type read at load; for an object that was never loaded it is the
        /// text of the default GroupType value.
        /// </summary>
        public string GroupType { get { return BusinessEnums.ToString(_groupType); } }

        /// <summary>
        /// Runs CheckRules on every read, which rebuilds BrokenRules and can reset UCPTconfigState,
        /// so reading IsValid has side effects.
        /// </summary>
        public bool IsValid { get { return CheckRules(); } }

        private List<string> _brokenRules = new List<string>();
        /// <summary>
        /// CheckRules assigns a new list on each run, so a reference taken earlier keeps the old
        /// messages.
        /// </summary>
        public List<string> BrokenRules { get { return _brokenRules; } }

        /// <summary>
        /// Collects rule messages for configState, delay time and maxRcvTime, and returns false if
        /// any of them failed. A range failure adds two messages: one with the value that was
        /// checked and one with the errors that CheckRange returned.
        /// </summary>
        private bool CheckRules()
        {
            bool result = true;
            _brokenRules = new List<string>();

            if (_UCPTconfigState_BV != null)
            {
                // A mismatch found at load is reported on the first check without rechecking;
                // after it is reported the field is cleared, so a later check runs
                // CheckValteVelFunction again against the current state.
                if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();
                if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    _invalidValue_UCPTconfigState = string.Empty;
                    result = false;
                }
            }

            List<string> errorResult;

            // Delay time is checked with CheckRange(…, false) and maxRcvTime with true; both
            // follow the value message with the same second key carrying the range errors.
            if (_SCPTdelayTime_BV != null)
            {
                object enumResult = _SCPTdelayTime_BV.Value;
                if (!_SCPTdelayTime_BV.CheckRange(out errorResult, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(enumResult)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, errorResult));
                    result = false;
                }
            }

            if (_NviLGValue__UCPTmaxRcvTime_BV != null)
            {
                object enumResult = _NviLGValue__UCPTmaxRcvTime_BV.Value;
                if (!_NviLGValue__UCPTmaxRcvTime_BV.CheckRange(out errorResult, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("70", true, Convert.ToString(enumResult)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, errorResult));
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the function entities for the current configState and checks whether the device's
        /// determinative values fit that function. Returns the configState text that did not fit,
        /// or empty. On a mismatch it sets UCPTconfigState to 255 and loads the entities again for
        /// the resulting state, leaving the object in that reset state.
        /// </summary>
        private string CheckValteVelFunction()
        {
            string result = string.Empty;

            string configState = Convert.ToString(_UCPTconfigState_BV.Value);
            BusinessEnums.GroupControllerFunction groupFunction;
            // The returned bool only tells whether the text converted; groupFunction is used for
            // the first fetch either way.
            bool userDefinedFunction = BusinessEnums.TryConvertToGroupControllerFunction(configState, out groupFunction);
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)groupFunction, false, this, _functionsFile, _filter);
            // Example: a state that converts to UserDefined skips the fit check and returns empty.
            // A state that converts to any other function, or does not convert at all, is checked
            // against the function file.
            if (!userDefinedFunction || !groupFunction.Equals(BusinessEnums.GroupControllerFunction.UserDefined))
            {
                string fitVariables = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, configState);
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, configState, _filter, fitVariables))
                {
                    result = configState;
                    // Writes through the value object, so a later Save stores this reset state
                    // when configState has Save permission.
                    UCPTconfigState = 255;
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }

            return result;
        }

        #region for Business only -> valid as of v.12.1.0

        /// <summary>
        /// Creates the business object and, for LNS only, loads it. For any other tech type it
        /// returns an object whose properties all report unavailable. Every failure is wrapped in
        /// an ValtevelException. The application and session objects are passed back by ref, so the
        /// caller can reuse them.
        /// </summary>
        public static GroupControllerConfigurationBusiness Get(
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
                GroupControllerConfigurationBusiness configuration = new GroupControllerConfigurationBusiness();

                // For any other tech type no fetch runs and the ref arguments are left as passed;
                // filter receives the program ID only on the LNS path.
                if (techType == BusinessEnums.TechType.LNS)
                    configuration.FetchLNS(
                        initParams,
                        configData,
                        ref baseTechApplication,
                        ref baseTechSession,
                        ref entitiesDiscrepanciesState,
                        ref filter,
                        loggedUser);

                return configuration;
            }
            catch (Exception ex)
            {
                // Any failure, including those from the LNS calls, reaches the caller only in this
                // wrapped form, with the method name as context.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "GroupControllerConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Saves only for LNS; other tech types do nothing. Failures that SaveLNS passes on are
        /// wrapped in an ValtevelException.
        /// </summary>
        public void Save(
            BusinessEnums.TechType techType,
            ref object baseTechSession)
        {
            try
            {
                // A device-not-updated COM error is absorbed inside SaveLNS, so Save returns
                // normally in that case even though the transaction was cancelled.
                if (techType == BusinessEnums.TechType.LNS)
                    SaveLNS(ref baseTechSession);
            }
            catch (Exception ex)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "GroupControllerConfigurationBusiness.Save");
            }
        }

        #endregion for Business only -> valid as of v.12.1.0
    }
}
