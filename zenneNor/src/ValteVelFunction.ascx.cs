/*
 * Wraps a drop-down for picking a function, with a heading, an info text and a label that mirrors
 * the chosen entry. InitLanguage fills the heading and the list, optionally filtered. BindData
 * selects a value and applies access rights, and a change of selection updates the label and
 * raises SelectedFunctionChanged. InitLanguage has to run before BindData, because BindData reads
 * the selected item; HasInitLanguage reports whether the list has been filled.
 */
using zenneNor.Business;

using System;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace zenneNor
{
    public partial class ValteVelFunction : System.Web.UI.UserControl
    {
        internal string SelectedValue
        {
            get { return ddlValteVelFunction.SelectedValue; }
        }

        internal HtmlTable TblValteVelFunction
        {
            get { return tblValteVelFunction; }
        }

        /// <summary>
        /// Returns a new empty list on every read, so changes a caller makes to it are not kept.
        /// </summary>
        internal List<string> IgnoreRows
        {
            get { return new List<string>(); }
        }

        #region Events

        public event EventHandler SelectedFunctionChanged;

        #endregion

        internal bool HasInitLanguage
        {
            // True once the list holds at least one entry, which is how callers can tell whether
            // InitLanguage has run.
            get { return ddlValteVelFunction.Items.Count > 0; }
        }

        internal void InitLanguage(string headerCaption)
        {
            InitLanguage(headerCaption, string.Empty);
        }

        internal void InitLanguage(string headerCaption, string filterName)
        {
            InitLanguage(headerCaption, filterName, string.Empty);
        }

        internal void InitLanguage(string headerCaption, string filterName, string filterValue)
        {
            lGruppeFunction.Text = headerCaption;
            lGruppeFunction.Text += "&nbsp;&nbsp;";
            lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("51", true), string.Empty);
            // Three cases: with no filter name the list is unfiltered; with a name but no value
            // the value "Kamen" is used; with both, the given pair is used.
            if (string.IsNullOrWhiteSpace(filterName))
            {
                LanguageManager.InitLanguageOfControl(ddlValteVelFunction, false);
            }
            else if (string.IsNullOrWhiteSpace(filterValue))
            {
                LanguageManager.InitLanguageOfControl(ddlValteVelFunction, false, filterName, "Kamen");
            }
            else
            {
                LanguageManager.InitLanguageOfControl(ddlValteVelFunction, false, filterName, filterValue);
            }

            // The label mirrors whichever entry is selected right after the list is filled.
            lInfoFunction.Text = ddlValteVelFunction.SelectedItem.Text;
        }

        internal void BindData(string value, BusinessEnums.DataAccess accessPermission)
        {
            WebUtilities.SelectValue(ddlValteVelFunction, value);
            lInfoFunction.Text = ddlValteVelFunction.SelectedItem.Text;
            InitControlAccessPermission(accessPermission);
        }

        private void InitControlAccessPermission(BusinessEnums.DataAccess accessPermission)
        {
            // The permission is applied to the drop-down first, and the row is then set from the
            // drop-down's state. A drop-down that is still enabled is then disabled if the
            // function is preconfigured for the current session and plug-in type.
            WebUtilities.InitControlAccessPermission(ddlValteVelFunction, accessPermission);
            WebUtilities.InitControlAccessPermission(trGruppeFunction1, ddlValteVelFunction);

            if (ddlValteVelFunction.Enabled)
            {
                ddlValteVelFunction.Enabled = !BusinessUtilities.IsValteVelFunctionPreconfigured(
                    EnvironmentHelper.Session.CurrentBaseTechSession,
                    EnvironmentHelper.Session.CurrentPlugInType);
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Updates the label before raising the event, so handlers see the label already matching
        /// the new selection; any exception is shown in an info box.
        /// </summary>
        protected void ddlValteVelFunction_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                lInfoFunction.Text = ddlValteVelFunction.SelectedItem.Text;

                if (SelectedFunctionChanged != null)
                {
                    SelectedFunctionChanged(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }

        }

    }
}
