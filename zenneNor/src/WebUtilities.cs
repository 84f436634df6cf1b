/*
 * Helps ASP.NET WebForms pages by building JavaScript calls as strings that find controls by their
 * client IDs. Some are returned for use in attributes or handlers, and others are registered as
 * startup scripts through ScriptManager. It also binds and selects list values, hides tabs and
 * controls, reads checked grid rows, renames tree nodes and streams file downloads. Controls are
 * hidden by adding or removing marker CSS classes, and hidden tab IDs are kept in session lists on
 * EnvironmentHelper. HideTabs reads the lists that InitTabsAccessPermission and
 * InitTabsByInternalDependencies write, so an ID added after HideTabs has run only counts on its
 * next call.
 */
using AjaxControlToolkit;
using zenneNor.Business;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace zenneNor
{
    /// <summary>
    /// Static and stateless; all state it touches lives in the controls passed in or in
    /// EnvironmentHelper's session and application objects.
    /// </summary>
    public static class WebUtilities
    {
        /// <summary>
        /// Holds two HTML non-breaking space entities, for callers that need fixed spacing to the
        /// right of a group.
        /// </summary>
        public const string GruppeAbstandRechts = "&nbsp;&nbsp;";

        // indentifiziert die Controls, deren Wert aufgrund der Zugriffsrechte auf 'hidden gesetzt wird
        private const string CssClass_HiddenByAccessPermission = " HideControlByAccessPermission";
        // indentifiziert die Controls, deren Wert aufgrund der internen Abhängigkeiten auf 'hidden gesetzt wird        
        private const string CssClass_HiddenByInternalDependencies = " HideControlByInternalDependencies";

        #region private Methode(n) für die (Session) Variabelen

        #region job scripts

        /// <summary>
        /// Passes an empty value to the full overload, so the branch that writes an initial value
        /// never runs; only setNullWhenEmpty can still clear the box.
        /// </summary>
        private static void GenerateScriptTextBoxSpinner(Page oPage, string sTextBoxClientID, float minValue, float maxValue, byte decimalPlaces, bool allowNull, float step, bool setNullWhenEmpty)
        {
            GenerateScriptTextBoxSpinner(oPage, sTextBoxClientID, minValue, maxValue, decimalPlaces, allowNull, step, string.Empty, setNullWhenEmpty);
        }

        /// <summary>
        /// Writes a jQuery ready block that applies the spinner plugin to the box with the given
        /// limits. It does nothing when the client ID is blank. The numbers are written with the
        /// invariant culture so the JavaScript literals always use '.', while the point option gets
        /// the current culture's separator for display. For example, in a German culture, min 0.5
        /// and step 0.25 become "min: 0.5, ... step: 0.25, ... point: ','". allowNull is lowercased
        /// to give the JavaScript literals true or false.
        /// </summary>
        private static void GenerateScriptTextBoxSpinner(Page oPage, string sTextBoxClientID, float minValue, float maxValue, byte decimalPlaces, bool allowNull, float step, string value, bool setNullWhenEmpty)
        {
            if (!string.IsNullOrWhiteSpace(sTextBoxClientID))
            {
                var oScriptSB = new System.Text.StringBuilder();
                oScriptSB.AppendLine("jQuery().ready(function ($) {");
                // The initialisation text is kept in a variable because it may be emitted twice.
                var spinnerInit = "$('#" + sTextBoxClientID + "').spinner({ min: " + minValue.ToString(CultureInfo.InvariantCulture) + ", max: " + maxValue.ToString(CultureInfo.InvariantCulture) + ", places: " + decimalPlaces + ", allowNull: " + allowNull.ToString().ToLower() + ", step: " + step.ToString(CultureInfo.InvariantCulture) + ", showOn: 'both', point: '" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "' });";
                oScriptSB.AppendLine(spinnerInit);
                // With a value, the box is filled and the same spinner initialisation is run
                // again, so the plugin is applied with that value already in place.
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // JavaScriptStringEncode with true escapes the text and wraps it in double
                    // quotes, so it is inserted as a JavaScript string literal.
                    oScriptSB.AppendLine("$('#" + sTextBoxClientID + "').val(" + HttpUtility.JavaScriptStringEncode(value, true) + ");");
                    oScriptSB.AppendLine(spinnerInit);
                }
                else if (setNullWhenEmpty) {
                    // Reached only when no value was given and setNullWhenEmpty is set; this
                    // empties the box on the client after the spinner has been set up.
                    oScriptSB.AppendLine("$('#" + sTextBoxClientID + "').val('');");
                }
                // The script is then registered with a key ending in a new Guid. Because every
                // call has its own key, repeated calls for the same box each add a script and none
                // is dropped as a duplicate key.
                oScriptSB.AppendLine("});");

                // JScript registrieren
                ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "RegisterTextBoxSpinner_" + sTextBoxClientID + "_" + Guid.NewGuid().ToString(), oScriptSB.ToString(), true);
            }
        }

        /// <summary>
        /// Sets the box's onblur handler to roundValueByStep and does nothing for a null box.
        /// Removing any existing onblur first leaves only the handler built here, so a second call
        /// replaces the first.
        /// </summary>
        private static void GenerateScriptTextBoxRoundValue(TextBox textBox, float step, byte decimalPlaces, float minValue, Button postBackButton)
        {
            if (textBox != null)
            {
                // The order matches the placeholders {0} to {5}. For example, with step 0.5, 1
                // decimal place, minimum 0, no button and a German culture, the result is
                // roundValueByStep(document.getElementById('id'), 0.5, 1, 0, null, ',').
                var parameters = new string[] { 
                            "document.getElementById('" + textBox.ClientID + "')", 
                            step.ToString(CultureInfo.InvariantCulture), 
                            decimalPlaces.ToString(), 
                            minValue.ToString(CultureInfo.InvariantCulture),
                            (postBackButton != null) ? "document.getElementById('" + postBackButton.ClientID + "')" : "null",
                            "'" + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator + "'"
                        };
                var script = "roundValueByStep({0}, {1}, {2}, {3}, {4}, {5})";

                textBox.Attributes.Remove("onblur");
                textBox.Attributes.Add("onblur", string.Format(script, parameters));
            }
        }

        #endregion job scripts

        #region public Methode(n)

        /// <summary>
        /// Uses setNullWhenEmpty false and no postback button.
        /// </summary>
        public static void GenerateScriptsTextBox(TextBox txt, string entityName, bool allowNull, Page oPage, object businessObject)
        {
            GenerateScriptsTextBox(txt, entityName, allowNull, oPage, businessObject, false, null);
        }

        /// <summary>
        /// Uses no postback button.
        /// </summary>
        public static void GenerateScriptsTextBox(TextBox txt, string entityName, bool allowNull, Page oPage, object businessObject, bool setNullWhenEmpty)
        {           
                GenerateScriptsTextBox(txt, entityName, allowNull, oPage, businessObject, setNullWhenEmpty, null);            
        }

        /// <summary>
        /// Reads the limits from the business object by reflection, from properties named
        /// entityName plus "_MinValue", "_MaxValue" and "_Step". For entityName "Temp" these are
        /// Temp_MinValue, Temp_MaxValue and Temp_Step. If a property is missing, GetProperty
        /// returns null and the GetValue call throws. Each value may be of any type that
        /// Convert.ToSingle accepts.
        /// </summary>
        public static void GenerateScriptsTextBox(TextBox txt, string entityName, bool allowNull, Page oPage, object businessObject, bool setNullWhenEmpty, Button postBackButton)
        {
            float minValue = Convert.ToSingle(businessObject.GetType().GetProperty(entityName + "_MinValue").GetValue(businessObject, null));
            float maxValue = Convert.ToSingle(businessObject.GetType().GetProperty(entityName + "_MaxValue").GetValue(businessObject, null));
            float step = Convert.ToSingle(businessObject.GetType().GetProperty(entityName + "_Step").GetValue(businessObject, null));
            GenerateScriptsTextBox(txt, oPage, allowNull, minValue, maxValue, step, setNullWhenEmpty, postBackButton);
        }

        /// <summary>
        /// Uses no postback button.
        /// </summary>
        public static void GenerateScriptsTextBox(TextBox txt, Page oPage, bool allowNull, float minValue, float maxValue, float step, bool setNullWhenEmpty)
        {
            GenerateScriptsTextBox(txt, oPage, allowNull, minValue, maxValue, step, setNullWhenEmpty, null);
        }

        /// <summary>
        /// Computes the decimal places once, from min, max and step through
        /// BusinessUtilities.GetMaxFractionalPartLength, and shares them between the spinner and
        /// the onblur rounding so both show the same precision. The rounding handler is attached in
        /// both branches.
        /// </summary>
        public static void GenerateScriptsTextBox(TextBox txt, Page oPage, bool allowNull, float minValue, float maxValue, float step, bool setNullWhenEmpty, Button postBackButton)
        {
            byte decimalPlaces = BusinessUtilities.GetMaxFractionalPartLength(minValue, maxValue, step);
            if (setNullWhenEmpty)
            {
                // The box's current text goes to the script with commas turned into dots, so "1,5"
                // becomes "1.5". If the text is blank, the spinner helper clears the box instead.
                GenerateScriptTextBoxSpinner(oPage, txt.ClientID, minValue, maxValue, decimalPlaces, allowNull, step, txt.Text.Replace(",", "."), setNullWhenEmpty);
            }
            else
            {
                GenerateScriptTextBoxSpinner(oPage, txt.ClientID, minValue, maxValue, decimalPlaces, allowNull, step, setNullWhenEmpty);
            }
            GenerateScriptTextBoxRoundValue(txt, step, decimalPlaces, minValue, postBackButton);
        }

        /// <summary>
        /// Keeps textBox1 below textBox2. With step 0, a value equal to textBox2 is allowed and
        /// only a larger one is replaced by textBox2's value. With any other step, an equal or
        /// larger value becomes textBox2 minus the step: box1 "10", box2 "8", step 0.5 gives "7.5".
        /// Both texts are parsed with the current culture, and an empty or non-numeric text makes
        /// Convert.ToSingle throw.
        /// </summary>
        public static void FitTextBoxDependenceValue(TextBox textBox1, TextBox textBox2, float minifyingStep)
        {
            var value2 = Convert.ToSingle(textBox2.Text);
            if (minifyingStep.Equals(0f) ? Convert.ToSingle(textBox1.Text) > value2 : Convert.ToSingle(textBox1.Text) >= value2)
            {
                // Convert.ToString also uses the current culture, so the written text can be
                // parsed again by the same method.
                textBox1.Text = Convert.ToString(value2 - minifyingStep);
            }
        }

        /// <summary>
        /// Mirrors FitTextBoxDependenceValue and keeps textBox1 above textBox2. For example, box1
        /// "5", box2 "8" and step 1 give "9", while step 0 with box1 "8" leaves it unchanged.
        /// </summary>
        public static void FitTextBoxDependenceValueIncrease(TextBox textBox1, TextBox textBox2, float increasingStep)
        {
            var value2 = Convert.ToSingle(textBox2.Text);
            if (increasingStep.Equals(0f) ? Convert.ToSingle(textBox1.Text) < value2 : Convert.ToSingle(textBox1.Text) <= value2)
            {
                textBox1.Text = Convert.ToString(value2 + increasingStep);
            }
        }

        /// <summary>
        /// Registers the call under the fixed key "doOpenWindow". Only the first registration with
        /// that key counts within one page request, so a second call in the same request opens
        /// nothing more.
        /// </summary>
        public static void OpenWindow(Page oPage, string url)
        {
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "doOpenWindow", "openWindow('" + url + "');", true);
        }

        /// <summary>
        /// Used only by ClosePlugIn, after the plug-in has been unloaded on the server.
        /// </summary>
        private static void CloseWindow(Page oPage)
        {
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "doCloseWindow", "closeWindow();", true);
        }

        /// <summary>
        /// Takes Network, Path and uc from the session's init parameters and appends "/" plus the
        /// database name to Path. Path "data" and database "x" give path "data/x".
        /// </summary>
        public static string CreatePlugInURL(BusinessEnums.PlugInType pluginType, string pluginDBName)
        {
            return CreatePlugInURL(pluginType, EnvironmentHelper.Session.CurrentInitParams.Get("Network"), EnvironmentHelper.Session.CurrentInitParams.Get("Path") + "/" + pluginDBName, EnvironmentHelper.Session.CurrentInitParams.Get("uc"));
        }

        /// <summary>
        /// Concatenates the query string as given: language, plug-in type, network, path, the
        /// configure command ID as an integer, a fixed ClassId, and uc. The language comes from the
        /// session, so this also needs a live session.
        /// </summary>
        private static string CreatePlugInURL(BusinessEnums.PlugInType pluginType, string network, string path, string uc)
        {
            string url = "/Default.aspx?Lan=" + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage) + "&PlugInType=" + BusinessEnums.ToString(pluginType, false) + "&Network=" + network + "&Path=" + path + "&CmdId=" + Convert.ToInt32(ConstCommandIds.lcaCommandIdConfigure).ToString() + "&ClassId=28&uc=" + uc;
            return url;
        }

        /// <summary>
        /// Returns the setActionStatus call with the status element, the caption quoted in single
        /// quotes, and the loader element, for callers to put into a handler or register
        /// themselves.
        /// </summary>
        public static string GetSetActionStatusMethodWithParams(string oStatusClientID, string statusCaption, string oAsyncLoaderClientID)
        {
            var script = "setActionStatus({0}, {1}, {2});";
            var parameters = new string[] { "document.getElementById('" + oStatusClientID + "')",
                        "'" + statusCaption + "'",
                        "document.getElementById('" + oAsyncLoaderClientID + "')"
            };
            return string.Format(script, parameters);
        }

        /// <summary>
        /// Uses the fixed key "doSetActionStatus", so only the first status set in a request is
        /// registered.
        /// </summary>
        public static void DoSetActionStatus(Page oPage, string oStatusClientID, string statusCaption, string oAsyncLoaderClientID)
        {
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "doSetActionStatus", GetSetActionStatusMethodWithParams(oStatusClientID, statusCaption, oAsyncLoaderClientID), true);
        }

        /// <summary>
        /// Unlike the Get...WithParams helpers, this registers the script immediately under the
        /// fixed key "RunAsyncAction".
        /// </summary>
        public static void RunAsyncAction(Page oPage, string sButtonClientID)
        {
            // startAsyncCall für das Page-Control aufrufen 
            var scriptPattern = "startAsyncCall({0});";
            var parameters = new string[] { "document.getElementById('" + sButtonClientID + "')"
            };
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "RunAsyncAction", string.Format(scriptPattern, parameters), true);
        }

        /// <summary>
        /// Passes the button and ID container as elements and idValue as a string literal in single
        /// quotes.
        /// </summary>
        public static string GetStartAsyncActionMethodWithParams(string sButtonClientID, string sIDContainerClientID, string idValue)
        {
            var script = "startAsyncAction({0}, {1}, {2});";
            var parameters = new string[] { "document.getElementById('" + sButtonClientID + "')",
                        "document.getElementById('" + sIDContainerClientID + "')",
                        "'" + idValue + "'" };
            return string.Format(script, parameters);
        }

        /// <summary>
        /// Passes the extra element and true for both flags, where the one-argument overload passes
        /// null and false, false.
        /// </summary>
        public static string GetShowAsyncLoaderMethodWithParams(string oAsyncLoaderClientID, string oAdditionalObjectClientID)
        {
            var script = "showAsyncLoader({0}, {1}, {2}, {3});";
            var parameters = new string[] { "document.getElementById('" + oAsyncLoaderClientID + "')",
                        "document.getElementById('" + oAdditionalObjectClientID + "')", "true", "true"};
            return string.Format(script, parameters);
        }

        /// <summary>
        /// Passes null for the extra element and false for both flags.
        /// </summary>
        public static string GetShowAsyncLoaderMethodWithParams(string oAsyncLoaderClientID)
        {
            var script = "showAsyncLoader({0}, {1}, {2}, {3});";
            var parameters = new string[] { "document.getElementById('" + oAsyncLoaderClientID + "')", "null", "false", "false"};
            return string.Format(script, parameters);
        }

        /// <summary>
        /// Returns the showInProgress call with the loader element and the extra element.
        /// </summary>
        public static string GetShowInProgressMethodWithParams(string oInProgressLoaderClientID, string oAdditionalObjectClientID)
        {
            var script = "showInProgress({0}, {1});";
            var parameters = new string[] { "document.getElementById('" + oInProgressLoaderClientID + "')",
                        "document.getElementById('" + oAdditionalObjectClientID + "')"};
            return string.Format(script, parameters);
        }

        /// <summary>
        /// Returns the showControl call for one element.
        /// </summary>
        public static string GetShowControlMethodWithParams(string oControlClientID)
        {
            var script = "showControl({0});";
            var parameters = new string[] { "document.getElementById('" + oControlClientID + "')" };
            return string.Format(script, parameters);
        }

        /// <summary>
        /// The key includes the control ID, so each control is registered at most once per request
        /// while different controls each get their own script.
        /// </summary>
        public static void GenerateScriptHideControlOnDocumentClickMethodWithParams(Page oPage, string oControlClientID)
        {
            var script = "initHideControlOnDocumentClick({0});";
            var parameters = new string[] { "document.getElementById('" + oControlClientID + "')" };
            string scriptFinal = string.Format(script, parameters);
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "InitHideControlOnDocumentClick_" + oControlClientID, scriptFinal, true);
        }

        /// <summary>
        /// FindByValue returns null for a missing value, IndexOf(null) gives -1, and SelectedIndex
        /// -1 clears the selection. A null list is ignored.
        /// </summary>
        public static void SelectValue(DropDownList ddl, string value)
        {
            if (ddl != null)
            {
                ddl.SelectedIndex = ddl.Items.IndexOf(ddl.Items.FindByValue(value));
            }
        }

        /// <summary>
        /// With lastItemIsDefault, a missing value selects the last item instead of clearing the
        /// selection. On an empty list, Count - 1 is -1, so the selection is still cleared.
        /// </summary>
        public static void SelectValue(DropDownList ddl, string value, bool lastItemIsDefault)
        {
            if (ddl != null)
            {
                int index = ddl.Items.IndexOf(ddl.Items.FindByValue(value));
                if (lastItemIsDefault && index < 0)
                {
                    index = ddl.Items.Count - 1;
                }
                ddl.SelectedIndex = index;
            }
        }

        /// <summary>
        /// Removes only the first item with that value and leaves the list alone when none matches.
        /// Unlike SelectValue, it does not check the list for null.
        /// </summary>
        public static void RemoveValue(DropDownList ddl, string value)
        {
            int index = ddl.Items.IndexOf(ddl.Items.FindByValue(value));
            if (index > -1)
            {
                ddl.Items.RemoveAt(index);
            }
        }

        /// <summary>
        /// Binds with no selected value and no field names, so the data source's default item text
        /// is used.
        /// </summary>
        public static void BindDropDownList(DropDownList ddl, object dataSource)
        {
            BindDropDownList(ddl, dataSource, string.Empty, string.Empty);
        }

        /// <summary>
        /// Uses the value field for the text field as well and binds only when the list is empty.
        /// </summary>
        public static void BindDropDownList(DropDownList ddl, object dataSource, string selectedValue, string dataValueField)
        {
            BindDropDownList(ddl, dataSource, selectedValue, dataValueField, string.Empty, false);
        }

        /// <summary>
        /// Binds only when forced or when the list has no items, so a filled list keeps its items
        /// on postback unless doBind is true. Field names are set only when a value field is given,
        /// and a blank text field falls back to it: ("Key", "") sets both to "Key". A non-blank
        /// selectedValue is applied afterwards, even when binding was skipped.
        /// </summary>
        public static void BindDropDownList(DropDownList ddl, object dataSource, string selectedValue, string dataValueField, string dataTextField, bool doBind)
        {
            if (!doBind)
            {
                doBind = (ddl.Items.Count < 1);
            }
            if (doBind)
            {
                if (!string.IsNullOrWhiteSpace(dataValueField))
                {
                    if (string.IsNullOrWhiteSpace(dataTextField))
                    {
                        dataTextField = dataValueField;
                    }
                    ddl.DataValueField = dataValueField;
                    ddl.DataTextField = dataTextField;
                }
                ddl.DataSource = dataSource;
                ddl.DataBind();
            }
            if (!string.IsNullOrWhiteSpace(selectedValue))
            {
                SelectValue(ddl, selectedValue);
            }
        }

        /// <summary>
        /// Lists the enum's members with their numeric value as item value and their name as text.
        /// For an enum Mode : byte { A = 0, B = 1 } the items are "0"/"A" and "1"/"B". The (byte)
        /// cast unboxes, so only enums whose underlying type is byte pass; any other type throws
        /// InvalidCastException.
        /// </summary>
        public static void BindDropDownList(DropDownList ddl, Type enumType, bool forceInit)
        {
            if ((ddl.Items.Count < 1) | forceInit)
            {
                var dictionary = new Dictionary<string, string>();
                foreach (var e in Enum.GetValues(enumType))
                {
                    dictionary.Add(Convert.ToString((byte)e), e.ToString());
                }
                BindDropDownList(ddl, dictionary, string.Empty, "Key", "Value", true);
            }
        }

        /// <summary>
        /// Always rebinds and uses the Name member for both value and text.
        /// </summary>
        public static void BindDropDownListBasedOnChangeableNVType(DropDownList ddl, BaseLNSSCPTnvTypeListe nvTypeListe)
        {
            BindDropDownList(ddl, nvTypeListe, string.Empty, "Name", "Name", true);
        }

        /// <summary>
        /// Replaces every ordinary space in the item texts with the character that &amp;nbsp;
        /// decodes to (U+00A0), so the spaces render as non-breaking. A null list is ignored.
        /// </summary>
        public static void DecodeWhiteSpaces(DropDownList ddl, Page oPage)
        {
            if (ddl != null)
            {
                var whiteSpace = oPage.Server.HtmlDecode("&nbsp;");
                for (int i = 0; i < ddl.Items.Count; i++)
                {
                    var item = ddl.Items[i];
                    item.Text = item.Text.Replace(" ", whiteSpace);
                }
            }
        }

        /// <summary>
        /// Same approach as SelectValue for a drop-down: an unknown value clears the selection and
        /// a null list is ignored.
        /// </summary>
        public static void SelectValue(RadioButtonList rbl, string value)
        {
            if (rbl != null)
            {
                rbl.SelectedIndex = rbl.Items.IndexOf(rbl.Items.FindByValue(value));
            }
        }

        /// <summary>
        /// Returns the position of the first tab whose ID matches, or -1 when there is no match or
        /// the container is null.
        /// </summary>
        public static int GetTabIndex(TabContainer tc, string id)
        {
            int index = -1;
            if (tc != null)
            {
                for (int i = 0; i < tc.Tabs.Count; i++)
                {
                    if (tc.Tabs[i].ID.Equals(id))
                    {
                        index = i;
                        break;
                    }
                }
            }
            return index;
        }

        #region TabContainer

        /// <summary>
        /// Makes each tab visible unless its ID is in the list, and collects visible tab IDs with
        /// their header texts, leaving out "tProtocol". The calibration entry is added afterwards,
        /// so if a visible tab already has the ID "tCalibration" and the calibration check passes,
        /// Dictionary.Add throws. With a null container or list, only the calibration entry can be
        /// returned.
        /// </summary>
        private static Dictionary<string, string> HideTabs(TabContainer tc, List<string> tabs)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (tc != null && tabs != null)
            {
                for (int i = 0; i < tc.Tabs.Count; i++)
                {
                    tc.Tabs[i].Visible = !tabs.Contains(tc.Tabs[i].ID);
                    if (tc.Tabs[i].Visible)
                    {
                        if (!(tc.Tabs[i].ID.Equals("tProtocol")))
                        {
                            values.Add(tc.Tabs[i].ID, tc.Tabs[i].HeaderText);
                        }
                    }
                }
            }
            AddCalibrationTab(ref values);
            return values;
        }

        /// <summary>
        /// Adds "tCalibration" with a localised header, falling back to the text "Kalibrierung",
        /// only when the current plug-in configuration contains calibration entities for that key.
        /// </summary>
        private static void AddCalibrationTab(ref Dictionary<string, string> values)
        {
            if (EnvironmentHelper.Application.CurrentPlugInConfigFileContainsCalibrationEntities("tCalibration"))
            {
                values.Add("tCalibration", LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("tCalibration", true), "Kalibrierung"));
            }
        }        

        /// <summary>
        /// Merges three session lists: the main hidden tabs for this container's ID, the spec list
        /// and the access-permission list. Both branches of the ternary evaluate to tabs.Count, so
        /// each InsertRange appends: [a], [b], [c] give [a, b, c]. Duplicates do no harm, because
        /// HideTabs only uses Contains.
        /// </summary>
        public static Dictionary<string, string> HideTabs(TabContainer tc)
        {
            List<string> tabs = new List<string>(EnvironmentHelper.Session.CurrentHiddenTabsMain(tc.ID));
            tabs.InsertRange(tabs.Count > 0 ? tabs.Count : 0, EnvironmentHelper.Session.CurrentHiddenTabsSpec);
            tabs.InsertRange(tabs.Count > 0 ? tabs.Count : 0, EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission);
            return HideTabs(tc, tabs);
        }

        /// <summary>
        /// Activates the last tab, so it relies on the protocol tab being last. A container with no
        /// tabs makes the index -1 and throws.
        /// </summary>
        public static void ActivateProtocolTab(TabContainer tc)
        {
            if (tc != null)
            {
                tc.ActiveTab = tc.Tabs[tc.Tabs.Count - 1];
            }
        }

        /// <summary>
        /// Works like the private HideTabs but takes every tab whatever its visibility, and
        /// likewise leaves out "tProtocol" and may add the calibration entry.
        /// </summary>
        public static Dictionary<string, string> ConvertTabsToDictionary(TabPanelCollection tabs)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (TabPanel tab in tabs)
            {
                if (!(tab.ID.Equals("tProtocol")))
                {
                    values.Add(tab.ID, tab.HeaderText);
                }
            }
            AddCalibrationTab(ref values);
            return values;
        }

        /// <summary>
        /// If no tab is visible, ActiveTab is left as it was.
        /// </summary>
        public static void SetFirstVisibleTabAsActive(TabContainer tc)
        {
            if (tc != null)
            {
                foreach (TabPanel tab in tc.Tabs)
                {
                    if (tab.Visible)
                    {
                        tc.ActiveTab = tab;
                        return;
                    }
                }
            }
        }

        #endregion TabContainer

        /// <summary>
        /// Reads the hidden control IDs from the session and walks the tree only when there is at
        /// least one.
        /// </summary>
        public static void InitControlsVisibility(ControlCollection controls)
        {
            if (controls != null)
            {
                var lstControlIds = EnvironmentHelper.Session.GetHiddenControls();
                if (lstControlIds.Count > 0)
                {
                    InitControlsVisibility(controls, lstControlIds);
                }
            }
        }

        /// <summary>
        /// Depth-first over the whole control tree; the children of a hidden control are still
        /// visited. A match only sets Visible to false and nothing here sets it back to true.
        /// </summary>
        private static void InitControlsVisibility(ControlCollection controls, List<string> hiddenControls)
        {
            foreach (Control control in controls)
            {
                if (hiddenControls.Contains(control.ID))
                {
                    control.Visible = false;
                }
                if (control.HasControls())
                {
                    InitControlsVisibility(control.Controls, hiddenControls);
                }
            }
        }

        /// <summary>
        /// The user control is shown only when the session's current command equals commandId, and
        /// that match is what is returned. The return value therefore stays true even when the
        /// control is then hidden for lack of rights or because the mode is not OnNet. The menu and
        /// action bar are only ever made visible here. accessDeniedInfo is used through dynamic, so
        /// at run time it must have a Visible property and a BindData method that takes an
        /// AccessDeniedBy value.
        /// </summary>
        public static bool SetCurrentVisibleUserControls(ConstCommandIds commandId, BusinessEnums.MainMenuAction action, UserControl control, object accessDeniedInfo, Menu menu, BottomActionBar actionBar)
        {
            bool visible = EnvironmentHelper.Session.CurrentCommandID.Equals(commandId);
            control.Visible = visible;
            if (visible)
            {
                // None means no per-action permission is checked.
                if (action.Equals(BusinessEnums.MainMenuAction.None))
                {
                    menu.Visible = true;
                    actionBar.Visible = true;
                }
                else if (!EnvironmentHelper.Session.LoggedUser.IsActionAllowed(action))
                {
                    control.Visible = false;
                    ((dynamic)accessDeniedInfo).Visible = true;
                    // Zugriffsinformationen setzen ...
                    ((dynamic)accessDeniedInfo).BindData(Enums.AccessDeniedBy.Credentials);
                }
                else
                {
                    // These actions also require the current base tech session to be in OnNet
                    // mode.
                    if (action.Equals(BusinessEnums.MainMenuAction.ReadParameters) || action.Equals(BusinessEnums.MainMenuAction.ReadParameters) || action.Equals(BusinessEnums.MainMenuAction.Export))
                    {
                        // In any other mode, the control is swapped for the access-denied info
                        // bound with OffNetMode.
                        if (!BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession).Equals(BusinessEnums.Mode.OnNet))
                        {
                            control.Visible = false;
                            // Zugriffsinformationen setzen ...
                            ((dynamic)accessDeniedInfo).Visible = true;
                            // Zugriffsinformationen setzen ...
                            ((dynamic)accessDeniedInfo).BindData(Enums.AccessDeniedBy.OffNetMode);
                        }
                        else
                        {
                            menu.Visible = true;
                            actionBar.Visible = true;
                        }
                    }
                    else
                    {
                        menu.Visible = true;
                        actionBar.Visible = true;
                    }
                }
            }
            return visible;
        }

        /// <summary>
        /// Extension method that sets Visible on every row in the collection.
        /// </summary>
        public static void SetVisiblity(this HtmlTableRowCollection rows, bool visible)
        {
            foreach (HtmlTableRow row in rows)
            {
                row.Visible = visible;
            }
        }

        /// <summary>
        /// Adds the hidden marker for None and removes it for any other value; the control is
        /// enabled only for Save.
        /// </summary>
        public static void InitControlAccessPermission(WebControl control, BusinessEnums.DataAccess accessPermission)
        {
            InitControlAccessPermission(control, (!accessPermission.Equals(BusinessEnums.DataAccess.None)));
            control.Enabled = accessPermission.Equals(BusinessEnums.DataAccess.Save);
        }

        /// <summary>
        /// Copies the source control's hidden marker state and its Enabled value onto the target.
        /// </summary>
        public static void InitControlAccessPermission(WebControl control, WebControl sourceControlAccessPermission)
        {
            InitControlAccessPermission(control, IsVisibleByAccessPermission(sourceControlAccessPermission));
            control.Enabled = sourceControlAccessPermission.Enabled;
        }

        /// <summary>
        /// Always applies the permission first, which also sets Enabled from Save. If
        /// alreadyVisible is true, the marker is then removed again and true is returned. Otherwise
        /// the result is whatever the permission left. For example, None with alreadyVisible false
        /// adds the marker and returns false.
        /// </summary>
        public static bool InitControlAccessPermission(WebControl control, BusinessEnums.DataAccess accessPermission, bool alreadyVisible)
        {
            bool visible = alreadyVisible;
            InitControlAccessPermission(control, accessPermission);
            if (alreadyVisible)
            {
                InitControlAccessPermission(control, alreadyVisible);
            }
            else
            {
                visible = IsVisibleByAccessPermission(control);
            }
            return visible;
        }

        /// <summary>
        /// Adds the marker only when absent and removes it only when present, so repeated calls
        /// never stack the class. The marker's leading space is removed with it.
        /// </summary>
        private static void InitControlAccessPermission(WebControl control, bool visible)
        {
            if (visible)
            {
                if (!IsVisibleByAccessPermission(control))
                {
                    control.CssClass = control.CssClass.Replace(WebUtilities.CssClass_HiddenByAccessPermission, string.Empty);
                }
            }
            else
            {
                if (IsVisibleByAccessPermission(control))
                {
                    control.CssClass = control.CssClass + WebUtilities.CssClass_HiddenByAccessPermission;
                }
            }
        }

        /// <summary>
        /// Copies only the source control's marker state onto the row, since a row has no Enabled
        /// to copy.
        /// </summary>
        public static void InitControlAccessPermission(HtmlTableRow control, WebControl sourceControlAccessPermission)
        {
            InitControlAccessPermission(control, IsVisibleByAccessPermission(sourceControlAccessPermission));
        }

        /// <summary>
        /// Works on the row's class attribute. When the attribute is null the row counts as
        /// visible; hiding it then stores just the marker, because concatenating null with a string
        /// yields that string.
        /// </summary>
        public static void InitControlAccessPermission(HtmlTableRow control, bool visible)
        {
            if (visible)
            {
                if (!IsVisibleByAccessPermission(control))
                {
                    control.Attributes["class"] = control.Attributes["class"].Replace(WebUtilities.CssClass_HiddenByAccessPermission, string.Empty);
                }
            }
            else
            {
                if (IsVisibleByAccessPermission(control))
                {
                    control.Attributes["class"] = control.Attributes["class"] + WebUtilities.CssClass_HiddenByAccessPermission;
                }
            }
        }

        /// <summary>
        /// Keeps the tab visible only if at least one row has an ID starting with "trGruppe",
        /// passes both marker checks and is not in ignoreRows. A hidden tab is never made visible
        /// here. When no row qualifies, the tab ID is appended to the session's access-permission
        /// list on every call, so HideTabs will also hide it, and nothing here removes it again.
        /// </summary>
        public static void InitTabsAccessPermission(TabPanel tab, HtmlTable table, List<string> ignoreRows)
        {
            bool visible = false;
            foreach (HtmlTableRow row in table.Rows)
            {
                if (!string.IsNullOrWhiteSpace(row.ID) && row.ID.StartsWith("trGruppe") && IsVisible(row) && !ignoreRows.Contains(row.ID))
                {
                    visible = true;
                    break;
                }
            }
            if (tab.Visible)
            {
                tab.Visible = visible;
            }
            if (!visible)
            {
                EnvironmentHelper.Session.CurrentHiddenTabsByAccessPermission.Add(tab.ID);
            }
        }

        /// <summary>
        /// Checks only whether the class text contains the marker.
        /// </summary>
        public static bool IsVisibleByAccessPermission(WebControl control)
        {
            return (!control.CssClass.Contains(WebUtilities.CssClass_HiddenByAccessPermission));
        }

        /// <summary>
        /// A row without a class attribute counts as visible.
        /// </summary>
        public static bool IsVisibleByAccessPermission(HtmlTableRow control)
        {
            return (control.Attributes["class"] == null || (!control.Attributes["class"].Contains(WebUtilities.CssClass_HiddenByAccessPermission)));
        }

        /// <summary>
        /// Requires both Save permission and the function entity's AccessEnabled flag.
        /// </summary>
        public static bool IsEnabledByAccessPermission(BusinessEnums.DataAccess accessPermission, ValteVelFunctionEntity ecFunctionEntity)
        {
            return (accessPermission.Equals(BusinessEnums.DataAccess.Save) && ecFunctionEntity.AccessEnabled);
        }

        public static bool IsEnabledByAccessPermission(BusinessEnums.DataAccess accessPermission)
        {
            return accessPermission.Equals(BusinessEnums.DataAccess.Save);
        }

        /// <summary>
        /// Sets the tab's visibility and keeps the session's spec list in step with it. Showing
        /// removes every occurrence of the tab ID and hiding adds it, so a later HideTabs comes to
        /// the same decision.
        /// </summary>
        public static void InitTabsByInternalDependencies(TabPanel tab, bool visible)
        {
            tab.Visible = visible;
            if (visible)
            {
                EnvironmentHelper.Session.CurrentHiddenTabsSpec.RemoveAll(delegate(string k) { return k.Equals(tab.ID); });
            }
            else
            {
                EnvironmentHelper.Session.CurrentHiddenTabsSpec.Add(tab.ID);
            }
        }

        /// <summary>
        /// Same add-or-remove-once logic as the access marker, but with the internal-dependencies
        /// class, so a row can carry both markers independently.
        /// </summary>
        public static void InitControlInternalDependencies(HtmlTableRow control, bool visible)
        {
            if (visible)
            {
                if (!IsVisibleByInternalDependencies(control))
                {
                    control.Attributes["class"] = control.Attributes["class"].Replace(WebUtilities.CssClass_HiddenByInternalDependencies, string.Empty);
                }
            }
            else
            {
                if (IsVisibleByInternalDependencies(control))
                {
                    control.Attributes["class"] = control.Attributes["class"] + WebUtilities.CssClass_HiddenByInternalDependencies;
                }
            }
        }

        /// <summary>
        /// WebControl version of the internal-dependencies marker, working on CssClass.
        /// </summary>
        public static void InitControlInternalDependencies(WebControl control, bool visible)
        {
            if (visible)
            {
                if (!IsVisibleByInternalDependencies(control))
                {
                    control.CssClass = control.CssClass.Replace(WebUtilities.CssClass_HiddenByInternalDependencies, string.Empty);
                }
            }
            else
            {
                if (IsVisibleByInternalDependencies(control))
                {
                    control.CssClass = control.CssClass + WebUtilities.CssClass_HiddenByInternalDependencies;
                }
            }
        }

        /// <summary>
        /// A row without a class attribute counts as visible.
        /// </summary>
        private static bool IsVisibleByInternalDependencies(HtmlTableRow control)
        {
            return (control.Attributes["class"] == null || (!control.Attributes["class"].Contains(WebUtilities.CssClass_HiddenByInternalDependencies)));
        }

        /// <summary>
        /// Checks only whether CssClass contains the internal-dependencies marker.
        /// </summary>
        public static bool IsVisibleByInternalDependencies(WebControl control)
        {
            return (!control.CssClass.Contains(WebUtilities.CssClass_HiddenByInternalDependencies));
        }

        /// <summary>
        /// Combines the control's access marker with the row's dependency marker, so both the field
        /// and its row must be unhidden.
        /// </summary>
        public static bool IsVisible(WebControl control, HtmlTableRow tableRow)
        {
            return IsVisibleByAccessPermission(control) && IsVisibleByInternalDependencies(tableRow);
        }

        /// <summary>
        /// Checks both markers on the same row; InitTabsAccessPermission uses it.
        /// </summary>
        private static bool IsVisible(HtmlTableRow tableRow)
        {
            return IsVisibleByAccessPermission(tableRow) && IsVisibleByInternalDependencies(tableRow);
        }

        /// <summary>
        /// Joins the items with " / ", so ["A", "B", "C"] gives "A / B / C". While the text is
        /// still blank no separator is added, so leading blank items produce no leading " / ".
        /// Nothing changes when the label or list is null.
        /// </summary>
        public static void InitHeader(Label lbl, List<string> headerItems)
        {
            if (lbl != null && headerItems != null)
            {
                lbl.Text = string.Empty;
                headerItems.ForEach(delegate(string k)
                {
                    lbl.Text += (string.IsNullOrWhiteSpace(lbl.Text) ? k : " / " + k);
                });
            }
        }

        /// <summary>
        /// Builds the URL from the database's network and path, using the fixed plug-in type and
        /// Guest credentials instead of the session's init parameters. A Guid key lets several
        /// selections in one request each register their own script.
        /// </summary>
        public static void GridViewRowSelectedOpenURL(Page oPage, BaseLNSDatabase db, string dataItem)
        {
            var parameters = new string[] { WebUtilities.CreatePlugInURL(BusinessEnums.PlugInType.cylenorDL110, db.NetworkName, db.GetCylenorDLPath(dataItem), BusinessEnums.ToString(BusinessEnums.PlugInCredentials.Guest))	
            };
            var script = "onGridViewRowSelectedOpenURL('{0}')";
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "GridViewRowSelectedOpenURL__" + Guid.NewGuid().ToString(), string.Format(script, parameters), true);
        }

        /// <summary>
        /// Passes rowIndex + 1, so row 0 reaches the script as 1. The checkbox element ID is the
        /// grid's client ID, an underscore and the checkbox's client ID.
        /// </summary>
        public static string GetGridViewRowSelectedMethodWithParams(GridView gridView, CheckBox checkBox, int rowIndex)
        {
            var parameters = new string[] { "document.getElementById('" + gridView.ClientID + "')", (rowIndex + 1).ToString(), "document.getElementById('" + gridView.ClientID + "_" + checkBox.ClientID + "')"};
            return string.Format("onGridViewRowSelected({0}, {1}, {2})", parameters);
        }

        /// <summary>
        /// The selected ID is passed as a quoted string, and the checkbox element ID is built in
        /// the same grid-prefixed way as in the row-selected method.
        /// </summary>
        public static string GetGridViewSelectAllRowsMethodWithParams(GridView gridView, CheckBox checkBox, string selectedID)
        {
            var parameters = new string[] { "document.getElementById('" + gridView.ClientID + "')", "'" + selectedID + "'", "document.getElementById('" + gridView.ClientID + "_" + checkBox.ClientID + "')"};
            return string.Format("onGridViewSelectAllRows({0}, {1}, {2})", parameters);
        }

        /// <summary>
        /// Registers nothing when either argument is blank. The key includes the grid ID, so each
        /// grid is refreshed at most once per request.
        /// </summary>
        public static void GenerateScriptRefreshGridViewSelectedRows(Page oPage, string sGridViewClientID, string sCellName)
        {
            if (!string.IsNullOrWhiteSpace(sGridViewClientID) && !string.IsNullOrWhiteSpace(sCellName))
            {
                var script = "RefreshGridViewSelectedRows({0}, {1});";
                var parameters = new string[] { "document.getElementById('" + sGridViewClientID + "')", "'" + sCellName + "'" };
                var scriptFinal = string.Format(script, parameters);
                ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "RefreshGridViewSelectedRows_" + sGridViewClientID, scriptFinal, true);
            }
        }

        /// <summary>
        /// For each row whose checkbox with ID selectedID is checked, adds the text of the label
        /// with ID dataID. Rows without either control, or with blank label text, are skipped. Null
        /// or blank arguments give an empty list.
        /// </summary>
        public static List<string> GetDataOfSelectedRows(GridView gridView, string selectedID, string dataID)
        {
            var result = new List<string>();
            if (gridView != null && !string.IsNullOrWhiteSpace(selectedID) && !string.IsNullOrWhiteSpace(dataID))
            {
                for (int i = 0; i < gridView.Rows.Count; i++)
                {
                    var chb = gridView.Rows[i].FindControl(selectedID) as CheckBox;
                    if (chb != null && chb.Checked)
                    {
                        var lbl = gridView.Rows[i].FindControl(dataID) as Label;
                        if (lbl != null && !string.IsNullOrWhiteSpace(lbl.Text))
                        {
                            result.Add(lbl.Text);
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Takes the cell text at dataCellIndex and, unlike the label overload, keeps blank texts.
        /// An index outside a row's cells throws.
        /// </summary>
        public static List<string> GetDataOfSelectedRows(GridView gridView, string selectedID, int dataCellIndex)
        {
            var result = new List<string>();
            if (gridView != null && !string.IsNullOrWhiteSpace(selectedID))
            {
                for (int i = 0; i < gridView.Rows.Count; i++)
                {
                    var chb = gridView.Rows[i].FindControl(selectedID) as CheckBox;
                    if (chb != null && chb.Checked)
                    {
                        result.Add(gridView.Rows[i].Cells[dataCellIndex].Text);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the first checked row, or -1 when none is checked or the arguments
        /// are missing.
        /// </summary>
        public static int GetSelectedRowIndex(GridView gridView, string selectedID)
        {
            var result = -1;
            if (gridView != null && !string.IsNullOrWhiteSpace(selectedID))
            {
                for (int i = 0; i < gridView.Rows.Count; i++)
                {
                    var chb = gridView.Rows[i].FindControl(selectedID) as CheckBox;
                    if (chb != null && chb.Checked)
                    {
                        result = i;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Passes the grid, checkbox and button as elements and the selected ID as a quoted string.
        /// </summary>
        public static string GetGridViewMenuItemClickMethodWithParams(GridView gridView, CheckBox checkBox, string selectedID, Button button)
        {
            var parameters = new string[] { "document.getElementById('" + gridView.ClientID + "')", "document.getElementById('" + checkBox.ClientID + "')", "'" + selectedID + "'", "document.getElementById('" + button.ClientID + "')"};
            return string.Format("onGridViewMenuItemClick({0}, {1}, {2}, {3})", parameters);
        }

        /// <summary>
        /// Variant for onGridViewMenuV2ItemClick that passes a text box instead of a grid and
        /// checkbox.
        /// </summary>
        public static string GetGridViewMenuItemClickMethodWithParams(TextBox textBox, string selectedID, Button button)
        {
            var parameters = new string[] { "document.getElementById('" + textBox.ClientID + "')", "'" + selectedID + "'", "document.getElementById('" + button.ClientID + "')"};
            return string.Format("onGridViewMenuV2ItemClick({0}, {1}, {2})", parameters);
        }

        /// <summary>
        /// Writes "event" as a bare identifier, so the returned string only works inside an inline
        /// handler where the browser provides the event object.
        /// </summary>
        public static string GetGridViewMenuHighlightMethodWithParams(string sDivMenuClientID)
        {
            var parameters = new string[] { "document.getElementById('" + sDivMenuClientID + "')" };
            return string.Format("GridMenuHighlight({0}, event)", parameters);
        }

        /// <summary>
        /// Uses the item's own ID as the language key and gives no fallback text.
        /// </summary>
        public static void InitLanguageGridMenuItem(HtmlGenericControl menuItem)
        {
            InitDIVToolTip(menuItem, menuItem.ID);
        }

        /// <summary>
        /// Uses the item's ID as the language key and value as the fallback text.
        /// </summary>
        public static void InitLanguageGridMenuItem(HtmlGenericControl menuItem, string value)
        {
            InitDIVToolTip(menuItem, menuItem.ID, value);
        }

        /// <summary>
        /// Checks each ancestor up to the root; the node itself and its siblings are left
        /// unchanged.
        /// </summary>
        public static void CheckAllParents(TreeNode node)
        {
            var oParent = node.Parent;
            if (oParent != null)
            {
                oParent.Checked = true;
                CheckAllParents(oParent);
            }
        }

        /// <summary>
        /// Searches the root nodes in order and stops after the first match, so only one node is
        /// renamed.
        /// </summary>
        public static void RenameNode(this TreeView treeView, string oldValue, string newValue, string newName)
        {
            foreach (TreeNode treeNode in treeView.Nodes)
            {
                if (treeNode.RenameNode(oldValue, newValue, newName))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// Depth-first. The matching node's own children are not searched further but are rebuilt
        /// by ResetChildNodes; otherwise the search stops at the first child subtree that reports a
        /// match.
        /// </summary>
        private static bool RenameNode(this TreeNode treeNode, string oldValue, string newValue, string newName)
        {
            var result = false;
            if (treeNode.Value.Equals(oldValue))
            {
                treeNode.Text = newName;
                treeNode.Value = newValue;
                // Has to follow the Value assignment, because ResetChildNodes reads the new root
                // value from treeNode.Value.
                treeNode.ResetChildNodes();
                result = true;
            }
            else
            {
                foreach (TreeNode childTreeNode in treeNode.ChildNodes)
                {
                    if (childTreeNode.RenameNode(oldValue, newValue, newName))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Rebuilds each direct child's value through NodeInfo with the new root value, and swaps
        /// the old value for the new one inside the child's text as well, as CreateTreeNodeText
        /// embeds the value there. Grandchildren are not updated.
        /// </summary>
        private static void ResetChildNodes(this TreeNode treeNode)
        {
            var rootValue = NodeInfo.ConvertToNodeInfo(treeNode.Value).Value;

            foreach (TreeNode childTreeNode in treeNode.ChildNodes)
            {
                NodeInfo ni = NodeInfo.ConvertToNodeInfo(childTreeNode.Value);
                ni.ResetValue(rootValue);
                var newValue = ni.ToString();
                childTreeNode.Text = childTreeNode.Text.Replace(childTreeNode.Value, newValue);
                childTreeNode.Value = newValue;
            }
        }

        /// <summary>
        /// Puts the node value into an anchor name, which is why ResetChildNodes can find and
        /// replace the value inside the text.
        /// </summary>
        public static string CreateTreeNodeText(string nodeValue, string nodeText)
        {
            return "<a name='" + nodeValue + "'>" + nodeText + "</a>";
        }

        /// <summary>
        /// Passes the browser event object first, then the menu div and the two text boxes as
        /// elements.
        /// </summary>
        public static string GetTreeViewShowContextMenuMethodWithParams(HtmlGenericControl divContext, TextBox selectedNodeValue, TextBox selectedNodeName)
        {
            var parameters = new string[] { "event", "document.getElementById('" + divContext.ClientID + "')", "document.getElementById('" + selectedNodeValue.ClientID + "')", "document.getElementById('" + selectedNodeName.ClientID + "')" };
            return string.Format("ShowTreeViewContextMenu({0}, {1}, {2}, {3});", parameters);
        }

        /// <summary>
        /// Returns the CheckBoxOnItemClicked call for one checkbox element.
        /// </summary>
        public static string GetCheckBoxItemClickedMethodWithParams(string oCheckBoxClientID)
        {
            var script = "CheckBoxOnItemClicked({0});";
            var parameters = new string[] { "document.getElementById('" + oCheckBoxClientID + "')" };
            return string.Format(script, parameters);
        }

        /// <summary>
        /// Passes an empty fallback text.
        /// </summary>
        public static void InitDIVToolTip(HtmlGenericControl divItem, string languageKey)
        {
            InitDIVToolTip(divItem, languageKey, string.Empty);
        }

        /// <summary>
        /// Sets the title attribute to the localised text for the formatted key, with languageValue
        /// as fallback.
        /// </summary>
        private static void InitDIVToolTip(HtmlGenericControl divItem, string languageKey, string languageValue)
        {
            divItem.Attributes["title"] = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(languageKey), languageValue);
        }

        /// <summary>
        /// The type is lowercased before the prefix checks. For example, "Firefox28" with major
        /// version 28 gives false and "IE8" with version 8 gives true. Any browser whose type
        /// starts with "chrome" passes whatever its version.
        /// </summary>
        public static bool CheckBrowserCapabilities(HttpBrowserCapabilities browser)
        {
            string type = browser.Type.ToLower();
            int version = browser.MajorVersion;
            // IE ab 8,
            // FireFox ab 30,
            // Chrome, 
            // Safari ab 5         
            return (((type.StartsWith("ie") || type.StartsWith("internetexplorer")) && version > 7) || 
                (type.StartsWith("chrome") || 
                (type.StartsWith("firefox") && version > 29) || 
                (type.StartsWith("safari") && version > 4)));
        }

        /// <summary>
        /// Throws a localised exception carrying the file name when the path does not exist. The
        /// header gets only the file name, not the full path, and the content type is always the
        /// Text type.
        /// </summary>
        public static void DownloadFile(HttpResponse response, string file)
        {
            if (!System.IO.File.Exists(file))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("28", true, System.IO.Path.GetFileName(file)));
            }
            response.Clear();
            response.ClearHeaders();
            response.AppendHeader("content-disposition", "attachment; filename=" + System.IO.Path.GetFileName(file));
            response.ContentType = Enums.ToString(Enums.HttpContentType.Text);
            response.WriteFile(file);
            EndDownload(response);
        }

        /// <summary>
        /// Rejects a blank file name. Spaces become underscores in the header, so "my report.csv"
        /// is sent as "my_report.csv".
        /// </summary>
        public static void DownloadFile(HttpResponse response, Enums.HttpContentType contentType, string fileName, string fileContent)
        {
            if (string.IsNullOrWhiteSpace(fileName))
            {
                throw new ValtevelFachException(LanguageKeys.FormatMessageKey("16", true));
            }
            response.Clear();
            response.ClearHeaders();
            response.AppendHeader("content-disposition", "attachment; filename=" + fileName.Replace(" ", "_"));
            response.ContentType = Enums.ToString(contentType);
            response.Write(fileContent);
            EndDownload(response);
        }

        // Ends a download without Response.End: under Mono its ThreadAbortException is at times
        // swallowed by the callers' catch blocks and the page is then appended to the file.
        private static void EndDownload(HttpResponse response)
        {
            // Flush has to come before SuppressContent; the order sends the written file first and
            // then stops the rest of the page output. CompleteRequest then skips the remaining
            // pipeline events.
            response.Flush();
            response.SuppressContent = true;
            HttpContext.Current.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// Replaces any existing onchange with setUploadFileNameOnChange for the two elements;
        /// nothing happens if either control is null.
        /// </summary>
        public static void GenerateScriptGetUploadFileName(FileUpload fu, TextBox txtFileName)
        {
            if (fu != null && txtFileName != null)
            {
                var parameters = new string[] { "document.getElementById('" + fu.ClientID + "')", "document.getElementById('" + txtFileName.ClientID + "')" };
                var script = "setUploadFileNameOnChange({0}, {1})";

                fu.Attributes.Remove("onchange");
                fu.Attributes.Add("onchange", string.Format(script, parameters));
            }
        }

        public static string GetProductVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        }

        /// <summary>
        /// Any node type without a case returns an empty string.
        /// </summary>
        public static string GetNodeImageUrl(BusinessEnums.NodeType nodeType)
        {
            var result = string.Empty;
            switch (nodeType)
            {
                case BusinessEnums.NodeType.Network:
                    result = "~/Styles/Img/ImgNodes/Network.ico";
                    break;
                case BusinessEnums.NodeType.Subsystem:
                    result = "~/Styles/Img/ImgNodes/Subsystem.ico";
                    break;
                case BusinessEnums.NodeType.Device:
                    result = "~/Styles/Img/ImgNodes/AppDevice.ico";
                    break;
                case BusinessEnums.NodeType.LonMarkObject:
                    result = "~/Styles/Img/ImgNodes/LonmarkObject.ico";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Wraps the value in b tags without encoding it.
        /// </summary>
        public static string ConvertToBoldFont(string value)
        {
            return "<b>" + value + "</b>";
        }

        /// <summary>
        /// Inserts a space after every characterCount characters, so "abcdefgh" with 3 gives "abc
        /// def gh". Text no longer than characterCount is returned unchanged. The index counter is
        /// captured by the lambda and ToList enumerates once, which keeps the numbering in order. A
        /// characterCount of 0 with non-empty text divides by zero.
        /// </summary>
        internal static string SplitStringIntoLengths(string value, int characterCount)
        {
            var result = value;
            if (result.Length > characterCount)
            {
                var index = 0;
                result = (from k in result.Select(k => new { k, itemIndex = index++ })
                          group k by k.itemIndex/characterCount
                          into g
                          select new string(g.Select(k => k.k).ToArray())).ToList().Aggregate((a, b) => a + " " + b);
            }
            return result;            
        }

        /// <summary>
        /// Uses the REMOTE_HOST server variable. When that is empty, it falls back to the first
        /// address of the machine running this code, not the client's.
        /// </summary>
        private static string GetClientIP()
        {
            var host = HttpContext.Current.Request.ServerVariables["REMOTE_HOST"];
            if (string.IsNullOrEmpty(host))
                host = Convert.ToString(Dns.GetHostEntry(Dns.GetHostName()).AddressList[0]);

            return host;
        }

        /// <summary>
        /// Returns an empty string when the application is set to ignore the client IP on plug-in
        /// load.
        /// </summary>
        internal static string GetClientIPForLoadedPlugins()
        {
            var ipAddress = string.Empty;
            if (!EnvironmentHelper.Application.CurrentPlugInOnLoadIgnoreClientIP)
            {
                ipAddress = GetClientIP();
            }
            return ipAddress;
        }

        /// <summary>
        /// Unloads the plug-in on the server first and then registers the script that closes the
        /// browser window.
        /// </summary>
        public static void ClosePlugIn(Page oPage)
        {
            EnvironmentHelper.UnloadPlugIn();
            WebUtilities.CloseWindow(oPage);
        }

        /// <summary>
        /// Stores the stop flag in the session and registers either the stop or the run call under
        /// separate keys. The client call is wrapped in try/catch, so a missing function raises no
        /// script error.
        /// </summary>
        public static void KeepSessionAlive(Page oPage, bool stop)
        {
            EnvironmentHelper.Session.CurrentPlugInStopKeepSessionAlive = stop;
            if (stop)
            {
                ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "stopCallKeepSessionAlive", " try { stopKeepSessionAlive(); } catch(e) {} ", true);
            }
            else
            {
                ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "RunCallKeepSessionAlive", " try { callKeepSessionAlive(); } catch(e) {} ", true);
            }
        }

        /// <summary>
        /// Passes the two client IDs as strings, not as elements as the other helpers do, and wraps
        /// the call in try/catch. The fixed key allows only one registration per request.
        /// </summary>
        public static void StartPolling(Page oPage, string actionClientID, string valueClientID)
        {
            var script = "callPolling({0}, {1});";
            var parameters = new string[] { "'" + actionClientID + "'", "'" + valueClientID + "'" };
            script = " try { " + string.Format(script, parameters) + " } catch(e) {} ";
            ScriptManager.RegisterStartupScript(oPage, oPage.GetType(), "RunCallPolling", script, true);
        }

        /// <summary>
        /// Returns true when the business object is not valid, which means rules were broken. It
        /// then shows an info box, updates the protocol entries from BrokenRules, and rebinds the
        /// protocol control before switching to the protocol tab, so the control shows the new
        /// entries. currentBO must expose IsValid and BrokenRules at run time, and ucProtocol a
        /// BindData method.
        /// </summary>
        public static bool ProcessBrokenRules(Page oPage, TabContainer tc, object currentBO, object ucProtocol)
        {
            bool result = !((dynamic)currentBO).IsValid;
            if (result)
            {
                // ware nicht in Ordnung!
                Dialog.InfoBox(oPage, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("49", true), "Ungültige oder fehlende Parameter! Für Details siehe die Protokollübersicht..."));
                LanguageManager.UpdateProtocolBrokenRules(((dynamic)currentBO).BrokenRules);
                ((dynamic)ucProtocol).BindData();
                WebUtilities.ActivateProtocolTab(tc);
            }
            return result;
        }

        /// <summary>
        /// Treats a value whose text is "0" as unset and uses stage1_Max instead, or "100" when
        /// that is blank. For example, 0 with "" gives "100", while 2.5 gives "2.5", or "2,5" in a
        /// German culture.
        /// </summary>
        public static string SetItem6xValue(float item6x, string stage1_Max)
        {
            var item6xStr = Convert.ToString(item6x);
            if (item6xStr.Equals("0"))
            {
                item6xStr = stage1_Max;

                if (string.IsNullOrWhiteSpace(item6xStr))
                    item6xStr = "100";
            }
            return item6xStr;
        }

        #endregion public Methode(n)

        #endregion private Methode(n) für die (Session) Variabelen
    }
}
