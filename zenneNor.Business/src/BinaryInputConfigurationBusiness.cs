/*
 * Loads, checks and writes back the configuration of a binary-input device when the tech type is
 * LNS. Get creates an instance and runs FetchLNS, which reads the device-level properties and
 * then, through FetchLNS_NVsCPs, the properties bound to the NvoBiValue network variable. UI code
 * reads and sets the public properties, which wrap BaseValue objects and mostly fall back to
 * defaults when a property was not found. The two sensor-value strings are views over one value
 * list, and the selected nvType decides which indexes each view covers. Save runs SaveLNS, which
 * writes each property whose permission is Save inside one transaction, and IsValid runs
 * CheckRules to collect broken-rule messages.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// Holds one BaseValue per configuration property. Most accessors treat a null field as an
    /// absent property and return a default instead of throwing.
    /// </summary>
    public class BinaryInputConfigurationBusiness
    {
        /// <summary>
        /// Shared list that each Save call below receives by ref. It is cleared at the start of
        /// every SaveLNSEntities run and exposed through EntitiesForWriting.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();

        /// <summary>
        /// Config-state value that CheckValteVelFunction found not to fit the device. An empty
        /// string means nothing is pending; CheckRules reports a pending value once and then clears
        /// it.
        /// </summary>
        private string _invalidValue_UCPTconfigState = string.Empty;

        /// <summary>
        /// Program ID used as the filter for every functions-file lookup in CheckValteVelFunction.
        /// </summary>
        private string _filter = string.Empty;

        private BaseValue _UCPTconfigState_BV;
        /// <summary>
        /// Functions file taken from configData.File4 and kept so that CheckValteVelFunction can
        /// still use it after FetchLNS returns.
        /// </summary>
        private XElement _functionsFile;

        private BaseValue _NvoBiValue__SCPTnvType_BV;
        /// <summary>
        /// Selectable NV types decoded from the raw SCPTnvType bytes. The name of the selected type
        /// decides which index bounds the sensor fetch and save methods use.
        /// </summary>
        private BaseLNSSCPTnvTypeListe _NvoBiValue__SCPTnvTypeListe;
        /// <summary>
        /// Single value list behind both sensor strings. _UCPTsensorValue_1_BV and
        /// _UCPTsensorValue_2_BV each hold a comma-separated view of one slice of it.
        /// </summary>
        private BaseLNSValueListe _UCPTsensorValue_BVL;
        private BaseValue _UCPTsensorValue_1_BV;
        private BaseValue _UCPTsensorValue_2_BV;
        private BaseValue _SCPTholdTime_BV;
        private BaseValue _NvoBiValue__SCPTmaxSendTime_BV;
        private BaseValue _NvoBiValue__SCPTminSendTime_BV;

        /// <summary>
        /// Reads every property of one device. The application object is created only when the
        /// caller passes null, so a later call can reuse it. The session and programID go back to
        /// the caller through ref. Device-level properties come from configPropertiesLMO; the
        /// NV-bound ones are read in FetchLNS_NVsCPs.
        /// </summary>
        private void FetchLNS(NameValueCollection initParams, ConfigData configData,
                                ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, LoginProfile loggedUser)
        {
            XElement programFile = configData.File1;
            XElement resourceFileScopes = configData.File2;
            _functionsFile = configData.File4;

            if (baseTechApplication == null)
            {
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }

            // Init fills baseTechSession through ref. Every cast to BaseLNSSession below relies on
            // it holding a session afterwards.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 28, ref baseTechSession);

            // Also writes programID through ref. This is the value that is later stored in _filter
            // and handed back to the caller of Get.
            LcaConfigProperties configPropertiesLMO = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

            // Program-file elements that belong to this device. Every Create call in this method
            // and in FetchLNS_NVsCPs looks up its property definition here.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configPropertiesLMO, programID, ((BaseLNSSession)baseTechSession).Path, programFile.Elements());

            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configPropertiesLMO, configNodePlugIn, resourceFileScopes, loggedUser);
            _SCPTholdTime_BV = BaseValue.Create("SCPTholdTime", configPropertiesLMO, configNodePlugIn, resourceFileScopes, loggedUser);

            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser, configPropertiesLMO);

            // The program ID is used as a filter into the functions file. It has to be set before
            // CheckValteVelFunction runs below.
            _filter = programID;

            // The function check reads the config state value. Without that property,
            // _invalidValue_UCPTconfigState stays empty.
            if (_UCPTconfigState_BV != null)
            {
                _invalidValue_UCPTconfigState = CheckValteVelFunction();
            }
        }

        // Network Variables (+ Config Properties)
        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, ConfigData configData,
                                        ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser, LcaConfigProperties configPropertiesLMO)
        {
            LcaConfigProperties configPropertiesNV;

            // Local throwaway that receives the ref output of the NV-level read, so the program ID
            // held by FetchLNS is not overwritten.
            string programID = string.Empty;

            int nvIndex;

            // Index of the network variable matching the pattern. A value of 0 means it was not
            // found; then none of the NvoBiValue fields and no sensor values are created, and they
            // all stay null.
            nvIndex = BaseValue.GetConfigPropertyNVIndex("NvoBiValue.*", configNodePlugIn);
            if (nvIndex != 0)
            {
                configPropertiesNV = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID, nvIndex, true);

                _NvoBiValue__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoBiValue.SCPTnvType", configPropertiesNV, configNodePlugIn, loggedUser);
                if (_NvoBiValue__SCPTnvType_BV != null)
                {
                    // The raw SCPTnvType value is a byte array. CreateForBinaryInput turns it into
                    // the list of selectable types.
                    _NvoBiValue__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForBinaryInput((byte[])_NvoBiValue__SCPTnvType_BV.Value);
                    BaseLNSPincipalNVInfo resultTypeInfo = _NvoBiValue__SCPTnvTypeListe.GetSelectedValues();

                    // The scopes of the sensor list depend on the selected type info, so the list
                    // can only be built after the type list exists.
                    _UCPTsensorValue_BVL = BaseLNSValueListe.Create("UCPTsensorValue", configPropertiesLMO, configNodePlugIn, resourceFileScopes, resultTypeInfo, nvIndex, false/*view as property*/, loggedUser);
                    // Both holders start empty and take the access permission of the sensor list.
                    // The two fetches that follow fill them from the list, so they must run after
                    // the list is built.
                    _UCPTsensorValue_1_BV = BaseValue.CreateEmpty(UCPTsensorValue_AccessPermission);
                    _UCPTsensorValue_2_BV = BaseValue.CreateEmpty(UCPTsensorValue_AccessPermission);
                    FetchLNS_UCPTsensorValue_1();
                    FetchLNS_UCPTsensorValue_2();
                }

                _NvoBiValue__SCPTmaxSendTime_BV = BaseValue.Create("NvoBiValue.SCPTmaxSendTime", configPropertiesNV, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoBiValue__SCPTminSendTime_BV = BaseValue.Create("NvoBiValue.SCPTminSendTime", configPropertiesNV, configNodePlugIn, resourceFileScopes, loggedUser);
            }
        }

        /// <summary>
        /// Fills the first sensor string from the list. It passes the bounds 0,1 for SNVT_switch
        /// and 0,0 for any other type. FetchLNS_UCPTsensorValue_2 uses 2,3 and 1,1, so within one
        /// type the two strings cover separate index ranges.
        /// </summary>
        private void FetchLNS_UCPTsensorValue_1()
        {
            string nvType = NvoBiValue__SCPTnvType;

            if (nvType == "SNVT_switch")
            {
                _UCPTsensorValue_1_BV.Value = _UCPTsensorValue_BVL.ToCommaSeparatedValues(0, 1);
            }
            else
            {
                _UCPTsensorValue_1_BV.Value = _UCPTsensorValue_BVL.ToCommaSeparatedValues(0, 0);
            }
        }

        /// <summary>
        /// Fills the second sensor string from the list, using the bounds just after those of the
        /// first string: 2,3 for SNVT_switch and 1,1 otherwise.
        /// </summary>
        private void FetchLNS_UCPTsensorValue_2()
        {
            string nvType = NvoBiValue__SCPTnvType;

            if (nvType == "SNVT_switch")
            {
                _UCPTsensorValue_2_BV.Value = _UCPTsensorValue_BVL.ToCommaSeparatedValues(2, 3);
            }
            else
            {
                _UCPTsensorValue_2_BV.Value = _UCPTsensorValue_BVL.ToCommaSeparatedValues(1, 1);
            }
        }

        /// <summary>
        /// Writes the entities inside one system transaction. The transaction is committed on
        /// success and cancelled on any exception. A COM error that BaseLNSErrors classifies as
        /// device-not-updated is dropped after the cancel, so the call returns normally; every
        /// other exception is rethrown.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();

                SaveLNSEntities();

                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // Only device-not-updated errors are kept from reaching the caller.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(e.ErrorCode))
                    throw e;
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                throw;
            }
        }

        /// <summary>
        /// Each property is written only when its permission is Save; a property without Save
        /// permission keeps its stored value. The order matters: the type is saved before the
        /// sensor values because a type change resets the sensor list.
        /// </summary>
        private void SaveLNSEntities()
        {
            _entitiesForWriting.Clear();

            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);
            }

            if (NvoBiValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                byte[] nvType = NvoBiValue__SCPTnvTypeListe.GetSelectedRawValue();
                if (nvType != null)
                {
                    // The comparison is made before the overwrite, so needReset is true only when
                    // the newly selected type differs from the stored bytes.
                    bool needReset = !BusinessUtilities.IsEqualTo(_NvoBiValue__SCPTnvType_BV.Value, nvType);

                    _NvoBiValue__SCPTnvType_BV.Value = BusinessUtilities.GetValue(nvType);
                    _NvoBiValue__SCPTnvType_BV.Save(ref _entitiesForWriting);

                    // The reset happens before the sensor block below, which then writes the
                    // current strings into the reset list.
                    if (needReset)
                    {
                        _UCPTsensorValue_BVL.ResetListe();
                    }
                }
            }

            // The strings are written into the list, the list is saved, and the strings are then
            // refilled from the list so they show what was written.
            if (UCPTsensorValue_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                SaveLNS_UCPTsensorValue_1();
                SaveLNS_UCPTsensorValue_2();
                _UCPTsensorValue_BVL.Save(ref _entitiesForWriting);
                FetchLNS_UCPTsensorValue_1();
                FetchLNS_UCPTsensorValue_2();
            }

            if (SCPTholdTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _SCPTholdTime_BV.Save(ref _entitiesForWriting);
            }

            if (NvoBiValue__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoBiValue__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
            }

            if (NvoBiValue__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoBiValue__SCPTminSendTime_BV.Save(ref _entitiesForWriting);
            }
        }

        /// <summary>
        /// Parses the first string back into the same bounds that FetchLNS_UCPTsensorValue_1 reads
        /// from. The last argument is 2 for SNVT_switch and 1 otherwise, which equals the width of
        /// the range (0..1 or 0..0).
        /// </summary>
        private void SaveLNS_UCPTsensorValue_1()
        {
            string nvType = NvoBiValue__SCPTnvType;

            if (nvType == "SNVT_switch")
            {
                _UCPTsensorValue_BVL.FromCommaSeparatedValues(_UCPTsensorValue_1_BV.Value, 0, 1, 2);
            }
            else
            {
                _UCPTsensorValue_BVL.FromCommaSeparatedValues(_UCPTsensorValue_1_BV.Value, 0, 0, 1);
            }
        }

        /// <summary>
        /// Parses the second string back into 2..3 for SNVT_switch or 1..1 otherwise. The last
        /// argument again equals the width of that range.
        /// </summary>
        private void SaveLNS_UCPTsensorValue_2()
        {
            string nvType = NvoBiValue__SCPTnvType;

            if (nvType == "SNVT_switch")
            {
                _UCPTsensorValue_BVL.FromCommaSeparatedValues(_UCPTsensorValue_2_BV.Value, 2, 3, 2);
            }
            else
            {
                _UCPTsensorValue_BVL.FromCommaSeparatedValues(_UCPTsensorValue_2_BV.Value, 1, 1, 1);
            }
        }

        /// <summary>
        /// Selects another NV type and rebuilds the scopes of the sensor list for it. Nothing
        /// happens without Save permission. The stored SCPTnvType value changes only at the next
        /// SaveLNSEntities, which compares it with this selection.
        /// </summary>
        public void ChangeNvoBiValue__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            if (NvoBiValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoBiValue__SCPTnvTypeListe.SelectItem(typeName);
                BaseLNSPincipalNVInfo resultTypeInfo = NvoBiValue__SCPTnvTypeListe.GetSelectedValues();
                if (resultTypeInfo != null)
                {
                    _UCPTsensorValue_BVL.RecreateScopes(resultTypeInfo, resourceFileScopes);
                }
            }
        }
        #region properties

        /// <summary>
        /// Liste von Entitäten die auf der TechUnit geschrieben werden könnnen.
        /// </summary>
        public List<string> EntitiesForWriting
        {
            get
            {
                return _entitiesForWriting;
            }
        }

        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            get
            {
                // 255 is the value returned when no function setting exists. CheckValteVelFunction
                // also sets 255 when the function does not fit the device.
                byte rawValue = 255;
                if (_UCPTconfigState_BV != null)
                {
                    // The stored value is converted to its string form and then mapped to a
                    // function byte.
                    rawValue = BusinessEnums.ToBinaryInputFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                }
                return rawValue;
            }
            // Stores the byte as given; the getter reads it back through its string form.
            set
            {
                if (_UCPTconfigState_BV != null)
                {
                    _UCPTconfigState_BV.Value = value;
                }
            }
        }

        public bool UCPTconfigState_IsAvailable
        {
            get
            {
                return (_UCPTconfigState_BV != null);
            }
        }

        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                if (_UCPTconfigState_BV != null)
                {
                    return _UCPTconfigState_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }

        [ValteVel(ExportOnly = true, NVType = true)]
        public string NvoBiValue__SCPTnvType
        {
            get
            {
                // Name of the selected type, for example "SNVT_switch". The sensor fetch and save
                // methods compare against this name.
                return NvoBiValue__SCPTnvTypeListe.GetSelectedName();
            }
        }

        public BaseLNSSCPTnvTypeListe NvoBiValue__SCPTnvTypeListe
        {
            get
            {
                return _NvoBiValue__SCPTnvTypeListe;
            }
        }

        public bool NvoBiValue__SCPTnvTypeListe_IsAvailable
        {
            get
            {
                // Requires at least one type in the list, not only a list object.
                return (_NvoBiValue__SCPTnvTypeListe != null) && (_NvoBiValue__SCPTnvTypeListe.Count > 0);
            }
        }

        public BusinessEnums.DataAccess NvoBiValue__SCPTnvTypeListe_AccessPermission
        {
            get
            {
                // The permission is taken from the raw SCPTnvType value, not from the list itself.
                if (NvoBiValue__SCPTnvTypeListe_IsAvailable)
                {
                    return _NvoBiValue__SCPTnvType_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }

        public ValteVelFunctionEntity NvoBiValue__SCPTnvTypeListe_FunctionEntity
        {
            get
            {
                return _NvoBiValue__SCPTnvType_BV.FunctionEntity;
            }
        }

        public bool UCPTsensorValue_IsAvailable
        {
            get
            {
                // Counts as available when the first item of the list is set.
                return _UCPTsensorValue_BVL.ItemIsNotNull(0);
            }
        }

        public BusinessEnums.DataAccess UCPTsensorValue_AccessPermission
        {
            get
            {
                // The two sensor holders take this same permission when they are created.
                if (_UCPTsensorValue_BVL != null)
                {
                    return _UCPTsensorValue_BVL.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }

        [ValteVel(Import = true)]
        public string UCPTsensorValue_1
        {
            get
            {
                if (_UCPTsensorValue_1_BV != null)
                {
                    return Convert.ToString(_UCPTsensorValue_1_BV.Value);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (_UCPTsensorValue_1_BV != null)
                {
                    _UCPTsensorValue_1_BV.Value = value;
                }
            }
        }

        public ValteVelFunctionEntity UCPTsensorValue_1_FunctionEntity
        {
            get
            {
                return _UCPTsensorValue_1_BV.FunctionEntity;
            }
        }

        [ValteVel(Import = true)]
        public string UCPTsensorValue_2
        {
            get
            {
                if (_UCPTsensorValue_2_BV != null)
                {
                    return Convert.ToString(_UCPTsensorValue_2_BV.Value);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                if (_UCPTsensorValue_2_BV != null)
                {
                    _UCPTsensorValue_2_BV.Value = value;
                }
            }
        }

        public ValteVelFunctionEntity UCPTsensorValue_2_FunctionEntity
        {
            get
            {
                return _UCPTsensorValue_2_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Joins both sensor strings with the separator ",[|],". For example, "1,2" and "3" give
        /// "1,2,[|],3", and the setter splits that back into "1,2" and "3".
        /// </summary>
        public string ContactFunction
        {
            get
            {
                string contactFunction = UCPTsensorValue_1 + ",[|]," + UCPTsensorValue_2;
                return contactFunction;
            }
            set
            {
                // The value must contain the separator at least once. Any part after the second is
                // ignored.
                string[] functionParts = value.Split(new[] { ",[|]," }, StringSplitOptions.None);
                UCPTsensorValue_1 = functionParts[0];
                UCPTsensorValue_2 = functionParts[1];
            }
        }

        [ValteVel(Import = true)]
        public int SCPTholdTime
        {
            get
            {
                if (_SCPTholdTime_BV != null)
                {
                    // Returns 0 when the property is absent; the setter then does nothing.
                    return Convert.ToInt32(_SCPTholdTime_BV.Value);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (_SCPTholdTime_BV != null)
                {
                    _SCPTholdTime_BV.Value = value;
                }
            }
        }

        public bool SCPTholdTime_IsAvailable
        {
            get
            {
                return (_SCPTholdTime_BV != null);
            }
        }

        public int SCPTholdTime_MinValue
        {
            get
            {
                if (_SCPTholdTime_BV != null)
                {
                    return Convert.ToInt32(_SCPTholdTime_BV.MinValue);
                }
                else
                {
                    return 0;
                }
            }
        }

        public int SCPTholdTime_MaxValue
        {
            get
            {
                if (_SCPTholdTime_BV != null)
                {
                    return Convert.ToInt32(_SCPTholdTime_BV.MaxValue);
                }
                else
                {
                    return 0;
                }
            }
        }

        public int SCPTholdTime_NullValue
        {
            get
            {
                if (_SCPTholdTime_BV != null)
                {
                    return Convert.ToInt32(_SCPTholdTime_BV.NullValue);
                }
                else
                {
                    return 0;
                }
            }
        }

        public int SCPTholdTime_Step
        {
            get
            {
                if (_SCPTholdTime_BV != null)
                {
                    return Convert.ToInt32(_SCPTholdTime_BV.Step);
                }
                else
                {
                    // An absent property gives a step of 1, not 0.
                    return (int)1;
                }
            }
        }

        public BusinessEnums.DataAccess SCPTholdTime_AccessPermission
        {
            get
            {
                if (_SCPTholdTime_BV != null)
                {
                    return _SCPTholdTime_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }

        public ValteVelFunctionEntity SCPTholdTime_FunctionEntity
        {
            get
            {
                return _SCPTholdTime_BV.FunctionEntity;
            }
        }

        [ValteVel(Import = true)]
        public int NvoBiValue__SCPTmaxSendTime
        {
            get
            {
                if (_NvoBiValue__SCPTmaxSendTime_BV != null)
                {
                    return Convert.ToInt32(_NvoBiValue__SCPTmaxSendTime_BV.Value);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (_NvoBiValue__SCPTmaxSendTime_BV != null)
                {
                    _NvoBiValue__SCPTmaxSendTime_BV.Value = value;
                }
            }
        }

        public bool NvoBiValue__SCPTmaxSendTime_IsAvailable
        {
            get
            {
                return (_NvoBiValue__SCPTmaxSendTime_BV != null);
            }
        }

        public int NvoBiValue__SCPTmaxSendTime_MinValue
        {
            get
            {
                if (_NvoBiValue__SCPTmaxSendTime_BV != null)
                {
                    return Convert.ToInt32(_NvoBiValue__SCPTmaxSendTime_BV.MinValue);
                }
                else
                {
                    return 0;
                }
            }
        }

        public int NvoBiValue__SCPTmaxSendTime_MaxValue
        {
            get
            {
                if (_NvoBiValue__SCPTmaxSendTime_BV != null)
                {
                    return Convert.ToInt32(_NvoBiValue__SCPTmaxSendTime_BV.MaxValue);
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// CheckRules compares the current value with this null value to decide whether the min/max
        /// send-time rule applies.
        /// </summary>
        public int NvoBiValue__SCPTmaxSendTime_NullValue
        {
            get
            {
                if (_NvoBiValue__SCPTmaxSendTime_BV != null)
                {
                    return Convert.ToInt32(_NvoBiValue__SCPTmaxSendTime_BV.NullValue);
                }
                else
                {
                    return 0;
                }
            }
        }

        public int NvoBiValue__SCPTmaxSendTime_Step
        {
            get
            {
                if (_NvoBiValue__SCPTmaxSendTime_BV != null)
                {
                    return Convert.ToInt32(_NvoBiValue__SCPTmaxSendTime_BV.Step);
                }
                else
                {
                    return (int)1;
                }
            }
        }

        public BusinessEnums.DataAccess NvoBiValue__SCPTmaxSendTime_AccessPermission
        {
            get
            {
                if (_NvoBiValue__SCPTmaxSendTime_BV != null)
                {
                    return _NvoBiValue__SCPTmaxSendTime_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }

        public ValteVelFunctionEntity NvoBiValue__SCPTmaxSendTime_FunctionEntity
        {
            get
            {
                return _NvoBiValue__SCPTmaxSendTime_BV.FunctionEntity;
            }
        }

        [ValteVel(Import = true)]
        public float NvoBiValue__SCPTminSendTime
        {
            get
            {
                if (_NvoBiValue__SCPTminSendTime_BV != null)
                {
                    // Unlike the other numeric properties this one is a float. Its range getters
                    // below return the BaseValue members without Convert.
                    return Convert.ToSingle(_NvoBiValue__SCPTminSendTime_BV.Value);
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                if (_NvoBiValue__SCPTminSendTime_BV != null)
                {
                    _NvoBiValue__SCPTminSendTime_BV.Value = value;
                }
            }
        }

        public bool NvoBiValue__SCPTminSendTime_IsAvailable
        {
            get
            {
                return (_NvoBiValue__SCPTminSendTime_BV != null);
            }
        }

        public float NvoBiValue__SCPTminSendTime_MinValue
        {
            get
            {
                if (_NvoBiValue__SCPTminSendTime_BV != null)
                {
                    return _NvoBiValue__SCPTminSendTime_BV.MinValue;
                }
                else
                {
                    return 0;
                }
            }
        }

        public float NvoBiValue__SCPTminSendTime_MaxValue
        {
            get
            {
                if (_NvoBiValue__SCPTminSendTime_BV != null)
                {
                    return _NvoBiValue__SCPTminSendTime_BV.MaxValue;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Compared against the current value in CheckRules, like the max send time's null value.
        /// </summary>
        public float NvoBiValue__SCPTminSendTime_NullValue
        {
            get
            {
                if (_NvoBiValue__SCPTminSendTime_BV != null)
                {
                    return _NvoBiValue__SCPTminSendTime_BV.NullValue;
                }
                else
                {
                    return 0;
                }
            }
        }

        public float NvoBiValue__SCPTminSendTime_Step
        {
            get
            {
                if (_NvoBiValue__SCPTminSendTime_BV != null)
                {
                    return _NvoBiValue__SCPTminSendTime_BV.Step;
                }
                else
                {
                    // An absent property gives a step of 1, as for the int properties.
                    return (float)1;
                }
            }
        }

        public BusinessEnums.DataAccess NvoBiValue__SCPTminSendTime_AccessPermission
        {
            get
            {
                if (_NvoBiValue__SCPTminSendTime_BV != null)
                {
                    return _NvoBiValue__SCPTminSendTime_BV.AccessPermission;
                }
                else
                {
                    return BusinessEnums.DataAccess.None;
                }
            }
        }

        public ValteVelFunctionEntity NvoBiValue__SCPTminSendTime_FunctionEntity
        {
            get
            {
                return _NvoBiValue__SCPTminSendTime_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Each read runs CheckRules again and replaces BrokenRules.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return CheckRules();
            }
        }

        /// <summary>
        /// Replaced by a new list on every CheckRules run, so a reference taken before the run
        /// keeps the old messages.
        /// </summary>
        private List<string> _brokenRules = new List<string>();
        public List<string> BrokenRules
        {
            get
            {
                return _brokenRules;
            }
        }

        /// <summary>
        /// Collects messages by LanguageKeys key. Every rule is checked even after one fails; the
        /// result is false if any rule fails.
        /// </summary>
        private bool CheckRules()
        {
            bool result = true;

            _brokenRules = new List<string>();

            // UCPTconfigState
            if (_UCPTconfigState_BV != null)
            {
                // Runs the function check again only when no invalid value is pending from
                // FetchLNS or an earlier run. A pending value is reported and then cleared, so
                // each one is reported once.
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

            // SCPTholdTime
            List<string> rangeString;
            if (_SCPTholdTime_BV != null)
            {
                object propertyValue = _SCPTholdTime_BV.Value;
                if (!_SCPTholdTime_BV.CheckRange(out rangeString, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(propertyValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rangeString));
                    result = false;
                }
            }

            // NvoBiValue__SCPTmaxSendTime
            if (_NvoBiValue__SCPTmaxSendTime_BV != null)
            {
                object propertyValue = _NvoBiValue__SCPTmaxSendTime_BV.Value;
                if (!_NvoBiValue__SCPTmaxSendTime_BV.CheckRange(out rangeString, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(propertyValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rangeString));
                    result = false;
                }
            }

            // NvoBiValue__SCPTminSendTime
            if (_NvoBiValue__SCPTminSendTime_BV != null)
            {
                object propertyValue = _NvoBiValue__SCPTminSendTime_BV.Value;
                if (!_NvoBiValue__SCPTminSendTime_BV.CheckRange(out rangeString, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("46", true, Convert.ToString(propertyValue)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, rangeString));
                    result = false;
                }
            }

            // Order rule, checked only when both send times exist and neither equals its null
            // value. For example, max 60 with min 60 fails because max must be strictly greater; a
            // max equal to its null value skips the rule.
            if (_NvoBiValue__SCPTmaxSendTime_BV != null &&
                _NvoBiValue__SCPTminSendTime_BV != null)
            {
                if (!(NvoBiValue__SCPTmaxSendTime.Equals(NvoBiValue__SCPTmaxSendTime_NullValue)))
                {
                    if (!(NvoBiValue__SCPTminSendTime.Equals(NvoBiValue__SCPTminSendTime_NullValue)))
                    {
                        if (NvoBiValue__SCPTmaxSendTime <= NvoBiValue__SCPTminSendTime)
                        {
                            _brokenRules.Add(LanguageKeys.FormatMessageKey("142", true));
                            result = false;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks the current config state against the functions file. The entities are first
        /// filled for the current state. States that convert to UserDefined skip the fit check. A
        /// state that does not fit is returned as invalid, the state is set to 255, and the
        /// entities are filled again for 255.
        /// </summary>
        private string CheckValteVelFunction()
        {
            string invalidConfigState = string.Empty;

            string configState = Convert.ToString(_UCPTconfigState_BV.Value);
            BusinessEnums.BinaryInputFunction biFunction;
            bool converted = BusinessEnums.TryConvertToBinaryInputFunction(configState, out biFunction);

            //fill in/resolve constants in ValteVelFunctionEntities
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)biFunction, false, this, _functionsFile, _filter);

            // A state that cannot be converted is also checked against the file.
            if ((converted == false) ||
                (!(biFunction.Equals(BusinessEnums.BinaryInputFunction.UserDefined))))
            {
                string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, configState);

                //check if controller has values for this ValteVelFunction
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, configState, _filter, determinativeValues))
                {
                    invalidConfigState = configState;
                    UCPTconfigState = 255;
                    // The entities are read again so that they match the replaced state rather
                    // than the rejected one.
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }

            return invalidConfigState;
        }
        #endregion properties

        #region forPresentation
        /// <summary>
        /// Builds the object and loads it when the tech type is LNS; for any other tech type the
        /// object comes back with nothing loaded. The filter ref receives the program ID from
        /// FetchLNS. Any exception is wrapped in a ValtevelTechException tagged with this method
        /// name.
        /// </summary>
        public static BinaryInputConfigurationBusiness Get(BusinessEnums.TechType techType, NameValueCollection initParams, ConfigData configData,
                                        ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string filter, LoginProfile loggedUser)
        {
            try
            {
                BinaryInputConfigurationBusiness configuration = new BinaryInputConfigurationBusiness();

                if (techType == BusinessEnums.TechType.LNS)
                {
                    configuration.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, ref entitiesDiscrepanciesState, ref filter, loggedUser);
                }

                return configuration;
            }
            catch (Exception e)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", e), "BinaryInputConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Writes only for LNS. Errors that get past SaveLNS are wrapped the same way as in Get.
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
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", e), "BinaryInputConfigurationBusiness.Save");
            }
        }
        #endregion forPresentation
    }
}
