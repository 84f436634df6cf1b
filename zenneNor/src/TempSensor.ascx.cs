/*
 * Hosts the temperature sensor plug-in page and switches among the configuration, calibration and
 * monitoring views and the device info, import, copy and about views, in response to menu and
 * bottom-bar events. Session state drives it. CurrentCommandID picks the main view and decides
 * what Get and Save act on, and CurrentLanguage is set before the child controls re-initialize.
 * BindData is the first entry point. SwitchView is the single place that hides every child, stops
 * monitoring polling and then shows the chosen view. Event handlers catch any exception and show
 * its message in an info box instead of letting it propagate.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using zenneNor.Business;

namespace zenneNor
{
	public partial class TempSensor : System.Web.UI.UserControl
	{
		#region Methods

		/// <summary>
		/// Sets the session language, then re-initializes the menu, bottom bar, configuration,
		/// calibration and monitoring controls. The menu is rebound with the same bottom-bar status
		/// and loader IDs that BindData passes, not just relabelled. The device info, import, copy
		/// and about views are not re-initialized here.
		/// </summary>
		private void SwitchToLanguage(Enums.Language language)
		{
			// switch language
			EnvironmentHelper.Session.CurrentLanguage = language;

			// init other controls with new language
			ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.TempSensor, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
			ucBottomActionBar.InitLanguage();
			ucTempSensorConfiguration.InitLanguage(true);
			ucTempSensorCalibration.InitLanguage();
			ucMonitoring.InitLanguage();
		}

		/// <summary>
		/// Runs the initial binding in order: configuration data first, then the menu and bottom
		/// bar, then the header from the current session object. Finally SwitchView(None) picks the
		/// visible main view from CurrentCommandID.
		/// </summary>
		internal void BindData()
		{
			ucTempSensorConfiguration.BindDataMain();
			ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, BusinessEnums.PlugInType.TempSensor, BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
			ucBottomActionBar.BindData();
			WebUtilities.InitHeader(this.lHeader, BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));

			SwitchView(BusinessEnums.MainMenuAction.None);
		}

		/// <summary>
		/// Starts every call by hiding all children and stopping monitoring polling, so polling
		/// only resumes when monitoring is bound again further down.
		/// </summary>
		private void SwitchView(BusinessEnums.MainMenuAction action)
		{
			ucMenu.Visible = false;
			ucBottomActionBar.Visible = false;
			ucDeviceInformation.Visible = false;
			ucImportFile.Visible = false;
			ucCopyData.Visible = false;
			ucAbout.Visible = false;
			ucAccessDeniedInfo.Visible = false;
			this.ucTempSensorConfiguration.Visible = false;
			this.ucTempSensorCalibration.Visible = false;
			ucMonitoring.Visible = false;
			ucMonitoring.StopPolling();

			// Auxiliary views return early and leave the menu and bottom bar hidden. The user
			// leaves them only through their close, cancel, import or copy events, each of which
			// calls SwitchView(None).
			switch (action)
			{
				case BusinessEnums.MainMenuAction.DeviceInfo:
					ucDeviceInformation.Visible = true;
					ucDeviceInformation.BindData();
					return;
				case BusinessEnums.MainMenuAction.Import:
					ucImportFile.Visible = true;
					ucImportFile.BindData();
					return;
				case BusinessEnums.MainMenuAction.CopyParameters:
					ucCopyData.Visible = true;
					// The copy view is filled with the groups that the configuration control
					// exposes for copying.
					ucCopyData.BindData(ucTempSensorConfiguration.CopyDataGroups);
					return;
				case BusinessEnums.MainMenuAction.About:
					ucAbout.Visible = true;
					ucAbout.BindData();
					return;
			}

			// let all UCs set itself visible if user has permission
			if (
				!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdConfigure, BusinessEnums.MainMenuAction.Configuration, this.ucTempSensorConfiguration, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar)
				&& !WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdCalibrate, BusinessEnums.MainMenuAction.Calibration, this.ucTempSensorCalibration, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar)
				&& !WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdMonitor, BusinessEnums.MainMenuAction.Monitoring, this.ucMonitoring, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar))
			{
				// Reached only when none of the three helper calls returned true; the && chain
				// stops at the first call that does return true.
				ucAccessDeniedInfo.Visible = true;
				ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
			}

			// Configuration gets no binding here because BindData and the import and copy handlers
			// load its data. Calibration is rebound on each entry. Monitoring is bound only if the
			// helper above made it visible.
			switch (EnvironmentHelper.Session.CurrentCommandID)
			{
				case ConstCommandIds.lcaCommandIdCalibrate:
					this.ucTempSensorCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
					return;
				case ConstCommandIds.lcaCommandIdMonitor:
					if (this.ucMonitoring.Visible)
						this.ucMonitoring.BindData(true);
					return;
			}
		}

		/// <summary>
		/// Re-reads values for the active command. Monitoring is bound here without the visibility
		/// check that SwitchView uses. Any other command ID, including configure, refreshes the
		/// configuration control.
		/// </summary>
		private void Get()
		{
			switch (EnvironmentHelper.Session.CurrentCommandID)
			{
				case ConstCommandIds.lcaCommandIdCalibrate:
					this.ucTempSensorCalibration.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID);
					return;
				case ConstCommandIds.lcaCommandIdMonitor:
					this.ucMonitoring.BindData(true);
					return;
				default:
					this.ucTempSensorConfiguration.BindDataRefresh();
					return;
			}
		}

		/// <summary>
		/// Only the configuration view has data to save, so in calibration or monitoring mode OK
		/// and Apply write nothing; calibration is written at once by its own button.
		/// </summary>
		private void Save()
		{
			switch (EnvironmentHelper.Session.CurrentCommandID)
			{
				case ConstCommandIds.lcaCommandIdCalibrate:
				case ConstCommandIds.lcaCommandIdMonitor:
					return;
				default:
					this.ucTempSensorConfiguration.Save();
					break;
			}
		}

		#endregion Methods

		#region EventHandlers

		#region Page

		protected void Page_Load(object sender, EventArgs e)
		{

		}
		#endregion Page

		#region View events

		/// <summary>
		/// OK saves and then closes; if Save throws, ClosePlugIn is skipped, the message is shown
		/// and the plug-in stays open. Cancel closes without saving, and Apply saves but stays
		/// open.
		/// </summary>
		protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e)
		{
			try
			{
				switch (e.Action)
				{
					case BusinessEnums.BottomBarAction.OK:
						Save();
						WebUtilities.ClosePlugIn(this.Page);
						break;
					case BusinessEnums.BottomBarAction.Cancel:
						WebUtilities.ClosePlugIn(this.Page);
						break;
					case BusinessEnums.BottomBarAction.Apply:
						Save();
						break;
				}
			}
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		protected void ucMenu_Action(object sender, MainMenuEventArgs e)
		{
			try
			{
				switch (e.Action)
				{
					case BusinessEnums.MainMenuAction.Import:
						SwitchView(BusinessEnums.MainMenuAction.Import);
						break;
					case BusinessEnums.MainMenuAction.Export:
						// Writes the current business object as XML directly into the page
						// response.
						XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
						break;
					case BusinessEnums.MainMenuAction.ReadParameters:
						Get();
						break;
					case BusinessEnums.MainMenuAction.CopyParameters:
						SwitchView(BusinessEnums.MainMenuAction.CopyParameters);
						break;
					case BusinessEnums.MainMenuAction.LanguageEnglish:
						SwitchToLanguage(Enums.Language.English);
						break;
					case BusinessEnums.MainMenuAction.LanguageGerman:
						SwitchToLanguage(Enums.Language.German);
						break;
					case BusinessEnums.MainMenuAction.LanguageFrench:
						SwitchToLanguage(Enums.Language.French);
						break;
					case BusinessEnums.MainMenuAction.DeviceInfo:
						SwitchView(BusinessEnums.MainMenuAction.DeviceInfo);
						break;
					case BusinessEnums.MainMenuAction.About:
						SwitchView(BusinessEnums.MainMenuAction.About);
						break;
					case BusinessEnums.MainMenuAction.Configuration:
						// CurrentCommandID must be set before SwitchView, because SwitchView reads
						// it to choose and bind the main view.
						EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
						SwitchView(BusinessEnums.MainMenuAction.None);
						break;
					case BusinessEnums.MainMenuAction.Calibration:
						EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdCalibrate;
						SwitchView(BusinessEnums.MainMenuAction.None);
						break;
					case BusinessEnums.MainMenuAction.Monitoring:
						EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
						SwitchView(BusinessEnums.MainMenuAction.None);
						break;
				}
			}
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		protected void ucDeviceInformation_Close(object sender, EventArgs e)
		{
			try { SwitchView(BusinessEnums.MainMenuAction.None); }
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		protected void ucImportFile_Import(object sender, ImportEventArgs e)
		{
			try
			{
				// switch view
				SwitchView(BusinessEnums.MainMenuAction.None);

				// The imported parameters are applied after the view switch and go to the
				// configuration control whatever command is currently active.
				ucTempSensorConfiguration.BindData(e.ImportParams);
			}
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		protected void ucImportFile_Cancel(object sender, EventArgs e)
		{
			try { SwitchView(BusinessEnums.MainMenuAction.None); }
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
		{
			try
			{
				// switch view
				SwitchView(BusinessEnums.MainMenuAction.None);

				// copy selected data to destination cyrelia
				ucTempSensorConfiguration.CompleteCopy(e.CopiedEntities);
			}
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		protected void ucCopyData_Cancel(object sender, EventArgs e)
		{
			try { SwitchView(BusinessEnums.MainMenuAction.None); }
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		/// <summary>
		/// Forwarded so the bottom bar re-evaluates its save permission each time the configuration
		/// control raises this event.
		/// </summary>
		protected void ucTempSensorConfiguration_UpdateSavePermission(object sender, EventArgs e)
		{
			try { ucBottomActionBar.UpdateSavePermission(); }
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		protected void ucAbout_Close(object sender, EventArgs e)
		{
			try { SwitchView(BusinessEnums.MainMenuAction.None); }
			catch (Exception excep) { Dialog.InfoBox(this.Page, excep.Message); }
		}

		#endregion View events

		#endregion EventHandlers
	}
}
