/*
 * Hosts the relative humidity sensor plug-in page and routes between its child controls. The menu
 * and bottom bar raise events, and the handlers here turn them into a save, a close, a language
 * change or a view change. SwitchView decides which child control is shown. It does not take the
 * configuration, calibration or monitoring choice as an argument; it reads that from
 * EnvironmentHelper.Session.CurrentCommandID, so handlers write that session value before calling
 * it. Every handler turns an exception into an info box instead of letting it escape.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace zenneNor
{
	public class RelativeHumiditySensor : UserControl
	{
		protected UpdatePanel upMainContent;

		protected Label lHeader;

		protected Menu ucMenu;

		protected KeepSessionAlive ucKeepSessionAlive;

		protected DeviceInformation ucDeviceInformation;

		protected ImportFile ucImportFile;

		protected CopyData ucCopyData;

		protected About ucAbout;

		protected AccessDeniedInfo ucAccessDeniedInfo;

		protected RelativeHumiditySensorConfiguration ucRelativeHumiditySensorConfiguration;

		protected RelativeHumiditySensorCalibration ucRelativeHumiditySensorCalibration;

		/// <summary>
		/// Monitoring is the only child that is told to stop polling. SwitchView does this on every
		/// call, so leaving the monitoring view by any path ends its polling.
		/// </summary>
		protected Monitoring ucMonitoring;

		protected BottomActionBar ucBottomActionBar;

		/// <summary>
		/// Stores the language in session before the calls that follow, so they run after the
		/// change. The menu is rebound with the same arguments BindData uses, and the bottom bar
		/// and the three main views re-read their texts.
		/// </summary>
		private void SwitchToLanguage(Enums.Language language)
		{
			EnvironmentHelper.Session.CurrentLanguage = language;
			this.ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, Business.BusinessEnums.PlugInType.RelativeHumiditySensor, Business.BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
			this.ucBottomActionBar.InitLanguage();
			this.ucRelativeHumiditySensorConfiguration.InitLanguage(true);
			this.ucRelativeHumiditySensorCalibration.InitLanguage();
			this.ucMonitoring.InitLanguage();
		}

		/// <summary>
		/// Loads the configuration with BindDataMain, then binds the menu, bottom bar and header.
		/// SwitchView(None) runs last, so the command-driven view is shown only after the children
		/// hold data.
		/// </summary>
		internal void BindData()
		{
			this.ucRelativeHumiditySensorConfiguration.BindDataMain();
			this.ucMenu.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID, Business.BusinessEnums.PlugInType.RelativeHumiditySensor, Business.BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
			this.ucBottomActionBar.BindData();
			WebUtilities.InitHeader(this.lHeader, Business.BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
			this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
		}

		/// <summary>
		/// Hides every child and stops polling, then shows one view. DeviceInfo, Import,
		/// CopyParameters and About show their control alone and leave the menu and bottom bar
		/// hidden. Any other action, None included, falls to the command-driven selection in the
		/// default branch.
		/// </summary>
		private void SwitchView(Business.BusinessEnums.MainMenuAction action)
		{
			this.ucMenu.Visible = false;
			this.ucBottomActionBar.Visible = false;
			this.ucDeviceInformation.Visible = false;
			this.ucImportFile.Visible = false;
			this.ucCopyData.Visible = false;
			this.ucAbout.Visible = false;
			this.ucAccessDeniedInfo.Visible = false;
			this.ucRelativeHumiditySensorConfiguration.Visible = false;
			this.ucRelativeHumiditySensorCalibration.Visible = false;
			this.ucMonitoring.Visible = false;
			this.ucMonitoring.StopPolling();
			switch (action)
			{
			case Business.BusinessEnums.MainMenuAction.DeviceInfo:
				this.ucDeviceInformation.Visible = true;
				this.ucDeviceInformation.BindData();
				break;
			case Business.BusinessEnums.MainMenuAction.Import:
				this.ucImportFile.Visible = true;
				this.ucImportFile.BindData();
				break;
			case Business.BusinessEnums.MainMenuAction.CopyParameters:
				this.ucCopyData.Visible = true;
				// The groups offered for copying come from the configuration control.
				this.ucCopyData.BindData(this.ucRelativeHumiditySensorConfiguration.CopyDataGroups);
				break;
			case Business.BusinessEnums.MainMenuAction.About:
				this.ucAbout.Visible = true;
				this.ucAbout.BindData();
				break;
			default:
				// Tries configuration, calibration and monitoring in that order. The &&
				// short-circuits, so evaluation stops at the first call that returns true. The
				// access-denied control is shown with NotSupportedCommandId only when all three
				// return false.
				if (!WebUtilities.SetCurrentVisibleUserControls(Business.ConstCommandIds.lcaCommandIdConfigure, Business.BusinessEnums.MainMenuAction.Configuration, this.ucRelativeHumiditySensorConfiguration, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar) && !WebUtilities.SetCurrentVisibleUserControls(Business.ConstCommandIds.lcaCommandIdCalibrate, Business.BusinessEnums.MainMenuAction.Calibration, this.ucRelativeHumiditySensorCalibration, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar) && !WebUtilities.SetCurrentVisibleUserControls(Business.ConstCommandIds.lcaCommandIdMonitor, Business.BusinessEnums.MainMenuAction.Monitoring, this.ucMonitoring, this.ucAccessDeniedInfo, this.ucMenu, this.ucBottomActionBar))
				{
					this.ucAccessDeniedInfo.Visible = true;
					this.ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
				}
				// Calibration is bound whenever it is the current command, whether or not its
				// control ended up visible. Monitoring is bound only if it is visible.
				// Configuration is not rebound here, so data it already holds is kept.
				switch (EnvironmentHelper.Session.CurrentCommandID)
				{
				case Business.ConstCommandIds.lcaCommandIdCalibrate:
					this.ucRelativeHumiditySensorCalibration.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID);
					return;
				case Business.ConstCommandIds.lcaCommandIdMonitor:
					if (this.ucMonitoring.Visible)
						this.ucMonitoring.BindData(true);
					return;
				default:
					return;
				}
			}
		}

		/// <summary>
		/// Handles ReadParameters by re-reading data for the current command. Any command other
		/// than calibrate or monitor refreshes the configuration through BindDataRefresh.
		/// </summary>
		private void Get()
		{
			switch (EnvironmentHelper.Session.CurrentCommandID)
			{
			case Business.ConstCommandIds.lcaCommandIdCalibrate:
				this.ucRelativeHumiditySensorCalibration.BindData(this.ucBottomActionBar.ActionStatusID, this.ucBottomActionBar.ActionStatusClientID, this.ucBottomActionBar.ActionAsyncLoaderClientID);
				break;
			case Business.ConstCommandIds.lcaCommandIdMonitor:
				this.ucMonitoring.BindData(true);
				break;
			default:
				this.ucRelativeHumiditySensorConfiguration.BindDataRefresh();
				break;
			}
		}

		/// <summary>
		/// Only the configuration path saves; under the calibrate and monitor commands, OK and
		/// Apply write nothing.
		/// </summary>
		private void Save()
		{
			switch (EnvironmentHelper.Session.CurrentCommandID)
			{
			case Business.ConstCommandIds.lcaCommandIdCalibrate:
				break;
			case Business.ConstCommandIds.lcaCommandIdMonitor:
				break;
			default:
				this.ucRelativeHumiditySensorConfiguration.Save();
				break;
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// For OK, if Save throws, the catch shows the message and ClosePlugIn is skipped, so the
		/// page stays open. Cancel closes without saving, Apply saves and stays open, and any other
		/// action is ignored.
		/// </summary>
		protected void ucBottomActionBar_Action(object sender, Business.BottomBarEventArgs e)
		{
			try
			{
				switch (e.Action)
				{
				case Business.BusinessEnums.BottomBarAction.OK:
					this.Save();
					WebUtilities.ClosePlugIn(this.Page);
					break;
				case Business.BusinessEnums.BottomBarAction.Cancel:
					WebUtilities.ClosePlugIn(this.Page);
					break;
				case Business.BusinessEnums.BottomBarAction.Apply:
					this.Save();
					break;
				}
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		/// <summary>
		/// Configuration, Calibration and Monitoring store their command ID in session before
		/// SwitchView(None), so the default branch picks that view. Export writes the current
		/// business object as XML to the response without changing the view.
		/// </summary>
		protected void ucMenu_Action(object sender, Business.MainMenuEventArgs e)
		{
			try
			{
				switch (e.Action)
				{
				case Business.BusinessEnums.MainMenuAction.Import:
					this.SwitchView(Business.BusinessEnums.MainMenuAction.Import);
					break;
				case Business.BusinessEnums.MainMenuAction.Export:
					XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, this.Page.Response);
					break;
				case Business.BusinessEnums.MainMenuAction.ReadParameters:
					this.Get();
					break;
				case Business.BusinessEnums.MainMenuAction.CopyParameters:
					this.SwitchView(Business.BusinessEnums.MainMenuAction.CopyParameters);
					break;
				case Business.BusinessEnums.MainMenuAction.LanguageEnglish:
					this.SwitchToLanguage(Enums.Language.English);
					break;
				case Business.BusinessEnums.MainMenuAction.LanguageGerman:
					this.SwitchToLanguage(Enums.Language.German);
					break;
				case Business.BusinessEnums.MainMenuAction.LanguageFrench:
					this.SwitchToLanguage(Enums.Language.French);
					break;
				case Business.BusinessEnums.MainMenuAction.DeviceInfo:
					this.SwitchView(Business.BusinessEnums.MainMenuAction.DeviceInfo);
					break;
				case Business.BusinessEnums.MainMenuAction.About:
					this.SwitchView(Business.BusinessEnums.MainMenuAction.About);
					break;
				case Business.BusinessEnums.MainMenuAction.Configuration:
					EnvironmentHelper.Session.CurrentCommandID = Business.ConstCommandIds.lcaCommandIdConfigure;
					this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
					break;
				case Business.BusinessEnums.MainMenuAction.Calibration:
					EnvironmentHelper.Session.CurrentCommandID = Business.ConstCommandIds.lcaCommandIdCalibrate;
					this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
					break;
				case Business.BusinessEnums.MainMenuAction.Monitoring:
					EnvironmentHelper.Session.CurrentCommandID = Business.ConstCommandIds.lcaCommandIdMonitor;
					this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
					break;
				}
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void ucDeviceInformation_Close(object sender, EventArgs e)
		{
			try
			{
				this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		/// <summary>
		/// Returns to the command-driven view first, then loads the imported parameters into the
		/// configuration control. Because SwitchView does not rebind configuration, the imported
		/// values remain.
		/// </summary>
		protected void ucImportFile_Import(object sender, Business.ImportEventArgs e)
		{
			try
			{
				this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
				this.ucRelativeHumiditySensorConfiguration.BindData(e.ImportParams);
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void ucImportFile_Cancel(object sender, EventArgs e)
		{
			try
			{
				this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		/// <summary>
		/// Same order as import: return to the main view, then the configuration control completes
		/// the copy with the chosen entities.
		/// </summary>
		protected void ucCopyData_Copy(object sender, Business.CopyDataEventArgs e)
		{
			try
			{
				this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
				this.ucRelativeHumiditySensorConfiguration.CompleteCopy(e.CopiedEntities);
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void ucCopyData_Cancel(object sender, EventArgs e)
		{
			try
			{
				this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void ucRelativeHumiditySensorConfiguration_UpdateSavePermission(object sender, EventArgs e)
		{
			try
			{
				this.ucBottomActionBar.UpdateSavePermission();
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}

		protected void ucAbout_Close(object sender, EventArgs e)
		{
			try
			{
				this.SwitchView(Business.BusinessEnums.MainMenuAction.None);
			}
			catch (Exception ex)
			{
				Dialog.InfoBox(this.Page, ex.Message);
			}
		}
	}
}
