/*
 * Calibrates the command module from a room temperature that the user enters, and shows the
 * current calibration value through a child control. The parent's BindData passes in three IDs of
 * its action bar's status elements; they are kept in ViewState so they survive postbacks.
 * InitLanguage and Page_Load both build the calibrate button's client-side call from these IDs. On
 * click, the entered temperature is checked, parsed and passed with session and application data
 * to the business Calibrate call. The value display is then refreshed and a completion message is
 * shown.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using AjaxControlToolkit;

using zenneNor.Business;

namespace zenneNor
{
    /// <summary>
    /// Control to dispay command calibration
    /// </summary>
    public partial class CommandModuleCalibration : System.Web.UI.UserControl
    {
        #region Properties

        #region Property: "StatusID"
        /// <summary>
        /// Kept in ViewState under a control-specific key. The getter returns an empty string when
        /// nothing is stored, and setting null removes the key, so reading it back also gives an
        /// empty string.
        /// </summary>
        private string StatusID
        {
            get
            {
                string tmpStatusID = ViewState["CommandModuleCalibration_StatusID"] as string;
                if (tmpStatusID == null) tmpStatusID = string.Empty;
                return tmpStatusID;
            }
            set
            {
                if (value != null)
                {
                    ViewState["CommandModuleCalibration_StatusID"] = value;
                }
                else
                {
                    ViewState.Remove("CommandModuleCalibration_StatusID");
                }
            }
        }
        #endregion

        #region Property: "StatusClientID"
        /// <summary>
        /// Holds the client ID of the action bar's status element, with the same empty-string and
        /// null-removal rules as StatusID.
        /// </summary>
        private string StatusClientID
        {
            get
            {
                string tmpStatusClientID = ViewState["CommandModuleCalibration_StatusClientID"] as string;
                if (tmpStatusClientID == null) tmpStatusClientID = string.Empty;
                return tmpStatusClientID;
            }
            set
            {
                if (value != null)
                {
                    ViewState["CommandModuleCalibration_StatusClientID"] = value;
                }
                else
                {
                    ViewState.Remove("CommandModuleCalibration_StatusClientID");
                }
            }
        }
        #endregion

        #region Property: "AsyncLoaderClientID"
        /// <summary>
        /// Holds the client ID of the async loader, with the same ViewState rules as the other two
        /// properties.
        /// </summary>
        private string AsyncLoaderClientID
        {
            get
            {
                string tmpAsyncLoaderClientID = ViewState["CommandModuleCalibration_AsyncLoaderClientID"] as string;
                if (tmpAsyncLoaderClientID == null) tmpAsyncLoaderClientID = string.Empty;
                return tmpAsyncLoaderClientID;
            }
            set
            {
                if (value != null)
                {
                    ViewState["CommandModuleCalibration_AsyncLoaderClientID"] = value;
                }
                else
                {
                    ViewState.Remove("CommandModuleCalibration_AsyncLoaderClientID");
                }
            }
        }
        #endregion

        #endregion

        #region Methode: "InitLanguage"

        internal void InitLanguage()
        {
            // Relabels the tab container first, then each label and the button from language keys
            // derived from their IDs.
            LanguageManager.InitLanguageOfControl(tcMain_CommandModuleCalibration);

            // Group "Kalibrierung"
            lGruppeKalibrierung_CommandModuleCalibration.Text =
                LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lGruppeKalibrierung_CommandModuleCalibration.ID));
            // spaces to format the tab otherwise the text overlaps with the tab
            lGruppeKalibrierung_CommandModuleCalibration.Text += "&nbsp;&nbsp;";

            // Label "Info"
            lInfo_CommandModuleCalibration.Text =
                LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lInfo_CommandModuleCalibration.ID));

            // Label "Raumtemperatur"
            lRaumtemperatur_CommandModuleCalibration.Text =
                LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lRaumtemperatur_CommandModuleCalibration.ID));

            // Label "Temperature unit"
            lRaumtemperaturSufix.Text =
                LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("CommandModuleCalibration_lTemperatureUnit", true));

            // Button "Calibrate"
            bCalibrate.Text =
                LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCalibrate.ID, true));
            // get call for normal execution
            bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(
                StatusClientID, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)),
                AsyncLoaderClientID);

            // language sets
            ucCalibrationValue.InitLanguage();
        }
        #endregion

        #region Methode: "BindData"
        /// <summary>
        /// The three IDs must be stored before InitLanguage runs, because the button's client call
        /// is built from them. The temperature box is emptied on every bind, so a previous entry
        /// never carries over.
        /// </summary>
        internal void BindData(string statusID, string statusClientID, string asyncLoaderClientID)
        {
            StatusID = statusID;
            StatusClientID = statusClientID;
            AsyncLoaderClientID = asyncLoaderClientID;
            InitLanguage();
            // reset textbox
            txtRaumtemperatur.Text = string.Empty;
            ucCalibrationValue.BindData();
        }
        #endregion

        #region Event handlers

        #region Event: "Page_Load"
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on every load, including postbacks, so the textbox scripts and the button's
            // client call are rebuilt each time from the IDs held in ViewState.
            WebUtilities.GenerateScriptsTextBox(txtRaumtemperatur, this.Page, true, (float)15, 30, 0.1F, true);
            // get call for javascript method (if not initalized in method "BindData", the call is incorrect because the parameters are null)
            // it's always good, if the correct call of a javascript method is initialized in page load, even so it's redundant in method "BindData"
            bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(
                StatusClientID, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)),
                AsyncLoaderClientID);
        }
        #endregion

        #region Event: "bCalibrate_Click"
        protected void bCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty or whitespace-only input is rejected with a message and no calibration
                // happens.
                if (String.IsNullOrWhiteSpace(txtRaumtemperatur.Text))
                {
                    Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("CommandModuleCalibration_MissingRoomTemperature")));
                }
                else
                {
                    // Convert.ToSingle parses with the current culture's number format. Input that
                    // does not parse throws, and the catch below reports it.
                    CommandModuleCalibrationBusiness.Calibrate(EnvironmentHelper.Session.CurrentTechType,
                        EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInConfigData, EnvironmentHelper.Session.CurrentFilter,
                        EnvironmentHelper.Session.LoggedUser, Convert.ToSingle(txtRaumtemperatur.Text));
                    // Rebinding after a successful calibration lets the value display show the
                    // result before the completion message appears.
                    ucCalibrationValue.BindData();
                    Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("CommandModuleCalibration_CalibrationComplete", true)));
                }
            }
            catch (Exception except)
            {
                // The exception object itself is handed to the info box, not only its message as
                // in CommandModule's handlers.
                Dialog.InfoBox(this.Page, except);
            }
        }
        #endregion

        #endregion
    }
}
