/*
 * Loads the configuration properties of one HVAC actuator device from an LNS session into
 * BaseValue wrappers, exposes them as typed properties with range, step and permission metadata,
 * checks them against range, ordering and function rules, and writes back the ones whose
 * permission is Save. Callers go through the static Get factory, which runs FetchLNS only for the
 * LNS tech type. They then read or set the properties, read IsValid and BrokenRules, and finally
 * call Save, which opens one LNS transaction around SaveLNSEntities. The wrapper fields filled by
 * FetchLNS are shared state for most getters, for CheckRules and for SaveLNSEntities, and a field
 * left null marks a property the device lacks. CheckValteVelFunction ties the stored function code
 * to the other values using the functions file and program ID kept from the fetch, and resets the
 * code to 255 when they do not fit.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    /// <summary>
    /// One instance holds the configuration of one device. No constructor is declared, so every
    /// wrapper field starts null and both strings start empty until FetchLNS runs. An object that
    /// was never fetched therefore reports every property as unavailable, and its permission
    /// getters return DataAccess.None.
    /// </summary>
    public class HvacActuatorConfigurationBusiness
    {
        #region members
        /// <summary>
        /// These five value lists hold the structured properties. FetchLNS cuts each one into the
        /// element fields further down by index, while SaveLNSEntities saves each list as a whole
        /// and never saves the element fields one by one.
        /// </summary>
        private BaseLNSValueListe _UCPTseqRange_BVL;
        private BaseLNSValueListe _UCPToutRange_BVL;
        private BaseLNSValueListe _UCPTstartingPoint_BVL;
        private BaseLNSValueListe _UCPTinflexionPoint_BVL;
        private BaseLNSValueListe _UCPTendPoint_BVL;

        /// <summary>
        /// This wrapper holds the device function code. The UCPTconfigState getter maps it to a
        /// byte, CheckValteVelFunction reads it as a string, and that check may overwrite it with
        /// 255.
        /// </summary>
        private BaseValue _UCPTconfigState_BV;
        /// <summary>
        /// This comes from configData.File4 in FetchLNS and is passed to every
        /// ValteVelFunctionEntity call in CheckValteVelFunction. It stays null when FetchLNS has
        /// not run.
        /// </summary>
        private XElement _functionsFile;

        private BaseValue _UCPTdefaultPos_BV;

        /// <summary>
        /// These element wrappers are taken from the value lists above. Each one is null when its
        /// list has no usable item at that index, and every typed property getter and setter checks
        /// that null before touching Value.
        /// </summary>
        private BaseValue _UCPTseqRange_Min_Range_BV;
        private BaseValue _UCPTseqRange_Max_Range_BV;
        private BaseValue _UCPTseqRange_UseOn_Auto_BV;
        private BaseValue _UCPTseqRange_UseOn_Ovrd1_BV;
        private BaseValue _UCPToutRange_Min_Output_BV;
        private BaseValue _UCPToutRange_Max_Output_BV;
        private BaseValue _UCPTstartingPoint_In_Value_BV;
        private BaseValue _UCPTstartingPoint_Out_Value_BV;
        private BaseValue _UCPTinflexionPoint_In_Value_BV;
        private BaseValue _UCPTinflexionPoint_Out_Value_BV;
        private BaseValue _UCPTendPoint_In_Value_BV;
        private BaseValue _UCPTendPoint_Out_Value_BV;
        /// <summary>
        /// These network-variable wrappers are filled by FetchLNS_NVsCPs. A whole group stays null
        /// when its NV index is zero in the plug-in configuration, and then every property of that
        /// group reports itself as unavailable.
        /// </summary>
        private BaseValue _NviHvValue__SCPTnvType_BV;
        /// <summary>
        /// Each type list is built from the raw bytes of the SCPTnvType wrapper next to it and
        /// holds the current selection. SaveLNSEntities copies that selection back into the wrapper
        /// before saving it, so the list and the wrapper must stay paired.
        /// </summary>
        private BaseLNSSCPTnvTypeListe _NviHvValue__SCPTnvTypeListe;
        private BaseValue _NviHvValue__UCPTmaxRcvTime_BV;
        private BaseValue _NviHvValue__UCPTtimeoutLevel_BV;
        private BaseValue _NviHvOverride__SCPTnvType_BV;
        private BaseLNSSCPTnvTypeListe _NviHvOverride__SCPTnvTypeListe;
        private BaseValue _NvoHvValue__SCPTnvType_BV;
        private BaseLNSSCPTnvTypeListe _NvoHvValue__SCPTnvTypeListe;
        private BaseValue _NvoHvValue__SCPTminSendTime_BV;
        private BaseValue _NvoHvValue__SCPTmaxSendTime_BV;
        private BaseValue _NvoHvValue__SCPTminDeltaLevel_BV;

        /// <summary>
        /// SaveLNSEntities passes this list by ref to every wrapper it saves, and
        /// EntitiesForWriting exposes it afterwards. It is cleared rather than replaced, so the
        /// same instance lives as long as the object.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();
        /// <summary>
        /// This holds a function code that CheckValteVelFunction found not to fit, and empty means
        /// no mismatch is pending. FetchLNS may set it, and CheckRules reports it once as a broken
        /// rule and then empties it.
        /// </summary>
        private string _invalidValue_UCPTconfigState = string.Empty;
        /// <summary>
        /// This holds the program ID read during FetchLNS and is passed as the filter to every
        /// function lookup in CheckValteVelFunction.
        /// </summary>
        private string _filter = string.Empty;
        /// <summary>
        /// CheckRules replaces this with a new list on every call, so BrokenRules shows the
        /// messages of the most recent check. Before the first check it is an empty list.
        /// </summary>
        private List<string> _brokenRules = new List<string>();
        #endregion


        #region routingLNS
        /// <summary>
        /// Connects to the LNS session, reads every configuration property of the device, and then
        /// runs the function check. The ref parameters are shared with the caller. A new
        /// application object is created only when baseTechApplication is null, the session is
        /// initialised into baseTechSession, and GetConfigProperties writes discrepancy state and
        /// the program ID back through the other refs. A caller can therefore pass the same objects
        /// again when it loads the next device.
        /// </summary>
        private void FetchLNS(NameValueCollection initParams, ConfigData configData, ref object baseTechApplication, 
            ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, ref string programID, 
            LoginProfile loggedUser)
        {
            // File1 supplies the configuration node whose children VerifyLNSInit filters. File2
            // supplies the resource scopes given to every Create call. File4 is kept in a field
            // for the later function checks.
            XElement configNode = configData.File1;
            XElement resourceFileScopes = configData.File2;
            _functionsFile = configData.File4;

            // An application object that the caller already holds is reused, so calling Get
            // repeatedly with the same ref creates the application only once.
            if(baseTechApplication == null)
            {
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }
            // The session has to be initialised before the next call, because GetConfigProperties
            // is called on baseTechSession cast to BaseLNSSession. The cast fails at run time if
            // the ref holds any other object.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, (short)28, ref baseTechSession);

            // Besides returning the device properties, this call fills programID through its ref.
            // The next line passes programID to VerifyLNSInit, and it is stored as the function
            // filter at the end of the method.
            Echelon.LNS.Interop.LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(
                configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

            // The plug-in nodes returned here are passed to every Create call below together with
            // the device properties. Each wrapper is built from these two sources and the resource
            // scopes.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configProperties, programID, 
                ((BaseLNSSession)baseTechSession).Path, configNode.Elements());

            // The rest of the class treats a null wrapper as an absent property. The
            // UCPTconfigState members and the function check each test this field before reading
            // it.
            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configProperties, configNodePlugIn, 
                resourceFileScopes, loggedUser);

            _UCPTdefaultPos_BV = BaseValue.Create("UCPTdefaultPos", configProperties, configNodePlugIn, 
                resourceFileScopes, loggedUser);

            // value liste
            _UCPTseqRange_BVL = BaseLNSValueListe.Create("UCPTseqRange", configProperties, configNodePlugIn, 
                resourceFileScopes, loggedUser);
            // ItemIsNotNull guards each index, and the as-cast yields null for an item that is not
            // a BaseValue, so each element field ends up either usable or null. Indexes 0, 1, 2
            // and 4 of the sequence range are mapped to fields, and index 3 is not read into any
            // field.
            _UCPTseqRange_Min_Range_BV = _UCPTseqRange_BVL.ItemIsNotNull(0) ? 
                _UCPTseqRange_BVL[0] as BaseValue : null;
            _UCPTseqRange_Max_Range_BV = _UCPTseqRange_BVL.ItemIsNotNull(1) ? 
                _UCPTseqRange_BVL[1] as BaseValue : null;
            _UCPTseqRange_UseOn_Auto_BV = _UCPTseqRange_BVL.ItemIsNotNull(2) ? 
                _UCPTseqRange_BVL[2] as BaseValue : null;
            _UCPTseqRange_UseOn_Ovrd1_BV = _UCPTseqRange_BVL.ItemIsNotNull(4) ? 
                _UCPTseqRange_BVL[4] as BaseValue : null;

            // The output range has two elements. Index 0 becomes the minimum output and index 1
            // the maximum output.
            _UCPToutRange_BVL = BaseLNSValueListe.Create("UCPToutRange", configProperties, configNodePlugIn, 
                resourceFileScopes, loggedUser);
            _UCPToutRange_Min_Output_BV = _UCPToutRange_BVL.ItemIsNotNull(0) ? 
                _UCPToutRange_BVL[0] as BaseValue : null;
            _UCPToutRange_Max_Output_BV = _UCPToutRange_BVL.ItemIsNotNull(1) ? 
                _UCPToutRange_BVL[1] as BaseValue : null;

            // The starting, inflexion and end points share one layout: index 0 is the input value
            // and index 1 is the output value. CheckRules and Setpoints rely on this pairing.
            _UCPTstartingPoint_BVL = BaseLNSValueListe.Create("UCPTstartingPoint", configProperties, configNodePlugIn, 
                resourceFileScopes, loggedUser);
            _UCPTstartingPoint_In_Value_BV = _UCPTstartingPoint_BVL.ItemIsNotNull(0) ? 
                _UCPTstartingPoint_BVL[0] as BaseValue : null;
            _UCPTstartingPoint_Out_Value_BV = _UCPTstartingPoint_BVL.ItemIsNotNull(1) ? 
                _UCPTstartingPoint_BVL[1] as BaseValue : null;

            _UCPTinflexionPoint_BVL = BaseLNSValueListe.Create("UCPTinflexionPoint", configProperties, configNodePlugIn, 
                resourceFileScopes, loggedUser);
            _UCPTinflexionPoint_In_Value_BV = _UCPTinflexionPoint_BVL.ItemIsNotNull(0) ? 
                _UCPTinflexionPoint_BVL[0] as BaseValue : null;
            _UCPTinflexionPoint_Out_Value_BV = _UCPTinflexionPoint_BVL.ItemIsNotNull(1) ? 
                _UCPTinflexionPoint_BVL[1] as BaseValue : null;

            _UCPTendPoint_BVL = BaseLNSValueListe.Create("UCPTendPoint", configProperties, configNodePlugIn, 
                resourceFileScopes, loggedUser);
            _UCPTendPoint_In_Value_BV = _UCPTendPoint_BVL.ItemIsNotNull(0) ? 
                _UCPTendPoint_BVL[0] as BaseValue : null;
            _UCPTendPoint_Out_Value_BV = _UCPTendPoint_BVL.ItemIsNotNull(1) ? 
                _UCPTendPoint_BVL[1] as BaseValue : null;

            // read network variables from control program
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser);

            // export or validate support
            _filter = programID;
            // The function check runs last because it needs the function code, the functions file
            // and the filter that are set just above. When the stored code does not fit, the check
            // returns that code and has already reset the function to 255. The returned code waits
            // in _invalidValue_UCPTconfigState until the next CheckRules reports it.
            if(_UCPTconfigState_BV != null)
            {
                _invalidValue_UCPTconfigState = CheckValteVelFunction();
            }
        }

        /// <summary>
        /// Reads three network-variable groups, each with its own set of configuration properties.
        /// For each group it looks up the NV index in the plug-in nodes, and when that index is
        /// non-zero it fetches the properties of that slot and builds the group's wrappers. The
        /// program ID reported by these fetches goes into the local programIdError, so the caller's
        /// programID from FetchLNS is left as it was.
        /// </summary>
        private void FetchLNS_NVsCPs(object baseTechSession, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, 
            ConfigData configData, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, LoginProfile loggedUser)
        {
            Echelon.LNS.Interop.LcaConfigProperties configProperties;
            string programIdError = string.Empty;

            // parent configuration nvs

            // NviHvValue
            int configSlot = BaseValue.GetConfigPropertyNVIndex("NviHvValue.*", configNodePlugIn);
            // A zero index skips the whole group. This slot-based fetch passes the slot index and
            // true, unlike the device-level fetch in FetchLNS.
            if (configSlot != 0)
            {
                // get
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, 
                    ref entitiesDiscrepanciesState, ref programIdError, configSlot, true);

                // CreateSCPTnvType takes no resource scopes, unlike Create. The type list is built
                // only when the wrapper exists, and the cast requires the wrapper's Value to be a
                // byte array, otherwise an InvalidCastException ends the whole fetch.
                _NviHvValue__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NviHvValue.SCPTnvType", configProperties, 
                    configNodePlugIn, loggedUser);
                if (_NviHvValue__SCPTnvType_BV != null)
                {
                    _NviHvValue__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForHvacActuator(
                        (byte[])_NviHvValue__SCPTnvType_BV.Value);
                    // GetSelectedValues runs once here, right after the list is built from the
                    // stored bytes. The type-name getter, the Change methods and SaveLNSEntities
                    // all work on this list afterwards.
                    _NviHvValue__SCPTnvTypeListe.GetSelectedValues();
                }

                // The receive time and time-out level come from the same slot's properties as the
                // type.
                _NviHvValue__UCPTmaxRcvTime_BV = BaseValue.Create("NviHvValue.UCPTmaxRcvTime", configProperties, 
                    configNodePlugIn, resourceFileScopes, loggedUser);
                _NviHvValue__UCPTtimeoutLevel_BV = BaseValue.Create("NviHvValue.UCPTtimeoutLevel", configProperties, 
                    configNodePlugIn, resourceFileScopes, loggedUser);
            }

            // NviHvOverride
            configSlot = BaseValue.GetConfigPropertyNVIndex("NviHvOverride.*", configNodePlugIn);
            // The override NV only has its type property, so this group builds a type wrapper and
            // a type list and nothing else.
            if (configSlot != 0)
            {
                // get
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, 
                    ref entitiesDiscrepanciesState, ref programIdError, configSlot, true);

                _NviHvOverride__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NviHvOverride.SCPTnvType", configProperties, 
                    configNodePlugIn, loggedUser);
                if (_NviHvOverride__SCPTnvType_BV != null)
                {
                    _NviHvOverride__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForHvacActuator(
                        (byte[])_NviHvOverride__SCPTnvType_BV.Value);
                    _NviHvOverride__SCPTnvTypeListe.GetSelectedValues();
                }
            }

            // NvoHvValue
            configSlot = BaseValue.GetConfigPropertyNVIndex("NvoHvValue.*", configNodePlugIn);
            // The output NV group adds three send-related wrappers next to its type, all read from
            // this slot's properties.
            if (configSlot != 0)
            {
                // get
                configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, 
                    ref entitiesDiscrepanciesState, ref programIdError, configSlot, true);

                _NvoHvValue__SCPTnvType_BV = BaseValue.CreateSCPTnvType("NvoHvValue.SCPTnvType", configProperties, 
                    configNodePlugIn, loggedUser);
                if (_NvoHvValue__SCPTnvType_BV != null)
                {
                    _NvoHvValue__SCPTnvTypeListe = BaseLNSSCPTnvTypeListe.CreateForHvacActuator(
                        (byte[])_NvoHvValue__SCPTnvType_BV.Value);
                    _NvoHvValue__SCPTnvTypeListe.GetSelectedValues();
                }

                _NvoHvValue__SCPTminSendTime_BV = BaseValue.Create("NvoHvValue.SCPTminSendTime", configProperties, 
                    configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoHvValue__SCPTmaxSendTime_BV = BaseValue.Create("NvoHvValue.SCPTmaxSendTime", configProperties, 
                    configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoHvValue__SCPTminDeltaLevel_BV = BaseValue.Create("NvoHvValue.SCPTminDeltaLevel", configProperties, 
                    configNodePlugIn, resourceFileScopes, loggedUser);
            }
        }

        /// <summary>
        /// Puts SaveLNSEntities inside one LNS transaction, so the writes are committed together or
        /// the transaction is cancelled. Both catch branches cancel before anything else. A
        /// COMException whose error code BaseLNSErrors.IsDeviceNotUpdatedError accepts then ends
        /// quietly and Save returns normally, while every other exception goes on to Save, which
        /// wraps it.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();

                SaveLNSEntities();

                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch(System.Runtime.InteropServices.COMException ex)
            {
                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // At this point the transaction is already cancelled. For an error code this check
                // accepts, the method simply returns and the caller sees no error.
                if(!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode))
                {
                    throw ex;
                }
            }
            catch
            {
                ((Echelon.LNS.Interop.ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // A bare throw passes the original exception unchanged to Save.
                throw;
            }
        }

        /// <summary>
        /// Writes only the properties whose permission equals DataAccess.Save, and passes
        /// _entitiesForWriting by ref to each wrapper's Save. The three NV types are handled
        /// differently. The list's selected raw bytes are converted with
        /// BusinessUtilities.GetValue, stored into the type wrapper, and only then saved. A
        /// selection changed through one of the Change methods therefore reaches the wrapper only
        /// at this point.
        /// </summary>
        private void SaveLNSEntities()
        {
            // Clearing first keeps entities from an earlier save out of the list for this one.
            _entitiesForWriting.Clear();

            // The scalar permission getters return None for a missing wrapper, so an absent
            // property is skipped here and Save is never called on a null wrapper.
            if(UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);
            }
            if(UCPTdefaultPos_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTdefaultPos_BV.Save(ref _entitiesForWriting);
            }
            // The five value lists are saved as whole lists. The element fields taken from them
            // have no Save call of their own in this method.
            if(_UCPTseqRange_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTseqRange_BVL.Save(ref _entitiesForWriting);
            }
            if(_UCPToutRange_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPToutRange_BVL.Save(ref _entitiesForWriting);
            }
            if(_UCPTstartingPoint_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTstartingPoint_BVL.Save(ref _entitiesForWriting);
            }
            if(_UCPTinflexionPoint_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTinflexionPoint_BVL.Save(ref _entitiesForWriting);
            }
            if(_UCPTendPoint_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTendPoint_BVL.Save(ref _entitiesForWriting);
            }
            // The list permission returns None when the list is missing or empty, so
            // GetSelectedRawValue only runs on a list that exists and has entries.
            if(NviHvValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                byte[] selectedTypeValue = NviHvValue__SCPTnvTypeListe.GetSelectedRawValue();
                // A null selection writes nothing, and the stored type wrapper keeps its previous
                // value.
                if(selectedTypeValue != null)
                {
                    _NviHvValue__SCPTnvType_BV.Value = BusinessUtilities.GetValue(selectedTypeValue);
                    _NviHvValue__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }
            if(NviHvValue__UCPTmaxRcvTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviHvValue__UCPTmaxRcvTime_BV.Save(ref _entitiesForWriting);
            }
            if(NviHvValue__UCPTtimeoutLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NviHvValue__UCPTtimeoutLevel_BV.Save(ref _entitiesForWriting);
            }
            // This follows the same sequence as the NviHvValue type: read the selection's bytes,
            // convert them, store them in the wrapper, then save it.
            if(NviHvOverride__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                byte[] selectedTypeValue = NviHvOverride__SCPTnvTypeListe.GetSelectedRawValue();
                if(selectedTypeValue != null)
                {
                    _NviHvOverride__SCPTnvType_BV.Value = BusinessUtilities.GetValue(selectedTypeValue);
                    _NviHvOverride__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }
            if(NvoHvValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                byte[] selectedTypeValue = NvoHvValue__SCPTnvTypeListe.GetSelectedRawValue();
                if(selectedTypeValue != null)
                {
                    _NvoHvValue__SCPTnvType_BV.Value = BusinessUtilities.GetValue(selectedTypeValue);
                    _NvoHvValue__SCPTnvType_BV.Save(ref _entitiesForWriting);
                }
            }
            // The two send times and the delta level are plain scalar wrappers and are saved only
            // under their own Save permission, like the scalar properties at the top of the
            // method.
            if(NvoHvValue__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoHvValue__SCPTminSendTime_BV.Save(ref _entitiesForWriting);
            }
            if(NvoHvValue__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoHvValue__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);
            }
            if(NvoHvValue__SCPTminDeltaLevel_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _NvoHvValue__SCPTminDeltaLevel_BV.Save(ref _entitiesForWriting);
            }
        }

        /// <summary>
        /// Setzt den Typ NviHvValue.SCPTnvType für die Gruppe der Eigenschaften, die von ihm abhängen, auf den Wert typeName.
        /// </summary>
        public void ChangeNviHvValue__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            // This only moves the list's selection and writes nothing to the device.
            // SaveLNSEntities later copies the selection into the type wrapper. Without Save
            // permission, which includes a missing or empty list, the call has no effect.
            if(NviHvValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NviHvValue__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        /// <summary>
        /// Setzt den Typ NviHvOverride.SCPTnvType für die Gruppe der Eigenschaften, die von ihm abhängen, auf den Wert typeName.
        /// </summary>
        public void ChangeNviHvOverride__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            // The override type list changes only under Save permission. The new selection is
            // written during the next save.
            if(NviHvOverride__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NviHvOverride__SCPTnvTypeListe.SelectItem(typeName);
            }
        }

        /// <summary>
        /// Setzt den Typ NvoHvValue.SCPTnvType für die Gruppe der Eigenschaften, die von ihm abhängen, auf den Wert typeName.
        /// </summary>
        public void ChangeNvoHvValue__SCPTnvType(string typeName, XElement resourceFileScopes)
        {
            // The output type list works the same way as the two input lists, and the change takes
            // effect at the next save.
            if(NvoHvValue__SCPTnvTypeListe_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                NvoHvValue__SCPTnvTypeListe.SelectItem(typeName);
            }
        }
        #endregion

        #region export properties
        // export properties
        public List<string> EntitiesForWriting
        {
            // The getter returns the live list and not a copy. A reference taken here shows the
            // content of whichever save ran last, because SaveLNSEntities clears and refills this
            // same instance.
            get { return _entitiesForWriting; }
        }
        #endregion

        #region properties UCPTconfigState

        /// <summary>
        /// The getter turns the stored value into a string and maps it through
        /// BusinessEnums.ToHvacActuatorFunction to a byte. The setter stores the byte unchanged, so
        /// a value written here is read back through the same mapping. Writes are ignored when the
        /// property is absent.
        /// </summary>
        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            get
            {
                // 255 is returned when the property is missing. CheckValteVelFunction writes the
                // same value when the stored function does not fit.
                byte value = 255;
                if(_UCPTconfigState_BV != null)
                {
                    value = BusinessEnums.ToHvacActuatorFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                }
                return value;
            }
            set
            {
                if(_UCPTconfigState_BV != null)
                {
                    _UCPTconfigState_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTconfigState ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTconfigState_IsAvailable
        {
            get { return _UCPTconfigState_BV != null; }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTconfigState.
        /// </summary>
        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            // An absent wrapper yields DataAccess.None. SaveLNSEntities then skips the property,
            // because only a permission equal to Save leads to a write.
            get
            {
                if(_UCPTconfigState_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTconfigState_BV.AccessPermission;
            }
        }

        #endregion

        #region properties UCPTdefaultPos

        /// <summary>
        /// This shows the pattern the float properties below share. A missing wrapper reads as 0
        /// and ignores writes. A present one converts Value with Convert.ToSingle, which turns a
        /// null object into 0 and throws when the object cannot be converted.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTdefaultPos
        {
            get
            {
                if(_UCPTdefaultPos_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTdefaultPos_BV.Value);
            }
            set
            {
                if(_UCPTdefaultPos_BV != null)
                {
                    _UCPTdefaultPos_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTdefaultPos ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTdefaultPos_IsAvailable
        {
            get { return _UCPTdefaultPos_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTdefaultPos.
        /// </summary>
        public float UCPTdefaultPos_MinValue
        {
            // When the property is absent, the metadata getters return 0 for the minimum, maximum
            // and null value and 1 for the step, so the absent case never yields a zero step.
            get
            {
                if(_UCPTdefaultPos_BV == null)
                {
                    return 0f;
                }
                return _UCPTdefaultPos_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTdefaultPos.
        /// </summary>
        public float UCPTdefaultPos_MaxValue
        {
            get
            {
                if(_UCPTdefaultPos_BV == null)
                {
                    return 0f;
                }
                return _UCPTdefaultPos_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTdefaultPos.
        /// </summary>
        public float UCPTdefaultPos_NullValue
        {
            get
            {
                if(_UCPTdefaultPos_BV == null)
                {
                    return 0f;
                }
                return _UCPTdefaultPos_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTdefaultPos.
        /// </summary>
        public float UCPTdefaultPos_Step
        {
            get
            {
                if(_UCPTdefaultPos_BV == null)
                {
                    return 1f;
                }
                return _UCPTdefaultPos_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTdefaultPos.
        /// </summary>
        public BusinessEnums.DataAccess UCPTdefaultPos_AccessPermission
        {
            get
            {
                if(_UCPTdefaultPos_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTdefaultPos_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTdefaultPos.
        /// </summary>
        public ValteVelFunctionEntity UCPTdefaultPos_FunctionEntity
        {
            // The wrapper is used directly here, so callers check UCPTdefaultPos_IsAvailable
            // before reading this property. The other FunctionEntity getters have the same
            // precondition.
            get
            {
                return _UCPTdefaultPos_BV.FunctionEntity;
            }
        }

        /// <summary>
        /// Packs the ten range and curve values into one string joined by ",[|],". The order is
        /// sequence minimum and maximum, output minimum and maximum, then input and output of the
        /// starting, inflexion and end points. For example, 0, 100, 0, 100, 0, 0, 50, 50, 100, 100
        /// becomes "0,[|],100,[|],0,[|],100,[|],0,[|],0,[|],50,[|],50,[|],100,[|],100". Floats are
        /// formatted and parsed with the current culture on both sides, so a string only reads back
        /// correctly under a culture with the same decimal separator.
        /// </summary>
        public string PresetControlValueAdaption
        {
            get
            {
                return UCPTseqRange_Min_Range
                    + ",[|],"
                    + UCPTseqRange_Max_Range
                    + ",[|],"
                    + UCPToutRange_Min_Output
                    + ",[|],"
                    + UCPToutRange_Max_Output
                    + ",[|],"
                    + UCPTstartingPoint_In_Value
                    + ",[|],"
                    + UCPTstartingPoint_Out_Value
                    + ",[|],"
                    + UCPTinflexionPoint_In_Value
                    + ",[|],"
                    + UCPTinflexionPoint_Out_Value
                    + ",[|],"
                    + UCPTendPoint_In_Value
                    + ",[|],"
                    + UCPTendPoint_Out_Value;
            }
            set
            {
                // Null, empty or whitespace input is ignored, and every value stays as it was.
                if(!string.IsNullOrWhiteSpace(value))
                {
                    // StringSplitOptions.None keeps empty parts. An empty field still counts
                    // toward the ten, and Convert.ToSingle then throws a FormatException on it.
                    string[] valueParts = value.Split(new string[] { ",[|]," }, StringSplitOptions.None);
                    // Any other count, such as nine parts from a shortened string, skips all ten
                    // assignments instead of applying only some of them.
                    if(valueParts.Length.Equals(10))
                    {
                        // Each setter ignores the write when its element is absent, so the part
                        // for an absent property is dropped without notice. A part that fails to
                        // parse throws partway through, and the values assigned before it stay
                        // changed.
                        UCPTseqRange_Min_Range = Convert.ToSingle(valueParts[0]);
                        UCPTseqRange_Max_Range = Convert.ToSingle(valueParts[1]);
                        UCPToutRange_Min_Output = Convert.ToSingle(valueParts[2]);
                        UCPToutRange_Max_Output = Convert.ToSingle(valueParts[3]);
                        UCPTstartingPoint_In_Value = Convert.ToSingle(valueParts[4]);
                        UCPTstartingPoint_Out_Value = Convert.ToSingle(valueParts[5]);
                        UCPTinflexionPoint_In_Value = Convert.ToSingle(valueParts[6]);
                        UCPTinflexionPoint_Out_Value = Convert.ToSingle(valueParts[7]);
                        UCPTendPoint_In_Value = Convert.ToSingle(valueParts[8]);
                        UCPTendPoint_Out_Value = Convert.ToSingle(valueParts[9]);
                    }
                }
            }
        }
        /// <summary>
        /// Access is enabled when either sequence-range element's function entity enables it. The
        /// || operator reads the maximum only when the minimum's access is disabled, so the minimum
        /// element has to exist for this property to work.
        /// </summary>
        public bool PresetControlValueAdaption_FunctionEntityAccessEnabled
        {
            get
            {
                return UCPTseqRange_Min_Range_FunctionEntity.AccessEnabled
                    || UCPTseqRange_Max_Range_FunctionEntity.AccessEnabled;
            }
        }
  
        #endregion

        #region properties UCPTseqRange_Min_Range

        /// <summary>
        /// This is element 0 of the sequence-range list and the first field of
        /// PresetControlValueAdaption. CheckRules checks its range under its own message key.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTseqRange_Min_Range
        {
            get
            {
                if(_UCPTseqRange_Min_Range_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTseqRange_Min_Range_BV.Value);
            }
            set
            {
                if(_UCPTseqRange_Min_Range_BV != null)
                {
                    _UCPTseqRange_Min_Range_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTseqRange_Min_Range ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTseqRange_Min_Range_IsAvailable
        {
            get { return _UCPTseqRange_Min_Range_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTseqRange_Min_Range.
        /// </summary>
        public float UCPTseqRange_Min_Range_MinValue
        {
            // The minimum, maximum, null value and step come directly from the wrapper's float
            // metadata, with no conversion.
            get
            {
                if(_UCPTseqRange_Min_Range_BV == null)
                {
                    return 0f;
                }
                return _UCPTseqRange_Min_Range_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTseqRange_Min_Range.
        /// </summary>
        public float UCPTseqRange_Min_Range_MaxValue
        {
            get
            {
                if(_UCPTseqRange_Min_Range_BV == null)
                {
                    return 0f;
                }
                return _UCPTseqRange_Min_Range_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTseqRange_Min_Range.
        /// </summary>
        public float UCPTseqRange_Min_Range_NullValue
        {
            get
            {
                if(_UCPTseqRange_Min_Range_BV == null)
                {
                    return 0f;
                }
                return _UCPTseqRange_Min_Range_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTseqRange_Min_Range.
        /// </summary>
        public float UCPTseqRange_Min_Range_Step
        {
            get
            {
                if(_UCPTseqRange_Min_Range_BV == null)
                {
                    return 1f;
                }
                return _UCPTseqRange_Min_Range_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTseqRange_Min_Range.
        /// </summary>
        public BusinessEnums.DataAccess UCPTseqRange_Min_Range_AccessPermission
        {
            get
            {
                if(_UCPTseqRange_Min_Range_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTseqRange_Min_Range_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTseqRange_Min_Range.
        /// </summary>
        public ValteVelFunctionEntity UCPTseqRange_Min_Range_FunctionEntity
        {
            get
            {
                return _UCPTseqRange_Min_Range_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTseqRange_Max_Range

        /// <summary>
        /// This is element 1 of the sequence-range list and the second field of
        /// PresetControlValueAdaption. CheckRules checks only its range and does not compare it
        /// with the minimum.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTseqRange_Max_Range
        {
            get
            {
                if(_UCPTseqRange_Max_Range_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTseqRange_Max_Range_BV.Value);
            }
            set
            {
                if(_UCPTseqRange_Max_Range_BV != null)
                {
                    _UCPTseqRange_Max_Range_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTseqRange_Max_Range ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTseqRange_Max_Range_IsAvailable
        {
            get { return _UCPTseqRange_Max_Range_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTseqRange_Max_Range.
        /// </summary>
        public float UCPTseqRange_Max_Range_MinValue
        {
            get
            {
                if(_UCPTseqRange_Max_Range_BV == null)
                {
                    return 0f;
                }
                return _UCPTseqRange_Max_Range_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTseqRange_Max_Range.
        /// </summary>
        public float UCPTseqRange_Max_Range_MaxValue
        {
            get
            {
                if(_UCPTseqRange_Max_Range_BV == null)
                {
                    return 0f;
                }
                return _UCPTseqRange_Max_Range_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTseqRange_Max_Range.
        /// </summary>
        public float UCPTseqRange_Max_Range_NullValue
        {
            get
            {
                if(_UCPTseqRange_Max_Range_BV == null)
                {
                    return 0f;
                }
                return _UCPTseqRange_Max_Range_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTseqRange_Max_Range.
        /// </summary>
        public float UCPTseqRange_Max_Range_Step
        {
            get
            {
                if(_UCPTseqRange_Max_Range_BV == null)
                {
                    return 1f;
                }
                return _UCPTseqRange_Max_Range_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTseqRange_Max_Range.
        /// </summary>
        public BusinessEnums.DataAccess UCPTseqRange_Max_Range_AccessPermission
        {
            get
            {
                if(_UCPTseqRange_Max_Range_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTseqRange_Max_Range_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTseqRange_Max_Range.
        /// </summary>
        public ValteVelFunctionEntity UCPTseqRange_Max_Range_FunctionEntity
        {
            get
            {
                return _UCPTseqRange_Max_Range_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTseqRange_UseOn_Auto

        /// <summary>
        /// The stored value is read as a byte, and only 1 counts as true, so a stored 2 reads as
        /// false. The setter writes 1 for true and 0 for false through Convert.ToByte(bool). This
        /// property has only availability and permission members and no range metadata.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTseqRange_UseOn_Auto
        {
            get
            {
                if(_UCPTseqRange_UseOn_Auto_BV == null)
                {
                    return false;
                }
                return Convert.ToByte(_UCPTseqRange_UseOn_Auto_BV.Value).Equals((byte)1);
            }
            set
            {
                if(_UCPTseqRange_UseOn_Auto_BV != null)
                {
                    _UCPTseqRange_UseOn_Auto_BV.Value = Convert.ToByte(value);
                }
            }
        }
        /// <summary>
        /// Property UCPTseqRange_UseOn_Auto ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTseqRange_UseOn_Auto_IsAvailable
        {
            get { return _UCPTseqRange_UseOn_Auto_BV != null; }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTseqRange_UseOn_Auto.
        /// </summary>
        public BusinessEnums.DataAccess UCPTseqRange_UseOn_Auto_AccessPermission
        {
            get
            {
                if(_UCPTseqRange_UseOn_Auto_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTseqRange_UseOn_Auto_BV.AccessPermission;
            }
        }

        #endregion

        #region properties UCPTseqRange_UseOn_Ovrd1

        /// <summary>
        /// This is element 4 of the sequence-range list. It reads and writes bools exactly like
        /// UCPTseqRange_UseOn_Auto, including treating any byte other than 1 as false.
        /// </summary>
        [ValteVel(Import = true)]
        public bool UCPTseqRange_UseOn_Ovrd1
        {
            get
            {
                if(_UCPTseqRange_UseOn_Ovrd1_BV == null)
                {
                    return false;
                }
                return Convert.ToByte(_UCPTseqRange_UseOn_Ovrd1_BV.Value).Equals((byte)1);
            }
            set
            {
                if(_UCPTseqRange_UseOn_Ovrd1_BV != null)
                {
                    _UCPTseqRange_UseOn_Ovrd1_BV.Value = Convert.ToByte(value);
                }
            }
        }
        /// <summary>
        /// Property UCPTseqRange_UseOn_Ovrd1 ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTseqRange_UseOn_Ovrd1_IsAvailable
        {
            get { return _UCPTseqRange_UseOn_Ovrd1_BV != null; }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTseqRange_UseOn_Ovrd1.
        /// </summary>
        public BusinessEnums.DataAccess UCPTseqRange_UseOn_Ovrd1_AccessPermission
        {
            get
            {
                if(_UCPTseqRange_UseOn_Ovrd1_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTseqRange_UseOn_Ovrd1_BV.AccessPermission;
            }
        }

        #endregion

        #region properties UCPToutRange_Min_Output

        /// <summary>
        /// Setpoints reads the sign of this value to choose what the starting input is compared
        /// with: -100 when it is negative, otherwise 0. CheckRules requires it to be no greater
        /// than the starting-point output.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPToutRange_Min_Output
        {
            get
            {
                if(_UCPToutRange_Min_Output_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPToutRange_Min_Output_BV.Value);
            }
            set
            {
                if(_UCPToutRange_Min_Output_BV != null)
                {
                    _UCPToutRange_Min_Output_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPToutRange_Min_Output ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPToutRange_Min_Output_IsAvailable
        {
            get { return _UCPToutRange_Min_Output_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPToutRange_Min_Output.
        /// </summary>
        public float UCPToutRange_Min_Output_MinValue
        {
            get
            {
                if(_UCPToutRange_Min_Output_BV == null)
                {
                    return 0f;
                }
                return _UCPToutRange_Min_Output_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPToutRange_Min_Output.
        /// </summary>
        public float UCPToutRange_Min_Output_MaxValue
        {
            get
            {
                if(_UCPToutRange_Min_Output_BV == null)
                {
                    return 0f;
                }
                return _UCPToutRange_Min_Output_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPToutRange_Min_Output.
        /// </summary>
        public float UCPToutRange_Min_Output_NullValue
        {
            get
            {
                if(_UCPToutRange_Min_Output_BV == null)
                {
                    return 0f;
                }
                return _UCPToutRange_Min_Output_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPToutRange_Min_Output.
        /// </summary>
        public float UCPToutRange_Min_Output_Step
        {
            get
            {
                if(_UCPToutRange_Min_Output_BV == null)
                {
                    return 1f;
                }
                return _UCPToutRange_Min_Output_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPToutRange_Min_Output.
        /// </summary>
        public BusinessEnums.DataAccess UCPToutRange_Min_Output_AccessPermission
        {
            get
            {
                if(_UCPToutRange_Min_Output_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPToutRange_Min_Output_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPToutRange_Min_Output.
        /// </summary>
        public ValteVelFunctionEntity UCPToutRange_Min_Output_FunctionEntity
        {
            get
            {
                return _UCPToutRange_Min_Output_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPToutRange_Max_Output

        /// <summary>
        /// This is the upper limit for the curve's outputs. CheckRules fails when the end-point
        /// output is above it, and equal values pass.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPToutRange_Max_Output
        {
            get
            {
                if(_UCPToutRange_Max_Output_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPToutRange_Max_Output_BV.Value);
            }
            set
            {
                if(_UCPToutRange_Max_Output_BV != null)
                {
                    _UCPToutRange_Max_Output_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPToutRange_Max_Output ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPToutRange_Max_Output_IsAvailable
        {
            get { return _UCPToutRange_Max_Output_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPToutRange_Max_Output.
        /// </summary>
        public float UCPToutRange_Max_Output_MinValue
        {
            get
            {
                if(_UCPToutRange_Max_Output_BV == null)
                {
                    return 0f;
                }
                return _UCPToutRange_Max_Output_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPToutRange_Max_Output.
        /// </summary>
        public float UCPToutRange_Max_Output_MaxValue
        {
            get
            {
                if(_UCPToutRange_Max_Output_BV == null)
                {
                    return 0f;
                }
                return _UCPToutRange_Max_Output_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPToutRange_Max_Output.
        /// </summary>
        public float UCPToutRange_Max_Output_NullValue
        {
            get
            {
                if(_UCPToutRange_Max_Output_BV == null)
                {
                    return 0f;
                }
                return _UCPToutRange_Max_Output_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPToutRange_Max_Output.
        /// </summary>
        public float UCPToutRange_Max_Output_Step
        {
            get
            {
                if(_UCPToutRange_Max_Output_BV == null)
                {
                    return 1f;
                }
                return _UCPToutRange_Max_Output_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPToutRange_Max_Output.
        /// </summary>
        public BusinessEnums.DataAccess UCPToutRange_Max_Output_AccessPermission
        {
            get
            {
                if(_UCPToutRange_Max_Output_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPToutRange_Max_Output_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPToutRange_Max_Output.
        /// </summary>
        public ValteVelFunctionEntity UCPToutRange_Max_Output_FunctionEntity
        {
            get
            {
                return _UCPToutRange_Max_Output_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTstartingPoint_In_Value

        /// <summary>
        /// Its availability is the only gate in Setpoints, so when it is absent Setpoints returns
        /// "0" whatever the other points hold. CheckRules requires it to be strictly below the
        /// inflexion input.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTstartingPoint_In_Value
        {
            get
            {
                if(_UCPTstartingPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTstartingPoint_In_Value_BV.Value);
            }
            set
            {
                if(_UCPTstartingPoint_In_Value_BV != null)
                {
                    _UCPTstartingPoint_In_Value_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTstartingPoint_In_Value ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTstartingPoint_In_Value_IsAvailable
        {
            get { return _UCPTstartingPoint_In_Value_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTstartingPoint_In_Value.
        /// </summary>
        public float UCPTstartingPoint_In_Value_MinValue
        {
            get
            {
                if(_UCPTstartingPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTstartingPoint_In_Value_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTstartingPoint_In_Value.
        /// </summary>
        public float UCPTstartingPoint_In_Value_MaxValue
        {
            get
            {
                if(_UCPTstartingPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTstartingPoint_In_Value_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTstartingPoint_In_Value.
        /// </summary>
        public float UCPTstartingPoint_In_Value_NullValue
        {
            get
            {
                if(_UCPTstartingPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTstartingPoint_In_Value_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTstartingPoint_In_Value.
        /// </summary>
        public float UCPTstartingPoint_In_Value_Step
        {
            get
            {
                if(_UCPTstartingPoint_In_Value_BV == null)
                {
                    return 1f;
                }
                return _UCPTstartingPoint_In_Value_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTstartingPoint_In_Value.
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartingPoint_In_Value_AccessPermission
        {
            get
            {
                if(_UCPTstartingPoint_In_Value_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTstartingPoint_In_Value_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTstartingPoint_In_Value.
        /// </summary>
        public ValteVelFunctionEntity UCPTstartingPoint_In_Value_FunctionEntity
        {
            get
            {
                return _UCPTstartingPoint_In_Value_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTstartingPoint_Out_Value

        /// <summary>
        /// CheckRules requires this to be at least the output minimum and strictly below the
        /// inflexion output. For example, a minimum of 0, a starting output of 0 and an inflexion
        /// output of 10 pass.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTstartingPoint_Out_Value
        {
            get
            {
                if(_UCPTstartingPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTstartingPoint_Out_Value_BV.Value);
            }
            set
            {
                if(_UCPTstartingPoint_Out_Value_BV != null)
                {
                    _UCPTstartingPoint_Out_Value_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTstartingPoint_Out_Value ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTstartingPoint_Out_Value_IsAvailable
        {
            get { return _UCPTstartingPoint_Out_Value_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTstartingPoint_Out_Value.
        /// </summary>
        public float UCPTstartingPoint_Out_Value_MinValue
        {
            get
            {
                if(_UCPTstartingPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTstartingPoint_Out_Value_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTstartingPoint_Out_Value.
        /// </summary>
        public float UCPTstartingPoint_Out_Value_MaxValue
        {
            get
            {
                if(_UCPTstartingPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTstartingPoint_Out_Value_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTstartingPoint_Out_Value.
        /// </summary>
        public float UCPTstartingPoint_Out_Value_NullValue
        {
            get
            {
                if(_UCPTstartingPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTstartingPoint_Out_Value_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTstartingPoint_Out_Value.
        /// </summary>
        public float UCPTstartingPoint_Out_Value_Step
        {
            get
            {
                if(_UCPTstartingPoint_Out_Value_BV == null)
                {
                    return 1f;
                }
                return _UCPTstartingPoint_Out_Value_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTstartingPoint_Out_Value.
        /// </summary>
        public BusinessEnums.DataAccess UCPTstartingPoint_Out_Value_AccessPermission
        {
            get
            {
                if(_UCPTstartingPoint_Out_Value_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTstartingPoint_Out_Value_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTstartingPoint_Out_Value.
        /// </summary>
        public ValteVelFunctionEntity UCPTstartingPoint_Out_Value_FunctionEntity
        {
            get
            {
                return _UCPTstartingPoint_Out_Value_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTinflexionPoint_In_Value

        /// <summary>
        /// This may equal the end-point input, because CheckRules rejects it only when it is
        /// greater. When the two are equal, Setpoints leaves out digit 2.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTinflexionPoint_In_Value
        {
            get
            {
                if(_UCPTinflexionPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTinflexionPoint_In_Value_BV.Value);
            }
            set
            {
                if(_UCPTinflexionPoint_In_Value_BV != null)
                {
                    _UCPTinflexionPoint_In_Value_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTinflexionPoint_In_Value ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTinflexionPoint_In_Value_IsAvailable
        {
            get { return _UCPTinflexionPoint_In_Value_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTinflexionPoint_In_Value.
        /// </summary>
        public float UCPTinflexionPoint_In_Value_MinValue
        {
            get
            {
                if(_UCPTinflexionPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTinflexionPoint_In_Value_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTinflexionPoint_In_Value.
        /// </summary>
        public float UCPTinflexionPoint_In_Value_MaxValue
        {
            get
            {
                if(_UCPTinflexionPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTinflexionPoint_In_Value_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTinflexionPoint_In_Value.
        /// </summary>
        public float UCPTinflexionPoint_In_Value_NullValue
        {
            get
            {
                if(_UCPTinflexionPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTinflexionPoint_In_Value_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTinflexionPoint_In_Value.
        /// </summary>
        public float UCPTinflexionPoint_In_Value_Step
        {
            get
            {
                if(_UCPTinflexionPoint_In_Value_BV == null)
                {
                    return 1f;
                }
                return _UCPTinflexionPoint_In_Value_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTinflexionPoint_In_Value.
        /// </summary>
        public BusinessEnums.DataAccess UCPTinflexionPoint_In_Value_AccessPermission
        {
            get
            {
                if(_UCPTinflexionPoint_In_Value_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTinflexionPoint_In_Value_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTinflexionPoint_In_Value.
        /// </summary>
        public ValteVelFunctionEntity UCPTinflexionPoint_In_Value_FunctionEntity
        {
            get
            {
                return _UCPTinflexionPoint_In_Value_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTinflexionPoint_Out_Value

        /// <summary>
        /// This must be strictly above the starting-point output and no greater than the end-point
        /// output. Equal inflexion and end outputs pass.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTinflexionPoint_Out_Value
        {
            get
            {
                if(_UCPTinflexionPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTinflexionPoint_Out_Value_BV.Value);
            }
            set
            {
                if(_UCPTinflexionPoint_Out_Value_BV != null)
                {
                    _UCPTinflexionPoint_Out_Value_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTinflexionPoint_Out_Value ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTinflexionPoint_Out_Value_IsAvailable
        {
            get { return _UCPTinflexionPoint_Out_Value_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTinflexionPoint_Out_Value.
        /// </summary>
        public float UCPTinflexionPoint_Out_Value_MinValue
        {
            get
            {
                if(_UCPTinflexionPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTinflexionPoint_Out_Value_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTinflexionPoint_Out_Value.
        /// </summary>
        public float UCPTinflexionPoint_Out_Value_MaxValue
        {
            get
            {
                if(_UCPTinflexionPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTinflexionPoint_Out_Value_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTinflexionPoint_Out_Value.
        /// </summary>
        public float UCPTinflexionPoint_Out_Value_NullValue
        {
            get
            {
                if(_UCPTinflexionPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTinflexionPoint_Out_Value_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTinflexionPoint_Out_Value.
        /// </summary>
        public float UCPTinflexionPoint_Out_Value_Step
        {
            get
            {
                if(_UCPTinflexionPoint_Out_Value_BV == null)
                {
                    return 1f;
                }
                return _UCPTinflexionPoint_Out_Value_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTinflexionPoint_Out_Value.
        /// </summary>
        public BusinessEnums.DataAccess UCPTinflexionPoint_Out_Value_AccessPermission
        {
            get
            {
                if(_UCPTinflexionPoint_Out_Value_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTinflexionPoint_Out_Value_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTinflexionPoint_Out_Value.
        /// </summary>
        public ValteVelFunctionEntity UCPTinflexionPoint_Out_Value_FunctionEntity
        {
            get
            {
                return _UCPTinflexionPoint_Out_Value_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTendPoint_In_Value

        /// <summary>
        /// Setpoints adds digit 3 whenever this value is not exactly 100, and it adds digit 2 when
        /// this value differs from the inflexion input.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTendPoint_In_Value
        {
            get
            {
                if(_UCPTendPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTendPoint_In_Value_BV.Value);
            }
            set
            {
                if(_UCPTendPoint_In_Value_BV != null)
                {
                    _UCPTendPoint_In_Value_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTendPoint_In_Value ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTendPoint_In_Value_IsAvailable
        {
            get { return _UCPTendPoint_In_Value_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTendPoint_In_Value.
        /// </summary>
        public float UCPTendPoint_In_Value_MinValue
        {
            get
            {
                if(_UCPTendPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTendPoint_In_Value_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTendPoint_In_Value.
        /// </summary>
        public float UCPTendPoint_In_Value_MaxValue
        {
            get
            {
                if(_UCPTendPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTendPoint_In_Value_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTendPoint_In_Value.
        /// </summary>
        public float UCPTendPoint_In_Value_NullValue
        {
            get
            {
                if(_UCPTendPoint_In_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTendPoint_In_Value_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTendPoint_In_Value.
        /// </summary>
        public float UCPTendPoint_In_Value_Step
        {
            get
            {
                if(_UCPTendPoint_In_Value_BV == null)
                {
                    return 1f;
                }
                return _UCPTendPoint_In_Value_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTendPoint_In_Value.
        /// </summary>
        public BusinessEnums.DataAccess UCPTendPoint_In_Value_AccessPermission
        {
            get
            {
                if(_UCPTendPoint_In_Value_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTendPoint_In_Value_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTendPoint_In_Value.
        /// </summary>
        public ValteVelFunctionEntity UCPTendPoint_In_Value_FunctionEntity
        {
            get
            {
                return _UCPTendPoint_In_Value_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties UCPTendPoint_Out_Value

        /// <summary>
        /// This is the last field of PresetControlValueAdaption. CheckRules requires it to be at
        /// least the inflexion output and at most the output maximum.
        /// </summary>
        [ValteVel(Import = true)]
        public float UCPTendPoint_Out_Value
        {
            get
            {
                if(_UCPTendPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_UCPTendPoint_Out_Value_BV.Value);
            }
            set
            {
                if(_UCPTendPoint_Out_Value_BV != null)
                {
                    _UCPTendPoint_Out_Value_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property UCPTendPoint_Out_Value ist, wenn true, verfügbar.
        /// </summary>
        public bool UCPTendPoint_Out_Value_IsAvailable
        {
            get { return _UCPTendPoint_Out_Value_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property UCPTendPoint_Out_Value.
        /// </summary>
        public float UCPTendPoint_Out_Value_MinValue
        {
            get
            {
                if(_UCPTendPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTendPoint_Out_Value_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property UCPTendPoint_Out_Value.
        /// </summary>
        public float UCPTendPoint_Out_Value_MaxValue
        {
            get
            {
                if(_UCPTendPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTendPoint_Out_Value_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property UCPTendPoint_Out_Value.
        /// </summary>
        public float UCPTendPoint_Out_Value_NullValue
        {
            get
            {
                if(_UCPTendPoint_Out_Value_BV == null)
                {
                    return 0f;
                }
                return _UCPTendPoint_Out_Value_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property UCPTendPoint_Out_Value.
        /// </summary>
        public float UCPTendPoint_Out_Value_Step
        {
            get
            {
                if(_UCPTendPoint_Out_Value_BV == null)
                {
                    return 1f;
                }
                return _UCPTendPoint_Out_Value_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property UCPTendPoint_Out_Value.
        /// </summary>
        public BusinessEnums.DataAccess UCPTendPoint_Out_Value_AccessPermission
        {
            get
            {
                if(_UCPTendPoint_Out_Value_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _UCPTendPoint_Out_Value_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property UCPTendPoint_Out_Value.
        /// </summary>
        public ValteVelFunctionEntity UCPTendPoint_Out_Value_FunctionEntity
        {
            get
            {
                return _UCPTendPoint_Out_Value_BV.FunctionEntity;
            }
        }

        #endregion

        #region property Setpoints

        /// <summary>
        /// Builds a digit string that lists which curve points differ from fixed comparison values,
        /// and "0" means none differ. Digit 1 is added when the starting input differs from -100
        /// (if the output minimum is negative) or from 0 (otherwise). Digit 2 is added when the
        /// inflexion and end inputs differ, and digit 3 when the end input differs from 100. For
        /// example, output minimum 0 with inputs 0, 40, 100 gives "2", and output minimum -10 with
        /// inputs -50, 40, 80 gives "123".
        /// </summary>
        public string Setpoints
        {
            get
            {
                // The result starts as "0" so that the first digit added replaces it rather than
                // being appended to it.
                string result = "0";

                // Only the starting input's availability is checked here. An absent end point
                // reads as 0, which differs from 100 and still adds digit 3.
                if(UCPTstartingPoint_In_Value_IsAvailable)
                {
                    if(UCPToutRange_Min_Output < 0)
                    {
                        // Float equality is exact, so a starting input of -99.99 counts as
                        // different and adds digit 1.
                        if(!UCPTstartingPoint_In_Value.Equals(-100.0F))
                        {
                            result = "1";
                        }
                    }
                    else
                    if(!UCPTstartingPoint_In_Value.Equals(0.0F))
                    {
                        result = "1";
                    }
                    if(!UCPTinflexionPoint_In_Value.Equals(UCPTendPoint_In_Value))
                    {
                        // The conditional avoids a leading zero: "0" becomes "2", while "1"
                        // becomes "12".
                        result = result.Equals("0") ? "2" : result + "2";
                    }
                    if(!UCPTendPoint_In_Value.Equals(100.0F))
                    {
                        result = result.Equals("0") ? "3" : result + "3";
                    }
                }
                return result;
            }
        }

        #endregion

        #region properties NviHvValue__SCPTnvType

        /// <summary>
        /// Returns the name of the selected type for export. The list is called without a null
        /// check, so this getter needs NviHvValue__SCPTnvTypeListe_IsAvailable to be true.
        /// </summary>
        [ValteVel(ExportOnly = true, NVType = true)]
        public string NviHvValue__SCPTnvType
        {
            get { return NviHvValue__SCPTnvTypeListe.GetSelectedName(); }
        }
        /// <summary>
        /// Instanz der Gruppenlistenklasse NviHvValue__SCPTnvTypeListe.
        /// </summary>
        public BaseLNSSCPTnvTypeListe NviHvValue__SCPTnvTypeListe
        {
            get { return _NviHvValue__SCPTnvTypeListe; }
        }
        /// <summary>
        /// Property NviHvValue__SCPTnvType ist, wenn true, verfügbar.
        /// </summary>
        public bool NviHvValue__SCPTnvTypeListe_IsAvailable
        {
            // A list that exists but has no entries counts as unavailable, which also makes the
            // permission None and blocks both the Change method and the save.
            get { return _NviHvValue__SCPTnvTypeListe != null && _NviHvValue__SCPTnvTypeListe.Count > 0; }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NviHvValue__SCPTnvType.
        /// </summary>
        public BusinessEnums.DataAccess NviHvValue__SCPTnvTypeListe_AccessPermission
        {
            // Availability is decided by the list, while the permission comes from the type
            // wrapper. The list is built only when that wrapper exists, so the wrapper is present
            // whenever the last line runs.
            get
            {
                if (!NviHvValue__SCPTnvTypeListe_IsAvailable)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NviHvValue__SCPTnvType_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NviHvValue__SCPTnvType.
        /// </summary>
        public ValteVelFunctionEntity NviHvValue__SCPTnvTypeListe_FunctionEntity
        {
            get
            {
                return _NviHvValue__SCPTnvType_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties NviHvValue__UCPTmaxRcvTime

        /// <summary>
        /// This is the int version of the float pattern: a missing wrapper reads as 0. When the
        /// stored object is a floating-point number, Convert.ToInt32 rounds to the nearest integer
        /// and sends halves to the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
        /// </summary>
        [ValteVel(Import = true)]
        public int NviHvValue__UCPTmaxRcvTime
        {
            get
            {
                if(_NviHvValue__UCPTmaxRcvTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NviHvValue__UCPTmaxRcvTime_BV.Value);
            }
            set
            {
                if(_NviHvValue__UCPTmaxRcvTime_BV != null)
                {
                    _NviHvValue__UCPTmaxRcvTime_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property NviHvValue__UCPTmaxRcvTime ist, wenn true, verfügbar.
        /// </summary>
        public bool NviHvValue__UCPTmaxRcvTime_IsAvailable
        {
            get { return _NviHvValue__UCPTmaxRcvTime_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property NviHvValue__UCPTmaxRcvTime.
        /// </summary>
        public int NviHvValue__UCPTmaxRcvTime_MinValue
        {
            get
            {
                if(_NviHvValue__UCPTmaxRcvTime_BV == null)
                {
                    return 0;
                }
                // The int metadata getters convert the wrapper's numbers in the same way, so a
                // step of 0.5 would read as 0 and a step of 1.5 as 2.
                return Convert.ToInt32(_NviHvValue__UCPTmaxRcvTime_BV.MinValue);
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property NviHvValue__UCPTmaxRcvTime.
        /// </summary>
        public int NviHvValue__UCPTmaxRcvTime_MaxValue
        {
            get
            {
                if(_NviHvValue__UCPTmaxRcvTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NviHvValue__UCPTmaxRcvTime_BV.MaxValue);
            }
        }
        /// <summary>
        /// Invalider Wert für Property NviHvValue__UCPTmaxRcvTime.
        /// </summary>
        public int NviHvValue__UCPTmaxRcvTime_NullValue
        {
            get
            {
                if(_NviHvValue__UCPTmaxRcvTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NviHvValue__UCPTmaxRcvTime_BV.NullValue);
            }
        }
        /// <summary>
        /// Schrittweite für Property NviHvValue__UCPTmaxRcvTime.
        /// </summary>
        public int NviHvValue__UCPTmaxRcvTime_Step
        {
            get
            {
                if(_NviHvValue__UCPTmaxRcvTime_BV == null)
                {
                    return 1;
                }
                return Convert.ToInt32(_NviHvValue__UCPTmaxRcvTime_BV.Step);
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NviHvValue__UCPTmaxRcvTime.
        /// </summary>
        public BusinessEnums.DataAccess NviHvValue__UCPTmaxRcvTime_AccessPermission
        {
            get
            {
                if(_NviHvValue__UCPTmaxRcvTime_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NviHvValue__UCPTmaxRcvTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NviHvValue__UCPTmaxRcvTime.
        /// </summary>
        public ValteVelFunctionEntity NviHvValue__UCPTmaxRcvTime_FunctionEntity
        {
            get
            {
                return _NviHvValue__UCPTmaxRcvTime_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties NviHvValue__UCPTtimeoutLevel

        /// <summary>
        /// CheckRules checks this value's range with true as the second CheckRange argument, unlike
        /// most of the float properties.
        /// </summary>
        [ValteVel(Import = true)]
        public float NviHvValue__UCPTtimeoutLevel
        {
            get
            {
                if(_NviHvValue__UCPTtimeoutLevel_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_NviHvValue__UCPTtimeoutLevel_BV.Value);
            }
            set
            {
                if(_NviHvValue__UCPTtimeoutLevel_BV != null)
                {
                    _NviHvValue__UCPTtimeoutLevel_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property NviHvValue__UCPTtimeoutLevel ist, wenn true, verfügbar.
        /// </summary>
        public bool NviHvValue__UCPTtimeoutLevel_IsAvailable
        {
            get { return _NviHvValue__UCPTtimeoutLevel_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property NviHvValue__UCPTtimeoutLevel.
        /// </summary>
        public float NviHvValue__UCPTtimeoutLevel_MinValue
        {
            get
            {
                if(_NviHvValue__UCPTtimeoutLevel_BV == null)
                {
                    return 0f;
                }
                return _NviHvValue__UCPTtimeoutLevel_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property NviHvValue__UCPTtimeoutLevel.
        /// </summary>
        public float NviHvValue__UCPTtimeoutLevel_MaxValue
        {
            get
            {
                if(_NviHvValue__UCPTtimeoutLevel_BV == null)
                {
                    return 0f;
                }
                return _NviHvValue__UCPTtimeoutLevel_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property NviHvValue__UCPTtimeoutLevel.
        /// </summary>
        public float NviHvValue__UCPTtimeoutLevel_NullValue
        {
            get
            {
                if(_NviHvValue__UCPTtimeoutLevel_BV == null)
                {
                    return 0f;
                }
                return _NviHvValue__UCPTtimeoutLevel_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property NviHvValue__UCPTtimeoutLevel.
        /// </summary>
        public float NviHvValue__UCPTtimeoutLevel_Step
        {
            get
            {
                if(_NviHvValue__UCPTtimeoutLevel_BV == null)
                {
                    return 1f;
                }
                return _NviHvValue__UCPTtimeoutLevel_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NviHvValue__UCPTtimeoutLevel.
        /// </summary>
        public BusinessEnums.DataAccess NviHvValue__UCPTtimeoutLevel_AccessPermission
        {
            get
            {
                if(_NviHvValue__UCPTtimeoutLevel_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NviHvValue__UCPTtimeoutLevel_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NviHvValue__UCPTtimeoutLevel.
        /// </summary>
        public ValteVelFunctionEntity NviHvValue__UCPTtimeoutLevel_FunctionEntity
        {
            get
            {
                return _NviHvValue__UCPTtimeoutLevel_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties NviHvOverride__SCPTnvType

        [ValteVel(ExportOnly = true, NVType = true)]
        public string NviHvOverride__SCPTnvType
        {
            // The override type name is read from its own list under the same precondition: the
            // list must be available.
            get { return NviHvOverride__SCPTnvTypeListe.GetSelectedName(); }
        }
        /// <summary>
        /// Instanz der Gruppenlistenklasse NviHvOverride__SCPTnvTypeListe.
        /// </summary>
        public BaseLNSSCPTnvTypeListe NviHvOverride__SCPTnvTypeListe
        {
            get { return _NviHvOverride__SCPTnvTypeListe; }
        }
        /// <summary>
        /// Property NviHvOverride__SCPTnvType ist, wenn true, verfügbar.
        /// </summary>
        public bool NviHvOverride__SCPTnvTypeListe_IsAvailable
        {
            // Like the input list, this counts as available only when it exists and has at least
            // one entry.
            get { return _NviHvOverride__SCPTnvTypeListe != null && _NviHvOverride__SCPTnvTypeListe.Count > 0; }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NviHvOverride__SCPTnvType.
        /// </summary>
        public BusinessEnums.DataAccess NviHvOverride__SCPTnvTypeListe_AccessPermission
        {
            get
            {
                if (!NviHvOverride__SCPTnvTypeListe_IsAvailable)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NviHvOverride__SCPTnvType_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NviHvOverride__SCPTnvType.
        /// </summary>
        public ValteVelFunctionEntity NviHvOverride__SCPTnvTypeListe_FunctionEntity
        {
            get
            {
                return _NviHvOverride__SCPTnvType_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties NvoHvValue__SCPTnvType

        [ValteVel(ExportOnly = true, NVType = true)]
        public string NvoHvValue__SCPTnvType
        {
            // The output type name needs NvoHvValue__SCPTnvTypeListe_IsAvailable, because the list
            // is called directly.
            get { return NvoHvValue__SCPTnvTypeListe.GetSelectedName(); }
        }
        /// <summary>
        /// Instanz der Gruppenlistenklasse NvoHvValue__SCPTnvTypeListe.
        /// </summary>
        public BaseLNSSCPTnvTypeListe NvoHvValue__SCPTnvTypeListe
        {
            get { return _NvoHvValue__SCPTnvTypeListe; }
        }
        /// <summary>
        /// Property NvoHvValue__SCPTnvType ist, wenn true, verfügbar.
        /// </summary>
        public bool NvoHvValue__SCPTnvTypeListe_IsAvailable
        {
            get { return _NvoHvValue__SCPTnvTypeListe != null && _NvoHvValue__SCPTnvTypeListe.Count > 0; }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NvoHvValue__SCPTnvType.
        /// </summary>
        public BusinessEnums.DataAccess NvoHvValue__SCPTnvTypeListe_AccessPermission
        {
            get
            {
                if (!NvoHvValue__SCPTnvTypeListe_IsAvailable)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NvoHvValue__SCPTnvType_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NvoHvValue__SCPTnvType.
        /// </summary>
        public ValteVelFunctionEntity NvoHvValue__SCPTnvTypeListe_FunctionEntity
        {
            get
            {
                return _NvoHvValue__SCPTnvType_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties NvoHvValue__SCPTminSendTime

        /// <summary>
        /// CheckRules compares this with the maximum send time only when neither of the two holds
        /// its null value, and it checks this value's own range with true as the second CheckRange
        /// argument.
        /// </summary>
        [ValteVel(Import = true)]
        public int NvoHvValue__SCPTminSendTime
        {
            get
            {
                if(_NvoHvValue__SCPTminSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTminSendTime_BV.Value);
            }
            set
            {
                if(_NvoHvValue__SCPTminSendTime_BV != null)
                {
                    _NvoHvValue__SCPTminSendTime_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property NvoHvValue__SCPTminSendTime ist, wenn true, verfügbar.
        /// </summary>
        public bool NvoHvValue__SCPTminSendTime_IsAvailable
        {
            get { return _NvoHvValue__SCPTminSendTime_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property NvoHvValue__SCPTminSendTime.
        /// </summary>
        public int NvoHvValue__SCPTminSendTime_MinValue
        {
            get
            {
                if(_NvoHvValue__SCPTminSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTminSendTime_BV.MinValue);
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property NvoHvValue__SCPTminSendTime.
        /// </summary>
        public int NvoHvValue__SCPTminSendTime_MaxValue
        {
            get
            {
                if(_NvoHvValue__SCPTminSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTminSendTime_BV.MaxValue);
            }
        }
        /// <summary>
        /// Invalider Wert für Property NvoHvValue__SCPTminSendTime.
        /// </summary>
        public int NvoHvValue__SCPTminSendTime_NullValue
        {
            get
            {
                if(_NvoHvValue__SCPTminSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTminSendTime_BV.NullValue);
            }
        }
        /// <summary>
        /// Schrittweite für Property NvoHvValue__SCPTminSendTime.
        /// </summary>
        public int NvoHvValue__SCPTminSendTime_Step
        {
            get
            {
                if(_NvoHvValue__SCPTminSendTime_BV == null)
                {
                    return 1;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTminSendTime_BV.Step);
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NvoHvValue__SCPTminSendTime.
        /// </summary>
        public BusinessEnums.DataAccess NvoHvValue__SCPTminSendTime_AccessPermission
        {
            get
            {
                if(_NvoHvValue__SCPTminSendTime_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NvoHvValue__SCPTminSendTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NvoHvValue__SCPTminSendTime.
        /// </summary>
        public ValteVelFunctionEntity NvoHvValue__SCPTminSendTime_FunctionEntity
        {
            get
            {
                return _NvoHvValue__SCPTminSendTime_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties NvoHvValue__SCPTmaxSendTime

        /// <summary>
        /// This must be strictly greater than the minimum send time, unless either value equals its
        /// null value, in which case no comparison is made.
        /// </summary>
        [ValteVel(Import = true)]
        public int NvoHvValue__SCPTmaxSendTime
        {
            get
            {
                if(_NvoHvValue__SCPTmaxSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTmaxSendTime_BV.Value);
            }
            set
            {
                if(_NvoHvValue__SCPTmaxSendTime_BV != null)
                {
                    _NvoHvValue__SCPTmaxSendTime_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property NvoHvValue__SCPTmaxSendTime ist, wenn true, verfügbar.
        /// </summary>
        public bool NvoHvValue__SCPTmaxSendTime_IsAvailable
        {
            get { return _NvoHvValue__SCPTmaxSendTime_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property NvoHvValue__SCPTmaxSendTime.
        /// </summary>
        public int NvoHvValue__SCPTmaxSendTime_MinValue
        {
            get
            {
                if(_NvoHvValue__SCPTmaxSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTmaxSendTime_BV.MinValue);
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property NvoHvValue__SCPTmaxSendTime.
        /// </summary>
        public int NvoHvValue__SCPTmaxSendTime_MaxValue
        {
            get
            {
                if(_NvoHvValue__SCPTmaxSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTmaxSendTime_BV.MaxValue);
            }
        }
        /// <summary>
        /// Invalider Wert für Property NvoHvValue__SCPTmaxSendTime.
        /// </summary>
        public int NvoHvValue__SCPTmaxSendTime_NullValue
        {
            get
            {
                if(_NvoHvValue__SCPTmaxSendTime_BV == null)
                {
                    return 0;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTmaxSendTime_BV.NullValue);
            }
        }
        /// <summary>
        /// Schrittweite für Property NvoHvValue__SCPTmaxSendTime.
        /// </summary>
        public int NvoHvValue__SCPTmaxSendTime_Step
        {
            get
            {
                if(_NvoHvValue__SCPTmaxSendTime_BV == null)
                {
                    return 1;
                }
                return Convert.ToInt32(_NvoHvValue__SCPTmaxSendTime_BV.Step);
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NvoHvValue__SCPTmaxSendTime.
        /// </summary>
        public BusinessEnums.DataAccess NvoHvValue__SCPTmaxSendTime_AccessPermission
        {
            get
            {
                if(_NvoHvValue__SCPTmaxSendTime_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NvoHvValue__SCPTmaxSendTime_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NvoHvValue__SCPTmaxSendTime.
        /// </summary>
        public ValteVelFunctionEntity NvoHvValue__SCPTmaxSendTime_FunctionEntity
        {
            get
            {
                return _NvoHvValue__SCPTmaxSendTime_BV.FunctionEntity;
            }
        }

        #endregion

        #region properties NvoHvValue__SCPTminDeltaLevel

        /// <summary>
        /// CheckRules checks this value's range with false as the second CheckRange argument, and
        /// no other rule compares it with any value.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoHvValue__SCPTminDeltaLevel
        {
            get
            {
                if(_NvoHvValue__SCPTminDeltaLevel_BV == null)
                {
                    return 0f;
                }
                return Convert.ToSingle(_NvoHvValue__SCPTminDeltaLevel_BV.Value);
            }
            set
            {
                if(_NvoHvValue__SCPTminDeltaLevel_BV != null)
                {
                    _NvoHvValue__SCPTminDeltaLevel_BV.Value = value;
                }
            }
        }
        /// <summary>
        /// Property NvoHvValue__SCPTminDeltaLevel ist, wenn true, verfügbar.
        /// </summary>
        public bool NvoHvValue__SCPTminDeltaLevel_IsAvailable
        {
            get { return _NvoHvValue__SCPTminDeltaLevel_BV != null; }
        }
        /// <summary>
        /// Minimal zulässiger Wert für Property NvoHvValue__SCPTminDeltaLevel.
        /// </summary>
        public float NvoHvValue__SCPTminDeltaLevel_MinValue
        {
            get
            {
                if(_NvoHvValue__SCPTminDeltaLevel_BV == null)
                {
                    return 0f;
                }
                return _NvoHvValue__SCPTminDeltaLevel_BV.MinValue;
            }
        }
        /// <summary>
        /// Maximal zulässiger Wert für Property NvoHvValue__SCPTminDeltaLevel.
        /// </summary>
        public float NvoHvValue__SCPTminDeltaLevel_MaxValue
        {
            get
            {
                if(_NvoHvValue__SCPTminDeltaLevel_BV == null)
                {
                    return 0f;
                }
                return _NvoHvValue__SCPTminDeltaLevel_BV.MaxValue;
            }
        }
        /// <summary>
        /// Invalider Wert für Property NvoHvValue__SCPTminDeltaLevel.
        /// </summary>
        public float NvoHvValue__SCPTminDeltaLevel_NullValue
        {
            get
            {
                if(_NvoHvValue__SCPTminDeltaLevel_BV == null)
                {
                    return 0f;
                }
                return _NvoHvValue__SCPTminDeltaLevel_BV.NullValue;
            }
        }
        /// <summary>
        /// Schrittweite für Property NvoHvValue__SCPTminDeltaLevel.
        /// </summary>
        public float NvoHvValue__SCPTminDeltaLevel_Step
        {
            get
            {
                if(_NvoHvValue__SCPTminDeltaLevel_BV == null)
                {
                    return 1f;
                }
                return _NvoHvValue__SCPTminDeltaLevel_BV.Step;
            }
        }
        /// <summary>
        /// Zugriffberechtigung für Property NvoHvValue__SCPTminDeltaLevel.
        /// </summary>
        public BusinessEnums.DataAccess NvoHvValue__SCPTminDeltaLevel_AccessPermission
        {
            get
            {
                if(_NvoHvValue__SCPTminDeltaLevel_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                return _NvoHvValue__SCPTminDeltaLevel_BV.AccessPermission;
            }
        }
        /// <summary>
        /// valteVel-Funktionseintrag für Property NvoHvValue__SCPTminDeltaLevel.
        /// </summary>
        public ValteVelFunctionEntity NvoHvValue__SCPTminDeltaLevel_FunctionEntity
        {
            get
            {
                return _NvoHvValue__SCPTminDeltaLevel_BV.FunctionEntity;
            }
        }

        #endregion


        #region property Valid / BrokenRules
        /// <summary>
        /// Wenn true, sind alle Werte konsistent.
        /// </summary>
        public bool IsValid
        {
            // Every read runs CheckRules again, which rebuilds BrokenRules. A pending function
            // mismatch is reported by one read only, and the next read runs the function check
            // again instead of repeating the old message.
            get { return CheckRules(); }
        }
        /// <summary>
        /// Aktuell gültige Liste der verletzten Regeln.
        /// </summary>
        public List<string> BrokenRules
        {
            // Read this after IsValid. The list is replaced on every check, so a reference kept
            // from an earlier read does not see later results.
            get { return _brokenRules; }
        }
        #endregion

        #region validation methods
        /// <summary>
        /// Runs every rule and collects all failures instead of stopping at the first, and returns
        /// false when any rule failed. The rules are a pending function mismatch, a range check for
        /// each present scalar wrapper, ordering rules between curve points and range limits, and
        /// the ordering of the two send times. A range failure adds two messages, one naming the
        /// value and one listing the exceeded ranges, and an ordering failure adds one. Absent
        /// wrappers switch off their rules.
        /// </summary>
        private bool CheckRules()
        {
            bool result = true;
            // A new list is created on each call, so messages never pile up across calls.
            _brokenRules = new List<string>();

            // UCPTconfigState
            if(_UCPTconfigState_BV != null)
            {
                // A mismatch already found during FetchLNS is reused here. Otherwise the function
                // check runs now against the current values.
                if(string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();
                }
                if(!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // Emptying the field after reporting means the next call runs the check again
                    // instead of reporting the same code twice.
                    _invalidValue_UCPTconfigState = string.Empty;
                    result = false;
                }
            }

            // UCPTdefaultPos
            if(_UCPTdefaultPos_BV != null)
            {
                // The value is read before CheckRange and goes into the first message, while
                // CheckRange returns the exceeded ranges through its out list for the second
                // message, which always uses key "2".
                object value = _UCPTdefaultPos_BV.Value;
                // False is passed as the second CheckRange argument for most properties. The
                // time-out level and both send times pass true.
                if(!_UCPTdefaultPos_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTseqRange_Min_Range
            if(_UCPTseqRange_Min_Range_BV != null)
            {
                object value = _UCPTseqRange_Min_Range_BV.Value;
                if(!_UCPTseqRange_Min_Range_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("15", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTseqRange_Max_Range
            if(_UCPTseqRange_Max_Range_BV != null)
            {
                object value = _UCPTseqRange_Max_Range_BV.Value;
                if(!_UCPTseqRange_Max_Range_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("16", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTstartingPoint_In_Value
            if(_UCPTstartingPoint_In_Value_BV != null)
            {
                object value = _UCPTstartingPoint_In_Value_BV.Value;
                if(!_UCPTstartingPoint_In_Value_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("30", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTinflexionPoint_In_Value
            if(_UCPTinflexionPoint_In_Value_BV != null)
            {
                object value = _UCPTinflexionPoint_In_Value_BV.Value;
                if(!_UCPTinflexionPoint_In_Value_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("31", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTendPoint_In_Value
            if(_UCPTendPoint_In_Value_BV != null)
            {
                object value = _UCPTendPoint_In_Value_BV.Value;
                if(!_UCPTendPoint_In_Value_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("32", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPToutRange_Min_Output
            if(_UCPToutRange_Min_Output_BV != null)
            {
                object value = _UCPToutRange_Min_Output_BV.Value;
                if(!_UCPToutRange_Min_Output_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("33", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTstartingPoint_Out_Value
            if(_UCPTstartingPoint_Out_Value_BV != null)
            {
                object value = _UCPTstartingPoint_Out_Value_BV.Value;
                if(!_UCPTstartingPoint_Out_Value_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("34", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTinflexionPoint_Out_Value
            if(_UCPTinflexionPoint_Out_Value_BV != null)
            {
                object value = _UCPTinflexionPoint_Out_Value_BV.Value;
                if(!_UCPTinflexionPoint_Out_Value_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("35", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPTendPoint_Out_Value
            if(_UCPTendPoint_Out_Value_BV != null)
            {
                object value = _UCPTendPoint_Out_Value_BV.Value;
                if(!_UCPTendPoint_Out_Value_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("36", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // UCPToutRange_Max_Output
            if(_UCPToutRange_Max_Output_BV != null)
            {
                object value = _UCPToutRange_Max_Output_BV.Value;
                if(!_UCPToutRange_Max_Output_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("37", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // setpoints
            if(UCPTstartingPoint_In_Value_IsAvailable && UCPTinflexionPoint_In_Value_IsAvailable &&
                UCPTstartingPoint_In_Value >= UCPTinflexionPoint_In_Value)
            {
                // The starting input must be strictly below the inflexion input, so 20 and 20 fail
                // here. Each ordering rule runs only when both of its values are available.
                _brokenRules.Add(LanguageKeys.FormatMessageKey("38"));
                result = false;
            }
            // The inflexion and end inputs may be equal, and only a larger inflexion input fails,
            // for example 80 against 70.
            if(UCPTinflexionPoint_In_Value_IsAvailable && UCPTendPoint_In_Value_IsAvailable &&
                UCPTinflexionPoint_In_Value > UCPTendPoint_In_Value)
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("39"));
                result = false;
            }
            // The output minimum may equal the starting output. A starting output of -5 against a
            // minimum of 0 fails.
            if(UCPToutRange_Min_Output_IsAvailable && UCPTstartingPoint_Out_Value_IsAvailable &&
                UCPToutRange_Min_Output > UCPTstartingPoint_Out_Value)
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("40"));
                result = false;
            }
            // This comparison is strict, so equal starting and inflexion outputs fail.
            if(UCPTstartingPoint_Out_Value_IsAvailable && UCPTinflexionPoint_Out_Value_IsAvailable &&
                UCPTstartingPoint_Out_Value >= UCPTinflexionPoint_Out_Value)
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("41"));
                result = false;
            }
            // Equal inflexion and end outputs pass, and only a larger inflexion output fails.
            if(UCPTinflexionPoint_Out_Value_IsAvailable && UCPTendPoint_Out_Value_IsAvailable &&
                UCPTinflexionPoint_Out_Value > UCPTendPoint_Out_Value)
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("42"));
                result = false;
            }
            // Together with the rules above this requires output minimum ≤ starting output <
            // inflexion output ≤ end output ≤ output maximum, and starting input < inflexion input
            // ≤ end input on the input side.
            if(UCPTendPoint_Out_Value_IsAvailable && UCPToutRange_Max_Output_IsAvailable &&
                UCPTendPoint_Out_Value > UCPToutRange_Max_Output)
            {
                _brokenRules.Add(LanguageKeys.FormatMessageKey("43"));
                result = false;
            }

            // NviHvValue__UCPTmaxRcvTime
            if(_NviHvValue__UCPTmaxRcvTime_BV != null)
            {
                // The value in the message comes from Convert.ToString on the raw stored object,
                // so it shows exactly what the wrapper held when the check ran.
                object value = _NviHvValue__UCPTmaxRcvTime_BV.Value;
                if(!_NviHvValue__UCPTmaxRcvTime_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("70", true, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }
            
            // NviHvValue__UCPTtimeoutLevel
            if(_NviHvValue__UCPTtimeoutLevel_BV != null)
            {
                object value = _NviHvValue__UCPTtimeoutLevel_BV.Value;
                // True is passed as the second CheckRange argument here, as in the two send-time
                // checks below.
                if(!_NviHvValue__UCPTtimeoutLevel_BV.CheckRange(out List<string> exceedingRanges, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("4", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // NvoHvValue__SCPTminSendTime
            if(_NvoHvValue__SCPTminSendTime_BV != null)
            {
                object value = _NvoHvValue__SCPTminSendTime_BV.Value;
                if(!_NvoHvValue__SCPTminSendTime_BV.CheckRange(out List<string> exceedingRanges, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("46", true, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }
            // NvoHvValue__SCPTmaxSendTime
            if(_NvoHvValue__SCPTmaxSendTime_BV != null)
            {
                object value = _NvoHvValue__SCPTmaxSendTime_BV.Value;
                if(!_NvoHvValue__SCPTmaxSendTime_BV.CheckRange(out List<string> exceedingRanges, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }
            // The send-time ordering rule needs both wrappers, and each one's own range check
            // above runs separately.
            if(_NvoHvValue__SCPTmaxSendTime_BV != null && _NvoHvValue__SCPTminSendTime_BV != null)
            {
                // When the maximum equals its null value the ordering check is skipped, and the
                // same happens when the minimum equals its null value. Otherwise the maximum must
                // be strictly greater. For example, with both null values at 0, a minimum of 5 and
                // a maximum of 5 fail, while a minimum of 5 and a maximum of 0 pass.
                if(!NvoHvValue__SCPTmaxSendTime.Equals(NvoHvValue__SCPTmaxSendTime_NullValue))
                {
                    if(!NvoHvValue__SCPTminSendTime.Equals(NvoHvValue__SCPTminSendTime_NullValue) &&
                        (NvoHvValue__SCPTmaxSendTime <= NvoHvValue__SCPTminSendTime))
                    {
                        _brokenRules.Add(LanguageKeys.FormatMessageKey("142", true));
                        result = false;
                    }
                }
            }

            // NvoHvValue__SCPTminDeltaLevel
            if(_NvoHvValue__SCPTminDeltaLevel_BV != null)
            {
                object value = _NvoHvValue__SCPTminDeltaLevel_BV.Value;
                if(!_NvoHvValue__SCPTminDeltaLevel_BV.CheckRange(out List<string> exceedingRanges, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("7", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, exceedingRanges));
                    result = false;
                }
            }

            // The result is false if any rule above failed, even though every later rule still ran
            // and added its messages.
            return result;
        }

        /// <summary>
        /// Checks whether the stored function code still fits the other values. The code is parsed
        /// and the function entities are loaded for it. For any code except a parsed UserDefined
        /// one, the determinative values are gathered from this object and FunctionFits is asked.
        /// On a mismatch the method returns the old code, sets UCPTconfigState to 255 and reloads
        /// the entities for that value; otherwise it returns an empty string. Both callers first
        /// make sure _UCPTconfigState_BV is not null.
        /// </summary>
        private string CheckValteVelFunction()
        {
            // An empty return means the function fits or is a parsed UserDefined function.
            string invalidValue = string.Empty;

            // get current function
            string functionCode = Convert.ToString(_UCPTconfigState_BV.Value);

            // parse function
            bool parsed = BusinessEnums.TryConvertToHvacActuatorFunction(functionCode, out BusinessEnums.HvacActuatorFunction function);

            // The function entities are loaded before the check, because
            // GetValteVelFunctionDeterminativeValues reads values through this object and the
            // loaded entities.
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)function, false, this, _functionsFile, _filter);

            // A code that does not parse is still compared, so only a parsed UserDefined code
            // skips the comparison.
            if(!parsed || !(function).Equals(BusinessEnums.HvacActuatorFunction.UserDefined))
            {
                // The gathered values and the original code go to FunctionFits with the same
                // functions file and filter that the entity fetch used.
                string determinativeValues = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, functionCode);

                if(!ValteVelFunctionEntity.FunctionFits(_functionsFile, functionCode, _filter, determinativeValues))
                {
                    invalidValue = functionCode;

                    // Setting 255 goes through the property setter, which writes the byte into the
                    // wrapper. The next line reads UCPTconfigState back through
                    // ToHvacActuatorFunction before reloading the entities.
                    UCPTconfigState = 255;
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }
            return invalidValue;
        }
        #endregion

        /// <summary>
        /// Factory: only the LNS technology loads anything. For any other tech type an object with
        /// every value unavailable is returned. Each failure is wrapped in an ValtevelException
        /// carrying the method name.
        /// </summary>
        public static HvacActuatorConfigurationBusiness Get(BusinessEnums.TechType techType, 
            NameValueCollection initParams, ConfigData configData, 
            ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState, 
            ref string filter, LoginProfile loggedUser)
        {
            // Any exception is wrapped together with this method's name. Values already written
            // through the refs before a failure, such as a newly created application or an
            // initialised session, stay with the caller.
            try
            {
                // A new object is created on each call. The caller's filter is passed as
                // programID, so after an LNS fetch it holds the program ID that
                // GetConfigProperties reported.
                HvacActuatorConfigurationBusiness result = new HvacActuatorConfigurationBusiness();

                // routing
                if(techType == BusinessEnums.TechType.LNS)
                {
                    result.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession, 
                        ref entitiesDiscrepanciesState, 
                        ref filter, loggedUser);
                }

                return result;
            }
            catch(Exception ex)
            {
                // The message text is fixed, and the original exception is passed as the inner
                // exception of the ValtevelTechException.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "HvacActuatorConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Werte in die LNS-Datenbank schreiben.
        /// </summary>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            // For any tech type other than LNS nothing is written, and _entitiesForWriting keeps
            // the content of the previous save.
            try
            {
                if(techType == BusinessEnums.TechType.LNS)
                {
                    SaveLNS(ref baseTechSession);
                }
            }
            catch(Exception ex)
            {
                // A device-not-updated COMException is handled in SaveLNS and does not reach this
                // wrapper. Any other failure, including one after the transaction was cancelled,
                // is wrapped with this method's name.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", ex), "HvacActuatorConfigurationBusiness.Save");
            }
        }
    }
}
