/*
 * Reads per-entity function settings from a functions XML element. Its children are program
 * sections with a ProgramID such as "[x]", which hold function elements with a Function attribute,
 * which in turn hold entity elements. Each lookup uses every section whose ProgramID contains
 * "[filter]", or the "[*]" section when none does. It takes the entities of the requested function
 * and, when that function sets UseGeneralFunction, appends entities of the "*" function keyed by
 * EntityName. An instance holds one entity's default, allowed values and access. Static helpers
 * map System to Function and back, compare stored values with Fixed defaults, and feed entities
 * into a business object's private "_Name_BV" BaseValue fields by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace zenneNor.Business
{
    public class ValteVelFunctionEntity
    {
        /// <summary>
        /// Stays null unless the matched entity carries an AllowedValues attribute.
        /// </summary>
        private List<String> _allowedValues;
        /// <summary>
        /// Left at the enum's default value when no entity matched in Create.
        /// </summary>
        private BusinessEnums.ValteVelFunctionAccess _access;

        string _defaultValue = String.Empty;
        internal string DefaultValue
        {
            get
            {
                return _defaultValue;
            }
        }
        public List<String> AllowedValues
        {
            get
            {
                return _allowedValues;
            }
        }
        public bool AccessEnabled
        {
            get
            {
                // Fixed is both the only access that disables editing here and the only one
                // IsFunctionDeterminative accepts.
                return !this._access.Equals(BusinessEnums.ValteVelFunctionAccess.Fixed);
            }
        }

        private ValteVelFunctionEntity()
        {
        }

        internal static ValteVelFunctionEntity Create(XElement functionsFile, string entityName, string function,
            string filter)
        {
            // A null file gives null entities, which the overload below turns into an empty
            // instance.
            IEnumerable<XElement> functionEntities = GetFunctionEntitiesFromFile(functionsFile, Convert.ToString(function), filter);
            return Create(functionEntities, entityName);
        }

        /// <summary>
        /// When no entity matches, DefaultValue is empty, AllowedValues is null and access keeps
        /// its default. When several share the name, the first one wins, and it must carry
        /// DefaultValue and Access attributes.
        /// </summary>
        internal static ValteVelFunctionEntity Create(IEnumerable<XElement> functionEntities, string entityName)
        {
            var valteVelFunctionEntity = new ValteVelFunctionEntity();

            if (null != functionEntities && functionEntities.Any())
            {
                // Every element in the set needs an EntityName attribute, since the filter reads
                // it unconditionally.
                var programFunctionEntities = functionEntities.Where(k => k.Attribute("EntityName").Value.Equals(entityName));
                if (programFunctionEntities.Any())
                {
                    valteVelFunctionEntity._defaultValue = programFunctionEntities.First().Attribute("DefaultValue").Value.FormatToCurrentCulture();

                    if (programFunctionEntities.First().Attribute("AllowedValues") != null)
                    {
                        valteVelFunctionEntity._allowedValues = programFunctionEntities.First().Attribute("AllowedValues").Value.ConvertDelimiterSeparatedValuesToList(';');
                    }

                    valteVelFunctionEntity._access = programFunctionEntities.First().Attribute("Access").Value.ToValteVelFunctionAccess();
                }
            }
            return valteVelFunctionEntity;
        }

        /// <summary>
        /// Returns null when the file is null or no section matches, and an empty sequence when a
        /// section exists but has no such function. The result is a lazy query that is evaluated
        /// again each time it is enumerated.
        /// </summary>
        static IEnumerable<XElement> GetFunctionEntitiesFromFile(XElement functionsFile, string function, string filter)
        {
            IEnumerable<XElement> functionEntities = null;

            if (null != functionsFile)
            {
                // Retrieve the program id section
                var programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + filter + "]"));
                // The "[*]" section is used only when no section contains "[filter]"; if several
                // sections match, their functions are searched together.
                if (!programIdSection.Any())
                {
                    programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Equals("[*]"));
                }

                if (programIdSection.Any())
                {
                    // The second Elements() steps from the matching function elements down to
                    // their entity elements.
                    functionEntities = programIdSection.Elements().Where(k => k.Attribute("Function").Value.Equals(function)).Elements();

                    var generalFunctionEntities = GetGeneralFunctionEntities(programIdSection, function);
                    if (generalFunctionEntities != null)
                    {
                        // General entities are keyed by EntityName against the function's own
                        // before Union appends them, so the function's own entities come first in
                        // the result.
                        generalFunctionEntities = generalFunctionEntities.Except(functionEntities, k1 => k1.Attribute("EntityName").Value, k2 => k2.Attribute("EntityName").Value, null);
                        functionEntities = functionEntities.Union(generalFunctionEntities);
                    }
                }
            }
            return functionEntities;
        }

        /// <summary>
        /// Same lookup as GetFunctionEntitiesFromFile, except that the function is the Function
        /// attribute of the first function element in the matching sections.
        /// </summary>
        static IEnumerable<XElement> GetFirstFunctionEntitiesFromFile(XElement functionsFile, string filter)
        {
            IEnumerable<XElement> functionEntities = null;

            if (null != functionsFile)
            {
                // Retrieve the program id section
                var programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + filter + "]"));
                if (!programIdSection.Any())
                {
                    programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Equals("[*]"));
                }

                if (programIdSection.Any())
                {
                    // First() throws when the matched sections contain no function elements.
                    string function = programIdSection.Elements().First().Attribute("Function").Value;
                    functionEntities = programIdSection.Elements().Where(k => k.Attribute("Function").Value.Equals(function)).Elements();

                    var generalFunctionEntities = GetGeneralFunctionEntities(programIdSection, function);
                    if (generalFunctionEntities != null)
                    {
                        generalFunctionEntities = generalFunctionEntities.Except(functionEntities, k1 => k1.Attribute("EntityName").Value, k2 => k2.Attribute("EntityName").Value, null);
                        functionEntities = functionEntities.Union(generalFunctionEntities);
                    }
                }
            }
            return functionEntities;
        }

        /// <summary>
        /// Returns the entities under the "*" function only when some element of the requested
        /// function has UseGeneralFunction set true and a "*" function exists; otherwise it returns
        /// null.
        /// </summary>
        private static IEnumerable<XElement> GetGeneralFunctionEntities(IEnumerable<XElement> programIdSection, string function)
        {
            IEnumerable<XElement> generalFunctionEntities = null;

            if (programIdSection.Elements().Where(k => k.Attribute("Function").Value.Equals(function) && BusinessUtilities.IsBooleanTrue(k.Attribute("UseGeneralFunction"))).Any())
            {
                programIdSection = programIdSection.Elements().Where(k => k.Attribute("Function").Value.Equals("*"));
                if (programIdSection.Any())
                {
                    generalFunctionEntities = programIdSection.Elements();
                }
            }
            return generalFunctionEntities;
        }

        /// <summary>
        /// Yields the Function of the first function element whose System equals the given value,
        /// and an empty string when the file, section or match is missing. Elements without a
        /// System attribute are skipped.
        /// </summary>
        internal static string ConvertSystemToFunctionFromFile(XElement functionsFile, string filter, string system)
        {
            string function = System.String.Empty;

            if (null != functionsFile)
            {
                // Retrieve the program id section
                var programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + filter + "]"));
                if (!programIdSection.Any())
                {
                    programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Equals("[*]"));
                }

                if (programIdSection.Any())
                {
                    programIdSection = programIdSection.Elements().Where(k => k.Attribute("System") != null && k.Attribute("System").Value.Equals(system));
                    if (programIdSection.Any())
                    {
                        function = programIdSection.First().Attribute("Function").Value;
                    }
                }
            }
            return function;
        }

        /// <summary>
        /// The matching function element must carry a System attribute; without a file, section or
        /// match the result starts empty.
        /// </summary>
        internal static string ConvertFunctionToSystemFromFile(XElement functionsFile, string filter, string function)
        {
            string system = System.String.Empty;

            if (null != functionsFile)
            {
                // Retrieve the program id section
                var programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + filter + "]"));
                if (!programIdSection.Any())
                {
                    programIdSection = functionsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Equals("[*]"));
                }

                if (programIdSection.Any())
                {
                    programIdSection = programIdSection.Elements().Where(k => k.Attribute("Function").Value.Equals(function));
                    if (programIdSection.Any())
                    {
                        system = programIdSection.First().Attribute("System").Value;
                    }
                }
            }

            // Function 255 without a mapped system gets the default system
            if (String.IsNullOrWhiteSpace(system) && function.Equals("255"))
            {
                system = "255;255;255;255";
            }
            return system;
        }

        /// <summary>
        /// Joins the DefaultValue of each Fixed entity, in file order, into one string and compares
        /// it exactly with sourceFunctionValues, so the source must list the same values in the
        /// same order. With no entities it returns false without logging.
        /// </summary>
        internal static Boolean FunctionFits(XElement functionsFile, string function, string filter, string sourceFunctionValues)
        {
            Boolean functionFits = false;

            IEnumerable<XElement> functionEntities = GetFunctionEntitiesFromFile(functionsFile, function, filter);
            if (functionEntities != null && functionEntities.Any())
            {
                string functionValues = String.Empty;

                // Select only determinative values
                functionEntities = functionEntities.Where(k => IsFunctionDeterminative(k.Attribute("Access").Value.ToString()));

                foreach (var functionEntity in functionEntities)
                {
                    BusinessUtilities.AddValueToCommaSeparatedValues(functionEntity.Attribute("DefaultValue").Value.FormatToCurrentCulture(), ref functionValues);
                }

                functionFits = sourceFunctionValues.Equals(functionValues);
                if (!functionFits)
                {
                    ValtevelLogger.LogWarning("Die Werte aus der Datenbank unterscheiden sich von den Standardwerten der e.control Funktion (" + function + ")." + Environment.NewLine + "-------------------------------------------------------------------------------------" + Environment.NewLine + Environment.NewLine + "Datenbankwerte = " + sourceFunctionValues + Environment.NewLine + Environment.NewLine + "e.control Funktion Werte = " + functionValues);
                }
            }
            return functionFits;
        }

        /// <summary>
        /// For each entity, the business object's private field "_" + EntityName + "_BV" is read
        /// and asked to apply the entity; only IsNVType entities are returned, keyed by name. A
        /// null file gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> FetchValteVelFunctionEntities(byte function, Boolean bindDefaultValue, object businessObject, XElement functionsFile, string filter)
        {
            Dictionary<string, string> deviceConfigurationData = new Dictionary<string, string>();

            IEnumerable<XElement> functionEntities = GetFunctionEntitiesFromFile(functionsFile, Convert.ToString(function), filter);
            if (null != functionEntities)
            {
                if (bindDefaultValue)
                {
                    // For example, function 255 with bindDefaultValue true continues with false,
                    // so defaults are not bound for that function.
                    bindDefaultValue = !function.Equals((byte)255);
                }

                bool isNVType = false;
                string entityName;
                string entityValue;

                // If the function has no entities, the first function of the section is used
                // instead, and that set is passed to the BaseValue.
                IEnumerable<XElement> functionEntitiesUsed = functionEntities.Any() ? functionEntities : GetFirstFunctionEntitiesFromFile(functionsFile, filter);

                foreach (var functionEntity in functionEntitiesUsed)
                {
                    try
                    {
                        entityName = functionEntity.Attribute("EntityName").Value;
                        isNVType = BusinessUtilities.IsBooleanTrue(functionEntity.Attribute("IsNVType"));

                        // For EntityName "Mode" this reads the field "_Mode_BV". A missing field,
                        // a duplicate key in Add or any other error is swallowed, so that entity
                        // is skipped and the loop goes on.
                        BaseValue baseValue = (BaseValue)businessObject.GetType().GetField("_" + entityName + "_BV", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(businessObject);
                        entityValue = baseValue.CreateValteVelFunctionEntity(functionEntitiesUsed, entityName, bindDefaultValue, isNVType);

                        if (isNVType)
                        {
                            deviceConfigurationData.Add(entityName, entityValue);
                        }
                    }
                    catch { }
                }
            }
            return deviceConfigurationData;
        }

        /// <summary>
        /// Joins the business object's current property values for its determinative entities, in
        /// the entity order of the file. A blank function falls back to the first function of the
        /// section, as in the lookup used by FunctionFits.
        /// </summary>
        internal static string GetValteVelFunctionDeterminativeValues(object businessObject, XElement functionsFile, string filter, string function)
        {
            string functionValues = String.Empty;

            IEnumerable<XElement> functionEntities = String.IsNullOrWhiteSpace(function) == true ? GetFirstFunctionEntitiesFromFile(functionsFile, filter) : GetFunctionEntitiesFromFile(functionsFile, function, filter);
            foreach (var functionEntity in functionEntities)
            {
                try
                {
                    string entityName = functionEntity.Attribute("EntityName").Value;

                    BaseValue baseValue = (BaseValue)businessObject.GetType().GetField("_" + entityName + "_BV", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(businessObject);
                    // Uses the access stored on the BaseValue's FunctionEntity, not the Access
                    // attribute of the XML element.
                    if (baseValue.FunctionEntity.IsFunctionDeterminative())
                    {
                        BusinessUtilities.AddValueToCommaSeparatedValues(businessObject.GetType().GetProperty(entityName).GetValue(businessObject, null).ToString(), ref functionValues);
                    }
                }
                catch { }
            }
            return functionValues;
        }

        internal Boolean IsFunctionDeterminative()
        {
            return IsFunctionDeterminative(this._access);
        }

        static Boolean IsFunctionDeterminative(BusinessEnums.ValteVelFunctionAccess access)
        {
            return access.Equals(BusinessEnums.ValteVelFunctionAccess.Fixed);
        }

        /// <summary>
        /// Parses the XML Access text with ToValteVelFunctionAccess and then applies the same Fixed
        /// test as the enum overload.
        /// </summary>
        static Boolean IsFunctionDeterminative(string access)
        {
            return IsFunctionDeterminative(access.ToValteVelFunctionAccess());
        }
    }
}
