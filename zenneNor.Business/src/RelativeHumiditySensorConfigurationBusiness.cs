/*
 * Reads, checks and writes the configuration of a relative humidity sensor held in an LNS network:
 * one mode value (UCPTconfigState) and three configuration properties of NvoRhRelHumidity, each
 * wrapped in a BaseValue. Get creates an instance and, for the LNS tech type, runs FetchLNS.
 * FetchLNS reuses or creates the application and session objects passed by reference, loads the
 * config properties, builds the BaseValues and then checks the mode against the functions file.
 * Callers read and set values through the public properties, call IsValid to run the business
 * rules and fill BrokenRules, and call Save to write each value whose access permission is Save
 * inside one LNS transaction. A BaseValue left null means the value is not available, and most
 * properties then return a default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// Instances are meant to come from Get, because only FetchLNS fills the BaseValue fields; a
    /// plain new instance has every value unavailable.
    /// </summary>
    public class RelativeHumiditySensorConfigurationBusiness
    {
        #region class-variables

        //Netzwerkvariablen
        BaseValue _UCPTconfigState_BV;
        /// <summary>
        /// Set from configData.File4 in FetchLNS and read by CheckValteVelFunction, so the mode
        /// check only works after a fetch.
        /// </summary>
        XElement _functionsFile;                                                 // XML-Datei für ValteVelFunktionEntities

        /// <summary>
        /// These three stay null when the plug-in has no NvoRhRelHumidity entry (see
        /// FetchLNS_NVsCPs), and every member below tests for null before using them, except the
        /// FunctionEntity getters.
        /// </summary>
        BaseValue _NvoRhRelHumidity__SCPTmaxSendTime_BV;
        BaseValue _NvoRhRelHumidity__SCPTminSendTime_BV;
        BaseValue _NvoRhRelHumidity__SCPTminDeltaRH_BV;

        //Entitäten für Funktionsprüfung
        string _invalidValue_UCPTconfigState = string.Empty;
        /// <summary>
        /// Holds the program ID read in FetchLNS and is passed as the filter to every
        /// ValteVelFunctionEntity call in CheckValteVelFunction.
        /// </summary>
        string _filter = string.Empty;

        //Broken rules
        List<string> _brokenRules = new List<string>();

        //list of entities for writing with SNVT_ENQUIRIES on LNS
        List<string> _entitiesForWriting = new List<string>();

        #endregion

        #region Methods
        #region private Methods
        /// <summary>
        /// Methoden-Bezeichner:    FetchLNS
        /// Aufgabe:                Lesen der Daten aus LNS
        /// </summary>
        /// <param name="initParams"></param>
        /// <param name="configData"></param>
        /// <param name="baseTechApplication"></param>
        /// <param name="baseTechSession"></param>
        /// <param name="entitiesDiscrepanciesState"></param>
        /// <param name="loggedUser"></param>
        /// <returns></returns>
        void FetchLNS(NameValueCollection initParams,
                      ConfigData configData,
                      ref object baseTechApplication,
                      ref object baseTechSession,
                      ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
                      ref string programID,
                      LoginProfile loggedUser)
        {
            // File1 supplies the plug-in elements and File2 the resource scopes; both are passed
            // on to every BaseValue.Create call.
            XElement pluginFile = configData.File1;
            XElement resourceFileScopes = configData.File2;
            _functionsFile = configData.File4;

            //Holen des technischen Application-Objektes
            if (baseTechApplication == null)
            {
                // The application is only created when the caller passes null, so a caller that
                // keeps the ref variable reuses one application across several Get calls.
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }
            //Holen des technischen Session-Objektes
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams, 28, ref baseTechSession);

            // Aufruf der Methode zum Abrufen der config_property
            LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);

            // The plug-in node entries returned here are the ones every BaseValue.Create call and
            // the NV index lookup search, so they must be built before any value is created.
            IEnumerable<XElement> configNodePlugIn = BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, pluginFile.Elements());

            //Abfrage der Netzwerkvariablen 
            _UCPTconfigState_BV = BaseValue.Create("UCPTconfigState", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);

            // Runs before _filter is set, so nothing in FetchLNS_NVsCPs may depend on _filter.
            FetchLNS_NVsCPs(baseTechSession, configNodePlugIn, resourceFileScopes, configData, ref entitiesDiscrepanciesState, loggedUser);

            //gefilterte SNVTs belegen
            _filter = programID;

            // The mode check needs both _filter and _functionsFile, so it comes last; a value that
            // does not fit is kept in _invalidValue_UCPTconfigState until the next CheckRules
            // reports it.
            if (_UCPTconfigState_BV != null)
                _invalidValue_UCPTconfigState = CheckValteVelFunction();
        }

        /// <summary>
        /// Loads the configuration properties that belong to the NvoRhRelHumidity network variable
        /// rather than to the device, and builds the three BaseValues from them.
        /// </summary>
        void FetchLNS_NVsCPs(object baseTechSession,
                             IEnumerable<XElement> configNodePlugIn,
                             XElement resourceFileScopes,
                             ConfigData configData,
                             ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
                             LoginProfile loggedUser)
        {
            // ... Netzwerkvariablen
            LcaConfigProperties plugInConfigProperties;

            // Receives the program ID from the second GetConfigProperties call only to satisfy the
            // ref parameter; it is not stored, so _filter keeps the value from FetchLNS.
            string progId = string.Empty;
            int configPropertyIndex;

            // An index of 0 is treated as no match for the pattern; the three fields then stay
            // null and their IsAvailable properties return false.
            configPropertyIndex = BaseValue.GetConfigPropertyNVIndex("NvoRhRelHumidity.*", configNodePlugIn);
            if (configPropertyIndex != 0)
            {
                // The index and the trailing true ask the session for the properties of that
                // network variable, which the three Create calls below then look up by their
                // dotted names.
                plugInConfigProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(configData.SecureMode, ref entitiesDiscrepanciesState, ref progId, configPropertyIndex, true);
                _NvoRhRelHumidity__SCPTmaxSendTime_BV = BaseValue.Create("NvoRhRelHumidity.SCPTmaxSendTime", plugInConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoRhRelHumidity__SCPTminSendTime_BV = BaseValue.Create("NvoRhRelHumidity.SCPTminSendTime", plugInConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);
                _NvoRhRelHumidity__SCPTminDeltaRH_BV = BaseValue.Create("NvoRhRelHumidity.SCPTminDeltaRH", plugInConfigProperties, configNodePlugIn, resourceFileScopes, loggedUser);        
            }
        }

        /// <summary>
        /// Methoden-Bezeichner:    SaveLNS
        /// Aufgabe:                Schreiben der Daten nach LNS
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            // Start, save and commit form one transaction, so either every changed value is
            // written or, on error, the transaction is cancelled.
            try
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).StartTransaction();
                // Fills _entitiesForWriting with the entities saved inside the transaction.
                SaveLNSEntities();
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CommitTransaction();
            }
            catch(COMException ex)
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                //COMException abfangen; Fehler wegen nicht aktualisierter Geräte werden nicht weitergereicht
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(ex.ErrorCode)) 
                {
                    // Only COM errors that BaseLNSErrors does not class as device-not-updated
                    // reach the caller; the others end silently after the cancel.
                    throw ex;
                }
            }
            catch
            {
                ((ILcaSystem)((BaseLNSSession)baseTechSession).System).CancelTransaction();

                // Any non-COM error is passed on unchanged after the transaction is cancelled.
                throw;
            }
        }

        /// <summary>
        /// Methoden-Bezeichner:    SaveLNSEntities
        /// Aufgabe:                Schreiben der Daten nach LNS
        /// </summary>
        private void SaveLNSEntities()
        {
            // Cleared first so the list holds only the entities of this save, not those of an
            // earlier one.
            _entitiesForWriting.Clear();

            // The AccessPermission getters return DataAccess.None when a value is missing, so a
            // missing value is never saved here.
            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);

            if (NvoRhRelHumidity__SCPTmaxSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoRhRelHumidity__SCPTmaxSendTime_BV.Save(ref _entitiesForWriting);

            if (NvoRhRelHumidity__SCPTminSendTime_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoRhRelHumidity__SCPTminSendTime_BV.Save(ref _entitiesForWriting);

            if (NvoRhRelHumidity__SCPTminDeltaRH_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                _NvoRhRelHumidity__SCPTminDeltaRH_BV.Save(ref _entitiesForWriting);

        }
        #endregion

        /// <summary>
        /// Returns the list filled by the last SaveLNSEntities; it is empty before the first save.
        /// </summary>
        public List<string> EntitiesForWriting { get { return _entitiesForWriting; } }

        #region Network Variables
        ///<summary>
        /// Neztzwerkvariablen
        ///</summary> 
        #region UCPTconfigState
        [ValteVel(Import = true)]
        public byte UCPTconfigState
        {
            // Converts the stored value through BusinessEnums.ToRelativeHumiditySensorFunction, so
            // the byte returned is the mode number, not the raw LNS value.
            get
            {
                // 0xFF is returned when no mode is available. It is the same value
                // CheckValteVelFunction uses for the user-defined mode.
                byte value = 0xFF;

                if (_UCPTconfigState_BV != null)
                    value = BusinessEnums.ToRelativeHumiditySensorFunction(Convert.ToString(_UCPTconfigState_BV.Value));

                return value;
            }
            // Setting a value while the BaseValue is missing is silently ignored; the same holds
            // for every setter below.
            set
            {
                if (_UCPTconfigState_BV != null)
                    _UCPTconfigState_BV.Value = value;
            }
        }

        /// <summary>
        /// Callers check this before using the value, since the getter cannot tell a missing mode
        /// from the default it returns.
        /// </summary>
        public bool UCPTconfigState_IsAvailable
        {
            get { return _UCPTconfigState_BV != null; }
        }

        /// <summary>
        /// Drives SaveLNSEntities: only DataAccess.Save leads to a write.
        /// </summary>
        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                if (_UCPTconfigState_BV != null)
                    return _UCPTconfigState_BV.AccessPermission;
                else
                    return BusinessEnums.DataAccess.None;
            }
        }
        #endregion //UCPTconfigState

        #region NvoRhRelHumidity__SCPTmaxSendTime
        /// <summary>
        /// The getter returns 0 when the value is missing, and 0 may also be a real value; use the
        /// IsAvailable property to tell them apart.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoRhRelHumidity__SCPTmaxSendTime
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
                    value = Convert.ToSingle(_NvoRhRelHumidity__SCPTmaxSendTime_BV.Value);

                return value;
            }
            set
            {
                if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
                    _NvoRhRelHumidity__SCPTmaxSendTime_BV.Value = value;
            }
        }

        public bool NvoRhRelHumidity__SCPTmaxSendTime_IsAvailable
        {
            get { return (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null); }
        }

        /// <summary>
        /// Range and null-value getters return 0 when the value is missing, so a user interface may
        /// show a range of 0 to 0 for an unavailable value.
        /// </summary>
        public float NvoRhRelHumidity__SCPTmaxSendTime_MinValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTmaxSendTime_BV.MinValue;

                return value;
            }
        }

        public float NvoRhRelHumidity__SCPTmaxSendTime_MaxValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTmaxSendTime_BV.MaxValue;

                return value;
            }
        }

        /// <summary>
        /// CheckRules compares the send time against this value to leave unset send times out of
        /// the max/min comparison.
        /// </summary>
        public float NvoRhRelHumidity__SCPTmaxSendTime_NullValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTmaxSendTime_BV.NullValue;

                return value;
            }
        }

        /// <summary>
        /// Defaults to 1 rather than 0, so a caller that steps by this value never gets a zero step
        /// for a missing value.
        /// </summary>
        public float NvoRhRelHumidity__SCPTmaxSendTime_Step
        {
            get
            {
                float value = 1;

                if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTmaxSendTime_BV.Step;

                return value;
            }
        }


        public BusinessEnums.DataAccess NvoRhRelHumidity__SCPTmaxSendTime_AccessPermission
        {
            get
            {
                if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
                    return _NvoRhRelHumidity__SCPTmaxSendTime_BV.AccessPermission;
                else
                    return BusinessEnums.DataAccess.None;
            }
        }

        /// <summary>
        /// Reads FunctionEntity straight from the BaseValue with no null test, so check
        /// NvoRhRelHumidity__SCPTmaxSendTime_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity NvoRhRelHumidity__SCPTmaxSendTime_FunctionEntity { get { return _NvoRhRelHumidity__SCPTmaxSendTime_BV.FunctionEntity; } }
        #endregion //NvoRhRelHumidity__SCPTmaxSendTime

        #region NvoRhRelHumidity__SCPTminSendTime
        /// <summary>
        /// Same pattern as the maximum send time: 0 when missing, setter ignored when missing.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoRhRelHumidity__SCPTminSendTime
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
                    value = Convert.ToSingle(_NvoRhRelHumidity__SCPTminSendTime_BV.Value);

                return value;
            }
            set
            {
                if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
                    _NvoRhRelHumidity__SCPTminSendTime_BV.Value = value;
            }
        }

        public bool NvoRhRelHumidity__SCPTminSendTime_IsAvailable
        {
            get { return (_NvoRhRelHumidity__SCPTminSendTime_BV != null); }
        }

        /// <summary>
        /// Returns 0 when the value is missing.
        /// </summary>
        public float NvoRhRelHumidity__SCPTminSendTime_MinValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTminSendTime_BV.MinValue;

                return value;
            }
        }

        public float NvoRhRelHumidity__SCPTminSendTime_MaxValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTminSendTime_BV.MaxValue;

                return value;
            }
        }

        /// <summary>
        /// Used with the maximum send time's null value to skip the send time comparison in
        /// CheckRules.
        /// </summary>
        public float NvoRhRelHumidity__SCPTminSendTime_NullValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTminSendTime_BV.NullValue;

                return value;
            }
        }

        /// <summary>
        /// Defaults to 1 for a missing value.
        /// </summary>
        public float NvoRhRelHumidity__SCPTminSendTime_Step
        {
            get
            {
                float value = 1;

                if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
                    value = _NvoRhRelHumidity__SCPTminSendTime_BV.Step;

                return value;
            }
        }


        public BusinessEnums.DataAccess NvoRhRelHumidity__SCPTminSendTime_AccessPermission
        {
            get
            {
                if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
                    return _NvoRhRelHumidity__SCPTminSendTime_BV.AccessPermission;
                else
                    return BusinessEnums.DataAccess.None;
            }
        }

        /// <summary>
        /// No null test; check NvoRhRelHumidity__SCPTminSendTime_IsAvailable before reading.
        /// </summary>
        public ValteVelFunctionEntity NvoRhRelHumidity__SCPTminSendTime_FunctionEntity { get { return _NvoRhRelHumidity__SCPTminSendTime_BV.FunctionEntity; } }
        #endregion //NvoRhRelHumidity__SCPTminSendTime

        #region NvoRhRelHumidity__SCPTminDeltaRH
        /// <summary>
        /// Same pattern as the send times: 0 when missing, setter ignored when missing.
        /// </summary>
        [ValteVel(Import = true)]
        public float NvoRhRelHumidity__SCPTminDeltaRH
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                    value = Convert.ToSingle(_NvoRhRelHumidity__SCPTminDeltaRH_BV.Value);

                return value;
            }
            set
            {
                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                    _NvoRhRelHumidity__SCPTminDeltaRH_BV.Value = value;
            }
        }

        public bool NvoRhRelHumidity__SCPTminDeltaRH_IsAvailable
        {
            get { return (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null); }
        }

        /// <summary>
        /// Returns 0 when the value is missing.
        /// </summary>
        public float NvoRhRelHumidity__SCPTminDeltaRH_MinValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                    value = _NvoRhRelHumidity__SCPTminDeltaRH_BV.MinValue;

                return value;
            }
        }

        public float NvoRhRelHumidity__SCPTminDeltaRH_MaxValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                    value = _NvoRhRelHumidity__SCPTminDeltaRH_BV.MaxValue;

                return value;
            }
        }

        /// <summary>
        /// Returns 0 when the value is missing.
        /// </summary>
        public float NvoRhRelHumidity__SCPTminDeltaRH_NullValue
        {
            get
            {
                float value = 0;

                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                    value = _NvoRhRelHumidity__SCPTminDeltaRH_BV.NullValue;

                return value;
            }
        }

        /// <summary>
        /// Defaults to 1 for a missing value.
        /// </summary>
        public float NvoRhRelHumidity__SCPTminDeltaRH_Step
        {
            get
            {
                float value = 1;

                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                    value = _NvoRhRelHumidity__SCPTminDeltaRH_BV.Step;

                return value;
            }
        }


        public BusinessEnums.DataAccess NvoRhRelHumidity__SCPTminDeltaRH_AccessPermission
        {
            get
            {
                if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
                    return _NvoRhRelHumidity__SCPTminDeltaRH_BV.AccessPermission;
                else
                    return BusinessEnums.DataAccess.None;
            }
        }

        /// <summary>
        /// No null test; check NvoRhRelHumidity__SCPTminDeltaRH_IsAvailable before reading.
        /// </summary>
        public ValteVelFunctionEntity NvoRhRelHumidity__SCPTminDeltaRH_FunctionEntity { get { return _NvoRhRelHumidity__SCPTminDeltaRH_BV.FunctionEntity; } }
        #endregion //NvoRhRelHumidity__SCPTminDeltaRH

        #endregion //Network Variables

        #region Business-Rules
        /// <summary>
        /// Methoden-Bezeichner:    IsValid
        /// Aufgabe:                Prüft, ob alle Regeln eingehalten sind
        /// </summary>
        /// <returns>true, wenn alle Regeln eingehalten, sonst false</returns>
        public bool IsValid
        {
            // Runs every rule again on each read, replaces BrokenRules and may switch the mode to
            // user-defined, so reading IsValid has side effects.
            get { return CheckRules(); }
        }

        /// <summary>
        /// CheckRules assigns a new list each time, so a reference taken before IsValid keeps the
        /// old rules; read this again after each check.
        /// </summary>
        public List<string> BrokenRules { get { return _brokenRules; } }

        /// <summary>
        /// Methoden-Bezeichner:    CheckRules
        /// Aufgabe:                Prüft, ob alle Regeln der Geschäftslogik eingehalten sind. 
        ///                         Jede verletzte Regel wird der Liste der verletzten Regeln hinzugefügt.
        /// </summary>
        /// <returns>true, wenn alle Regeln eingehalten, sonst false</returns>
        private bool CheckRules()
        {
            List<string> functions;
            bool valid = true;
            object value;

            // A new list rather than Clear, so lists handed out earlier keep their contents.
            _brokenRules = new List<string>();

            if (_UCPTconfigState_BV != null)
            {
                // An invalid mode found during FetchLNS is kept and reported here; only when none
                // is pending is the mode checked again.
                if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();

                if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // Reset after reporting, so the same invalid mode is reported once; because
                    // CheckValteVelFunction has by then switched the mode to user-defined, a later
                    // check will not report it.
                    _invalidValue_UCPTconfigState = string.Empty;
                    valid = false;
                }
            }

            if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null)
            {
                // The value is captured for the message text before CheckRange runs.
                value = _NvoRhRelHumidity__SCPTmaxSendTime_BV.Value;
                if (!_NvoRhRelHumidity__SCPTmaxSendTime_BV.CheckRange(out functions, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("45", true, Convert.ToString(value)));
                    // A range failure adds two entries: one with the value and one with the
                    // functions list returned by CheckRange.
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, functions));
                    valid = false;
                }
            }
            if (_NvoRhRelHumidity__SCPTminSendTime_BV != null)
            {
                value = _NvoRhRelHumidity__SCPTminSendTime_BV.Value;
                if (!_NvoRhRelHumidity__SCPTminSendTime_BV.CheckRange(out functions, true))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("46", true, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, functions));
                    valid = false;
                }
            }

            if (_NvoRhRelHumidity__SCPTmaxSendTime_BV != null && _NvoRhRelHumidity__SCPTminSendTime_BV != null)
            {
                // The comparison is skipped when either send time equals its null value. Example:
                // with null values of 0, max 60 and min 60 break the rule because 60 <= 60, max 60
                // and min 30 pass, and max 0 is skipped.
                if (!NvoRhRelHumidity__SCPTmaxSendTime.Equals(this.NvoRhRelHumidity__SCPTmaxSendTime_NullValue)
                    && !NvoRhRelHumidity__SCPTminSendTime.Equals(this.NvoRhRelHumidity__SCPTminSendTime_NullValue)
                    && NvoRhRelHumidity__SCPTmaxSendTime <= NvoRhRelHumidity__SCPTminSendTime)
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("142", true));
                    valid = false;
                }
            }

            if (_NvoRhRelHumidity__SCPTminDeltaRH_BV != null)
            {
                value = _NvoRhRelHumidity__SCPTminDeltaRH_BV.Value;
                // Passes false to CheckRange where the send times pass true, and its message key
                // is formatted with false as well.
                if (!_NvoRhRelHumidity__SCPTminDeltaRH_BV.CheckRange(out functions, false))
                {
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("1", false, Convert.ToString(value)));
                    _brokenRules.Add(LanguageKeys.FormatMessageKey("2", true, functions));
                    valid = false;
                }
            }

            // All rules are checked even after one fails, so BrokenRules lists every broken rule,
            // not only the first.
            return valid;
        }


        /// <summary>
        /// Methoden-Bezeichner:    CheckValteVelFunction
        /// Aufgabe:                Prüft, ob die Funktion den im Funktionenfile über Einstellungen und Nutzer-Gruppe
        ///                         hinterlegten Einschränkungen entspricht
        /// </summary>
        /// <returns>ungültigen Wert bei nicht zulässiger Funktion,
        ///          sonst string.empty</returns>
        private string CheckValteVelFunction()
        {
            // Returns string.Empty when the mode fits or is user-defined, and the old raw mode
            // value when it did not fit.
            string invalidValue = string.Empty;
            // This reads the value of the mode without a null check, so callers must only call it
            // when _UCPTconfigState_BV exists. CheckRules and FetchLNS guard the call.
            string configState = Convert.ToString(_UCPTconfigState_BV.Value);
            BusinessEnums.RelativeHumiditySensorFunction relativeHumiditySensorFunction;

            // When the conversion fails, the enum keeps its default value, and that default is
            // what the next line casts to a byte.
            bool converted = BusinessEnums.TryConvertToRelativeHumiditySensorFunction(configState, out relativeHumiditySensorFunction);
            // The entities for the current mode are loaded before the fit check, because the
            // determining values read below come from this object.
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)relativeHumiditySensorFunction, false, this, _functionsFile, _filter);
            // A user-defined mode is accepted without a check; any other mode, and any value that
            // cannot be converted, must fit the functions file.
            if (!converted || !relativeHumiditySensorFunction.Equals(BusinessEnums.RelativeHumiditySensorFunction.UserDefined))
            {
                string determinantValue = ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter, configState);
                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, configState, _filter, determinantValue))
                {
                    invalidValue = configState;
                    //auf "UserDefined" umschalten und Entitäten entsprechend anpassen
                    UCPTconfigState = 255;
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile, _filter);
                }
            }

            return invalidValue;
        }
        #endregion

        #region Service-Methods
        /// <summary>
        /// Methoden-Bezeichner:    Get
        /// Aufgabe:                Lesen der Daten von Technik
        /// </summary>
        /// <param name="techType"></param>
        /// <param name="initParams"></param>
        /// <param name="configData"></param>
        /// <param name="baseTechApplication"></param>
        /// <param name="baseTechSession"></param>
        /// <param name="entitiesDiscrepanciesState"></param>
        /// <returns></returns>
        public static RelativeHumiditySensorConfigurationBusiness Get(BusinessEnums.TechType techType,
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
                // A tech type other than LNS returns this instance unfilled, with every value
                // unavailable.
                RelativeHumiditySensorConfigurationBusiness relativeHumiditySensorConfigurationBusiness = new RelativeHumiditySensorConfigurationBusiness();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    relativeHumiditySensorConfigurationBusiness.FetchLNS(initParams,
                                                                         configData,
                                                                         ref baseTechApplication,
                                                                         ref baseTechSession,
                                                                         ref entitiesDiscrepanciesState,
                                                                         ref filter,
                                                                         loggedUser);
                }

                return relativeHumiditySensorConfigurationBusiness;
            }
            catch (Exception e)
            {
                // Every error is wrapped in an ValtevelException that names this method. The
                // original error is kept as the inner exception.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", e), "RelativeHumiditySensorConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Methoden-Bezeichner:    Save
        /// Aufgabe:                Aktualisieren der Daten auf der Technik
        /// </summary>
        /// <param name="techType"></param>
        /// <param name="baseTechSession"></param>
        public void Save(BusinessEnums.TechType techType, ref object baseTechSession)
        {
            // For a tech type other than LNS nothing is written and no error is raised.
            try
            {
                if (techType == BusinessEnums.TechType.LNS)
                {
                    SaveLNS(ref baseTechSession);
                }
            }
            catch (Exception e)
            {
                // Like Get, wraps any error, including those passed on by SaveLNS, with this
                // method's name.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Fehler beim Datenzugriff", e), "RelativeHumiditySensorConfigurationBusiness.Save");
            }
        }
        #endregion
        #endregion
    }
}
