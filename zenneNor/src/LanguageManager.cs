/*
 * Resolves localized captions from the current language XML documents held in
 * EnvironmentHelper.Application, binds them to web controls and writes entries into the session's
 * protocol. ProcessMessage turns an encoded message, an XML Node element carrying a key, an
 * optional general-file flag and substitution values, into one caption. GetMessageCollection
 * gathers value-to-caption pairs whose key attribute contains a bracketed key and that pass the
 * session's filter, new-state and optional group or attribute conditions. The
 * InitLanguageOfControl overloads bind those pairs to tabs, drop-down lists, radio and check box
 * lists and menus, carrying the current selection over where they can. Some overloads switch
 * EnvironmentHelper.Session.CurrentPlugInType for the duration of a lookup and restore it in a
 * finally block, and the UpdateProtocol methods append ProtocolInfo rows to the session's
 * ProtocolListe and store it back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.Web.UI.WebControls;
using zenneNor.Business;
using AjaxControlToolkit;
using System.IO;
using System.Linq;

using BusinessEnums = zenneNor.Business.BusinessEnums;

namespace zenneNor
{
    /// <summary>
    /// Holds no state of its own: the language documents come from EnvironmentHelper.Application
    /// and the filter, plug-in type and protocol from EnvironmentHelper.Session, so results depend
    /// on the current session.
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// Returns message unchanged unless it is an encoded Node element. If it is, the method
        /// finds the first element in the chosen language document whose key equals the Node's key
        /// and whose value attribute equals value, and returns its caption with [#0], [#1] and so
        /// on replaced by the persKeys entries. For example, caption "File [#0] in [#1]" with
        /// persKeys ["a.xml", "root"] gives "File a.xml in root".
        /// </summary>
        internal static string ProcessMessage(string message, string value = "")
        {
            string msg = message;
            // The prefix test is literal, so leading whitespace or a different first attribute
            // sends the text back as it is, without parsing.
            if (!string.IsNullOrWhiteSpace(message) && message.StartsWith("<Node key="))
            {
                using (TextReader tr = new StringReader(message))
                {
                    // Parses the whole message as one XML element; text that is not well-formed
                    // XML makes XElement.Load throw.
                    XElement messageXElement = XElement.Load(tr);
                    if (messageXElement != null)
                    {
                        string key = messageXElement.Attribute("key").Value;
                        if (!string.IsNullOrWhiteSpace(key))
                        {
                            bool isGeneralMessage = false;
                            if (messageXElement.Attribute("isGeneralMessage") != null)
                            {
                                // Convert.ToBoolean accepts only "True" or "False", in any letter
                                // case; any other text throws a FormatException.
                                isGeneralMessage = Convert.ToBoolean(messageXElement.Attribute("isGeneralMessage").Value);
                            }
                            List<string> persKeys = null;
                            if (messageXElement.Attribute("persKeys") != null)
                            {
                                // The attribute text is split by
                                // BusinessUtilities.ConvertPathStringToList. Position i in the
                                // resulting list fills placeholder [#i].
                                persKeys = zenneNor.Business.BusinessUtilities.ConvertPathStringToList(messageXElement.Attribute("persKeys").Value);
                            }

                            XElement xEle;
                            if (isGeneralMessage)
                            {
                                // The flag carried in the message, not the caller, decides which
                                // of the two application-wide documents is searched.
                                xEle = EnvironmentHelper.Application.CurrentLanguageGeneralFile;
                            }
                            else
                            {
                                xEle = EnvironmentHelper.Application.CurrentLanguageFile;
                            }

                            // Both key and value must match exactly. With the default value "",
                            // only entries whose value attribute is empty match. Every element in
                            // the document must carry key and value attributes for this query to
                            // run.
                            IEnumerable<XElement> node = xEle.Elements().Where(k => k.Attribute("key").Value.Equals(key) && k.Attribute("value").Value.Equals(value));
                            if (node.Any())
                            {
                                // When several entries share the same key and value, the first in
                                // document order wins.
                                messageXElement = node.First();
                                if (messageXElement != null)
                                {
                                    msg = messageXElement.Attribute("caption").Value;            
                                    if (persKeys != null && persKeys.Count > 0)
                                    {
                                        for (int i = 0; i < persKeys.Count; i++)
                                        {
                                            // Placeholders are replaced by index. A caption
                                            // containing [#2] when only two persKeys exist keeps
                                            // the literal "[#2]".
                                            msg = msg.Replace("[#" + i + "]", persKeys[i]);
                                        }
                                    }
                                }                                
                            }
                        }
                    }
                }
            }

            // This is the caption, or the original message when it is not encoded, its key is
            // blank or no entry matches.
            return msg;
        }

        /// <summary>
        /// Resolves each message and follows it with "\n". A non-empty list therefore always ends
        /// with a line break, and an empty list gives "".
        /// </summary>
        internal static string ProcessMessage(List<string> messages)
        {
            string msg = string.Empty;
            foreach (string s in messages)
            {
                // One message a line; UpdateProtocolBrokenRules turns the line breaks into Environment.NewLine.
                msg += ProcessMessage(s) + "\n";
            }
            return msg;
        }

        /// <summary>
        /// Reads the captions for key as seen under the HvacActuator plug-in type. It keeps only
        /// entries that have no value attribute or whose value contains the
        /// VentilationDamper_VavDamper function name without brackets, because the last argument
        /// turns bracketing off. The previous plug-in type is restored even when the lookup throws.
        /// </summary>
        internal static Dictionary<string, string> GetMessageCollectionHvacActuatorVentilationDamperVavDamper(string key)
        {
            Dictionary<string, string> col = null;
            BusinessEnums.PlugInType currentType = EnvironmentHelper.Session.CurrentPlugInType;
            EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.HvacActuator;
            try
            {
                col = LanguageManager.GetMessageCollection(key, false, string.Empty, "value", BusinessEnums.ToString(BusinessEnums.HvacActuatorFunction.VentilationDamper_VavDamper), false);
            }
            finally
            {
                EnvironmentHelper.Session.CurrentPlugInType = currentType;
            }

            return col;
        }

        /// <summary>
        /// Passes an empty group and no attribute filter. The overloads below supply the empty
        /// group, the empty filter name and a bracketed filter key.
        /// </summary>
        internal static Dictionary<string, string> GetMessageCollection(string key, bool isGeneralMessage)
        {
            return GetMessageCollection(key, isGeneralMessage, string.Empty);
        }

        private static Dictionary<string, string> GetMessageCollection(string key, bool isGeneralMessage, string group)
        {
            return GetMessageCollection(key, isGeneralMessage, group, string.Empty, string.Empty);
        }

        private static Dictionary<string, string> GetMessageCollection(string key, bool isGeneralMessage, string group, string filterName, string filterKey)
        {
            return GetMessageCollection(key, isGeneralMessage, group, filterName, filterKey, true);
        }

        /// <summary>
        /// Builds a value-to-caption dictionary from every element whose key attribute contains
        /// "[key]" and that passes the session filters. A blank key returns an empty dictionary
        /// without touching the documents.
        /// </summary>
        private static Dictionary<string, string> GetMessageCollection(string key, bool isGeneralMessage, string group, string filterName, string filterKey, bool filterKeyWithSquareBrackets)
        {
            Dictionary<string, string> col = new Dictionary<string, string>();
            IEnumerable<XElement> filteringNodes;
            XElement languageFile;

            if (!string.IsNullOrWhiteSpace(key))
            {
                // Brackets make Contains match whole tokens. Key "ddlMode" matches the attribute
                // "[ddlMode][ddlOther]" but not "[ddlModeX]".
                key = "[" + key + "]";

                if (filterKeyWithSquareBrackets)
                {
                    // The filter key is bracketed the same way. An empty filterKey becomes "[]",
                    // but the filter is only applied when filterName is set.
                    filterKey = "[" + filterKey + "]";
                }

                if (isGeneralMessage)
                {
                    languageFile = EnvironmentHelper.Application.CurrentLanguageGeneralFile;
                }
                else
                {
                    languageFile = EnvironmentHelper.Application.CurrentLanguageFile;
                }

                if (string.IsNullOrWhiteSpace(filterName))
                {
                    // An element passes when its programid attribute is absent or lists the
                    // session's CurrentFilter in brackets. It must also have no newOnly attribute,
                    // or one equal to "true" or "false" as CurrentFilterIsNew gives it,
                    // lower-cased to match.
                    filteringNodes = from k in languageFile.Elements()
                                     where k.Attribute("key").Value.Contains(key) &&
                                           (k.Attribute("programid") == null || k.Attribute("programid").Value.Contains("[" + EnvironmentHelper.Session.CurrentFilter + "]")) &&
                                           (k.Attribute("newOnly") == null || k.Attribute("newOnly").Value.Equals(EnvironmentHelper.Session.CurrentFilterIsNew.ToString().ToLower()))
                                     select k;
                }
                else
                {
                    // This applies the same conditions plus one more: an element without the
                    // filterName attribute passes, otherwise that attribute must contain
                    // filterKey.
                    filteringNodes = from k in languageFile.Elements()
                                     where k.Attribute("key").Value.Contains(key) &&
                                           (k.Attribute("programid") == null || k.Attribute("programid").Value.Contains("[" + EnvironmentHelper.Session.CurrentFilter + "]")) &&
                                           (k.Attribute("newOnly") == null || k.Attribute("newOnly").Value.Equals(EnvironmentHelper.Session.CurrentFilterIsNew.ToString().ToLower())) &&
                                           (k.Attribute(filterName) == null || k.Attribute(filterName).Value.Contains(filterKey))
                                     select k;
                }

                // The query is deferred, so the session's filter values are read here, during
                // enumeration.
                foreach (XElement node in filteringNodes)
                {
                     // Without a group, every match is taken. With a group, entries with an empty
                     // value are always kept, and the others need a group attribute containing
                     // "[group]".
                     if (string.IsNullOrWhiteSpace(group) || string.IsNullOrWhiteSpace(node.Attribute("value").Value))
                     {
                         // Value attributes must be unique among the matching elements, because
                         // Dictionary.Add throws ArgumentException on a repeated key.
                         col.Add(node.Attribute("value").Value, node.Attribute("caption").Value);
                     }
                     else if (node.Attribute("group") != null && node.Attribute("group").Value.Contains("[" + group + "]"))
                     {
                         col.Add(node.Attribute("value").Value, node.Attribute("caption").Value);
                     }
                }
            }

            return col;
        }

        /// <summary>
        /// Only the caption of the tProtocol tab is returned. When no caption is found, that is the
        /// unresolved key string. The tProtocol and tValteVelFunction tabs always read the general
        /// file, whatever the flag says.
        /// </summary>
        internal static string InitLanguageOfControl(TabContainer tc, bool useGeneralLanguageFile)
        {
            string failMessage = string.Empty;

            // Each tab's caption is looked up under the container's formatted key, with the tab ID
            // as the value, so one entry per tab ID is expected.
            foreach (TabPanel tp in tc.Tabs)
            {
                if (tp.ID.Equals("tProtocol"))
                {
                    // The chained assignment keeps this caption for the return value. If the
                    // container has no tProtocol tab, the method returns "".
                    tp.HeaderText = failMessage = ProcessMessage(LanguageKeys.FormatMessageKey(tc.ID, true), tp.ID);
                }
                else if (tp.ID.Equals("tValteVelFunction"))
                {
                    tp.HeaderText = ProcessMessage(LanguageKeys.FormatMessageKey(tc.ID, true), tp.ID);
                }
                else
                {
                    tp.HeaderText = ProcessMessage(LanguageKeys.FormatMessageKey(tc.ID, useGeneralLanguageFile), tp.ID);
                }
            }
            return failMessage;
        }

        internal static string InitLanguageOfControl(TabContainer tc)
        {
            return InitLanguageOfControl(tc, false);
        }

        /// <summary>
        /// Binds dataSource with Key as the item value and Value as the text. When the items are
        /// kept, the current selection is handed to BindDropDownList; when they are cleared, no
        /// selection is passed on.
        /// </summary>
        private static void InitLanguageOfControl(DropDownList ddl, Dictionary<string, string> dataSource, bool clearItems)
        {
            string selectedValue = string.Empty;
            if (clearItems)
            {
                ddl.Items.Clear();
            }
            else if (ddl.Items.Count > 0)
            {
                selectedValue = ddl.SelectedValue;
            }

            WebUtilities.BindDropDownList(ddl, dataSource, selectedValue, "Key", "Value", true);
        }
        
        internal static void InitLanguageOfControl(DropDownList ddl, bool useGeneralLanguageFile, bool clearItems, string idExtention)
        {
            InitLanguageOfControl(ddl, useGeneralLanguageFile, clearItems, idExtention, string.Empty, string.Empty);
        }

        /// <summary>
        /// Builds the lookup key from the control ID plus an optional dot-separated extension, so
        /// ID "ddlUnit" with extension "2" gives "ddlUnit.2". A null or empty allowedValues keeps
        /// every entry. The remaining raw values are checked against allowedValues before they are
        /// formatted.
        /// </summary>
        private static void InitLanguageOfControl(DropDownList ddl, bool useGeneralLanguageFile, bool clearItems, string idExtention, string filterName, string filterKey, List<string> allowedValues)
        {
            string newId = string.IsNullOrWhiteSpace(idExtention) ? ddl.ID : ddl.ID + "." + idExtention;
            // This overload brackets filterKey, so the filterName attribute in the document must
            // list its keys as "[x]".
            Dictionary<string, string> col = GetMessageCollection(newId, useGeneralLanguageFile, string.Empty, filterName, filterKey);
            Dictionary<string, string> newCol = null;

            bool hasAllowedValues = allowedValues != null && allowedValues.Count > 0;

            newCol = new Dictionary<string, string>();
            foreach (KeyValuePair<string, string> item in col)
            {
                if ((hasAllowedValues && allowedValues.Contains(item.Key)) || !hasAllowedValues)
                {
                    // Each kept value is formatted with BusinessUtilities.FormatToCurrentCulture.
                    // Two raw values that format to the same text make Add throw.
                    newCol.Add(zenneNor.Business.BusinessUtilities.FormatToCurrentCulture(item.Key), item.Value);
                }
            }

            InitLanguageOfControl(ddl, newCol, clearItems);
        }

        private static void InitLanguageOfControl(DropDownList ddl, bool useGeneralLanguageFile, bool clearItems, string idExtention, string filterName, string filterKey)
        {
            InitLanguageOfControl(ddl, useGeneralLanguageFile, clearItems, idExtention, filterName, filterKey, null);
        }
        
        internal static void InitLanguageOfControl(DropDownList ddl, bool useGeneralLanguageFile)
        {
            InitLanguageOfControl(ddl, useGeneralLanguageFile, false, string.Empty);
        }

        internal static void InitLanguageOfControl(DropDownList ddl, bool useGeneralLanguageFile, List<string> allowedValues)
        {
            InitLanguageOfControl(ddl, useGeneralLanguageFile, false, string.Empty, string.Empty, string.Empty, allowedValues);
        }
        
        internal static void InitLanguageOfControl(DropDownList ddl, bool useGeneralLanguageFile, string filterName, string filterKey)
        {
            InitLanguageOfControl(ddl, useGeneralLanguageFile, false, string.Empty, filterName, filterKey);
        }

        /// <summary>
        /// No function list is given and noItemsWhenFunctionRelatedElementsNull is false, so the
        /// plug-in's full collection is bound.
        /// </summary>
        internal static void InitLanguageOfControl(DropDownList ddl, BusinessEnums.PlugInType plugInType)
        {
            InitLanguageOfControl(ddl, plugInType, null, false, false, string.Empty);
        }

        /// <summary>
        /// Here noItemsWhenFunctionRelatedElementsNull is true, so a null function list leaves the
        /// drop-down cleared and empty.
        /// </summary>
        internal static void InitLanguageOfControl(DropDownList ddl, BusinessEnums.PlugInType plugInType, IEnumerable<XElement> functionRelatedElements)
        {
            InitLanguageOfControl(ddl, plugInType, functionRelatedElements, true, false, string.Empty);
        }

        internal static void InitLanguageOfControl(DropDownList ddl, BusinessEnums.PlugInType plugInType, IEnumerable<XElement> functionRelatedElements, bool useUniversalIdWithoutIndex)
        {
            InitLanguageOfControl(ddl, plugInType, functionRelatedElements, true, useUniversalIdWithoutIndex, string.Empty);
        }

        /// <summary>
        /// Looks up the entries under the ID without its last character, limits them to the group,
        /// and then adds entries from additionalMessageCollection.
        /// </summary>
        internal static void InitLanguageOfControl(DropDownList ddl, BusinessEnums.PlugInType plugInType, IEnumerable<XElement> functionRelatedElements, string group, Dictionary<string, string> additionalMessageCollection)
        {
            InitLanguageOfControl(ddl, plugInType, functionRelatedElements, true, true, group, additionalMessageCollection);
        }

        private static void InitLanguageOfControl(DropDownList ddl, BusinessEnums.PlugInType plugInType, IEnumerable<XElement> functionRelatedElements, bool noItemsWhenFunctionRelatedElementsNull, bool useUniversalIdWithoutIndex, string group)
        {
            InitLanguageOfControl(ddl, plugInType, functionRelatedElements, noItemsWhenFunctionRelatedElementsNull, useUniversalIdWithoutIndex, group, null);
        }

        /// <summary>
        /// Sets the session plug-in type to plugInType for the lookup and restores the previous
        /// type in finally, including when an exception is thrown.
        /// </summary>
        private static void InitLanguageOfControl(DropDownList ddl, BusinessEnums.PlugInType plugInType, IEnumerable<XElement> functionRelatedElements, bool noItemsWhenFunctionRelatedElementsNull, bool useUniversalIdWithoutIndex, string group, Dictionary<string, string> additionalDataSource)
        {
            BusinessEnums.PlugInType currentType = EnvironmentHelper.Session.CurrentPlugInType;
            EnvironmentHelper.Session.CurrentPlugInType = plugInType;
            try
            {
                Dictionary<string, string> col = null;

                string id = ddl.ID;
                if (useUniversalIdWithoutIndex)
                {
                    // Drops the final character of the ID, so "ddlFunction1" and "ddlFunction2"
                    // share the entries stored under "ddlFunction". The ID must therefore have at
                    // least one character.
                    id = id.Substring(0, id.Length - 1);
                }

                // This block is skipped only when there is no function list and the caller asked
                // for no items in that case; col then stays null.
                if (functionRelatedElements != null || !noItemsWhenFunctionRelatedElementsNull)
                {
                    Dictionary<string, string> col2 = GetMessageCollection(id, false, group);

                    if (functionRelatedElements != null && col2.Count > 0)
                    {
                        col = new Dictionary<string, string>();
                        // Selects the function-list elements whose PluginType attribute equals the
                        // plug-in type's name.
                        IEnumerable<XElement> filteringNodes = functionRelatedElements.Where(k => k.Attribute("PluginType").Value.Equals(BusinessEnums.ToString(plugInType, false)));
                        if (filteringNodes.Any())
                        {
                            // Moves on to their child elements, each of which must carry a
                            // Function attribute.
                            filteringNodes = filteringNodes.Elements();
                            foreach (var item in col2)
                            {
                                // Keeps the empty-value entry and every value named as a Function.
                                // For example, children for "A" and "C" keep "", "A" and "C" out
                                // of "", "A", "B" and "C".
                                if (string.IsNullOrWhiteSpace(item.Key) || filteringNodes.Where(k => k.Attribute("Function").Value.Equals(item.Key)).Any())
                                {
                                    col.Add(item.Key, item.Value);
                                }
                            }
                        }
                        else
                        {
                            // When no element belongs to this plug-in, only the empty-value entry
                            // is kept. col2 must contain such an entry, because First requires a
                            // match.
                            KeyValuePair<string, string> endOfLinePair = col2.Where(k => string.IsNullOrWhiteSpace(k.Key)).First();
                            col.Add(endOfLinePair.Key, endOfLinePair.Value);
                        }
                    }
                    else
                    {
                        // Without a function list, or when col2 is empty, the unfiltered
                        // collection is used as it is.
                        col = col2;
                    }
                }

                if (additionalDataSource != null && col != null)
                {
                    foreach (KeyValuePair<string, string> item in additionalDataSource)
                    {
                        // Entries from the language file win over additional entries that have the
                        // same key. With col null, the if above skips them and the list is bound empty.
                        if (!col.ContainsKey(item.Key))
                        {
                            col.Add(item.Key, item.Value);
                        }
                    }
                }

                // A non-null col is bound without clearing, so the current selection is passed on
                // to BindDropDownList.
                InitLanguageOfControl(ddl, col, col != null ? false : true);
            }
            finally
            {
                EnvironmentHelper.Session.CurrentPlugInType = currentType;
            }
        }

        /// <summary>
        /// Merges the language entries with additionalDataSource through
        /// BusinessUtilities.MergeDictionaries and rebinds, passing the current selection so it can
        /// be kept.
        /// </summary>
        internal static void InitLanguageOfControl(DropDownList ddl, bool useGeneralLanguageFile, Dictionary<string, string> additionalDataSource)
        {
            string selectedValue = string.Empty;
            if (ddl.Items.Count > 0)
            {
                selectedValue = ddl.SelectedValue;
            }

            WebUtilities.BindDropDownList(ddl, BusinessUtilities.MergeDictionaries(GetMessageCollection(ddl.ID, useGeneralLanguageFile), additionalDataSource), selectedValue, "Key", "Value", true);
        }

        /// <summary>
        /// Binds the captions and then selects the previous value again. If that value has gone,
        /// FindByValue returns null, IndexOf gives -1 and the selection is cleared.
        /// </summary>
        internal static void InitLanguageOfControl(RadioButtonList rbl, bool useGeneralLanguageFile = false)
        {
            string selectedValue = string.Empty;
            if (rbl.Items.Count > 0)
            {
                selectedValue = rbl.SelectedValue;
            }

            rbl.DataValueField = "Key";
            rbl.DataTextField = "Value";
            rbl.DataSource = GetMessageCollection(rbl.ID, useGeneralLanguageFile);
            rbl.DataBind();
            if (!string.IsNullOrWhiteSpace(selectedValue))
            {
                rbl.SelectedIndex = rbl.Items.IndexOf(rbl.Items.FindByValue(selectedValue));
            }
        }

        /// <summary>
        /// Records every checked value before rebinding, because DataBind replaces the items, and
        /// then checks again the items whose values are still present.
        /// </summary>
        internal static void InitLanguageOfControl(CheckBoxList cbl, bool useGeneralLanguageFile)
        {
            List<string> selectedValues = new List<string>();
            if (cbl.Items.Count > 0)
            {
                foreach (ListItem li in cbl.Items)
                {
                    if (li.Selected)
                    {
                        selectedValues.Add(li.Value);
                    }
                }
            }

            InitLanguageOfControl(cbl, GetMessageCollection(cbl.ID, useGeneralLanguageFile));

            if (selectedValues.Count > 0)
            {
                foreach (ListItem li in cbl.Items)
                {
                    // Assigns Selected on every item, so items whose values are not in the saved
                    // list end up unchecked.
                    li.Selected = selectedValues.Contains(li.Value);
                }
            }
        }

        internal static void InitLanguageOfControl(CheckBoxList cbl, Dictionary<string, string> dataSource)
        {
            cbl.DataValueField = "Key";
            cbl.DataTextField = "Value";
            cbl.DataSource = dataSource;
            cbl.DataBind();
        }

        /// <summary>
        /// Unlike the other overloads, this one matches elements whose value attribute equals the
        /// menu ID, not by key, and reads only the non-general language document.
        /// </summary>
        internal static void InitLanguageOfControl(System.Web.UI.WebControls.Menu menu)
        {
            IEnumerable<XElement> filteringNodes = from k in EnvironmentHelper.Application.CurrentLanguageFile.Elements()
                                                   where k.Attribute("value").Value.Equals(menu.ID)
                                                   select k;

           
            // The menu is rebuilt from scratch on each call, and its items follow document order.
            menu.Items.Clear();

            MenuItem mi;
            foreach (XElement node in filteringNodes)
            {
                mi = new MenuItem(node.Attribute("caption").Value);
                // The optional action attribute becomes the item's Target; when the attribute is
                // absent, Target is empty.
                mi.Target = node.Attribute("action") != null ? node.Attribute("action").Value : string.Empty;

                menu.Items.Add(mi);
            }
        }

        /// <summary>
        /// Passes DateTime.MinValue as the time. Only StartCopying uses that time, and
        /// ProtocolInfo.Time shows MinValue as an empty string.
        /// </summary>
        internal static void UpdateProtocol(Enums.ProtocolAction protocolAction)
        {
            UpdateProtocol(protocolAction, DateTime.MinValue);
        }

        private static void UpdateProtocol(Enums.ProtocolAction protocolAction, DateTime dateTime)
        {
            // The caption is read from the general document, under the "ProtocolAction" key, with
            // the action's name as the value.
            string message = ProcessMessage(LanguageKeys.FormatMessageKey("ProtocolAction", true), Enums.ToString(protocolAction));
            // When the result equals "ProtocolAction", the protocol is left untouched and nothing
            // is written back.
            if (!message.Equals("ProtocolAction"))
            {
                // The session's list is changed here and assigned back to the session at the end.
                ProtocolListe protocol = EnvironmentHelper.Session.CurrentProtocol;

                switch (protocolAction)
                {
                    case Enums.ProtocolAction.StartCopying:
                        // Only StartCopying uses the passed-in time; the other timed rows take
                        // DateTime.Now.
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.OK, dateTime, message));
                        break;

                    case Enums.ProtocolAction.WritingCompleted:
                    case Enums.ProtocolAction.CopyingCompleted:
                        // Completion rows get one blank row before them and, from the if statement
                        // below, one after.
                        protocol.AddEmptyItem();
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.OK, DateTime.Now, message));
                        break;

                    case Enums.ProtocolAction.EntitiesForWriting:
                    case Enums.ProtocolAction.EntitiesForCopying:
                        // Heading rows for entity lists have no time and are indented two spaces.
                        // The entity rows that callers add below them are indented four.
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Undefined, "  " + message));
                        break;

                    case Enums.ProtocolAction.PlugInStarted:
                        // PlugInStarted empties the protocol first, so earlier rows are discarded.
                        protocol.Clear();
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.OK, DateTime.Now, message));
                        break;

                    default:
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.OK, DateTime.Now, message));
                        break;
                }

                if (protocolAction.Equals(Enums.ProtocolAction.WritingCompleted) || protocolAction.Equals(Enums.ProtocolAction.CopyingCompleted))
                {
                    protocol.AddEmptyItem();
                }
                else if (protocolAction.Equals(Enums.ProtocolAction.ReadingCompleted))
                {
                    // After ReadingCompleted, a Warning heading and one indented row per entity
                    // are added when the session's discrepancy state is Found.
                    protocol.AddEmptyItem();

                    EntitiesDiscrepanciesState discrepanciesState = EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState;
                    if (discrepanciesState != null && discrepanciesState.State.Equals(BusinessEnums.DiscrepanciesState.Found))
                    {
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Warning, "  " + ProcessMessage(LanguageKeys.FormatMessageKey("ProtocolAction", true), Enums.ToString(Enums.ProtocolAction.EntitiesDiscrepancies))));
                        foreach (string entity in discrepanciesState.Entities)
                        {
                            protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Warning, "    - " + entity));
                        }
                        protocol.AddEmptyItem();
                    }
                }

                EnvironmentHelper.Session.CurrentProtocol = protocol;
            }
        }

        internal static void UpdateProtocol(List<string> updatedEntities)
        {
            // Three steps build the block in the session list: a heading, one indented row per
            // entity, then the completion entry framed by blank rows.
            UpdateProtocol(Enums.ProtocolAction.EntitiesForWriting);
            ProtocolListe protocol = EnvironmentHelper.Session.CurrentProtocol;
            foreach (string entity in updatedEntities)
            {
                protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Undefined, "    - " + entity));
            }
            EnvironmentHelper.Session.CurrentProtocol = protocol;
            UpdateProtocol(Enums.ProtocolAction.WritingCompleted);
        }

        internal static void UpdateProtocol(Exception e)
        {
            ProtocolListe protocol = EnvironmentHelper.Session.CurrentProtocol;
            // The localized Error caption becomes the text and e.Message becomes the Details.
            // ContainsErrorStatus will then report true.
            protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Error, DateTime.Now, ProcessMessage(LanguageKeys.FormatMessageKey("ProtocolAction", true), Enums.ToString(Enums.ProtocolAction.Error)), e.Message));
            protocol.AddEmptyItem();
            EnvironmentHelper.Session.CurrentProtocol = protocol;
        }

        internal static void UpdateProtocol(CopiedEntityListe copiedEntities)
        {
            // The copy report is built in this order: a start row timed with BeginTime, a heading
            // with one row per group, a blank row, a path, device and object tree, and the
            // completion entry.
            UpdateProtocol(Enums.ProtocolAction.StartCopying, copiedEntities.BeginTime);
            UpdateProtocol(Enums.ProtocolAction.EntitiesForCopying);
            ProtocolListe protocol = EnvironmentHelper.Session.CurrentProtocol;
            foreach (KeyValuePair<string, string> group in copiedEntities.Groups)
            {
                protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Undefined, "    - " + group.Value));
            }

            protocol.AddEmptyItem();

            // The error prefix is resolved once from the general document, under the "29" key, and
            // reused for every failing device.
            string errorText = ProcessMessage(LanguageKeys.FormatMessageKey("29", true), "");
            string path = string.Empty;
            string deviceName = string.Empty;

            foreach (CopiedEntityInfo info in copiedEntities)
            {
                // The list is assumed to be ordered by path and then by device. A path name is
                // written only when it changes from the previous entry, a device name when it
                // changes or a new path starts, so each is printed once per group.
                if (!info.Path.Equals(path))
                {
                    protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.OK, "  - " + info.Path));
                    deviceName = string.Empty;
                }
                path = info.Path;

                if (!info.DeviceName.Equals(deviceName))
                {
                    if (string.IsNullOrWhiteSpace(info.ErrorText))
                    {
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Info, "    - " + info.DeviceName));
                    }
                    else
                    {
                        // A failing device gets an Error row whose Details hold the prefix plus
                        // its resolved ErrorText. ErrorText may itself be an encoded Node message.
                        protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Error, "    - " + info.DeviceName, errorText + " " + ProcessMessage(info.ErrorText, "")));
                    }
                }
                deviceName = info.DeviceName;

                // Object rows are written only for entries without an error, six spaces deep. For
                // example, (P1,D1,O1), (P1,D1,O2), (P1,D2,O3) give rows for P1, D1, O1, O2, D2 and
                // O3.
                if (string.IsNullOrWhiteSpace(info.ErrorText) && !string.IsNullOrWhiteSpace(info.ObjectName))
                {
                    protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Undefined, "      - " + info.ObjectName));
                }
            }

            EnvironmentHelper.Session.CurrentProtocol = protocol;
            UpdateProtocol(Enums.ProtocolAction.CopyingCompleted);
        }

        internal static void UpdateProtocolBrokenRules(List<string> brokenRules)
        {
            ProtocolListe protocol = EnvironmentHelper.Session.CurrentProtocol;
            // Writes one Warning row with the caption under the "50" key as its text and every
            // broken rule, one per line, as its Details.
            protocol.Add(ProtocolInfo.Create(Enums.ProtocolStatus.Warning, DateTime.Now, ProcessMessage(LanguageKeys.FormatMessageKey("50", true), ""), ProcessMessage(brokenRules).Replace("\n", Environment.NewLine)));
            protocol.AddEmptyItem();
            EnvironmentHelper.Session.CurrentProtocol = protocol;
        }
    }
}
