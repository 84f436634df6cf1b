/*
 * Shows the calibration tab of the light sensor plug-in and sends a value typed by the user to the
 * business layer's Calibrate call. The parent passes in the bottom bar's status and loader IDs,
 * which are kept in ViewState. Those IDs let both InitLanguage and every Page_Load rebuild the
 * button's client-side status script across postbacks. After a successful calibration, the nested
 * calibration value control is rebound.
 */
using System;
using System.Web.UI;
using System.Xml.Linq;
using System.Web.UI.WebControls;

namespace zenneNor
{
    public partial class LightSensorCalibration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Stored in ViewState under its own key, so it survives postbacks. The getter returns an
        /// empty string rather than null when nothing is stored, and assigning null removes the
        /// entry. StatusClientID and AsyncLoaderClientID below follow the same rule.
        /// </summary>
        private string StatusID
        {
            get
            {
                string result = ViewState["LightSensorCalibration_StatusID"] as string;
                if (result == null) { result = string.Empty; }
                return result;
            }
            set
            {
                if (value == null) { ViewState.Remove("LightSensorCalibration_StatusID"); }
                else { ViewState["LightSensorCalibration_StatusID"] = value; }
            }
        }

        private string StatusClientID
        {
            get
            {
                string result = ViewState["LightSensorCalibration_StatusClientID"] as string;
                if (result == null) { result = string.Empty; }
                return result;
            }
            set
            {
                if (value == null) { ViewState.Remove("LightSensorCalibration_StatusClientID"); }
                else { ViewState["LightSensorCalibration_StatusClientID"] = value; }
            }
        }

        private string AsyncLoaderClientID
        {
            get
            {
                string result = ViewState["LightSensorCalibration_AsyncLoaderClientID"] as string;
                if (result == null) { result = string.Empty; }
                return result;
            }
            set
            {
                if (value == null) { ViewState.Remove("LightSensorCalibration_AsyncLoaderClientID"); }
                else { ViewState["LightSensorCalibration_AsyncLoaderClientID"] = value; }
            }
        }

        internal void InitLanguage()
        {
            LanguageManager.InitLanguageOfControl(tcMain_LightSensorCalibration);
            // Label texts come from message keys built from each control's ID, so renaming a
            // control ID changes which text is looked up. Two non-breaking spaces are appended
            // after the group label.
            lGruppeKalibrierung_LightSensorCalibration.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(lGruppeKalibrierung_LightSensorCalibration.ID));
            lGruppeKalibrierung_LightSensorCalibration.Text += "&nbsp;&nbsp;";
            lInfo_LightSensorCalibration.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(lInfo_LightSensorCalibration.ID));
            lHelligkeit_LightSensorCalibration.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(lHelligkeit_LightSensorCalibration.ID));
            lHelligkeitSufix.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("48", true));
            bCalibrate.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(bCalibrate.ID, true));
            // The client click script shows the calibrating status message keyed by StatusID in
            // the status element and uses the loader element, both identified by the IDs stored in
            // ViewState.
            bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(StatusClientID, LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), AsyncLoaderClientID);

            ucCalibrationValue.InitLanguage();
        }


        /// <summary>
        /// The IDs are stored before InitLanguage runs, because InitLanguage reads them to build
        /// the button's client script. Binding also clears any previously entered value and rebinds
        /// the nested value control.
        /// </summary>
        internal void BindData(string statusID, string statusClientID, string asyncLoaderClientID)
        {
            StatusID = statusID;
            StatusClientID = statusClientID;
            AsyncLoaderClientID = asyncLoaderClientID;
            InitLanguage();

            txtHelligkeit.Text = string.Empty;

            ucCalibrationValue.BindData();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            WebUtilities.GenerateScriptsTextBox(txtHelligkeit, Page, true, 200, 700, 1, true);
            // The click script is rebuilt on every load from the ViewState-held IDs, because
            // OnClientClick is set in code rather than kept from markup.
            bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(StatusClientID, LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), AsyncLoaderClientID);
        }

        protected void bCalibrate_Click(object sender, EventArgs e)
        {
            try
            {
                // Empty or whitespace input shows a message and skips calibration entirely.
                if (String.IsNullOrWhiteSpace(txtHelligkeit.Text))
                {
                    Dialog.InfoBox(Page, LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("9")));
                }
                else
                {
                    // Convert.ToSingle parses with the current culture. Non-numeric text throws a
                    // FormatException, which the catch below reports through the exception
                    // overload of InfoBox. If Calibrate throws, neither the value rebind nor the
                    // success message happens.
                    zenneNor.Business.LightSensorCalibrationBusiness.Calibrate(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInConfigData, EnvironmentHelper.Session.CurrentFilter, EnvironmentHelper.Session.LoggedUser, Convert.ToSingle(txtHelligkeit.Text));
                    ucCalibrationValue.BindData();
                    Dialog.InfoBox(Page, LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("62", true)));
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex);
            }
        }
    }
}
