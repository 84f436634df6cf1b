/*
 * Builds an ASP.NET menu from the main-menu XML and turns clicks into MainMenuAction values raised
 * through the Action event. Each item's Target carries a small Node fragment holding its value,
 * which the click handler parses back into an action. Items are filtered by device attributes,
 * user permissions and the plug-in type. Deferred actions are stored in view state, and a hidden
 * button (bDownload or bDoMainMenuAction) is clicked on the client; its handler raises Action or
 * streams a file, then clears the stored action. Without the status IDs set by the internal
 * BindData, every action is raised at once.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Web.UI.WebControls;
using valtevel = zenneNor.Business;

namespace zenneNor
{
    public partial class Menu : System.Web.UI.UserControl
    {
        #region Control-Events

        /// <summary>
        /// Raised with the chosen action, either directly from the menu click or from a hidden
        /// button's postback.
        /// </summary>
        public event valtevel.MainMenuEventHandler Action;

        #endregion
        #region Logic

        /// <summary>
        /// Maps the five top-level actions that have icons to a class pair; Export, for example,
        /// gives "menuImage menuImage_Export". Any other value yields an empty string, which tells
        /// the caller to leave the item text unwrapped.
        /// </summary>
        private string GetMenuItemCSSImageClass(string value)
        {
            string cssClass = string.Empty;
            switch(valtevel.BusinessEnums.ToMainMenuAction(value))
            {
                case valtevel.BusinessEnums.MainMenuAction.Import: cssClass = "menuImage_Import"; break;
                case valtevel.BusinessEnums.MainMenuAction.Export: cssClass = "menuImage_Export"; break;
                case valtevel.BusinessEnums.MainMenuAction.Undo: cssClass = "menuImage_Undo"; break;
                case valtevel.BusinessEnums.MainMenuAction.CopyParameters: cssClass = "menuImage_Copy"; break;
                case valtevel.BusinessEnums.MainMenuAction.Bindings: cssClass = "menuImage_Bindings"; break;
            }
            if (!string.IsNullOrWhiteSpace(cssClass))
                cssClass = "menuImage " + cssClass;
            return cssClass;
        }

        /// <summary>
        /// For device cyrelia, a node with visibleForDevices="false" is hidden. A node with
        /// credentials="1" also needs the user's permission for its value. A null node passes the
        /// first test and skips the permission check.
        /// </summary>
        private bool IsActionAllowed(XElement node)
        {
            // A non-device plug-in shows a node even if it has visibleForDevices="false". A device
            // plug-in also shows a node whose value is "False", because the comparison is
            // case-sensitive.
            bool Result = !valtevel.BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType) ||
                node == null || node.Attribute("visibleForDevices") == null || !node.Attribute("visibleForDevices").Value.Equals("false");
            if (Result && node != null && node.Attribute("credentials") != null && node.Attribute("credentials").Value.Equals("1"))
            {
                // The permission result replaces Result. Such a node must also carry a value
                // attribute, or reading it throws.
                Result = EnvironmentHelper.Session.LoggedUser.IsActionAllowed(valtevel.BusinessEnums.ToMainMenuAction(node.Attribute("value").Value));
            }
            return Result;
        }

        /// <summary>
        /// Shown only for device cyrelia whose external bindings file has a child element whose
        /// ProgramID contains "[filter]". For example, filter 3 matches "[1][3]". A failure to load
        /// the file counts as no file.
        /// </summary>
        private bool ShowMainMenuBindings()
        {
            bool result = valtevel.BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType);
            if(result)
            {
                XElement ExternalBindingsFile = null;
                try
                {
                    ExternalBindingsFile = EnvironmentHelper.Application.CurrentPlugInExternalBindingsFile;
                }
                catch { }
                result = ExternalBindingsFile != null;
                if (result)
                {
                    // Children checked before the first match must carry a ProgramID attribute.
                    // Any stops at the first child that matches.
                    result = ExternalBindingsFile.Elements().Where(k => k.Attribute("ProgramID").Value.Contains("[" + EnvironmentHelper.Session.CurrentFilter + "]")).Any();
                }
            }
            return result;
        }

        /// <summary>
        /// Recursively adds the allowed children of nodes under mMainItem. A non-empty visible
        /// attribute limits a node to MainHhandheld mode and to the plug-in types listed in
        /// brackets. With plug-in type 2, "[1][2]" shows the node and "[3]" hides it. Each shown
        /// node must carry the language text, value and separator attributes.
        /// </summary>
        private void BindData(valtevel.BusinessEnums.PlugInType plugInType, valtevel.BusinessEnums.Mode mode, XElement nodes, MenuItem mMainItem)
        {
            // The text attribute for the session language is named "text" followed by the language
            // string.
            string lang = "text" + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage);
            string value;
            bool show = true;
            foreach (XElement node in nodes.Elements())
            {
                if (IsActionAllowed(node))
                {
                    value = node.Attribute("visible") == null ? string.Empty : node.Attribute("visible").Value;
                    if (!string.IsNullOrWhiteSpace(value))
                    {
                        show = mode.Equals(Business.BusinessEnums.Mode.MainHhandheld);
                        if (show)
                            show = value.Contains("[" + ((short)plugInType).ToString() + "]");
                    }
                    else show = true;
                    if (show)
                    {
                        MenuItem item = new MenuItem(node.Attribute(lang).Value);
                        value = node.Attribute("value").Value;
                        // The value travels in Target as an XML fragment, which
                        // mMainMenu_MenuItemClick parses back.
                        item.Target = string.Format("<Node value=\"{0}\"></Node>", value);
                        if (node.Attribute("separator").Value.Equals("1"))
                        {
                            item.SeparatorImageUrl = "./Styles/Img/Separator.png";
                        }
                        if (node.HasElements)
                        {
                            // Parent items get the sub-level indicator wrapper, and the recursion
                            // then fills their ChildItems.
                            item.Text = string.Format("<div class=\"{0}\">{1}</div>", "submenuindicator submenuindicator_Sub", item.Text);
                            BindData(plugInType, mode, node, item);
                        }
                        mMainItem.ChildItems.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Clears and rebuilds the top level from MainMenuFile. Top-level nodes must pass
        /// IsActionAllowed, and the Bindings entry additionally needs ShowMainMenuBindings. Items
        /// with an icon class are wrapped in a div that carries the class and an optional tooltip
        /// in the session language.
        /// </summary>
        private void BindData(zenneNor.Business.BusinessEnums.PlugInType plugInType, zenneNor.Business.BusinessEnums.Mode mode)
        {
            mMainMenu.Items.Clear();
            XElement mainMenuNodes = EnvironmentHelper.Application.MainMenuFile;
            string lang = Enums.ToString(EnvironmentHelper.Session.CurrentLanguage);
            // Tooltip and text attribute names share the same language suffix.
            string toolTipLang = "toolTip" + lang;
            lang = "text" + lang;
            bool show = true;
            string cssClass = string.Empty;
            string value = string.Empty;
            foreach (XElement node in mainMenuNodes.Elements())
            {
                if (IsActionAllowed(node))
                {
                    MenuItem item = new MenuItem(node.Attribute(lang).Value);
                    value = node.Attribute("value").Value;
                    // Only the Bindings action depends on ShowMainMenuBindings. All other actions
                    // skip that check.
                    if (!valtevel.BusinessEnums.ToMainMenuAction(value).Equals(valtevel.BusinessEnums.MainMenuAction.Bindings) || ShowMainMenuBindings())
                    {
                        // An empty value leaves Target empty, so the click handler ignores that
                        // item.
                        if (!string.IsNullOrWhiteSpace(value))
                        {
                            item.Target = string.Format("<Node value=\"{0}\"></Node>", value);

                            cssClass = GetMenuItemCSSImageClass(value);
                            if (!string.IsNullOrWhiteSpace(cssClass))
                            {
                                // value is reused for the tooltip here. A missing tooltip
                                // attribute gives an empty title.
                                value = string.Empty;
                                if(node.Attribute(toolTipLang) != null)
                                {
                                    value = node.Attribute(toolTipLang).Value;
                                }
                                item.Text = string.Format("<div class=\"{0}\" title=\"{1}\">{2}</div>", cssClass, value, item.Text);
                            }
                        }
                        if (node.HasElements)
                        {
                            // showSubMenusWhenDevice="1" builds the submenu only for device
                            // cyrelia.
                            show = node.Attribute("showSubMenusWhenDevice") == null || !node.Attribute("showSubMenusWhenDevice").Value.Equals("1");
                            if (!show)
                                show = valtevel.BusinessEnums.PlugInTypeIsDevice(EnvironmentHelper.Session.CurrentPlugInType);
                            if (show)
                            {
                                BindData(plugInType, mode, node, item);
                                // Unlike submenu items, the top-level indicator wrapper is added
                                // after the recursion and around any icon div. The result is an
                                // outer submenuindicator_Main div containing the menuImage div.
                                item.Text = string.Format("<div class=\"{0}\">{1}</div>", "submenuindicator submenuindicator_Main", item.Text);
                            }
                        }
                        // showWhenSubMenus="1" drops an item with fewer than two children. This
                        // covers a parent left with one allowed child, or with none when its
                        // submenu was not built.
                        if (node.Attribute("showWhenSubMenus") != null && node.Attribute("showWhenSubMenus").Value.Equals("1") && item.ChildItems.Count < 2)
                        {
                            show = false;
                        }
                        else show = true;
                        if (show)
                        {
                            mMainMenu.Items.Add(item);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Entry point for pages. It stores the client IDs in view state for later postbacks, then
        /// rebuilds the menu for the given plug-in type and mode.
        /// </summary>
        internal void BindData(string statusID, string statusClientID, string asyncLoaderClientID, valtevel.BusinessEnums.PlugInType plugInType, valtevel.BusinessEnums.Mode mode)
        {
            this.StatusID = statusID;
            this.StatusClientID = statusClientID;
            this.AsyncLoaderClientID = asyncLoaderClientID;
            BindData(plugInType, mode);
        }

        /// <summary>
        /// Backed by view state: null removes the key, and a missing key reads as an empty string.
        /// UpdateActionStatus treats an empty string as not configured.
        /// </summary>
        private string StatusID
        {
            get { string p = this.ViewState["Menu_StatusID"] as string; if (p == null) p = string.Empty; return p; }
            set
            {
                if (value == null)
                    ViewState.Remove("Menu_StatusID");
                else
                    ViewState["Menu_StatusID"] = value;
            }
        }

        private string StatusClientID
        {
            get { string p = this.ViewState["Menu_StatusClientID"] as string; if (p == null) p = string.Empty; return p; }
            set
            {
                if (value == null)
                    ViewState.Remove("Menu_StatusClientID");
                else
                    ViewState["Menu_StatusClientID"] = value;
            }
        }

        /// <summary>
        /// May stay empty; only StatusID and StatusClientID decide whether actions are deferred.
        /// </summary>
        private string AsyncLoaderClientID
        {
            get { string p = this.ViewState["Menu_AsyncLoaderClientID"] as string; if(p == null) p = string.Empty; return p; }
            set
            {
                if (value == null)
                    ViewState.Remove("Menu_AsyncLoaderClientID");
                else
                    ViewState["Menu_AsyncLoaderClientID"] = value;
            }
        }

        /// <summary>
        /// The action waiting for a hidden-button postback, kept in view state between the menu
        /// click and that postback. None is stored as an absent key, and any other stored type
        /// reads as None.
        /// </summary>
        private Business.BusinessEnums.MainMenuAction MenuAction
        {
            get
            {
                Business.BusinessEnums.MainMenuAction Result = Business.BusinessEnums.MainMenuAction.None;
                object obj = ViewState["Menu_Action"];
                if (obj != null && obj is Business.BusinessEnums.MainMenuAction)
                {
                    Result = (Business.BusinessEnums.MainMenuAction)obj;
                }
                return Result;
            }
            set
            {
                if (value.Equals(Business.BusinessEnums.MainMenuAction.None))
                {
                    this.ViewState.Remove("Menu_Action");
                    return;
                }
                this.ViewState["Menu_Action"] = value;
            }
        }

        /// <summary>
        /// Without StatusID and StatusClientID, the action is raised at once. With them, it is
        /// first stored in MenuAction. Downloads and StartUndo then trigger bDownload on the
        /// client, Undo shows a reading status and triggers bDoMainMenuAction, and every other
        /// action is raised immediately.
        /// </summary>
        private void UpdateActionStatus(valtevel.BusinessEnums.MainMenuAction action)
        {
            if (!action.Equals(valtevel.BusinessEnums.MainMenuAction.None))
            {
                if (!string.IsNullOrWhiteSpace(StatusID) && !string.IsNullOrWhiteSpace(StatusClientID))
                {
                    MenuAction = action;
                    switch (action)
                    {
                        case valtevel.BusinessEnums.MainMenuAction.Export:
                        case valtevel.BusinessEnums.MainMenuAction.ExportEntireDevice:
                        case valtevel.BusinessEnums.MainMenuAction.TechnicalDocumentation:
                        case valtevel.BusinessEnums.MainMenuAction.StartUndo:
                            // Raised again from a separate postback through bDownload, whose
                            // handler raises the action or streams the manual.
                            WebUtilities.RunAsyncAction(Page, bDownload.ClientID);
                            break;
                        case valtevel.BusinessEnums.MainMenuAction.Undo:
                            WebUtilities.DoSetActionStatus(Page, StatusClientID,
                                LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(StatusID, true), Enums.ToString((object)Enums.ActionStatus.Reading)), AsyncLoaderClientID);
                            WebUtilities.RunAsyncAction(Page, bDoMainMenuAction.ClientID);
                            break;
                        default:
                            if (Action != null)
                                Action(this, new valtevel.MainMenuEventArgs(action));
                            break;                              
                    }
                }
                else
                    if (Action != null)
                        Action(this, new valtevel.MainMenuEventArgs(action));
            }
        }

        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Target holds the Node fragment written by BindData. Permission is checked again here,
        /// and a refusal shows message 41.
        /// </summary>
        protected void mMainMenu_MenuItemClick(object sender, MenuEventArgs e)
        {
            try
            {
                // Items without a value have an empty Target and are ignored.
                if (!string.IsNullOrWhiteSpace(mMainMenu.SelectedItem.Target))
                {
                    using (TextReader reader = new StringReader(mMainMenu.SelectedItem.Target))
                    {
                        XElement node = XElement.Load(reader);
                        if (node != null)
                        {
                            string value = node.Attribute("value").Value;
                            if (!string.IsNullOrWhiteSpace(value))
                            {
                                valtevel.BusinessEnums.MainMenuAction action = valtevel.BusinessEnums.ToMainMenuAction(value);
                                if (EnvironmentHelper.Session.LoggedUser.IsActionAllowed(action))
                                {
                                    UpdateActionStatus(action);
                                }
                                else
                                    Dialog.InfoBox(Page, zenneNor.Business.LanguageKeys.FormatMessageKey("41", true));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Deferred half of Undo. It raises the stored action and clears it in finally, so a
        /// repeated postback with nothing stored does nothing.
        /// </summary>
        protected void bDoMainMenuAction_Click(object sender, EventArgs e)
        {
            try
            {
                if (!MenuAction.Equals(Business.BusinessEnums.MainMenuAction.None))
                {
                    if(Action != null)
                        Action(this, new valtevel.MainMenuEventArgs(MenuAction));
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
            finally
            {
                MenuAction = Business.BusinessEnums.MainMenuAction.None;
            }
        }

        /// <summary>
        /// Deferred half of Export, ExportEntireDevice, StartUndo and UserManual. The action is cleared in finally,
        /// even after an error.
        /// </summary>
        protected void bDownload_Click(object sender, EventArgs e)
        {
            try
            {
                switch (MenuAction)
                {
                    case Business.BusinessEnums.MainMenuAction.Export:
                    case Business.BusinessEnums.MainMenuAction.ExportEntireDevice:
                    case Business.BusinessEnums.MainMenuAction.StartUndo:
                        if (Action != null)
                            Action(this, new Business.MainMenuEventArgs(MenuAction));
                        break;
                    case Business.BusinessEnums.MainMenuAction.TechnicalDocumentation:
                        // For a language string L, the path is CurrentManualPath followed by
                        // cylenorDL-110.L.pdf.
                        string filename = EnvironmentHelper.Application.CurrentManualPath + "cylenorDL-110." + Enums.ToString(EnvironmentHelper.Session.CurrentLanguage) + ".pdf"; 
                        WebUtilities.DownloadFile(Page.Response, filename);
                        break;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
            finally
            {
                MenuAction = Business.BusinessEnums.MainMenuAction.None;
            }
        }
        #endregion
    }
}
