/*
 * Loads the configuration of a scene panel over an LNS session, lets callers read and change its
 * function setting and three scene numbers, checks them and writes them back. Get creates an
 * instance and, for LNS, reuses or creates the application, initialises the session, loads the
 * config-state entry and the scene-number list, and checks the configured function against the
 * functions file. Callers then work with the properties, IsValid and BrokenRules, and finally call
 * Save. Save writes the permitted entries in one transaction and collects the names written in
 * EntitiesForWriting. Exceptions in Get or Save reach the caller wrapped as Valtevel exceptions.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Collections.Specialized;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    public class ScenePanelConfigurationBusiness
    {
        /// <summary>
        /// Names filled in by the entries' Save calls; cleared at the start of each save, so it
        /// lists only the last write.
        /// </summary>
        private List<string> _entitiesForWriting = new List<string>();

        /// <summary>
        /// Scene-number list from which the three single entries below are taken. SaveLNSEntities
        /// uses it directly, so saving relies on FetchLNS having created it.
        /// </summary>
        private BaseLNSValueListe _UCPTsceneNmbr_BVL;
        private BaseValue _UCPTconfigState_BV = null;
        /// <summary>
        /// Function text that CheckValteVelFunction found not to fit; empty when it fits or once
        /// CheckRules has reported it.
        /// </summary>
        private string _invalidValue_UCPTconfigState = string.Empty;
		/// <summary>
		/// Functions file, File4 of the config data, used when checking and applying the panel
		/// function.
		/// </summary>
		private XElement _functionsFile;
        /// <summary>
        /// Program ID from FetchLNS, passed as the filter to every function-file lookup.
        /// </summary>
        private string _filter = string.Empty;

        /// <summary>
        /// Items 0, 1 and 2 of the list, or null where ItemIsNotNull reports no item; the value,
        /// range and permission accessors fall back to defaults when their field is null.
        /// </summary>
        private BaseValue _UCPTsceneNmbr_1_BV = null;
        private BaseValue _UCPTsceneNmbr_2_BV = null;
        private BaseValue _UCPTsceneNmbr_3_BV = null;

        // Konstruktoren

        public ScenePanelConfigurationBusiness()
        {
        }

        // LNS

        private void FetchLNS(
            NameValueCollection initParams, ConfigData configData,
            ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
            ref string programID, LoginProfile loggedUser)
        {
            XElement resourceFile = configData.File1;
            XElement resourceFileScopes = configData.File2;
            _functionsFile = configData.File4;

            // An existing application is reused; only a null one is created from the init
            // parameters and handed back through the ref.
            if (baseTechApplication == null)
            {
                baseTechApplication = BaseLNSApplication.Create(initParams);
            }
            // Init receives the session by ref, so the caller ends up holding the session used
            // here.
            BaseLNSSession.Init(((BaseLNSApplication)baseTechApplication).Networks, initParams,
                28, ref baseTechSession);
            // Get passes its own filter argument as programID, so whatever value
            // GetConfigProperties leaves in it reaches Get's caller, as does the discrepancy
            // state.
            LcaConfigProperties configProperties = ((BaseLNSSession)baseTechSession).GetConfigProperties(
                configData.SecureMode, ref entitiesDiscrepanciesState, ref programID);
            System.Collections.Generic.IEnumerable<XElement> configNodePlugIn =
                BaseValue.VerifyLNSInit(configProperties, programID, ((BaseLNSSession)baseTechSession).Path, resourceFile.Elements());
            _UCPTconfigState_BV = BaseValue.Create(
                "UCPTconfigState", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);
            _UCPTsceneNmbr_BVL = BaseLNSValueListe.Create(
                "UCPTsceneNmbr", configProperties, configNodePlugIn, resourceFileScopes, loggedUser);

            // ItemIsNotNull guards each index, so a short or partly empty list leaves the matching
            // field null instead of failing.
            _UCPTsceneNmbr_1_BV = _UCPTsceneNmbr_BVL.ItemIsNotNull(0) ? _UCPTsceneNmbr_BVL[0] : null;
            _UCPTsceneNmbr_2_BV = _UCPTsceneNmbr_BVL.ItemIsNotNull(1) ? _UCPTsceneNmbr_BVL[1] : null;
            _UCPTsceneNmbr_3_BV = _UCPTsceneNmbr_BVL.ItemIsNotNull(2) ? _UCPTsceneNmbr_BVL[2] : null;

            // The program ID is kept as the filter for function-file lookups. It must be set
            // before CheckValteVelFunction runs.
            _filter = programID;
            // Without a config-state entry no function check runs, and the invalid value stays
            // empty.
            if (_UCPTconfigState_BV != null)
            {
                // Checked at load time, so a function that does not fit is already set to 255
                // before the caller reads any property.
                _invalidValue_UCPTconfigState = CheckValteVelFunction();
            }
        }

        /// <summary>
        /// Writes through SaveLNSEntities in one LNS transaction. A COM error classed as
        /// device-not-updated is cancelled and swallowed, so Save returns normally; any other error
        /// cancels the transaction and is rethrown.
        /// </summary>
        private void SaveLNS(ref object baseTechSession)
        {
            try
            {
                ((BaseLNSSession)baseTechSession).System.StartTransaction();

                SaveLNSEntities();

                ((BaseLNSSession)baseTechSession).System.CommitTransaction();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                // Wenn in einer Gruppe von Geräten ein Gerät offline ist, kommt es zu einer Fehlermeldung, wenn
                // mehrere dieser bearbeitet werden. Werden jedoch die einzelnen Geräten bearbeitet, die online sind,
                // kommt es zu keiner Fehlermeldung.
                if (!BaseLNSErrors.IsDeviceNotUpdatedError(e.ErrorCode))
                {
                    throw e;
                }
            }
            catch
            {
                ((BaseLNSSession)baseTechSession).System.CancelTransaction();
                throw;
            }
        }

        /// <summary>
        /// Each entry is written only when its access permission is Save. The config-state
        /// permission reads None for a missing entry, so that test also covers null. The scene
        /// numbers are written as one list, not through the three single entries.
        /// </summary>
        private void SaveLNSEntities()
        {
            _entitiesForWriting.Clear();
            if (UCPTconfigState_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTconfigState_BV.Save(ref _entitiesForWriting);
            }
            if (_UCPTsceneNmbr_BVL.AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                _UCPTsceneNmbr_BVL.Save(ref _entitiesForWriting);
            }
        }

        /// <summary>
        /// Read after Save to see what the last save wrote; the list is cleared at the start of
        /// every save.
        /// </summary>
        public List<string> EntitiesForWriting
        {
            get { return _entitiesForWriting; }
        }

        // Eigenschaften

        [ValteVel(Import=true)]
        public byte UCPTconfigState
        {
            get
            {
                // 255 is returned when there is no config-state entry, the same value
                // CheckValteVelFunction assigns for user-defined.
                byte configVal = 255;
                if (_UCPTconfigState_BV != null)
                {
                    // The entry holds the function as text; ToScenePanelFunction maps that text to
                    // the byte returned here.
                    configVal = BusinessEnums.ToScenePanelFunction(Convert.ToString(_UCPTconfigState_BV.Value));
                }
                return configVal;
            }
            set
            {
                if (_UCPTconfigState_BV != null)
                {
                    // The byte is stored as given; later reads map the stored value through
                    // ToScenePanelFunction again.
                    _UCPTconfigState_BV.Value = value;
                }
            }
        }

        public bool UCPTconfigState_IsAvailable
        {
            get { return _UCPTconfigState_BV != null; }
        }

        /// <summary>
        /// None for a missing entry, which makes SaveLNSEntities skip it.
        /// </summary>
        public BusinessEnums.DataAccess UCPTconfigState_AccessPermission
        {
            get
            {
                if (_UCPTconfigState_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPTconfigState_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Scene number 1 as a byte: 0 when the entry is missing, and setting it then does nothing.
        /// Convert.ToByte throws for stored numbers outside 0 to 255.
        /// </summary>
        [ValteVel(Import=true)]
        public byte UCPTsceneNmbr_1
        {
            get
            {
                if (_UCPTsceneNmbr_1_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_1_BV.Value);
                }
            }
            set
            {
                if (_UCPTsceneNmbr_1_BV != null)
                {
                    _UCPTsceneNmbr_1_BV.Value = value;
                }
            }
        }

        public bool UCPTsceneNmbr_1_IsAvailable
        {
            get { return _UCPTsceneNmbr_1_BV != null; }
        }

        /// <summary>
        /// This and the next two properties read the entry's bounds and null value as bytes, each 0
        /// when the entry is missing.
        /// </summary>
        public byte UCPTsceneNmbr_1_MinValue
        {
            get
            {
                if (_UCPTsceneNmbr_1_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_1_BV.MinValue);
                }
            }
        }

        public byte UCPTsceneNmbr_1_MaxValue
        {
            get
            {
                if (_UCPTsceneNmbr_1_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_1_BV.MaxValue);
                }
            }
        }

        public byte UCPTsceneNmbr_1_NullValue
        {
            get
            {
                if (_UCPTsceneNmbr_1_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_1_BV.NullValue);
                }
            }
        }

        /// <summary>
        /// Falls back to 1, not 0, when the entry is missing.
        /// </summary>
        public byte UCPTsceneNmbr_1_Step
        {
            get
            {
                if (_UCPTsceneNmbr_1_BV == null)
                {
                    return Convert.ToByte(1);
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_1_BV.Step);
                }
            }
        }

        /// <summary>
        /// None when the entry is missing.
        /// </summary>
        public BusinessEnums.DataAccess UCPTsceneNmbr_1_AccessPermission
        {
            get
            {
                if (_UCPTsceneNmbr_1_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPTsceneNmbr_1_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Has no fallback: the entry must exist, so check UCPTsceneNmbr_1_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTsceneNmbr_1_FunctionEntity
        {
            get { return _UCPTsceneNmbr_1_BV.FunctionEntity; }
        }

        /// <summary>
        /// Scene number 2 follows the same pattern as scene 1, using item 1 of the list.
        /// </summary>
        [ValteVel(Import=true)]
        public byte UCPTsceneNmbr_2
        {
            get
            {
                if (_UCPTsceneNmbr_2_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_2_BV.Value);
                }
            }
            set
            {
                if (_UCPTsceneNmbr_2_BV != null)
                {
                    _UCPTsceneNmbr_2_BV.Value = value;
                }
            }
        }

        public bool UCPTsceneNmbr_2_IsAvailable
        {
            get { return _UCPTsceneNmbr_2_BV != null; }
        }

        public byte UCPTsceneNmbr_2_MinValue
        {
            get
            {
                if (_UCPTsceneNmbr_2_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_2_BV.MinValue);
                }
            }
        }

        public byte UCPTsceneNmbr_2_MaxValue
        {
            get
            {
                if (_UCPTsceneNmbr_2_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_2_BV.MaxValue);
                }
            }
        }

        public byte UCPTsceneNmbr_2_NullValue
        {
            get
            {
                if (_UCPTsceneNmbr_2_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_2_BV.NullValue);
                }
            }
        }

        public byte UCPTsceneNmbr_2_Step
        {
            get
            {
                if (_UCPTsceneNmbr_2_BV == null)
                {
                    return Convert.ToByte(1);
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_2_BV.Step);
                }
            }
        }

        public BusinessEnums.DataAccess UCPTsceneNmbr_2_AccessPermission
        {
            get
            {
                if (_UCPTsceneNmbr_2_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPTsceneNmbr_2_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Needs the entry for scene 2; check UCPTsceneNmbr_2_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTsceneNmbr_2_FunctionEntity
        {
            get { return _UCPTsceneNmbr_2_BV.FunctionEntity; }
        }

        /// <summary>
        /// Scene number 3 follows the same pattern, using item 2 of the list.
        /// </summary>
        [ValteVel(Import=true)]
        public byte UCPTsceneNmbr_3
        {
            get
            {
                if (_UCPTsceneNmbr_3_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_3_BV.Value);
                }
            }
            set
            {
                if (_UCPTsceneNmbr_3_BV != null)
                {
                    _UCPTsceneNmbr_3_BV.Value = value;
                }
            }
        }

        public bool UCPTsceneNmbr_3_IsAvailable
        {
            get { return _UCPTsceneNmbr_3_BV != null; }
        }

        public byte UCPTsceneNmbr_3_MinValue
        {
            get
            {
                if (_UCPTsceneNmbr_3_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_3_BV.MinValue);
                }
            }
        }

        public byte UCPTsceneNmbr_3_MaxValue
        {
            get
            {
                if (_UCPTsceneNmbr_3_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_3_BV.MaxValue);
                }
            }
        }

        public byte UCPTsceneNmbr_3_NullValue
        {
            get
            {
                if (_UCPTsceneNmbr_3_BV == null)
                {
                    return 0;
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_3_BV.NullValue);
                }
            }
        }

        public byte UCPTsceneNmbr_3_Step
        {
            get
            {
                if (_UCPTsceneNmbr_3_BV == null)
                {
                    return Convert.ToByte(1);
                }
                else
                {
                    return Convert.ToByte(_UCPTsceneNmbr_3_BV.Step);
                }
            }
        }

        public BusinessEnums.DataAccess UCPTsceneNmbr_3_AccessPermission
        {
            get
            {
                if (_UCPTsceneNmbr_3_BV == null)
                {
                    return BusinessEnums.DataAccess.None;
                }
                else
                {
                    return _UCPTsceneNmbr_3_BV.AccessPermission;
                }
            }
        }

        /// <summary>
        /// Needs the entry for scene 3; check UCPTsceneNmbr_3_IsAvailable first.
        /// </summary>
        public ValteVelFunctionEntity UCPTsceneNmbr_3_FunctionEntity
        {
            get { return _UCPTsceneNmbr_3_BV.FunctionEntity; }
        }

        // Validierung

        public bool IsValid
        {
            // Every read reruns CheckRules, which replaces BrokenRules and can also reset the
            // config state to 255.
            get { return CheckRules(); }
        }

        private List<string> _brokenRules = new List<string>();
        /// <summary>
        /// Messages from the last CheckRules run. The list is replaced, not cleared, so a reference
        /// taken earlier keeps the older messages.
        /// </summary>
        public List<string> BrokenRules
        {
            get { return _brokenRules; }
        }

        /// <summary>
        /// Collects messages for the config state and for each present scene number. It keeps going
        /// after a failure, so all problems are reported together, and each rejected scene adds two
        /// messages.
        /// </summary>
        private bool CheckRules()
        {
            bool isValid = true;
            _brokenRules = new List<string>();

            // UCPTconfigState
            if (_UCPTconfigState_BV != null)
            {
                // If the load-time check found nothing, or its result was already reported, the
                // function is checked again against the current config state.
                if (string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _invalidValue_UCPTconfigState = CheckValteVelFunction();
                }
                if (!string.IsNullOrWhiteSpace(_invalidValue_UCPTconfigState))
                {
                    _brokenRules.Add(/*Die eingestellte Funktion '{0}' des Bedienkreuzes ist ungültig.*/
                        LanguageKeys.FormatMessageKey("52", true, _invalidValue_UCPTconfigState));
                    // Cleared after reporting, so the next run reports the invalid function only
                    // if a fresh check finds it again.
                    _invalidValue_UCPTconfigState = string.Empty;
                    isValid = false;
                }
            }

            // UCPTsceneNmbr_1
            if (_UCPTsceneNmbr_1_BV != null)
            {
                System.Collections.Generic.List<string> ranges;
                // Read before CheckRange so that the message quotes the value that was checked.
                object invalidValue = _UCPTsceneNmbr_1_BV.Value;
                if (!_UCPTsceneNmbr_1_BV.CheckRange(out ranges, true))
                {
                    // Key 1 gets the scene number and the rejected value; key 2 gets the allowed
                    // ranges.
                    _brokenRules.Add(/*Der Wert '{0}' ist für die Szene {1} ungültig.*/
                        LanguageKeys.FormatMessageKey("1", false, "1", Convert.ToString(invalidValue)));
                    _brokenRules.Add(/*Erlaubt sind {1}*/LanguageKeys.FormatMessageKey("2", true, ranges));
                    isValid = false;
                }
            }

            // UCPTsceneNmbr_2
            if (_UCPTsceneNmbr_2_BV != null)
            {
                System.Collections.Generic.List<string> ranges;
                object invalidValue = _UCPTsceneNmbr_2_BV.Value;
                if (!_UCPTsceneNmbr_2_BV.CheckRange(out ranges, true))
                {
                    _brokenRules.Add(/*Der Wert '{0}' ist für die Szene {1} ungültig.*/
                        LanguageKeys.FormatMessageKey("1", false, "2", Convert.ToString(invalidValue)));
                    _brokenRules.Add(/*Erlaubt sind {1}*/LanguageKeys.FormatMessageKey("2", true, ranges));
                    isValid = false;
                }
            }

            // UCPTsceneNmbr_3
            if (_UCPTsceneNmbr_3_BV != null)
            {
                System.Collections.Generic.List<string> ranges;
                object invalidValue = _UCPTsceneNmbr_3_BV.Value;
                if (!_UCPTsceneNmbr_3_BV.CheckRange(out ranges, true))
                {
                    _brokenRules.Add(/*Der Wert '{0}' ist für die Szene {1} ungültig.*/
                        LanguageKeys.FormatMessageKey("1", false, "3", Convert.ToString(invalidValue)));
                    _brokenRules.Add(/*Erlaubt sind {1}*/LanguageKeys.FormatMessageKey("2", true, ranges));
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Reads the config-state text, tries to convert it to a panel function and fetches the
        /// function entities for it. Unless it converted to UserDefined, the determining entity is
        /// looked up and FunctionFits decides whether the function matches the functions file. If
        /// it does not, the text is returned as invalid, the state is set to 255 and the entities
        /// are fetched again. Otherwise an empty string is returned. Requires _UCPTconfigState_BV,
        /// _functionsFile and _filter to be set.
        /// </summary>
        private string CheckValteVelFunction()
        {
            // UCPTsceneNmbr-Attribute ggf. leeren

            string invalidValue = string.Empty;

            string scenePanelFunctionString = Convert.ToString(_UCPTconfigState_BV.Value);

            BusinessEnums.ScenePanelFunction scenePanelFunction;
            bool convertToScenePanelFunctionIsOk = BusinessEnums.TryConvertToScenePanelFunction(scenePanelFunctionString,
                out scenePanelFunction);
            ValteVelFunctionEntity.FetchValteVelFunctionEntities((byte)scenePanelFunction, false, this,
                _functionsFile, _filter);
            // Text that does not convert is treated like a predefined function and checked as
            // well.
            if (!convertToScenePanelFunctionIsOk || !scenePanelFunction.Equals(
                BusinessEnums.ScenePanelFunction.UserDefined))
            {
                string entityName =
                    ValteVelFunctionEntity.GetValteVelFunctionDeterminativeValues(this, _functionsFile, _filter,
                    scenePanelFunctionString);

                if (!ValteVelFunctionEntity.FunctionFits(_functionsFile, scenePanelFunctionString, _filter,
                        entityName))
                {
                    invalidValue = scenePanelFunctionString;
                    // The second fetch below uses the getter, which maps the stored 255 back
                    // through ToScenePanelFunction.
                    UCPTconfigState = 255; // = Benutzerdefiniert
                    // Alle anderen UCPTsceneNmbr-Attribute ebenfalls leeren
                    ValteVelFunctionEntity.FetchValteVelFunctionEntities(UCPTconfigState, false, this, _functionsFile,
                        _filter);
                }
            }

            return invalidValue;
        }

        // Business-Funktion

        public static ScenePanelConfigurationBusiness Get(BusinessEnums.TechType techType,
            NameValueCollection initParams, ConfigData configData,
            ref object baseTechApplication, ref object baseTechSession, ref EntitiesDiscrepanciesState entitiesDiscrepanciesState,
            ref string filter, LoginProfile loggedUser)
        {
            try
            {
                // A new instance on each call; for any techType other than LNS nothing is loaded,
                // and the accessors that have fallbacks report them.
                ScenePanelConfigurationBusiness business = new ScenePanelConfigurationBusiness();
                if (techType == BusinessEnums.TechType.LNS)
                {
                    // The ref arguments hand the application, session, discrepancy state and
                    // filter back to the caller, who passes the session on to Save.
                    business.FetchLNS(initParams, configData, ref baseTechApplication, ref baseTechSession,
                        ref entitiesDiscrepanciesState, ref filter, loggedUser);
                }
                return business;
            }
            catch (Exception exc)
            {
                // The method name goes into the Valtevel exception along with the original error.
                throw ValtevelException.CreateValtevelException(new ValtevelTechException(
                    "Fehler beim Datenzugriff", exc),
                    "ScenePanelConfigurationBusiness.Get");
            }
        }

        /// <summary>
        /// Writes only for LNS; other techType values do nothing. Pass the session that Get
        /// returned through its ref argument.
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
            catch (Exception exc)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException(
                    "Fehler beim Datenzugriff", exc),
                    "ScenePanelConfigurationBusiness.Save");
            }
        }
    }
}
