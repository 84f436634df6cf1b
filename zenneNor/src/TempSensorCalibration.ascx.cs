/*
 * Drives the calibration tab: the user enters a room temperature, and the button passes it to
 * TempSensorCalibrationBusiness.Calibrate together with session and application context, then
 * refreshes the calibration value display. The parent supplies the bottom bar's status ID, status
 * client ID and loader client ID through BindData. They are kept in ViewState so Page_Load can
 * rebuild the button's client-side status script on every postback. InitLanguage reads these IDs,
 * so they must be stored before it runs.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using zenneNor.Business;

namespace zenneNor
{
	public partial class TempSensorCalibration : System.Web.UI.UserControl
	{
		#region Properties

		/// <summary>
		/// Stored in ViewState under a key specific to this control, so it survives postbacks.
		/// Reads return an empty string when the key is unset, and assigning null removes the key
		/// instead of storing null.
		/// </summary>
		private String StatusID
		{
			get
			{
				String retVal = this.ViewState["TempSensorCalibration_StatusID"] as String;
				return retVal == null ? String.Empty : retVal;
			}
			set
			{
				if (value == null)
					this.ViewState.Remove("TempSensorCalibration_StatusID");
				else
					this.ViewState["TempSensorCalibration_StatusID"] = value;
			}
		}

		/// <summary>
		/// Uses the same ViewState pattern as StatusID, under its own key.
		/// </summary>
		private String StatusClientID
		{
			get
			{
				String retVal = this.ViewState["TempSensorCalibration_StatusClientID"] as String;
				return retVal == null ? String.Empty : retVal;
			}
			set
			{
				if (value == null)
					this.ViewState.Remove("TempSensorCalibration_StatusClientID");
				else
					this.ViewState["TempSensorCalibration_StatusClientID"] = value;
			}
		}

		/// <summary>
		/// Uses the same ViewState pattern as StatusID, under its own key.
		/// </summary>
		private String AsyncLoaderClientID
		{
			get
			{
				String retVal = this.ViewState["TempSensorCalibration_AsyncLoaderClientID"] as String;
				return retVal == null ? String.Empty : retVal;
			}
			set
			{
				if (value == null)
					this.ViewState.Remove("TempSensorCalibration_AsyncLoaderClientID");
				else
					this.ViewState["TempSensorCalibration_AsyncLoaderClientID"] = value;
			}
		}
		#endregion Properties

		#region Methods

		/// <summary>
		/// Relabels the tab, labels and button from language keys. The button's client click script
		/// is built from the three stored IDs, so it is only correct after BindData has set them.
		/// </summary>
		internal void InitLanguage()
		{
			LanguageManager.InitLanguageOfControl(this.tcMain_TempSensorCalibration);

			this.lGruppeKalibrierung_TempSensorCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lGruppeKalibrierung_TempSensorCalibration.ID), "");
			// Appends two non-breaking spaces to pad the group label; the Label writes its text as
			// HTML, so they render as spaces.
			this.lGruppeKalibrierung_TempSensorCalibration.Text += "&nbsp;&nbsp;";
			this.lInfo_TempSensorCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lInfo_TempSensorCalibration.ID), "");
			this.lRaumtemperatur_TempSensorCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lRaumtemperatur_TempSensorCalibration.ID), "");
			this.lRaumtemperaturSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true), "");
			this.bCalibrate.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bCalibrate.ID, true), "");
			this.bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.StatusClientID, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), this.AsyncLoaderClientID);

			this.ucCalibrationValue.InitLanguage();
		}

		/// <summary>
		/// Stores the IDs before calling InitLanguage because InitLanguage reads them. Each bind
		/// also clears the room temperature box.
		/// </summary>
		internal void BindData(String statusID, String statusClientID, String asyncLoaderClientID)
		{
			this.StatusID = statusID;
			this.StatusClientID = statusClientID;
			this.AsyncLoaderClientID = asyncLoaderClientID;

			InitLanguage();
			this.txtRaumtemperatur.Text = String.Empty;
			this.ucCalibrationValue.BindData();
		}
		#endregion Methods

		#region EventHandlers

		protected void Page_Load(object sender, EventArgs e)
		{
			// Runs on every request, including postbacks, and reattaches the text box scripts and
			// the button's client click built from the IDs held in ViewState.
			WebUtilities.GenerateScriptsTextBox(this.txtRaumtemperatur, this.Page, true, 15f, 30f, 0.1f, true);

			this.bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.StatusClientID, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), this.AsyncLoaderClientID);
		}

		protected void bCalibrate_Click(object sender, EventArgs e)
		{
			try
			{
				// Blank input shows a message and skips calibration. Text that is not a number
				// makes Convert.ToSingle throw, since it parses with the current culture, and the
				// catch then shows the exception.
				if (String.IsNullOrWhiteSpace(this.txtRaumtemperatur.Text))
				{
					Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9"), ""));
					return;
				}

				TempSensorCalibrationBusiness.Calibrate(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInConfigData, EnvironmentHelper.Session.CurrentFilter, EnvironmentHelper.Session.LoggedUser, Convert.ToSingle(this.txtRaumtemperatur.Text));
				// After a calibration succeeds, the value display is rebound before the
				// confirmation message is shown.
				this.ucCalibrationValue.BindData();
				Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("62", true), ""));
			}
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep); }
		}
		#endregion EventHandlers
	}
}
