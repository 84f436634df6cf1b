/*
 * Hosts a plug-in page as a user control that holds a menu, a bottom action bar, a header, the
 * configuration and controlling views, and panels for device information, import, copy, about and
 * access denied. BindData fills the menu, action bar and header, then shows the default view
 * through SwitchView, which hides every child before showing one. The session's CurrentCommandID
 * decides whether the default view, Get and Save use the configuration or the controlling control.
 * Menu and action bar events lead back into SwitchView, Get, Save or SwitchToLanguage, and each
 * handler shows any exception's message through Dialog.InfoBox.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
  public partial class SpaceComfortController : UserControl
  {
		/// <summary>
		/// Stores the chosen language in the session first, then rebinds the menu with the same
		/// arguments BindData uses and has each child re-initialize its texts; only the
		/// configuration control gets an argument (true).
		/// </summary>
		private void SwitchToLanguage(Enums.Language language) {
			EnvironmentHelper.Session.CurrentLanguage = language;
			ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, zenneNor.Business.BusinessEnums.PlugInType.SpaceComfortController, zenneNor.Business.BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
			ucBottomActionBar.InitLanguage();
			ucSpaceComfortControllerConfiguration.InitLanguage(true);
			ucSpaceComfortControllerControlling.InitLanguage();
		}

		/// <summary>
		/// Binds the configuration data before the menu, action bar and header, and ends by showing
		/// the default view for the current command id.
		/// </summary>
		internal void BindData() {
			ucSpaceComfortControllerConfiguration.BindDataMain();
			ucMenu.BindData(ucBottomActionBar.ActionStatusID, ucBottomActionBar.ActionStatusClientID, ucBottomActionBar.ActionAsyncLoaderClientID, zenneNor.Business.BusinessEnums.PlugInType.SpaceComfortController, zenneNor.Business.BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession));
			ucBottomActionBar.BindData();
			WebUtilities.InitHeader(lHeader, zenneNor.Business.BusinessUtilities.GetObjectHeaderInfo(EnvironmentHelper.Session.CurrentBaseTechSession));
			SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
		}

		/// <summary>
		/// Every child is hidden first, so each call leaves exactly the panels set below visible,
		/// plus whatever the helper in the default branch turns on.
		/// </summary>
		private void SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction action) {
			ucMenu.Visible = false;
			ucBottomActionBar.Visible = false;
			ucDeviceInformation.Visible = false;
			ucImportFile.Visible = false;
			ucCopyData.Visible = false;
			ucAbout.Visible = false;
			ucAccessDeniedInfo.Visible = false;
			ucSpaceComfortControllerConfiguration.Visible = false;
			ucSpaceComfortControllerControlling.Visible = false;
			// Polling stops on every switch, even when the controlling view is shown again; in
			// that case the data is rebound at the end of the default branch.
			ucSpaceComfortControllerControlling.StopPolling();

			switch (action) {
				case zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo:
					ucDeviceInformation.Visible = true;
					ucDeviceInformation.BindData();
					break;
				case zenneNor.Business.BusinessEnums.MainMenuAction.Import:
					ucImportFile.Visible = true;
					ucImportFile.BindData();
					break;
				case zenneNor.Business.BusinessEnums.MainMenuAction.CopyParameters:
					ucCopyData.Visible = true;
					// The copy panel gets its groups from the configuration control, which later
					// receives the copied entities through ucCopyData_Copy.
					ucCopyData.BindData(ucSpaceComfortControllerConfiguration.CopyDataGroups);
					break;
				case zenneNor.Business.BusinessEnums.MainMenuAction.About:
					ucAbout.Visible = true;
					ucAbout.BindData();
					break;
				default:
					// The helper is tried for the configure command id first and then for the
					// control one; only when both return false is the access denied panel shown
					// with NotSupportedCommandId.
					if (!WebUtilities.SetCurrentVisibleUserControls(zenneNor.Business.ConstCommandIds.lcaCommandIdConfigure, zenneNor.Business.BusinessEnums.MainMenuAction.Configuration, ucSpaceComfortControllerConfiguration, ucAccessDeniedInfo, ucMenu, ucBottomActionBar)) {
						if (!WebUtilities.SetCurrentVisibleUserControls(ConstCommandIds.lcaCommandIdControl, BusinessEnums.MainMenuAction.Controlling, ucSpaceComfortControllerControlling, ucAccessDeniedInfo, ucMenu, ucBottomActionBar)) {
							ucAccessDeniedInfo.Visible = true;
							ucAccessDeniedInfo.BindData(Enums.AccessDeniedBy.NotSupportedCommandId);
						}
					}
					// This runs after the visibility checks, so the controlling data is bound only
					// when the helper above showed the controlling view.
					if (EnvironmentHelper.Session.CurrentCommandID == zenneNor.Business.ConstCommandIds.lcaCommandIdControl && ucSpaceComfortControllerControlling.Visible) {
						ucSpaceComfortControllerControlling.BindData(true);
					}
					break;
			}
		}

		/// <summary>
		/// Any command id other than the control one, including unknown ones, refreshes the
		/// configuration data.
		/// </summary>
		private void Get() {
			switch (EnvironmentHelper.Session.CurrentCommandID) {
				case zenneNor.Business.ConstCommandIds.lcaCommandIdControl:
					ucSpaceComfortControllerControlling.BindData(true);
					break;
				case zenneNor.Business.ConstCommandIds.lcaCommandIdConfigure:
				default:
					ucSpaceComfortControllerConfiguration.BindDataRefresh();
					break;
			}
		}

		/// <summary>
		/// Picks the control to save the same way Get picks the one to reload, so an unknown
		/// command id saves the configuration.
		/// </summary>
		private void Save() {
			switch (EnvironmentHelper.Session.CurrentCommandID) {
				case zenneNor.Business.ConstCommandIds.lcaCommandIdControl:
					ucSpaceComfortControllerControlling.Save();
					break;
				case zenneNor.Business.ConstCommandIds.lcaCommandIdConfigure:
				default:
					ucSpaceComfortControllerConfiguration.Save();
					break;
			}
		}

		protected void Page_Load(object sender, EventArgs e) {
			
		}

		/// <summary>
		/// Actions not listed here are ignored.
		/// </summary>
		protected void ucBottomActionBar_Action(object sender, BottomBarEventArgs e) {
			try	{
				switch (e.Action) {
					case zenneNor.Business.BusinessEnums.BottomBarAction.OK:
						// If Save throws, ClosePlugIn is skipped and the plug-in stays open
						// showing the message.
						Save();
						WebUtilities.ClosePlugIn(Page);
						break;
					case zenneNor.Business.BusinessEnums.BottomBarAction.Cancel:
						WebUtilities.ClosePlugIn(Page);
						break;
					case zenneNor.Business.BusinessEnums.BottomBarAction.Apply:
						// Apply saves without closing; Cancel closes without saving.
						Save();
						break;
				}
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucMenu_Action(object sender, MainMenuEventArgs e) {
			try {
				switch (e.Action) {
					case zenneNor.Business.BusinessEnums.MainMenuAction.Import:
						SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.Import);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.Export:
						// Export writes the current business object as XML to the response and
						// leaves the view unchanged.
						XmlUtilities.ExportXMLValues(EnvironmentHelper.Session.CurrentBusinessObject, Page.Response);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.ReadParameters:
						// Reloads the data for the current command id without changing which view
						// is shown.
						Get();
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.CopyParameters:
						SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.CopyParameters);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.LanguageEnglish:
						SwitchToLanguage(Enums.Language.English);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.LanguageGerman:
						SwitchToLanguage(Enums.Language.German);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.LanguageFrench:
						SwitchToLanguage(Enums.Language.French);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo:
						SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.DeviceInfo);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.About:
						SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.About);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.Configuration:
						// The command id must be set before SwitchView, because its default branch
						// reads CurrentCommandID to decide on binding the controlling data.
						EnvironmentHelper.Session.CurrentCommandID = zenneNor.Business.ConstCommandIds.lcaCommandIdConfigure;
						SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
						break;
					case zenneNor.Business.BusinessEnums.MainMenuAction.Controlling:
						EnvironmentHelper.Session.CurrentCommandID = zenneNor.Business.ConstCommandIds.lcaCommandIdControl;
						SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
						break;
				}
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucDeviceInformation_Close(object sender, EventArgs e) {
			try	{
				// Returns to the default view, which depends on the current command id.
				SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucImportFile_Import(object sender, ImportEventArgs e) {
			try {
				// Switching back first makes the configuration view visible again before the
				// imported parameters are bound into it.
				SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
				ucSpaceComfortControllerConfiguration.BindData(e.ImportParams);
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucImportFile_Cancel(object sender, EventArgs e) {
			try {
				SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucCopyData_Copy(object sender, CopyDataEventArgs e) {
			try {
				SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
				// The copied entities go to the configuration control after the default view is
				// restored.
				ucSpaceComfortControllerConfiguration.CompleteCopy(e.CopiedEntities);
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucCopyData_Cancel(object sender, EventArgs e) {
			try {
				SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucSpaceComfortControllerConfiguration_UpdateSavePermission(object sender, EventArgs e) {
			try {
				// Raised by the configuration control so the action bar can refresh its save
				// permission.
				ucBottomActionBar.UpdateSavePermission();
			} catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		protected void ucAbout_Close(object sender, EventArgs e) {
			try	{
				// Like the other close and cancel handlers, this only returns to the default view.
				SwitchView(zenneNor.Business.BusinessEnums.MainMenuAction.None);
			}
			catch (Exception ex) {
				Dialog.InfoBox(Page, ex.Message);
			}
		}
  }
}
