/*
 * Loads the configuration business object for the current session and copies its values into the
 * user control's tabs, checkboxes, drop-down lists and text boxes. BindDataRefresh fetches a fresh
 * object through CylenorDL110MRConfigurationBusiness.Get, stores it and the state returned by
 * reference in the session and application helpers, and then calls BindData(true). BindData(true)
 * reads that stored object back, binds it, sets tab permissions and, when asked, shows broken
 * rules. The inner BindData(currentBO) sets each control only when its matching _IsAvailable flag
 * is true. After each type selection it calls the dependency initializer for that type, so that
 * dependent controls follow the chosen type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using AjaxControlToolkit;
using zenneNor.Business;

namespace zenneNor
{
	public partial class CylenorDL110MRConfiguration : System.Web.UI.UserControl
	{

		#region BindDataRefresh()
		
		/// <summary>
		/// Full reload: it reads the business object again, stores it in the session and rebinds
		/// every control. The reload is bracketed by a start entry and a completed entry in the
		/// protocol.
		/// </summary>
		internal void BindDataRefresh()
		{
			// Adding a protocol entry does not show it by itself, so ucProtocol is rebound after
			// each UpdateProtocol call.
			LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartReading);
			this.ucProtocol.BindData();
			
			// Properties cannot be passed by ref, so the current state is copied into locals that
			// Get can replace.
			object currentBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
			object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
			Business.EntitiesDiscrepanciesState entitiesDiscrepanciesState = null;
			string filter = string.Empty;
			EnvironmentHelper.Session.CurrentBusinessObject = CylenorDL110MRConfigurationBusiness.Get(
				EnvironmentHelper.Session.CurrentTechType,
				EnvironmentHelper.Session.CurrentInitParams,
				EnvironmentHelper.Application.CurrentPlugInConfigData,
				ref currentBaseTechApplication,
				ref currentBaseTechSession,
				ref entitiesDiscrepanciesState,
				ref filter,
				EnvironmentHelper.Session.LoggedUser);
			// Writing the results back is required, because BindData(true) below reads
			// CurrentBusinessObject from the session instead of taking the object as a parameter.
			EnvironmentHelper.Application.CurrentBaseTechApplication = currentBaseTechApplication;
			EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;
			EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState = entitiesDiscrepanciesState;
			EnvironmentHelper.Session.CurrentFilter = filter;
			
			// Control visibility under tcMain is reset before any binding runs, so that the
			// permission and dependency calls made during binding act on that starting state.
			WebUtilities.InitControlsVisibility(this.tcMain.Controls);
				
			// The state bar is shown only when its own BindData returns true.
			this.ucStateBar.Visible = this.ucStateBar.BindData();
		
			// The event is raised only when a handler is attached; without the null check, a
			// control with no subscriber would throw.
			if (UpdateSavePermission != null)
				UpdateSavePermission(this, new EventArgs());
			
			// Passing true makes the binding also process broken rules against the new object.
			BindData(true);
			
			LanguageManager.UpdateProtocol(Enums.ProtocolAction.ReadingCompleted);
			this.ucProtocol.BindData();
		}
		
		/// <summary>
		/// Expects the session to hold a CylenorDL110MRConfigurationBusiness, as stored by
		/// BindDataRefresh. Tab access is set after the values are bound.
		/// </summary>
		private void BindData(bool processBrokenRules)
		{
			CylenorDL110MRConfigurationBusiness currentBO = (CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
			BindData(currentBO);
			InitTabsAccessPermission();
			
			// With false, the controls are bound but broken rules are not displayed.
			if (processBrokenRules)
				WebUtilities.ProcessBrokenRules(this.Page, tcMain, currentBO, this.ucProtocol);
		}
		
		/// <summary>
		/// Copies each available business-object value into its control. Values whose _IsAvailable
		/// flag is false leave their control's current state untouched. Enum and number values are
		/// selected in drop-down lists by their string form.
		/// </summary>
		private void BindData(CylenorDL110MRConfigurationBusiness currentBO)
		{
			// Control access permissions are applied before any values are written.
			InitControlsAccessPermission(currentBO);
			if (currentBO.WallModuleType_IsAvailable)
				WebUtilities.SelectValue(this.ddlWallModuleType,Convert.ToString(currentBO.WallModuleType));
			if (currentBO.UCPTdisplayConfig_Show_Alarm_IsAvailable)
				this.cbDisplayConfig_Show_Alarm.Checked = currentBO.UCPTdisplayConfig_Show_Alarm;
			if (currentBO.UCPTdisplayConfig_Show_Occ_IsAvailable)
				this.cbDisplayConfig_Show_Occ.Checked = currentBO.UCPTdisplayConfig_Show_Occ;
			if (currentBO.UCPTdisplayConfig_Show_Fan_IsAvailable)
				this.cbDisplayConfig_Show_Fan.Checked = currentBO.UCPTdisplayConfig_Show_Fan;
			if (currentBO.UCPTdisplayConfig_Show_Heatcool_IsAvailable)
				this.cbDisplayConfig_Show_Heatcool.Checked = currentBO.UCPTdisplayConfig_Show_Heatcool;
			if (currentBO.UCPTdisplayConfig_Show_Energyholdoff_IsAvailable)
				this.cbDisplayConfig_Show_Energyholdoff.Checked = currentBO.UCPTdisplayConfig_Show_Energyholdoff;
			if (currentBO.UCPTdisplayConfig_Show_Dewpoint_IsAvailable)
				this.cbDisplayConfig_Show_Dewpoint.Checked = currentBO.UCPTdisplayConfig_Show_Dewpoint;
			if (currentBO.UCPTdisplayConfig_Show_Type_IsAvailable)
				WebUtilities.SelectValue(this.ddlMittlereDisplayZeile,Convert.ToString(currentBO.UCPTdisplayConfig_Show_Type));
			if (currentBO.UCPTdisplayFormats_Temp_Format_IsAvailable)
				WebUtilities.SelectValue(this.ddlDisplayMasseinheit,Convert.ToString(currentBO.UCPTdisplayFormats_Temp_Format));
			if (currentBO.UCPTdisplayFormats_Setpt_Mode_IsAvailable)
				WebUtilities.SelectValue(this.ddlDisplaySollwertanzeige,Convert.ToString(currentBO.UCPTdisplayFormats_Setpt_Mode));
			if (currentBO.UCPTdisplayFormats_Temp_Resolution_IsAvailable)
				WebUtilities.SelectValue(this.ddlDisplayAufloesung,Convert.ToString(currentBO.UCPTdisplayFormats_Temp_Resolution));
			if (currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_IsAvailable)
				this.cbMenuBaseConfig_Show_Stpt.Checked = currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu;
			if (currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_IsAvailable)
				this.cbMenuBaseConfig_Show_Fan.Checked = currentBO.UCPTmenuBaseConfig_Show_Fan_Menu;
			
			// This runs after the wall module type is selected and runs even when that value is
			// not available, using whatever WallModuleType the object holds.
			InitControlsDependencies_WallModuleType(currentBO.WallModuleType);
			
			// The B block mirrors the first wall module block control for control, with its own
			// dependency call at the end.
			if (currentBO.WallModuleType_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlWallModuleTypeB,Convert.ToString(currentBO.WallModuleType_B));
			if (currentBO.UCPTdisplayConfig_Show_Alarm_B_IsAvailable)
				this.cbDisplayConfig_Show_AlarmB.Checked = currentBO.UCPTdisplayConfig_Show_Alarm_B;
			if (currentBO.UCPTdisplayConfig_Show_Occ_B_IsAvailable)
				this.cbDisplayConfig_Show_OccB.Checked = currentBO.UCPTdisplayConfig_Show_Occ_B;
			if (currentBO.UCPTdisplayConfig_Show_Fan_B_IsAvailable)
				this.cbDisplayConfig_Show_FanB.Checked = currentBO.UCPTdisplayConfig_Show_Fan_B;
			if (currentBO.UCPTdisplayConfig_Show_Heatcool_B_IsAvailable)
				this.cbDisplayConfig_Show_HeatcoolB.Checked = currentBO.UCPTdisplayConfig_Show_Heatcool_B;
			if (currentBO.UCPTdisplayConfig_Show_Energyholdoff_B_IsAvailable)
				this.cbDisplayConfig_Show_EnergyholdoffB.Checked = currentBO.UCPTdisplayConfig_Show_Energyholdoff_B;
			if (currentBO.UCPTdisplayConfig_Show_Dewpoint_B_IsAvailable)
				this.cbDisplayConfig_Show_DewpointB.Checked = currentBO.UCPTdisplayConfig_Show_Dewpoint_B;
			if (currentBO.UCPTdisplayConfig_Show_Type_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlMittlereDisplayZeileB,Convert.ToString(currentBO.UCPTdisplayConfig_Show_Type_B));
			if (currentBO.UCPTdisplayFormats_Temp_Format_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlDisplayMasseinheitB,Convert.ToString(currentBO.UCPTdisplayFormats_Temp_Format_B));
			if (currentBO.UCPTdisplayFormats_Setpt_Mode_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlDisplaySollwertanzeigeB,Convert.ToString(currentBO.UCPTdisplayFormats_Setpt_Mode_B));
			if (currentBO.UCPTdisplayFormats_Temp_Resolution_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlDisplayAufloesungB,Convert.ToString(currentBO.UCPTdisplayFormats_Temp_Resolution_B));
			if (currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_B_IsAvailable)
				this.cbMenuBaseConfig_Show_StptB.Checked = currentBO.UCPTmenuBaseConfig_Show_Stpt_Menu_B;
			if (currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_B_IsAvailable)
				this.cbMenuBaseConfig_Show_FanB.Checked = currentBO.UCPTmenuBaseConfig_Show_Fan_Menu_B;
			
			InitControlsDependencies_WallModuleTypeB(currentBO.WallModuleType_B);
			
			if (currentBO.MultisensorType_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorType,Convert.ToString(currentBO.MultisensorType));
			
			// The multisensor dependencies are set up before the LED, PIR and IR values are bound.
			InitControlsDependencies_MultisensorType(currentBO.MultisensorType);
			
			if (currentBO.UCPTmsConfig_Led_Use_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorLedUse,Convert.ToString(currentBO.UCPTmsConfig_Led_Use));
			if (currentBO.UCPTmsConfig_Pir_Threshold_IsAvailable)
			{
				// A stored threshold is split across two lists: a filter part of 4 when the value
				// is above 3, otherwise 0, plus the remainder. For example, 6 gives filter 4 and
				// threshold 2, while 2 gives filter 0 and threshold 2. Byte minus byte yields an
				// int, which is then converted to a string.
				byte filterValue = currentBO.UCPTmsConfig_Pir_Threshold > 3 ? Convert.ToByte(4) : Convert.ToByte(0);
				WebUtilities.SelectValue(this.ddlMultisensorPirThresholdFilter,Convert.ToString(filterValue));
				WebUtilities.SelectValue(this.ddlMultisensorPirThreshold,Convert.ToString(currentBO.UCPTmsConfig_Pir_Threshold - filterValue));
			}
			if (currentBO.UCPTmsConfig_Pir_Treatment_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorPirTreatment,Convert.ToString(currentBO.UCPTmsConfig_Pir_Treatment));
			if (currentBO.UCPTmsConfig_Ir_Code_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorIRCode,Convert.ToString(currentBO.UCPTmsConfig_Ir_Code));
			
			if (currentBO.MultisensorType_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorTypeB,Convert.ToString(currentBO.MultisensorType_B));
			
			InitControlsDependencies_MultisensorTypeB(currentBO.MultisensorType_B);
			
			if (currentBO.UCPTmsConfig_Led_Use_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorLedUseB,Convert.ToString(currentBO.UCPTmsConfig_Led_Use_B));
			if (currentBO.UCPTmsConfig_Pir_Threshold_B_IsAvailable)
			{
				// The B threshold is split the same way: 5 becomes filter 4 and threshold 1.
				byte filterValue = currentBO.UCPTmsConfig_Pir_Threshold_B > 3 ? Convert.ToByte(4) : Convert.ToByte(0);
				WebUtilities.SelectValue(this.ddlMultisensorPirThresholdFilterB,Convert.ToString(filterValue));
				WebUtilities.SelectValue(this.ddlMultisensorPirThresholdB,Convert.ToString(currentBO.UCPTmsConfig_Pir_Threshold_B - filterValue));
			}
			if (currentBO.UCPTmsConfig_Pir_Treatment_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorPirTreatmentB,Convert.ToString(currentBO.UCPTmsConfig_Pir_Treatment_B));
			if (currentBO.UCPTmsConfig_Ir_Code_B_IsAvailable)
				WebUtilities.SelectValue(this.ddlMultisensorIRCodeB,Convert.ToString(currentBO.UCPTmsConfig_Ir_Code_B));
			
			// Suffix texts for the minimum and maximum values are set only when the input type
			// itself is available.
			if (currentBO.UCPTanalogInputConfig_Io_Type_IsAvailable)
			{
				WebUtilities.SelectValue(this.ddlAnalogInputType,Convert.ToString(currentBO.UCPTanalogInputConfig_Io_Type));
				InitLanguageAnalogInputMinMaxValueSufix();
			}
			// The analog input helpers run whether or not the input type is available.
			BindAnalogInput(currentBO, false);
			SetValidRangeAnalogInput(true);
			
			if (currentBO.UCPTtempSensType1_IsAvailable)
				WebUtilities.SelectValue(this.ddlTempSensType1,Convert.ToString(currentBO.UCPTtempSensType1));
			if (currentBO.UCPTtempSensType2_IsAvailable)
				WebUtilities.SelectValue(this.ddlTempSensType2,Convert.ToString(currentBO.UCPTtempSensType2));
			
			if (currentBO.UCPTbinaryInputConfig1_IsAvailable)
				WebUtilities.SelectValue(this.ddlBinaryInputType1,Convert.ToString(currentBO.UCPTbinaryInputConfig1));
			if (currentBO.UCPTbinaryInputConfig2_IsAvailable)
				WebUtilities.SelectValue(this.ddlBinaryInputType2,Convert.ToString(currentBO.UCPTbinaryInputConfig2));
			if (currentBO.UCPTbinaryInputConfig3_IsAvailable)
				WebUtilities.SelectValue(this.ddlBinaryInputType3,Convert.ToString(currentBO.UCPTbinaryInputConfig3));
			if (currentBO.UCPTbinaryInputConfig4_IsAvailable)
				WebUtilities.SelectValue(this.ddlBinaryInputType4,Convert.ToString(currentBO.UCPTbinaryInputConfig4));
			
			// Maintenance start and stop times go into plain text boxes as numbers, one box each
			// for hour and minute.
			if (currentBO.UCPTmaintTimeSpan__Start_Hour_IsAvailable)
				this.txtMaintTimeSpanStartHour.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Start_Hour);
			if (currentBO.UCPTmaintTimeSpan__Start_Min_IsAvailable)
				this.txtMaintTimeSpanStartMin.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Start_Min);
			if (currentBO.UCPTmaintTimeSpan__Stop_Hour_IsAvailable)
				this.txtMaintTimeSpanEndHour.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Stop_Hour);
			if (currentBO.UCPTmaintTimeSpan__Stop_Min_IsAvailable)
				this.txtMaintTimeSpanEndMin.Text = Convert.ToString(currentBO.UCPTmaintTimeSpan__Stop_Min);
			
			// Each HVAC output type is selected first and then passed to its own Bind helper
			// together with the business object. The helpers are called even when the output type
			// is not available.
			if (currentBO.UCPThvacOutConfig_Output_Type1_IsAvailable)
				WebUtilities.SelectValue(this.ddlHvacOutConfig0,Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type1));
			BindK1(currentBO, false);
			
			// One helper covers the three outputs F1 to F3; its Boolean arguments are passed
			// exactly as written here.
			BindF1_3(currentBO, true, true, true, false, false, false);
			
			if (currentBO.UCPThvacOutConfig_Output_Type5_IsAvailable)
				WebUtilities.SelectValue(this.ddlHvacOutConfig4,Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type5));
			// The Y1 and Y2 outputs share one helper; its Boolean arguments are passed as written
			// here.
			BindY1_2(currentBO, true, true, false, false);
			
			if (currentBO.UCPThvacOutConfig_Output_Type7_IsAvailable)
				WebUtilities.SelectValue(this.ddlHvacOutConfig6,Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type7));
			BindY3(currentBO, false);
			
			if (currentBO.UCPThvacOutConfig_Output_Type8_IsAvailable)
				WebUtilities.SelectValue(this.ddlHvacOutConfig7,Convert.ToString(currentBO.UCPThvacOutConfig_Output_Type8));
			// The final output, Y4, completes the binding; no controls are set after this call.
			BindY4(currentBO, false);
		}
		#endregion
	}
}
