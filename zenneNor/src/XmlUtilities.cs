/*
 * Moves parameter values between plug-in business objects and downloadable XML files. Export
 * builds a root Node tagged with the plug-in name and current filter. It fills that Node with
 * ParameterUN/Value children, either by reflection over ValteVel-marked properties or from the
 * whole device, and sends the result as a file named after the device and day. Import first checks
 * an upload against the session's plug-in type and filter in GetImportedParams, then
 * ImportXMLValues writes the returned entries back, NV-type properties before plain ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.Linq;

using zenneNor.Business;

namespace zenneNor
{
    public static class XmlUtilities
    {
        /// <summary>
        /// The EntireDevice attribute is added only for whole-device exports, as the lowercase text
        /// "true", which is exactly the text GetImportedParams compares against.
        /// </summary>
        private static XElement CreateRootNode(string plugInName, string programID, bool entireDevice)
        {
            if (entireDevice)
            {
                return new XElement("Node", new XAttribute("PlugInName", plugInName),
                                            new XAttribute("ProgramID", programID),
                                            new XAttribute("EntireDevice", true.ToString().ToLower()));
            }
            else
            {
                return new XElement("Node", new XAttribute("PlugInName", plugInName),
                                            new XAttribute("ProgramID", programID));
            }
        }

        private static XElement CreateNode(string parameterUN, string value)
        {
            return new XElement("Node", new XAttribute("ParameterUN", parameterUN),
                                        new XAttribute("Value", value));
        }

        /// <summary>
        /// Wraps the filled Node in a root element, names the file and streams it as text through
        /// WebUtilities.DownloadFile.
        /// </summary>
        private static void ExportXML(HttpResponse response, XElement root, string plugInName, bool entireDevice)
        {
            // DeviceInfo.Get takes the session object by ref, so it is read into a local first and
            // written back afterwards, leaving in the session whatever Get left in the argument.
            object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            DeviceInfo deviceInfo = DeviceInfo.Get(EnvironmentHelper.Session.CurrentTechType, ref currentBaseTechSession, EnvironmentHelper.Session.CurrentFilter, false, null, null);
            EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;

            XDocument xml = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                new XElement("root", root));

            // For plug-in X on device D1, a whole-device export is named X__D1__ALL__ followed by
            // the server's local date as yyyyMMdd and .xml; single-object exports drop the ALL__
            // part.
            plugInName = plugInName + "__" + deviceInfo.DeviceName + "__" + (entireDevice ? "ALL__" : string.Empty) + DateTime.Now.ToString("yyyyMMdd") + ".xml";

            WebUtilities.DownloadFile(response, Enums.HttpContentType.Text, plugInName, XmlUtilities.ConvertXMLtoString(xml));
        }

        /// <summary>
        /// The encoding starts as UTF-8 without a byte order mark and is replaced by the declared
        /// encoding only when that differs from utf-8; the saved bytes are then decoded with it
        /// into the returned string.
        /// </summary>
        private static string ConvertXMLtoString(XDocument xml)
        {
            string result = string.Empty;

            System.Text.Encoding encoding = new System.Text.UTF8Encoding(false);

            if (xml.Declaration != null && xml.Declaration.Encoding.ToLower() != System.Text.Encoding.UTF8.WebName)
            {
                encoding = System.Text.Encoding.GetEncoding(xml.Declaration.Encoding);
            }

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                using (XmlTextWriter tw = new XmlTextWriter(ms, encoding))
                {
                    xml.Save(ms);
                }

                result = encoding.GetString(ms.ToArray());
            }

            return result;
        }

        /// <summary>
        /// Returns the ParameterUN/Value children of every matching Node and sets isEntireDevice
        /// when any Node carries EntireDevice="true". Messages 23 (no Node for the current plug-in)
        /// and 24 (no usable Node for the filter) pass through unchanged, because isImportError is
        /// cleared just before they are thrown. Any other failure, such as malformed XML or a Node
        /// without PlugInName or ProgramID, becomes message 18.
        /// </summary>
        public static IEnumerable<XElement> GetImportedParams(HttpPostedFile file, out bool isEntireDevice)
        {
            IEnumerable<XElement> importParams = null;
            bool isImportError = true;

            try
            {
                XElement xml = XElement.Load(file.InputStream, LoadOptions.SetBaseUri | LoadOptions.SetLineInfo);

                var query = xml.Elements().Where(k => k.Attribute("PlugInName").Value.Equals(BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType)));

                if (query.Any())
                {
                    //Check if only entire device contains parameters which aren't available in the current selected filter
                    query = xml.Elements().Where(k => k.Attribute("EntireDevice") != null && k.Attribute("EntireDevice").Value.Equals(true.ToString().ToLower()));

                    isEntireDevice = query.Any();

                    // Prefers Nodes exported under exactly the session filter. If none match, the
                    // file is still accepted when the first Node's ProgramID is compatible with
                    // the current devices, and then every Node of this plug-in is used.
                    query = xml.Elements().Where(k => k.Attribute("ProgramID").Value.Equals(EnvironmentHelper.Session.CurrentFilter));

                    if (!query.Any())
                    {
                        //check if filter is compatible to exported programId
                        CompatibleDeviceListe deviceListe = EnvironmentHelper.Session.CurrentCompatibleDevices;

                        if (deviceListe != null && deviceListe.IsCompatibleTo(xml.Elements().First().Attribute("ProgramID").Value))
                        {
                            query = xml.Elements().Where(k => k.Attribute("PlugInName").Value.Equals(BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType)));
                        }
                    }

                    if (!query.Any())
                    {
                        isImportError = false;
                        throw new ValtevelFachException(LanguageKeys.FormatMessageKey("24", true));
                    }

                    importParams = query.Elements();
                }
                else 
                {
                    isImportError = false;
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("23", true));
                }
            }
            catch (Exception ex)
            {
                if (isImportError)
                {
                    throw new ValtevelFachException(LanguageKeys.FormatMessageKey("18", true));
                }
                else
                {
                    throw ex;
                }
            }

            return importParams;
        }

        /// <summary>
        /// With duplicate names the first entry wins. On a miss, value keeps its old content and
        /// false is returned. An entry without a ParameterUN attribute throws.
        /// </summary>
        private static bool TryGetValue(IEnumerable<XElement> values, string key, ref string value)
        {
            bool result = false;

            var query = values.Where(k => k.Attribute("ParameterUN").Value.Equals(key));

            if (query.Any())
            {
                value = query.First().Attribute("Value").Value;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// True when any ValteVelAttribute on the property has Import or ExportOnly set. The type
        /// check is exact, so attributes derived from ValteVelAttribute are ignored, and inherited
        /// attributes are not read.
        /// </summary>
        private static bool IsForValteVelExport(this System.Reflection.PropertyInfo propertyInfo)
        {
            bool result = false;

            var query = propertyInfo.GetCustomAttributes(false).Where(k => k.GetType().Equals(typeof(ValteVelAttribute)));

            if (query.Any())
            {
                foreach (ValteVelAttribute valteVelAttribute in query)
                {
                    if (valteVelAttribute.Import || valteVelAttribute.ExportOnly)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        private static bool IsForValteVelImport(this System.Reflection.PropertyInfo propertyInfo)
        {
            bool result = false;

            var query = propertyInfo.GetCustomAttributes(false).Where(k => k.GetType().Equals(typeof(ValteVelAttribute)));

            if (query.Any())
            {
                foreach (ValteVelAttribute valteVelAttribute in query)
                {
                    if (valteVelAttribute.Import)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same exact-type scan, selecting properties whose attribute has NVType set.
        /// </summary>
        private static bool IsNVType(this System.Reflection.PropertyInfo propertyInfo)
        {
            bool result = false;

            var query = propertyInfo.GetCustomAttributes(false).Where(k => k.GetType().Equals(typeof(ValteVelAttribute)));

            if (query.Any())
            {
                foreach (ValteVelAttribute valteVelAttribute in query)
                {
                    if (valteVelAttribute.NVType)
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Values are written with the invariant culture, so 1.5 is written as 1.5 on any server
        /// culture. A null property value becomes an empty string, and a null object adds nothing.
        /// </summary>
        private static void ConvertBusinessObjectToXMLValues(object businessObject, ref XElement xmlValues)
        {
            if (businessObject != null)
            {
                foreach (System.Reflection.PropertyInfo propertyInfo in businessObject.GetType().GetProperties())
                {
                    if (propertyInfo.IsForValteVelExport())
                    {
                        xmlValues.Add(CreateNode(propertyInfo.Name, Convert.ToString(propertyInfo.GetValue(businessObject, null), System.Globalization.CultureInfo.InvariantCulture)));
                    }
                }
            }
        }

        /// <summary>
        /// Exports a single object; the root has no EntireDevice attribute, so importing this file
        /// reports isEntireDevice as false.
        /// </summary>
        public static void ExportXMLValues(object businessObject, HttpResponse response)
        {
            string plugInName = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType);

            XElement rootNode = CreateRootNode(plugInName, EnvironmentHelper.Session.CurrentFilter, false);

            XmlUtilities.ConvertBusinessObjectToXMLValues(businessObject, ref rootNode);

            XmlUtilities.ExportXML(response, rootNode, plugInName, false);
        }

        /// <summary>
        /// Exports the whole session device; BusinessUtilities fills the children, and the file
        /// name gets ALL__.
        /// </summary>
        public static void ExportXMLValues(HttpResponse response)
        {
            string plugInName = BusinessEnums.ToString(EnvironmentHelper.Session.CurrentPlugInType);

            XElement rootNode = CreateRootNode(plugInName, EnvironmentHelper.Session.CurrentFilter, true);

            BusinessUtilities.ExportEntireDeviceToXMLValues(EnvironmentHelper.Session.CurrentBaseTechSession, ref rootNode);

            XmlUtilities.ExportXML(response, rootNode, plugInName, true);
        }

        /// <summary>
        /// NV-type properties found in the file are gathered by name and converted together by
        /// BusinessUtilities.ChangeToNVTypes using the application's resource scopes. After that,
        /// each import-marked property is set with Convert.ChangeType under the invariant culture,
        /// so "1.5" becomes 1.5 for a double. A value that cannot be converted throws out of this
        /// method, and nothing happens if either argument is null.
        /// </summary>
        public static void ImportXMLValues(object businessObject, IEnumerable<XElement> importParams)
        {
            if (businessObject != null && importParams != null)
            {
                string value = string.Empty;
                Dictionary<string, string> nvValues = new Dictionary<string, string>();

                var query = businessObject.GetType().GetProperties().Where(k => XmlUtilities.IsNVType(k));

                foreach (System.Reflection.PropertyInfo propertyInfo in query)
                {
                    if (XmlUtilities.TryGetValue(importParams, propertyInfo.Name, ref value))
                    {
                        nvValues.Add(propertyInfo.Name, value);
                    }
                }

                BusinessUtilities.ChangeToNVTypes(nvValues, businessObject, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);

                query = businessObject.GetType().GetProperties().Where(k => XmlUtilities.IsForValteVelImport(k));

                foreach (System.Reflection.PropertyInfo propertyInfo in query)
                {
                    if (XmlUtilities.TryGetValue(importParams, propertyInfo.Name, ref value))
                    {
                        propertyInfo.SetValue(businessObject, Convert.ChangeType(value, propertyInfo.PropertyType, System.Globalization.CultureInfo.InvariantCulture), null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns value-to-text pairs: first each config Group for the current filter that the
        /// list does not offer, once each, with its name as both key and text, then every selected
        /// list item.
        /// </summary>
        public static Dictionary<string, string> GetCopyDataGroups(ListItemCollection availableGroups)
        {
            Dictionary<string, string> groups = new Dictionary<string, string>();

            // ProgramID holds bracketed filter ids, so filter A1 matches a ProgramID such as
            // [A1][B2]; no match raises message 1 with the filter.
            var query = EnvironmentHelper.Application.CurrentPlugInConfigData.File1.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + EnvironmentHelper.Session.CurrentFilter + "]"));

            if (!query.Any())
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("1", true, EnvironmentHelper.Session.CurrentFilter));
            }

            // Only Group values with no list item of that value are kept, so these keys cannot
            // clash with the list-item keys added afterwards.
            query = query.Elements().Where(k => k.Attribute("Group") != null && availableGroups.FindByValue(k.Attribute("Group").Value) == null);

            if (query.Any())
            {
                var newElements = query.GroupBy(k => k.Attribute("Group").Value).Select(k => new { Value = k.Key });

                foreach (var newGroup in newElements)
                {
                    groups.Add(newGroup.Value, newGroup.Value);
                }
            }

            foreach (ListItem listItem in availableGroups)
            {
                if (listItem.Selected)
                {
                    groups.Add(listItem.Value, listItem.Text);
                }
            }

            return groups;
        }
    }
}
