/*
 * Takes a number typed by the user and passes it, with session and application data, to
 * AirQualitySensorCalibrationBusiness.Calibrate, then rebinds the calibration-value child and
 * shows a message. BindData stores three client-side IDs from the host in ViewState and then
 * localizes the labels. InitLanguage and Page_Load both read those IDs to build the calibrate
 * button's client script, so until BindData has run the script is built from empty IDs.
 */
using System;

using zenneNor.Business;

namespace zenneNor
{
    public partial class AirQualitySensorCalibration : System.Web.UI.UserControl
    {
        #region Properties

        /// <summary>
        /// Kept in ViewState so the value survives postbacks; the getter returns an empty string
        /// when unset and the setter removes the key on null. StatusClientID and
        /// AsyncLoaderClientID follow the same pattern.
        /// </summary>
        private string StatusID
        {
            get
            {
                string value = this.ViewState["AirQualitySensorCalibration_StatusID"] as string;
                if (value == null)
                    value = string.Empty;
                return value;
            }
            set
            {
                if (value == null)
                    this.ViewState.Remove("AirQualitySensorCalibration_StatusID");
                else
                    this.ViewState["AirQualitySensorCalibration_StatusID"] = value;
            }
        }

        private string StatusClientID
        {
            get
            {
                string value = this.ViewState["AirQualitySensorCalibration_StatusClientID"] as string;
                if (value == null)
                    value = string.Empty;
                return value;
            }
            set
            {
                if (value == null)
                    this.ViewState.Remove("AirQualitySensorCalibration_StatusClientID");
                else
                    this.ViewState["AirQualitySensorCalibration_StatusClientID"] = value;
            }
        }

        private string AsyncLoaderClientID
        {
            get
            {
                string value = this.ViewState["AirQualitySensorCalibration_AsyncLoaderClientID"] as string;
                if (value == null)
                    value = string.Empty;
                return value;
            }
            set
            {
                if (value == null)
                    this.ViewState.Remove("AirQualitySensorCalibration_AsyncLoaderClientID");
                else
                    this.ViewState["AirQualitySensorCalibration_AsyncLoaderClientID"] = value;
            }
        }
        #endregion

        #region Internal Methods

        internal void InitLanguage()
        {
            LanguageManager.InitLanguageOfControl(tcMain_AirQualitySensorCalibration);


            lGruppeKalibrierung_AirQualitySensorCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lGruppeKalibrierung_AirQualitySensorCalibration.ID));
            // Two non-breaking spaces are appended after the localized text as spacing.
            lGruppeKalibrierung_AirQualitySensorCalibration.Text += "&nbsp;&nbsp;";
            lInfo_AirQualitySensorCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lInfo_AirQualitySensorCalibration.ID));
            lLuftqualitaet_AirQualitySensorCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(lLuftqualitaet_AirQualitySensorCalibration.ID));
            // The suffix uses a numeric message key rather than the label's ID.
            lLuftqualitaetSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("56", true));

            bCalibrate.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCalibrate.ID, true));
            // Client script for the button, built from the stored IDs: StatusID serves as the
            // message key, and the name of the Calibrating status is passed as the second
            // argument.
            bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(StatusClientID, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), AsyncLoaderClientID);

            ucCalibrationValue.InitLanguage();
        }

        /// <summary>
        /// The IDs are stored before InitLanguage because InitLanguage reads them to build the
        /// button script; the input box is cleared on each bind.
        /// </summary>
        internal void BindData(string statusID, string statusClientID, string asyncLoaderClientID)
        {
            StatusID = statusID;
            StatusClientID = statusClientID;
            AsyncLoaderClientID = asyncLoaderClientID;

            InitLanguage();

            txtLuftqualitaet.Text = string.Empty;

            ucCalibrationValue.BindData();
        }

        #endregion

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // Input scripts for the text box are generated on every load with fixed numeric
            // arguments.
            WebUtilities.GenerateScriptsTextBox(txtLuftqualitaet, this.Page, true, 100f, 2000f, 10f, true);

            // Rebuilt on every load from the ViewState-held IDs, the same way InitLanguage does,
            // so the button script is set even on postbacks that do not call BindData.
            bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(StatusClientID, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), AsyncLoaderClientID);
        }

        protected void bCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank or whitespace-only input shows message 9 and skips calibration.
                if (string.IsNullOrWhiteSpace(txtLuftqualitaet.Text) == true)
                {
                    Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9")));
                }
                else
                {
                    // Convert.ToSingle parses with the current culture; for example "1500" becomes
                    // 1500f, while text that is not a number throws and lands in the catch below,
                    // so Calibrate is never called.
                    AirQualitySensorCalibrationBusiness.Calibrate(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInConfigData, EnvironmentHelper.Session.CurrentFilter, EnvironmentHelper.Session.LoggedUser, Convert.ToSingle(txtLuftqualitaet.Text));
                    // The value display is rebound only after Calibrate returns, and the success
                    // message follows it.
                    ucCalibrationValue.BindData();

                    Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("62", true)));
                }
            }
            catch (Exception ex)
            {
                // Unlike the host control, this passes the whole exception to the info box, not
                // just its message.
                Dialog.InfoBox(this.Page, ex);
            }
        }
        #endregion
    }
}
