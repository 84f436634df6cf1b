using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Echelon.LNS.Interop;

namespace zenneNor.Business
{
    /// <summary>
    /// Wraps a single editable value with its valid range, null values, step and access right.
    /// AdditionalValues keeps the source object the value was read from, which Changed and Save
    /// depend on.
    /// </summary>
    internal class BaseValue
    {
        #region Private Fields

        private object _value;

        private float _minValue;
        private float _maxValue;
        private float _maxValueOriginal;

        private float _nullValue;
        private List<float> _additionalNullValues = new List<float>();

        private float _step = 1;

        private BusinessEnums.DataAccess _accessPermission = BusinessEnums.DataAccess.Save;

        private ValteVelFunctionEntity _functionEntity;

        private object _additionalValues;

        #endregion Private Fields

        #region Internal Properties

        /// <summary>
        /// Wert
        /// </summary>
        internal object Value
        {
            get
            {
                return _value;
            }

            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Minimum
        /// </summary>
        internal float MinValue
        {
            get
            {
                return _minValue;
            }
        }

        /// <summary>
        /// Maximum
        /// </summary>
        internal float MaxValue
        {
            get
            {
                return _maxValue;
            }
        }

        /// <summary>
        /// NullWert
        /// </summary>
        internal float NullValue
        {
            get
            {
                return _nullValue;
            }
        }

        /// <summary>
        /// Additional NullWert
        /// </summary>
        internal List<float> AdditionalNullValues
        {
            get
            {
                return _additionalNullValues;
            }
        }

        /// <summary>
        /// Step
        /// </summary>
        internal float Step
        {
            get
            {
                return _step;
            }
        }

        /// <summary>Zugriffs Recht</summary>
        internal BusinessEnums.DataAccess AccessPermission
        {
            get
            {
                return _accessPermission;
            }
        }

        /// <summary>ValteVelFunctionEntitie</summary>
        internal ValteVelFunctionEntity FunctionEntity
        {
            get
            {
                return _functionEntity;
            }
        }

        /// <summary>Additionle werte für diverse Verarbeitungen</summary>
        internal object AdditionalValues
        {
            get
            {
                return _additionalValues;
            }

            private set
            {
                _additionalValues = value;
            }
        }

        /// <summary>Ist der Wert geändert worden</summary>
        internal bool Changed
        {
            get
            {
                // Without a source object the value counts as changed. Otherwise it is compared
                // with the value currently held by the source configuration property.
                bool result = AdditionalValues == null;

                if (!result)
                {
                    // This cast throws InvalidCastException when AdditionalValues holds a
                    // BaseLNSBitField, so Changed only works for values built from a configuration
                    // property.
                    result = !BusinessUtilities.IsEqualTo(((BaseLNSConfigurationProperty)AdditionalValues).Value, Value);
                }

                return result;
            }
        }

        #endregion Internal Properties

        #region Private Constructors

        private BaseValue(object value, float minValue, float maxValue, float nullValue, List<float> additionalNullValues, float step, BusinessEnums.DataAccess accessPermission)
        {
            _value = value;

            _minValue = minValue;
            // The original maximum is kept so that RestoreOriginalValidRange can undo
            // ChangeMaxValue. The minimum has no such copy.
            _maxValue = _maxValueOriginal = maxValue;

            _nullValue= nullValue;
            if (additionalNullValues != null)
            {
                // The entries are copied into this object's own list, so later changes to the
                // caller's list do not reach it.
                additionalNullValues.ForEach(k => AdditionalNullValues.Add(k));
            }

            _step = step;
            _accessPermission = accessPermission;
        }

        private BaseValue(BusinessEnums.DataAccess accessPermission)
        {
            _accessPermission = accessPermission;
        }

        private BaseValue(object value)
        {
            _value = value;
        }

        #endregion Private Constructors

        #region Internal Methods

