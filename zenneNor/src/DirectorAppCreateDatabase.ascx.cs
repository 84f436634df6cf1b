/*
 * Shows one form that either creates a new LNS database or edits the network interface of an
 * existing one, the mode being fixed by whether BindData receives a non-blank name. The mode is
 * kept in view state so postbacks keep it, and it chooses the texts, whether the name can be
 * edited and which database GetNetworkInterfaces is asked about. Edit mode loads the named
 * database into the session business object; bNext then calls Edit on it or Create for a new one
 * and raises Next. Calls that take the application object by reference write it back to
 * application state afterwards.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public class DirectorAppCreateDatabase : System.Web.UI.UserControl
    {
        protected HtmlGenericControl divInProgress;
        protected InProgress ucInProgress;
        protected HtmlGenericControl mainBodyContent;
        protected Label lInfo;
        protected Label lDBName;
        protected TextBox txtDBName;
        protected Label lNetworkInterface;
        protected DropDownList ddlNetworkInterface;
        protected Button bCancel;
        protected Button bNext;

        #region properties
        /// <summary>
        /// Reads false when the view-state entry is missing or not a bool, so a request before
        /// BindData behaves as create mode.
        /// </summary>
        private bool EditDatabase
        {
            get
            {
                bool edit = false;
                object oEditDatabase = ViewState["DirectorAppCreateDatabase_EditDatabase"];
                if (oEditDatabase != null && oEditDatabase is bool)
                {
                    edit = (bool)oEditDatabase;
                }
                return edit;
            }
            set
            {
                ViewState["DirectorAppCreateDatabase_EditDatabase"] = value;
            }
        }

        public event GenericEventHandler Next;
        public new event EventHandler Cancel;
        #endregion

        #region langauge
        internal void InitLanguage()
        {
            bNext.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bNext.ID, true));
            bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCancel.ID, true));
            // Message key "22" in edit mode, "4" when creating; the progress text below uses "23"
            // or "11" the same way.
            lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(EditDatabase ? "22" : "4"));
            lDBName.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"));
            lNetworkInterface.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15"));
            ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(EditDatabase ? "23" : "11")));
            // Passes false so a rebind keeps whatever the drop-down currently has selected.
            BindNetworkInterfaces(false);
        }
        #endregion

        #region methods
        internal void BindData(string dbName)
        {
            // Must be set before InitLanguage, which reads it; BindData(null), BindData("") or
            // BindData("  ") all give create mode with an editable box.
            EditDatabase = !string.IsNullOrWhiteSpace(dbName);
            InitLanguage();
            txtDBName.Text = dbName;
            txtDBName.Enabled = !EditDatabase;
            if (EditDatabase)
            {
                // GetCylenorDLDatabase takes the application object by reference and may replace
                // it, so the result is copied back to application state.
                object tempBase = EnvironmentHelper.Application.CurrentBaseTechApplication;
                EnvironmentHelper.Session.CurrentBusinessObject = BaseLNSDatabase.GetCylenorDLDatabase(dbName, ref tempBase);
                EnvironmentHelper.Application.CurrentBaseTechApplication = tempBase;

                // InitLanguage bound the interfaces before this database was in the session; this
                // rebind passes the loaded database and selects the key GetNetworkInterfaces
                // returns for it.
                BindNetworkInterfaces(true);
            }
        }

        private void BindNetworkInterfaces(bool selectedByDB)
        {
            // Key 0 is added first with message "16"; the dictionary is passed by reference to
            // GetNetworkInterfaces, whose return value is the key to select.
            Dictionary<int, string> ni = new Dictionary<int, string>();
            ni.Add(0, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("16")));

            object tempBase = EnvironmentHelper.Application.CurrentBaseTechApplication;
            // Only in edit mode is the session database passed; create mode passes null.
            int selIndex = BaseLNSDatabase.GetNetworkInterfaces(ref ni, ref tempBase, EditDatabase ? EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase : null);
            EnvironmentHelper.Application.CurrentBaseTechApplication = tempBase;

            // With selectedByDB the returned key is selected as text, e.g. 2 becomes "2";
            // otherwise the current SelectedValue is kept, so a postback does not reset the user's
            // choice.
            WebUtilities.BindDropDownList(ddlNetworkInterface, ni, selectedByDB ? selIndex.ToString() :  ddlNetworkInterface.SelectedValue, "Key", "Value", true);
        }
        #endregion

        #region events
        #region page
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                bNext.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(divInProgress.ClientID, mainBodyContent.ClientID);
            }
        }
        #endregion

        #region controls
        protected void bNext_Click(object sender, EventArgs e)
        {
            try
            {
                string nextCase = string.Empty;
                // nextCase is "view devices" after an edit and stays empty after a create; it
                // travels to Next's handlers in the GenericEventArgs.
                if (EditDatabase)
                {
                    (EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase).Edit(EnvironmentHelper.Application.CurrentBaseTechApplication,
                        Convert.ToInt32(ddlNetworkInterface.SelectedValue));
                    nextCase = "view devices";
                }
                else
                {
                    object tempBase = EnvironmentHelper.Application.CurrentBaseTechApplication;
                    // The new database replaces the session business object, and the interface key
                    // is parsed with Convert.ToInt32 from the drop-down value.
                    EnvironmentHelper.Session.CurrentBusinessObject = BaseLNSDatabase.Create(
                        txtDBName.Text,
                        EnvironmentHelper.Application.DirectorAppRootPathDatabases,
                        Convert.ToInt32(ddlNetworkInterface.SelectedValue),
                        ref tempBase);
                    EnvironmentHelper.Application.CurrentBaseTechApplication = tempBase;
                }

                if (Next != null)
                {
                    Next(this, new GenericEventArgs(nextCase));
                }
            }
            catch (Exception ex)
            {
                // Any failure in Edit or Create shows the message and Next is not raised.
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bCancel_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(this, new EventArgs());
            }
        }
        #endregion
        #endregion
    }
}
