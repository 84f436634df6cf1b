/*
 * Lists the devices of the session's business object in a grid and turns the user's row selection
 * into actions. Single-device actions store the chosen device name on the business object and then
 * raise an event to the host. Load-app and decommission store the names and action in the session
 * instead. Delete is handled here, behind a confirm box tied to bDoDelete. Grid rows, row menu
 * items and the actions menu all route to server buttons whose click handlers do the work.
 * InitLanguage sets all texts and performs the first bind.
 */
using zenneNor.Business;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace zenneNor
{
	public partial class DirectorAppViewDevices : UserControl
	{

		#region \\ ... [ public events ] ................................................................................... 

		/// <summary>
		/// Raised with a GenericEventArgs holding an empty string. It is raised only when the
		/// business object allows adding devices or is not a BaseLNSDatabase.
		/// </summary>
		public event GenericEventHandler AddDevices;
		/// <summary>
		/// CommissionDevice, RenameDevice, DeviceInformation and ReplaceDevice are raised after
		/// SelectedCylenorDLDevice has been set on the business object.
		/// </summary>
		public event System.EventHandler CommissionDevice;
		public event System.EventHandler RenameDevice;
		/// <summary>
		/// LoadDeviceApp and DecommissionDevice are raised after the session's selected-device list
		/// and action have been set.
		/// </summary>
		public event System.EventHandler LoadDeviceApp;
		public event System.EventHandler DecommissionDevice;
		public event System.EventHandler DeviceInformation;
		public event System.EventHandler ReplaceDevice;
		public event System.EventHandler Cancel;

		#endregion \\ ... [ public events ] ................................................................................ 

		#region \\ ... [ internal methods ] ................................................................................ 

		/// <summary>
		/// Column indexes 1 and 2 are fixed positions in gvDevices, so reordering columns in the
		/// markup would put these headers on the wrong columns.
		/// </summary>
		internal void InitLanguage()
		{
			bDeviceConfigure.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("divConfigure"), "");
			bAddDevices.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25"), "");
			bUpdateView.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("64"), "");
			bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("24"), "");
			WebUtilities.InitDIVToolTip(divButtonDevicesActions, divButtonDevicesActions.ID);
			LanguageManager.InitLanguageOfControl(mDevicesActions);
			lInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"), "");
			gvDevices.EmptyDataText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lEmptyData", true), "");
			gvDevices.Columns[1].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("36", true), "");
			gvDevices.Columns[2].HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"), "");
			ucInProgress.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("37"), ""));
			// Binds with false, so the grid shows the list the business object already holds.
			BindData(false);
		}

		/// <summary>
		/// Does nothing when the session business object is not a BaseLNSDatabase, and the grid
		/// then keeps its previous content.
		/// </summary>
		internal void BindData(bool refreshAppDevicesList)
		{
			BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
			if (baseLNSDatabase != null)
			{
				// Setting the list to null makes the next read of CylenorDLDevices supply a fresh
				// list, which is what Update View depends on. Passing false rebinds the list as it
				// already is.
				if (refreshAppDevicesList)
				{
					baseLNSDatabase.CylenorDLDevices = null;
				}
				gvDevices.DataSource = baseLNSDatabase.CylenorDLDevices;
				gvDevices.DataBind();
			}
		}
		#endregion \\ ... [ internal methods ] ............................................................................. 

		#region \\ ... [ private methods ] .................................................................................. 

		/// <summary>
		/// Collects lDeviceName values from the rows marked through cbSelected. An empty result
		/// throws ValtevelFachException with message key 27, which each click handler catches and
		/// shows in an info box.
		/// </summary>
		private List<string> GetSelectedDevices()
		{
			List<string> selectedDevices = WebUtilities.GetDataOfSelectedRows(gvDevices, "cbSelected", "lDeviceName");
			if (selectedDevices.Count < 1)
			{
				throw new ValtevelFachException(LanguageKeys.FormatMessageKey("27"));
			}
			return selectedDevices;
		}

		/// <summary>
		/// Exactly one device must be selected. None throws inside GetSelectedDevices, and more
		/// than one throws with key 28. For example, three marked rows give Count 3 and the
		/// exception, while one row returns its name.
		/// </summary>
		private string GetSelectedDevice()
		{
			string deviceName = string.Empty;
			List<string> selectedDevices = GetSelectedDevices();
			if (selectedDevices.Count > 1)
			{
				throw new ValtevelFachException(LanguageKeys.FormatMessageKey("28"));
			}
			deviceName = selectedDevices[0];
			return deviceName;
		}
		#endregion \\ ... [ private methods ] ............................................................................. 

		#region \\ ... [ event protected methods ] ......................................................................... 

		/// <summary>
		/// The two script registrations run on every request, postbacks included. The click and
		/// OnClientClick setup runs only on the first load.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			WebUtilities.GenerateScriptRefreshGridViewSelectedRows(Page, gvDevices.ClientID, "cbSelected");
			WebUtilities.GenerateScriptHideControlOnDocumentClickMethodWithParams(Page, mDevicesActions.ClientID);
			if (!Page.IsPostBack)
			{
				// On the client, bDoDelete first shows the in-progress overlay over the main
				// content.
				bDoDelete.OnClientClick = WebUtilities.GetShowInProgressMethodWithParams(divInProgress.ClientID, mainBodyContent.ClientID);
				mDevicesActions.Attributes.Add("onclick", "hideControlOnDocumentClick");
				divButtonDevicesActions.Attributes.Add("onclick", WebUtilities.GetShowControlMethodWithParams(mDevicesActions.ClientID));
			}
		}

		/// <summary>
		/// RowCreated also fires on postbacks where rows are rebuilt from view state, so client
		/// click handlers are attached here and not in RowDataBound. The row and its checkbox share
		/// the same selection script. The header's select-all box gets a script working on the
		/// cbSelected boxes.
		/// </summary>
		protected void gvDevices_RowCreated(object sender, GridViewRowEventArgs e)
		{
			try
			{
				if (e.Row.RowType == DataControlRowType.DataRow)
				{
					CheckBox cb = e.Row.FindControl("cbSelected") as CheckBox;
					string gridViewRowSelectedMethodName = WebUtilities.GetGridViewRowSelectedMethodWithParams(gvDevices, cb, e.Row.RowIndex);
					e.Row.Attributes.Add("onclick", gridViewRowSelectedMethodName);
					cb.Attributes.Add("onclick", gridViewRowSelectedMethodName);
				}
				else if (e.Row.RowType == DataControlRowType.Header)
				{
					CheckBox selectAllCheckBox = e.Row.FindControl("cbSelectAll") as CheckBox;
					selectAllCheckBox.Attributes.Add("onclick", WebUtilities.GetGridViewSelectAllRowsMethodWithParams(gvDevices, selectAllCheckBox, "cbSelected"));
				}
			}
			catch (System.Exception ex)
			{
				// Any exception, including one from a row without the expected checkbox, is shown
				// in an info box instead of failing the page.
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Turns the status text in each row's lStatus label into a styled marker with a tooltip.
		/// It also wires the row's menu items to server buttons.
		/// </summary>
		protected void gvDevices_RowDataBound(object sender, GridViewRowEventArgs e)
		{
			try
			{
				if (e.Row.RowType == DataControlRowType.DataRow)
				{
					Label lDeviceStatus = e.Row.FindControl("lStatus") as Label;
					HtmlGenericControl divDeviceStatus = e.Row.FindControl("divStatusImg") as HtmlGenericControl;
					if (lDeviceStatus != null && divDeviceStatus != null)
					{
						BusinessEnums.DeviceStatus deviceStatus = BusinessEnums.ToDeviceStatus(lDeviceStatus.Text);
						divDeviceStatus.InnerText = string.Empty;
						// Four not-fully-commissioned states share one bold style and show "!".
						// Their tooltip key is built from the enum name, so Added gives
						// divDeviceStatusAdded. Any unlisted status gets the same look as
						// UndefinedNew.
						switch (deviceStatus)
						{
							case BusinessEnums.DeviceStatus.UndefinedNew:
								divDeviceStatus.Attributes["class"] = "deviceStatus deviceStatusUndefinedNew";
								WebUtilities.InitDIVToolTip(divDeviceStatus, "divDeviceStatusUndefinedNew");
								break;
							case BusinessEnums.DeviceStatus.OK:
								divDeviceStatus.Attributes["class"] = "deviceStatus protocolStatusOK";
								WebUtilities.InitDIVToolTip(divDeviceStatus, "divDeviceStatusOK");
								break;
							case BusinessEnums.DeviceStatus.CommissionedUpdatesPending:
							case BusinessEnums.DeviceStatus.Decommissioned:
							case BusinessEnums.DeviceStatus.NotAvailableDecommissioned:
							case BusinessEnums.DeviceStatus.Added:
								divDeviceStatus.Attributes["class"] = "deviceStatus deviceStatusNotCompletelyCommissioned bold";
								WebUtilities.InitDIVToolTip(divDeviceStatus, "divDeviceStatus" + System.Enum.GetName(typeof(BusinessEnums.DeviceStatus), deviceStatus));
								divDeviceStatus.InnerText = "!";
								break;
							default:
								divDeviceStatus.Attributes["class"] = "deviceStatus deviceStatusUndefinedNew";
								WebUtilities.InitDIVToolTip(divDeviceStatus, "divDeviceStatusUndefinedNew");
								break;
						}
					}
					// Each menu item's click script receives this row's checkbox and the server
					// button to press. Configure goes through bDeviceConfigure, and Commission,
					// Rename and Delete go through their own buttons.
					CheckBox cb = e.Row.FindControl("cbSelected") as CheckBox;
					HtmlGenericControl divMenuEvent = e.Row.FindControl("divMenuEvent") as HtmlGenericControl;
					HtmlGenericControl divMenu = e.Row.FindControl("divMenu") as HtmlGenericControl;
					if (divMenuEvent != null && divMenu != null)
					{
						HtmlGenericControl divAction = e.Row.FindControl("divConfigure") as HtmlGenericControl;
						if (divAction != null)
						{
							divAction.Attributes.Add("onclick", WebUtilities.GetGridViewMenuItemClickMethodWithParams(gvDevices, cb, "cbSelected", bDeviceConfigure));
							// Unlike the other items, Configure's language setup is not passed the
							// actions menu ID.
							WebUtilities.InitLanguageGridMenuItem(divAction);
						}
						divAction = e.Row.FindControl("divCommission") as HtmlGenericControl;
						if (divAction != null)
						{
							divAction.Attributes.Add("onclick", WebUtilities.GetGridViewMenuItemClickMethodWithParams(gvDevices, cb, "cbSelected", bDeviceCommission));
							WebUtilities.InitLanguageGridMenuItem(divAction, mDevicesActions.ID);
						}
						divAction = e.Row.FindControl("divRename") as HtmlGenericControl;
						if (divAction != null)
						{
							divAction.Attributes.Add("onclick", WebUtilities.GetGridViewMenuItemClickMethodWithParams(gvDevices, cb, "cbSelected", bRename));
							WebUtilities.InitLanguageGridMenuItem(divAction, mDevicesActions.ID);
						}
						divAction = e.Row.FindControl("divDelete") as HtmlGenericControl;
						if (divAction != null)
						{
							divAction.Attributes.Add("onclick", WebUtilities.GetGridViewMenuItemClickMethodWithParams(gvDevices, cb, "cbSelected", bDeviceDelete));
							WebUtilities.InitLanguageGridMenuItem(divAction, mDevicesActions.ID);
						}
						// The same highlight script is bound to both mouseover and mouseout, so it
						// runs when entering and when leaving the row menu.
						string methodName = WebUtilities.GetGridViewMenuHighlightMethodWithParams(divMenu.ClientID);
						divMenuEvent.Attributes.Add("onmouseover", methodName);
						divMenuEvent.Attributes.Add("onmouseout", methodName);
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// The selected item's Target holds the action name. An empty Target or an unlisted action
		/// does nothing. Each case hands a button's client ID to RunAsyncAction, and that button's
		/// click handler does the work. Delete goes through bDeviceDelete and therefore asks for
		/// confirmation first.
		/// </summary>
		protected void mDevicesActions_MenuItemClick(object sender, MenuEventArgs e)
		{
			try
			{
				if (!string.IsNullOrWhiteSpace(mDevicesActions.SelectedItem.Target))
				{
					switch (Enums.ToMenuDevicesActions(mDevicesActions.SelectedItem.Target))
					{
						case Enums.MenuDevicesActions.Delete: WebUtilities.RunAsyncAction(Page, bDeviceDelete.ClientID); break;
						case Enums.MenuDevicesActions.Rename: WebUtilities.RunAsyncAction(Page, bRename.ClientID); break;
						case Enums.MenuDevicesActions.LoadApp: WebUtilities.RunAsyncAction(Page, bLoadApp.ClientID); break;
						case Enums.MenuDevicesActions.Commission: WebUtilities.RunAsyncAction(Page, bDeviceCommission.ClientID); break;
						case Enums.MenuDevicesActions.Decommission: WebUtilities.RunAsyncAction(Page, bDecommission.ClientID); break;
						case Enums.MenuDevicesActions.DeviceInformation: WebUtilities.RunAsyncAction(Page, bDeviceInformation.ClientID); break;
						case Enums.MenuDevicesActions.Replace: WebUtilities.RunAsyncAction(Page, bReplace.ClientID); break;
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Adding is allowed by default. Only a BaseLNSDatabase business object can forbid it
		/// through CanAddDevices, and then key 26 is shown instead of raising AddDevices.
		/// </summary>
		protected void bAddDevices_Click(object sender, System.EventArgs e)
		{
			bool addDevicesAllowed = true;
			BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
			if (baseLNSDatabase != null)
			{
				addDevicesAllowed = baseLNSDatabase.CanAddDevices;
			}
			if (addDevicesAllowed)
			{
				if (AddDevices != null)
				{
					AddDevices(this, new GenericEventArgs(string.Empty));
				}
			}
			else
			{
				Dialog.InfoBox(Page, LanguageKeys.FormatMessageKey("26"));
			}
		}

		/// <summary>
		/// Raises Cancel without changing any state on the business object.
		/// </summary>
		protected void bCancel_Click(object sender, System.EventArgs e)
		{
			if (Cancel != null)
			{
				Cancel(this, new System.EventArgs());
			}
		}

		/// <summary>
		/// Opens the URL for the single selected device. The business object is passed on even when
		/// it is not a BaseLNSDatabase and so is null.
		/// </summary>
		protected void bDeviceConfigure_Click(object sender, System.EventArgs e)
		{
			try
			{
				BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
				WebUtilities.GridViewRowSelectedOpenURL(Page, baseLNSDatabase, GetSelectedDevice());
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Nothing happens when no handler is attached or the business object is not a
		/// BaseLNSDatabase. Otherwise the single selected device is stored on the business object
		/// before the event, so the handler finds it there.
		/// </summary>
		protected void bDeviceCommission_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (CommissionDevice != null)
				{
					BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
					if (baseLNSDatabase != null)
					{
						baseLNSDatabase.SelectedCylenorDLDevice = GetSelectedDevice();
						CommissionDevice(this, new System.EventArgs());
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Same order as commissioning: store the single selected device, then raise ReplaceDevice.
		/// </summary>
		protected void bReplace_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (ReplaceDevice != null)
				{
					BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
					if (baseLNSDatabase != null)
					{
						baseLNSDatabase.SelectedCylenorDLDevice = GetSelectedDevice();
						ReplaceDevice(this, new System.EventArgs());
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Same order as commissioning, with RenameDevice as the event.
		/// </summary>
		protected void bRename_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (RenameDevice != null)
				{
					BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
					if (baseLNSDatabase != null)
					{
						baseLNSDatabase.SelectedCylenorDLDevice = GetSelectedDevice();
						RenameDevice(this, new System.EventArgs());
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Does not delete anything itself. It shows a confirm box with key 35 wired to bDoDelete's
		/// client ID, so the deletion runs in bDoDelete_Click.
		/// </summary>
		protected void bDeviceDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				Dialog.ConfirmBox(Page, LanguageKeys.FormatMessageKey("35"), bDoDelete.ClientID);
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Deletes every selected device, so several at once are allowed. It then rebinds without
		/// clearing CylenorDLDevices, so the grid shows whatever list the business object holds
		/// after DeleteCylenorDLDevices.
		/// </summary>
		protected void bDoDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
				if (baseLNSDatabase != null)
				{
					baseLNSDatabase.DeleteCylenorDLDevices(GetSelectedDevices());
					BindData(false);
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// The selected names are stored in the session before the handler check, so they stay
		/// there even when no handler is attached. The LoadApp action is set only right before the
		/// event is raised.
		/// </summary>
		protected void bLoadApp_Click(object sender, System.EventArgs e)
		{
			try
			{
				EnvironmentHelper.Session.CurrentSelectedDevices = GetSelectedDevices();
				if (EnvironmentHelper.Session.CurrentSelectedDevices.Count < 1)
				{
					EnvironmentHelper.Session.CurrentSelectedDevices = null;
				}
				else
				{
					if (LoadDeviceApp != null)
					{
						EnvironmentHelper.Session.CurrentSelectedDevicesAction = Enums.MenuDevicesActions.LoadApp;
						LoadDeviceApp(this, new System.EventArgs());
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Same flow as load-app, with Decommission as the stored action and DecommissionDevice as
		/// the event.
		/// </summary>
		protected void bDecommission_Click(object sender, System.EventArgs e)
		{
			try
			{
				EnvironmentHelper.Session.CurrentSelectedDevices = GetSelectedDevices();
				if (EnvironmentHelper.Session.CurrentSelectedDevices.Count < 1)
				{
					EnvironmentHelper.Session.CurrentSelectedDevices = null;
				}
				else
				{
					if (DecommissionDevice != null)
					{
						EnvironmentHelper.Session.CurrentSelectedDevicesAction = Enums.MenuDevicesActions.Decommission;
						DecommissionDevice(this, new System.EventArgs());
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// Same order as commissioning, with DeviceInformation as the event.
		/// </summary>
		protected void bDeviceInformation_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (DeviceInformation != null)
				{
					BaseLNSDatabase baseLNSDatabase = EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase;
					if (baseLNSDatabase != null)
					{
						baseLNSDatabase.SelectedCylenorDLDevice = GetSelectedDevice();
						DeviceInformation(this, new System.EventArgs());
					}
				}
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}

		/// <summary>
		/// This is the only caller in this control that passes true, and any error while reading
		/// the fresh list is shown in an info box.
		/// </summary>
		protected void bUpdateView_Click(object sender, System.EventArgs e)
		{
			try
			{
				BindData(true);
			}
			catch (System.Exception ex)
			{
				Dialog.InfoBox(Page, ex.Message);
			}
		}
		#endregion \\ ... [ event protected methods ] ...................................................................... 

	}
}