        /// <summary>
        /// Implementiert den CreateSCPTnvType Auftrag: 
        /// Über die Variable configPropertyName wird der Index der ConfigProperty ermittelt
        /// und daraus ein BaseValue mit dem Zugriffsrecht des angemeldeten Benutzers erstellt.
        /// Sollte der ConfigPropertyName nicht in der Konfiguration gefunden werden, wird eine leere referenz zurückgegeben.
        /// </summary>
        /// <param name="configPropertyName">Ein DeviceProgramm in Klarschrift</param>
        /// <param name="configProperties">LNS-Objekt</param>
        /// <param name="configNodePlugIn">PlugIn-Knoten unter Config.xml</param>
        /// <returns>Ein initialisiertes BaseValue Object.</returns>
        internal static BaseValue CreateSCPTnvType(string configPropertyName, LcaConfigProperties configProperties, IEnumerable<XElement> configNodePlugIn, LoginProfile loggedUser)
        {
            BaseValue result = null;

            int configPropertyIndex = GetConfigPropertyIndex(configPropertyName, configNodePlugIn);

            // Index 0 means the name was not found or its ParameterIdx could not be read, and in
            // that case null is returned instead of a value.
            if (configPropertyIndex != 0)
            {
                result = BaseValue.Create(BaseLNSConfigurationProperty.Create(configProperties[configPropertyIndex]), loggedUser.GetDataAccessPermission(configPropertyName, configNodePlugIn));
            }

            return result;
        }

        /// <summary>Erstellt ein leeres BaseValue Object.</summary>
        /// <param name="accessPermission">Zugriffsrecht für ein Eigenschaft.</param>
        /// <returns>Ein initialisiertes BaseValue Object.</returns>
        internal static BaseValue CreateEmpty(BusinessEnums.DataAccess accessPermission)
        {
            return new BaseValue(accessPermission);
        }

        /// <summary>
        /// Ermittelt anhand des ConfigPropertyName die LNS-Konfiguration und Zuweisung für das Zugriff auf die Eigenschaft
        /// </summary>
        /// <param name="configPropertyName">ConfigPropertyName für ein LNS Objekt.</param>
        /// <param name="configProperties">LNS-Objekt</param>
        /// <param name="configNodePlugIn">PlugIn-Knoten unter Config.xml</param>
        /// <param name="resourceFileScopes">Resource-Datei</param>
        /// <returns>Ein initialisiertes BaseValue Object.</returns>
        internal static BaseValue Create(string configPropertyName, LcaConfigProperties configProperties, IEnumerable<XElement> configNodePlugIn, XElement resourceFileScopes, LoginProfile loggedUser)
        {
            BaseValue result = null;

            int configPropertyIndex = GetConfigPropertyIndex(configPropertyName, configNodePlugIn);

            if (configPropertyIndex != 0)
            {
                result = BaseValue.Create(BaseLNSConfigurationProperty.Create(configProperties[configPropertyIndex], configPropertyName, resourceFileScopes), loggedUser.GetDataAccessPermission(configPropertyName, configNodePlugIn));
            }

            return result;
        }

        /// <summary>
        /// Erstellt ein BaseValue Object anhand eines BaseLNSConfigurationProperty Object 
        /// </summary>
        /// <param name="baseClass">BaseLNSConfigurationProperty</param>
        /// <returns>Ein initialisiertes BaseValue Objekt.</returns>
        internal static BaseValue Create(BaseLNSConfigurationProperty baseClass, BusinessEnums.DataAccess dataAccess)
        {
            // The source property is kept as AdditionalValues so that Changed and Save can reach
            // it later.
            return new BaseValue(BusinessUtilities.GetValue(baseClass.Value), baseClass.MinValue, baseClass.MaxValue, baseClass.NullValue, baseClass.AdditionalNullValues, baseClass.Step, dataAccess) { AdditionalValues = baseClass };
        }

        internal static BaseValue Create(BaseLNSBitField baseClass)
        {
            return new BaseValue(baseClass.Value, baseClass.MinValue, baseClass.MaxValue, baseClass.NullValue, null, baseClass.Step, baseClass.AccessPermission) { AdditionalValues = baseClass };
        }

