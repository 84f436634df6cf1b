/*
 * Hosts a device plug-in page built from child user controls. BindData prepares the configuration,
 * menu, bottom bar and header, then lets SwitchView choose what is shown. Menu, bottom-bar and
 * child-control events all come back through SwitchView. SwitchView hides every child and stops
 * monitoring polling before it shows the requested one. The command ID stored in the shared
 * session decides whether the default view, Get and Save work on monitoring or on configuration.
 * Event handlers catch exceptions and show the message in an info box instead of letting them
 * propagate.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

using zenneNor.Business;

namespace zenneNor
{
	public partial class HvacActuator : UserControl
	{
		#region Language Switching

		/// <summary>
		/// The session language is set first, so the menu rebind and the InitLanguage calls that
		/// follow all run with the new language already in place. The menu is rebound with the same
		/// arguments BindData uses.
		/// </summary>
		private void SwitchToLanguage(Enums.Language language)
		{
			EnvironmentHelper.Session.CurrentLanguage = language;
			ucMenu.BindData(
				ucBottomActionBar.ActionStatusID
				, ucBottomActionBar.ActionStatusClientID
				, ucBottomActionBar.ActionAsyncLoaderClientID
				, BusinessEnums.PlugInType.HvacActuator
				, BusinessUtilities.GetCurrentMode(
					EnvironmentHelper.Session.CurrentBaseTechSession
				)
			);
			ucBottomActionBar.InitLanguage();
			ucHvacActuatorConfiguration.InitLanguage(true);
			ucMonitoring.InitLanguage();
		}

		#endregion

		#region Data Binding
		/// <summary>
		/// Binds the data.
		/// </summary>
		internal void BindData()
		{
			// The configuration is bound before the menu and bottom bar, and the view is chosen
			// last.
			ucHvacActuatorConfiguration.BindDataMain();
			ucMenu.BindData(
				ucBottomActionBar.ActionStatusID
				, ucBottomActionBar.ActionStatusClientID
				, ucBottomActionBar.ActionAsyncLoaderClientID
				, BusinessEnums.PlugInType.HvacActuator
				, BusinessUtilities.GetCurrentMode(
					EnvironmentHelper.Session.CurrentBaseTechSession
				)
			);			
			ucBottomActionBar.BindData();
			WebUtilities.InitHeader(
				lHeader
				, BusinessUtilities.GetObjectHeaderInfo(
					EnvironmentHelper.Session.CurrentBaseTechSession
				)
			);
			// None falls through to the default branch, which chooses between the configuration
			// and monitoring views.
			SwitchView(BusinessEnums.MainMenuAction.None);
		}

		/// <summary>
		/// Switches the view.
		/// </summary>
		/// <param name="action">The action.</param>
		private void SwitchView(BusinessEnums.MainMenuAction action)
		{
			// Every child is hidden first, including the menu and bottom bar. Only what the branch
			// below turns back on stays visible, so the menu and bar remain hidden in the
			// DeviceInfo, Import, CopyParameters and About views.
			ucMenu.Visible = false;
			ucBottomActionBar.Visible = false;
			ucDeviceInformation.Visible = false;
			ucImportFile.Visible = false;
			ucCopyData.Visible = false;
			ucAbout.Visible = false;
			ucAccessDeniedInfo.Visible = false;
			ucHvacActuatorConfiguration.Visible = false;
			ucMonitoring.Visible = false;

			// Polling is stopped on every switch, even one back to monitoring; that case rebinds
			// monitoring further down.
			ucMonitoring.StopPolling();

			switch (action)
			{
				case BusinessEnums.MainMenuAction.DeviceInfo:
					ucDeviceInformation.Visible = true;
					ucDeviceInformation.BindData();
					break;
				case BusinessEnums.MainMenuAction.Import:
					ucImportFile.Visible = true;
					ucImportFile.BindData();
					break;
				case BusinessEnums.MainMenuAction.CopyParameters:
					ucCopyData.Visible = true;
					// The copy dialog gets its groups from the configuration control, so that
					// control must already be bound.
					ucCopyData.BindData(ucHvacActuatorConfiguration.CopyDataGroups);
					break;
				case BusinessEnums.MainMenuAction.About:
					ucAbout.Visible = true;
					ucAbout.BindData();
					break;
				default:
					// The configuration view is tried first. If this returns false, the monitoring
					// view is tried. If both return false, the access-denied panel is shown with
					// NotSupportedCommandId.
					if (!WebUtilities.SetCurrentVisibleUserControls(
						ConstCommandIds.lcaCommandIdConfigure
						, BusinessEnums.MainMenuAction.Configuration
						, ucHvacActuatorConfiguration
						, ucAccessDeniedInfo
						, ucMenu
						, ucBottomActionBar
					)
					)
					{
						if (!WebUtilities.SetCurrentVisibleUserControls(
							ConstCommandIds.lcaCommandIdMonitor
							, BusinessEnums.MainMenuAction.Monitoring
							, ucMonitoring
							, ucAccessDeniedInfo
							, ucMenu
							, ucBottomActionBar
						)
						)
						{
							ucAccessDeniedInfo.Visible = true;
							ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
						}
					}
					// Monitoring data is bound after the visibility decision, for the session's
					// monitoring command and only when access was granted.
					ConstCommandIds cmdId = EnvironmentHelper.Session.CurrentCommandID;
					switch (cmdId)
					{
						case ConstCommandIds.lcaCommandIdMonitor:
							if (ucMonitoring.Visible)
								ucMonitoring.BindData(true);
							break;
						default:
							break;
					}
					break;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Handles Read Parameters. A monitoring session rebinds monitoring; any other command ID
		/// refreshes the configuration.
		/// </summary>
		private void Get()
		{
			ConstCommandIds cmdId = EnvironmentHelper.Session.CurrentCommandID;
			switch (cmdId)
			{
				case ConstCommandIds.lcaCommandIdMonitor:
					ucMonitoring.BindData(true);
					break;
				default:
					ucHvacActuatorConfiguration.BindDataRefresh();
					break;
			}			
		}

		/// <summary>
		/// In a monitoring session there is nothing to save, so only other command IDs reach the
		/// configuration control's Save.
		/// </summary>
		private void Save()
		{
			ConstCommandIds cmdId = EnvironmentHelper.Session.CurrentCommandID;
			switch (cmdId)
			{
				case ConstCommandIds.lcaCommandIdMonitor:
					break;
				default:
					ucHvacActuatorConfiguration.Save();
					break;
			}			
		}

		#endregion

		#region Event handling

		/// <summary>
		/// Nothing happens on load; binding is done only when BindData is called.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
		}
		
		///<summary>
		/// Handle Bottom Bar Action.	
		///</summary>
		protected void ucBottomActionBar_Action(
			object sender
			, BottomBarEventArgs e
		)
		{
			try
			{
				switch (e.Action)
				{
					// If Save throws, ClosePlugIn is skipped and the plug-in stays open with the
					// error shown.
					case BusinessEnums.BottomBarAction.OK:
						Save();					
						WebUtilities.ClosePlugIn(Page);
						break;
					case BusinessEnums.BottomBarAction.Cancel:
						WebUtilities.ClosePlugIn(Page);
						break;
					// Apply saves but leaves the plug-in open.
					case BusinessEnums.BottomBarAction.Apply:
						Save();
						break;
				}
			}
			catch (Exception exp)
			{				
				// The exception is not rethrown; the user sees only its message.
				Dialog.InfoBox(Page, exp.Message);
			}	
		}

		/// <summary>
		/// Handles the Action event of the ucMenu control.
		/// </summary>
		protected void ucMenu_Action(object sender, MainMenuEventArgs e)
		{
			try
			{
				switch (e.Action)
				{
					case BusinessEnums.MainMenuAction.DeviceInfo:
						SwitchView(BusinessEnums.MainMenuAction.DeviceInfo);
						break;
					case BusinessEnums.MainMenuAction.Export:
						// Writes the session's business object to the HTTP response; the current
						// view is left as it is.
						XmlUtilities.ExportXMLValues(
							EnvironmentHelper.Session.CurrentBusinessObject
							, Page.Response
						);
						break;
					case BusinessEnums.MainMenuAction.ReadParameters:
						Get();
						break;
					case BusinessEnums.MainMenuAction.Import:
						SwitchView(BusinessEnums.MainMenuAction.Import);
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
					case BusinessEnums.MainMenuAction.About:
						SwitchView(BusinessEnums.MainMenuAction.About);
						break;
					case BusinessEnums.MainMenuAction.Configuration:
						// The command ID is stored in the session before SwitchView, because the
						// default branch reads it to decide on the monitoring rebind.
						EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdConfigure;
						SwitchView(BusinessEnums.MainMenuAction.None);
						break;
					case BusinessEnums.MainMenuAction.Monitoring:
						// Example: choosing Monitoring stores lcaCommandIdMonitor, so the default
						// branch rebinds monitoring if that view became visible.
						EnvironmentHelper.Session.CurrentCommandID = ConstCommandIds.lcaCommandIdMonitor;
						SwitchView(BusinessEnums.MainMenuAction.None);
						break;
				}
			}
			catch (Exception exp)
			{				
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		/// <summary>
		/// Handles the Close event of the ucDeviceInformation control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		protected void ucDeviceInformation_Close(object sender, EventArgs e)
		{
			try
			{
				// Closing device information returns to the default view.
				SwitchView(BusinessEnums.MainMenuAction.None);
			}
			catch (Exception exp)
			{				
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		/// <summary>
		/// Handles the Import event of the ucImportFile control.
		/// </summary>
		protected void ucImportFile_Import(object sender, ImportEventArgs e)
		{
			try
			{
				// The view is reset first, then the configuration is bound with the imported
				// parameters.
				SwitchView(BusinessEnums.MainMenuAction.None);
				ucHvacActuatorConfiguration.BindData(e.ImportParams);
			}
			catch (Exception exp)
			{				
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		/// <summary>
		/// Handles the Cancel event of the ucImportFile control.
		/// </summary>
		protected void ucImportFile_Cancel(object sender, EventArgs e)
		{
			try
			{
				SwitchView(BusinessEnums.MainMenuAction.None);
			}
			catch (Exception exp)
			{				
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		/// <summary>
		/// Handles the Copy event of the ucCopyData control.
		/// </summary>
		protected void ucCopyData_Copy(object sender, CopyDataEventArgs e)
		{
			try
			{
				SwitchView(BusinessEnums.MainMenuAction.None);
				// Returns to the default view before the configuration applies the copied
				// entities.
				ucHvacActuatorConfiguration.CompleteCopy(e.CopiedEntities);
			}
			catch (Exception exp)
			{				
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		/// <summary>
		/// Handles the Cancel event of the ucCopyData control.
		/// </summary>
		protected void ucCopyData_Cancel(object sender, EventArgs e)
		{
			try
			{
				SwitchView(BusinessEnums.MainMenuAction.None);
			}
			catch (Exception exp)
			{				
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		/// <summary>
		/// Raised by the configuration control so the bottom bar can refresh its save state.
		/// </summary>
		protected void ucHvacActuatorConfiguration_UpdateSavePermission(
			object sender
			, EventArgs e
		)
		{
			try
			{
				// Any error here is shown like the others and is not rethrown.
				ucBottomActionBar.UpdateSavePermission();
			}
			catch (Exception exp)
			{
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		/// <summary>
		/// Required for ucAbout.Close.
		/// </summary>
		protected void ucAbout_Close(object sender, EventArgs e)
		{
			try
			{
				// Closing About returns to the default configuration or monitoring view.
				SwitchView(BusinessEnums.MainMenuAction.None);
			}
			catch (Exception exp)
			{				
				Dialog.InfoBox(Page, exp.Message);
			}
		}

		#endregion
	}
}
