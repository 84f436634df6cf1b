/*
 * Provides the humidity calibration tab. The user enters a reference humidity and presses the
 * calibrate button. The parsed value, together with session and application context, goes to
 * Business.RelativeHumiditySensorCalibrationBusiness.Calibrate, and the displayed calibration
 * value is then refreshed. The status and loader IDs that the host passes through BindData are
 * kept in view state, so Page_Load can rebuild the button's client script on each postback.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace zenneNor
{
	public class RelativeHumiditySensorCalibration : UserControl
	{
		protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;

		protected TabContainer tcMain_RelativeHumiditySensorCalibration;

		protected TabPanel t1;

		protected Label lGruppeKalibrierung_RelativeHumiditySensorCalibration;

		protected Label lInfo_RelativeHumiditySensorCalibration;

		protected CalibrationValue ucCalibrationValue;

		protected Label lLuftfeuchtigkeit_RelativeHumiditySensorCalibration;

		protected TextBox txtLuftfeuchtigkeit;

		protected Label lLuftfeuchtigkeitSufix;

		protected Button bCalibrate;

		/// <summary>
		/// Kept in ViewState so the value outlives the request in which BindData set it. A missing
		/// entry reads as an empty string, and assigning null removes the entry.
		/// </summary>
		private string StatusID
		{
			get
			{
				string result = this.ViewState["RelativeHumiditySensorCalibration_StatusID"] as string;
				if (result == null)
				{
					result = string.Empty;
				}
				return result;
			}
			set
			{
				if (value == null)
				{
					this.ViewState.Remove("RelativeHumiditySensorCalibration_StatusID");
					return;
				}
				this.ViewState["RelativeHumiditySensorCalibration_StatusID"] = value;
			}
		}

		private string StatusClientID
		{
			get
			{
				string result = this.ViewState["RelativeHumiditySensorCalibration_StatusClientID"] as string;
				if (result == null)
				{
					result = string.Empty;
				}
				return result;
			}
			set
			{
				if (value == null)
				{
					this.ViewState.Remove("RelativeHumiditySensorCalibration_StatusClientID");
					return;
				}
				this.ViewState["RelativeHumiditySensorCalibration_StatusClientID"] = value;
			}
		}

		private string AsyncLoaderClientID
		{
			get
			{
				string result = this.ViewState["RelativeHumiditySensorCalibration_AsyncLoaderClientID"] as string;
				if (result == null)
				{
					result = string.Empty;
				}
				return result;
			}
			set
			{
				if (value == null)
				{
					this.ViewState.Remove("RelativeHumiditySensorCalibration_AsyncLoaderClientID");
					return;
				}
				this.ViewState["RelativeHumiditySensorCalibration_AsyncLoaderClientID"] = value;
			}
		}

		/// <summary>
		/// Most labels take their text from a message key built from their own control ID. The
		/// group label gets two non-breaking spaces appended. The button's client script is built
		/// from the stored IDs, so those must be set before this runs.
		/// </summary>
		internal void InitLanguage()
		{
			LanguageManager.InitLanguageOfControl(this.tcMain_RelativeHumiditySensorCalibration);
			this.lGruppeKalibrierung_RelativeHumiditySensorCalibration.Text = LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey(this.lGruppeKalibrierung_RelativeHumiditySensorCalibration.ID), "");
			this.lGruppeKalibrierung_RelativeHumiditySensorCalibration.Text += "&nbsp;&nbsp;";
			this.lInfo_RelativeHumiditySensorCalibration.Text = LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey(this.lInfo_RelativeHumiditySensorCalibration.ID), "");
			this.lLuftfeuchtigkeit_RelativeHumiditySensorCalibration.Text = LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey(this.lLuftfeuchtigkeit_RelativeHumiditySensorCalibration.ID), "");
			this.lLuftfeuchtigkeitSufix.Text = LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey("55", true), "");
			this.bCalibrate.Text = LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey(this.bCalibrate.ID, true), "");
			this.bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.StatusClientID, LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey(this.StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), this.AsyncLoaderClientID);
			this.ucCalibrationValue.InitLanguage();
		}

		/// <summary>
		/// Stores the IDs before InitLanguage, which reads them. It also clears the text box, so
		/// each bind starts with empty input.
		/// </summary>
		internal void BindData(string statusID, string statusClientID, string asyncLoaderClientID)
		{
			this.StatusID = statusID;
			this.StatusClientID = statusClientID;
			this.AsyncLoaderClientID = asyncLoaderClientID;
			this.InitLanguage();
			this.txtLuftfeuchtigkeit.Text = string.Empty;
			this.ucCalibrationValue.BindData();
		}

		/// <summary>
		/// Runs on every request, postbacks included, so the text box scripts and the button's
		/// client script are regenerated each time from the view state values.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			WebUtilities.GenerateScriptsTextBox(this.txtLuftfeuchtigkeit, this.Page, true, 0f, 100f, 1f, true);
			this.bCalibrate.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.StatusClientID, LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey(this.StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), this.AsyncLoaderClientID);
		}

		/// <summary>
		/// Blank or whitespace input shows a message and skips calibration. Otherwise
		/// Convert.ToSingle parses the text using the current culture; text it cannot parse throws,
		/// and the catch shows the exception. The value control is rebound before the success
		/// message.
		/// </summary>
		protected void bCalibrate_Click(object sender, EventArgs e)
		{
			try
			{
				if (string.IsNullOrWhiteSpace(this.txtLuftfeuchtigkeit.Text))
				{
					Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey("9"), ""));
				}
				else
				{
					Business.RelativeHumiditySensorCalibrationBusiness.Calibrate(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession, EnvironmentHelper.Application.CurrentPlugInConfigData, EnvironmentHelper.Session.CurrentFilter, EnvironmentHelper.Session.LoggedUser, Convert.ToSingle(this.txtLuftfeuchtigkeit.Text));
					this.ucCalibrationValue.BindData();
					Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(Business.LanguageKeys.FormatMessageKey("62", true), ""));
				}
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex);
			}
		}
	}
}