        /// <summary>
        /// Inizialisert von einem Element eine Ablauf-Funktion. 
        /// </summary>
        /// <param name="entityName">Name der gesuchten Ablauf-Funktion</param>
        /// <param name="functionsFile">Ablauf-Funktionen Element</param>
        /// <param name="function">Function Index</param>
        /// <param name="filter">Filter-Item</param>
        internal static BaseValue Create(string entityName, bool defaultValue, XElement functionsFile, byte function, string filter)
        {
            ValteVelFunctionEntity functionEntity = ValteVelFunctionEntity.Create(functionsFile, entityName, Convert.ToString(function), filter);

            // A non-blank DefaultValue from the function entity takes precedence over the passed
            // default. It must parse as a boolean, otherwise Convert.ToBoolean throws
            // FormatException.
            return new BaseValue(!string.IsNullOrWhiteSpace(functionEntity.DefaultValue) ? Convert.ToBoolean(functionEntity.DefaultValue) : defaultValue);
        }

        /// <summary>
        /// Prüft ob die für ein Programmbaustein gewünschte Initialisierung erfolgreich hergestellt worden ist.
        /// </summary>
        /// <param name="configProperties">LNS-Konfiguration der ConfigProperties</param>
        /// <param name="programID">Binäre Seriennummer des Geräte-Typ</param>
        /// <param name="path">Pfad der LNS-Konfiguration für die ConfigProperties</param>
        /// <param name="configNodesPlugIn">Config-Dateienliste für die PlugIns</param>
        /// <returns>Eine auf Programmbaustein-Abhängigkeit gefilterte Config-Dateienliste</returns>
        internal static IEnumerable<XElement> VerifyLNSInit(LcaConfigProperties configProperties, string programID, string path, IEnumerable<XElement> configNodesPlugIn)
        {
            if (configProperties == null)
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Es konnten keine Config Properties unter folgenden Pfad ermittelt werden: " + path), "BaseValue.VerifyLNSInit");
            }

            return VerifyLNSInit(programID, configNodesPlugIn, null);
        }

        /// <summary>
        /// Prüft ob die für ein Programmbaustein gewünschte Initialisierung erfolgreich hergestellt worden ist.
        /// </summary>
        /// <param name="programID">Binäre Seriennummer des Geräte-Typ</param>
        /// <param name="configNodesPlugIn">Config-Dateienliste für die PlugIns</param>
        /// <returns>Eine auf Programmbaustein-Abhängigkeit gefilterte Config-Dateienliste</returns>
        internal static IEnumerable<XElement> VerifyLNSInit(string programID, IEnumerable<XElement> configNodesPlugIn, Dictionary<string, string> groups = null)
        {
            IEnumerable<XElement> configNodes = null;

            if (string.IsNullOrWhiteSpace(programID))
            {
                throw ValtevelException.CreateValtevelException(new ValtevelTechException("Das ProgramID wurde für die ermittelte Config Properties nicht initialisiert."), "BaseValue.VerifyLNSInit");
            }

            // The ProgramID attribute may list several IDs, each in square brackets, and the
            // brackets stop one ID from matching inside a longer one. An element without a
            // ProgramID attribute throws NullReferenceException here.
            IEnumerable<XElement> resultCollection = configNodesPlugIn.Where(k => k.Attribute("ProgramID").Value.Contains("[" + programID + "]"));
            if (!resultCollection.Any())
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("1", true, programID));
            }

            // The child elements of every matching plug-in node are passed on to the group filter,
            // not the nodes themselves.
            configNodes = VerifyLNSGroups(resultCollection.Elements(), groups);

            return configNodes;
        }
        private static IEnumerable<XElement> VerifyLNSGroups(IEnumerable<XElement> configNodes, Dictionary<string, string> groups)
        {
            IEnumerable<XElement> resultNodes = configNodes;

            // A null group dictionary means no filtering by group. A non-null one keeps only
            // elements whose Group attribute is a key in it, and it throws when none are left.
            if (groups != null)
            {
                IEnumerable<XElement> resultCollection = configNodes.Where(k => k.Attribute("Group") != null && groups.ContainsKey(k.Attribute("Group").Value));
                if (!resultCollection.Any())
                {
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("32", true));
                }

                resultNodes = resultCollection;
            }

            return resultNodes;
        }

        /// <summary>BaseValue auf LNS schreiben.</summary>
        internal void Save(ref List<string> entitiesForWriting)
        {
            // Value is replaced with whatever the property's Save returns. Only values built from
            // a configuration property can be saved, because any other source makes the cast
            // throw.
            Value = ((BaseLNSConfigurationProperty)AdditionalValues).Save(Value, ref entitiesForWriting);
        }

        internal void Save()
        {
            // This overload throws away the list of entities collected for writing.
            List<string> entitiesForWriting = new List<string>();
            Save(ref entitiesForWriting);
        }

        /// <summary>
        /// Ermittelt anhang eines generische ProgramName den Index der ConfigProperty.
        /// </summary>
        /// <param name="configPropertyName">Generische ProgramName.</param>
        /// <param name="configNodePlugIn">PlugIn-Knoten unter Config.xml.</param>
        /// <returns>Index-Wert der ConfigProperty.</returns>
        internal static int GetConfigPropertyIndex(string configPropertyName, IEnumerable<XElement> configNodePlugIn)
        {
            int result = 0;

            // Only the first element with a matching ParameterUN is used. An element without a
            // ParameterUN attribute throws NullReferenceException.
            IEnumerable<XElement> resultCollection = configNodePlugIn.Where(k => k.Attribute("ParameterUN").Value.Equals(configPropertyName));
            if (resultCollection.Any())
            {
                // A missing or non-numeric ParameterIdx is swallowed and leaves 0, which callers
                // read as "not found".
                try
                {
                    result = Convert.ToInt32(resultCollection.First().Attribute("ParameterIdx").Value);
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Ermittelt anhang eines generische ProgramName den Index des zugeordneten NV's.
        /// </summary>
        /// <param name="configPropertyName">Generische ProgramName.</param>
        /// <param name="configNodePlugIn">PlugIn-Knoten unter Config.xml.</param>
        /// <returns>Index-Wert des NV's.</returns>
        internal static int GetConfigPropertyNVIndex(string configPropertyName, IEnumerable<XElement> configNodePlugIn)
        {
            int result = 0;

            // A name ending in "*" is matched as a prefix once every "*" has been removed. For
            // example, "Temp*" matches "TempSet" and "TempMax", and the first match in document
            // order wins.
            IEnumerable<XElement> resultCollection = configPropertyName.EndsWith("*") ? configNodePlugIn.Where(k => k.Attribute("ParameterUN").Value.StartsWith(configPropertyName.Replace("*", ""))) : configNodePlugIn.Where(k => k.Attribute("ParameterUN").Value.Equals(configPropertyName));
            if (resultCollection.Any())
            {
                try
                {
                    result = Convert.ToInt32(resultCollection.First().Attribute("NVIdx").Value);
                }
                catch
                {
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the Type attribute of the first plug-in node whose ProgramID contains
        /// "[programID]". It returns an empty string when there is no such node or the node has no
        /// Type attribute.
        /// </summary>
        internal static string GetType(IEnumerable<XElement> configNodesPlugIn, string programID)
        {
            string result = string.Empty;

            IEnumerable<XElement> resultCollection = configNodesPlugIn.Where(k => k.Attribute("ProgramID").Value.Contains("[" + programID + "]"));
            if (resultCollection.Any() && resultCollection.First().Attribute("Type") != null)
            {
                result = resultCollection.First().Attribute("Type").Value;
            }

            return result;
        }

        /// <summary>Erstellt eine Entity für eine Ablauf-Funktion und gibt bei NV-Typen deren DefaultValue wieder.</summary>
        /// <param name="functionEntities">Ablauf-Funktion Elemente</param>
        /// <param name="entityName">Name der gesuchten Ablauf-Funktion</param>
        /// <param name="initFromDefaultValue">True, übernimmt den DefaultValue der Entity</param>
        /// <returns>DefaultValue der Entity oder ein leerer String</returns>
        internal string CreateValteVelFunctionEntity(IEnumerable<XElement> functionEntities, string entityName, bool initFromDefaultValue, bool isNVType)
        {
            string result = string.Empty;

            _functionEntity = ValteVelFunctionEntity.Create(functionEntities, entityName);

            // NV types report the entity's default to the caller and leave Value unchanged. Other
            // types take the default string directly as Value.
            if (initFromDefaultValue)
            {
                if (isNVType)
                {
                    result = _functionEntity.DefaultValue;
                }
                else
                {
                    _value = _functionEntity.DefaultValue;
                }
            }

            return result;
        }

        /// <summary>
        /// Verändert den MinWert anhang der übergebenen Wert und setzt diesem zu den StartWert hinzu.
        /// </summary>
        /// <param name="value">Neuen Wert.</param>
        /// <param name="startValue">StartWert.</param>
        internal void ChangeMinValue(float value, float startValue)
        {
            // The new limit is an offset from startValue, not an absolute value. For example,
            // startValue 20 and value 5 give a minimum of 25.
            _minValue = startValue + value;
        }

        /// <summary>
        /// Verändert den MaxWert anhang der übergebenen Wert und setzt diesem zu den StartWert hinzu.
        /// </summary>
        /// <param name="value">Neuen Wert.</param>
        /// <param name="startValue">StartWert.</param>
        internal void ChangeMaxValue(float value, float startValue)
        {
            _maxValue = startValue + value;
        }

        /// <summary>Setzt dem gültiger Maximalwert auf deren Originalwert zurück.</summary>
        internal void RestoreOriginalValidRange()
        {
            // Only the maximum is restored, so a minimum changed through ChangeMinValue keeps its
            // changed value.
            _maxValue = _maxValueOriginal;
        }
     
        /// <summary>Ermittelt für die zu prüfende Wert, ob dieser im dem vorgegebenen Wert Bereich fällt.
        /// Trifft die Prüfung nicht zu, so wird die Werte-Bereichs-Schlüssel (Minimuimn-, Maximumwert) in der Liste rangeKeys wiedergegeben.
        /// Der Wert-Bereichs-Schlüssel dient dem aufrufenden Programm-Methode als Index der Werte-Bereich-Texte.
        /// Dabei wird der Wert in der BaseValue-Klasse unter der Eigenschaft Value auf dem Minimum- oder Maximumwert neu gesetzt.</summary>
        /// <param name="rangeKeys">Liste der Schlüssel für den entsprechende Meldungstext.</param>
        /// <param name="considerNullValue">True, Wert NullValue wird in die Prüfung eingebunden.</param>
        /// <returns>True, die Prüfung auf die korrekte Werte-Bereich, wurde positiv geprüft.</returns>
        internal bool CheckRange(out List<string> rangeKeys, bool considerNullValue = false)
        {
            bool result = true;
            rangeKeys = new List<string>();

            if (_value != null)
            {
                // Value must be convertible to float. A null Value passes the check without being
                // examined.
                float valueChecked = Convert.ToSingle(_value);
                bool valueCheckedForRange = true;

                // When considerNullValue is true, the main null value or any additional null value
                // is treated as valid even if it lies outside the range.
                if (considerNullValue)
                {
                    valueCheckedForRange = !valueChecked.Equals(NullValue);
                    if (valueCheckedForRange)
                    {
                        valueCheckedForRange = !AdditionalNullValues.Contains(valueChecked);
                    }
                }

                if (valueCheckedForRange)
                {
                    // A value outside the range is clamped to the limit it crossed. rangeKeys then
                    // holds min, max and that limit, so a value of 120 with a range of 0..100
                    // gives "0", "100", "100" and Value becomes 100.
                    if (valueChecked < MinValue)
                    {
                        InitRangeKeys(ref rangeKeys);
                        // The keys come from float.ToString() in the current culture, so callers
                        // looking up texts with these keys must format them the same way.
                        rangeKeys.Add(MinValue.ToString());
                        _value = MinValue;
                        result = false;
                    }
                    else if (valueChecked > MaxValue)
                    {
                        InitRangeKeys(ref rangeKeys);
                        rangeKeys.Add(MaxValue.ToString());
                        _value = MaxValue;
                        result = false;
                    }
                }
            }

            return result;
        }

        private void InitRangeKeys(ref List<string> rangeKeys)
        {
            rangeKeys.Add(MinValue.ToString());
            rangeKeys.Add(MaxValue.ToString());
        }

        #endregion Internal Methods
    }
}
