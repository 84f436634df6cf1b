/*
 * Copies the settings a user has entered in this control's form fields back onto the business
 * object held in the session as the current business object. For each setting, the write happens
 * only when that setting's own access permission equals BusinessEnums.DataAccess.Save, so settings
 * without save permission keep their earlier values. Text and list selections are turned into
 * bytes, singles or ints with Convert, and any value that cannot be parsed throws. Fields already
 * written stay written. For the HVAC outputs, a chosen output type decides which sub-control's
 * values are copied into a shared set of numbered slots.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using zenneNor.Business;

namespace zenneNor
{
    public partial class CylenorDL110MRConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// Returns nothing and writes only to the session object. The blocks run top to bottom, so
        /// an exception from any conversion stops the method part way. Every field set before that
        /// point keeps its new value, and there is no rollback.
        /// </summary>
        private void SaveState()
        {
            // The session must hold a CylenorDL110MRConfigurationBusiness for this control. Any
            // other type makes the cast throw InvalidCastException, and a null entry throws
            // NullReferenceException at the first permission check. Every value below is written
            // into this same session object.
            CylenorDL110MRConfigurationBusiness objCylenorDL110MRConfigurationBusiness = (CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;
            
            // Each guarded pair follows one pattern: the setter runs only when the matching
            // _AccessPermission property equals Save. Any other permission skips the write and
            // leaves the stored value as it was. Convert.ToByte on a SelectedValue throws
            // FormatException for "" (no selection) or non-digits, and OverflowException above
            // 255.
            if (objCylenorDL110MRConfigurationBusiness.WallModuleType_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.WallModuleType = Convert.ToByte(ddlWallModuleType.SelectedValue);
            // Checkbox settings store Checked directly as a bool, so these writes cannot fail once
            // permission is granted.
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Alarm_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Alarm = cbDisplayConfig_Show_Alarm.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Occ_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Occ = cbDisplayConfig_Show_Occ.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Fan_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Fan = cbDisplayConfig_Show_Fan.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Heatcool_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Heatcool = cbDisplayConfig_Show_Heatcool.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Energyholdoff_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Energyholdoff = cbDisplayConfig_Show_Energyholdoff.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Dewpoint_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Dewpoint = cbDisplayConfig_Show_Dewpoint.Checked;
            // The middle-line choice is stored as the byte parsed from the list value, e.g. a
            // SelectedValue of "2" becomes 2.
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Type_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Type = Convert.ToByte(ddlMittlereDisplayZeile.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Format_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Format = Convert.ToByte(ddlDisplayMasseinheit.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Setpt_Mode_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Setpt_Mode = Convert.ToByte(ddlDisplaySollwertanzeige.SelectedValue);
            // Convert.ToSingle(string) parses with the current thread culture. Whether the list
            // value is read with '.' or ',' as the decimal mark therefore depends on that culture.
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Resolution_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Resolution = Convert.ToSingle(ddlDisplayAufloesung.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Stpt_Menu_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Stpt_Menu = cbMenuBaseConfig_Show_Stpt.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Fan_Menu_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Fan_Menu = cbMenuBaseConfig_Show_Fan.Checked;
            // From here the wall-module block is repeated for a second unit. Each _B property is
            // fed from the control of the same role with a B suffix, and each has its own _B
            // permission check, independent of the first unit's.
            if (objCylenorDL110MRConfigurationBusiness.WallModuleType_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.WallModuleType_B = Convert.ToByte(ddlWallModuleTypeB.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Alarm_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Alarm_B = cbDisplayConfig_Show_AlarmB.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Occ_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Occ_B = cbDisplayConfig_Show_OccB.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Fan_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Fan_B = cbDisplayConfig_Show_FanB.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Heatcool_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Heatcool_B = cbDisplayConfig_Show_HeatcoolB.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Energyholdoff_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Energyholdoff_B = cbDisplayConfig_Show_EnergyholdoffB.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Dewpoint_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Dewpoint_B = cbDisplayConfig_Show_DewpointB.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Type_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayConfig_Show_Type_B = Convert.ToByte(ddlMittlereDisplayZeileB.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Format_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Format_B = Convert.ToByte(ddlDisplayMasseinheitB.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Setpt_Mode_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Setpt_Mode_B = Convert.ToByte(ddlDisplaySollwertanzeigeB.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Resolution_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTdisplayFormats_Temp_Resolution_B = Convert.ToSingle(ddlDisplayAufloesungB.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Stpt_Menu_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Stpt_Menu_B = cbMenuBaseConfig_Show_StptB.Checked;
            if (objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Fan_Menu_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmenuBaseConfig_Show_Fan_Menu_B = cbMenuBaseConfig_Show_FanB.Checked;

            // Multisensor settings for the first unit, each a byte parsed from a drop-down list.
            if (objCylenorDL110MRConfigurationBusiness.MultisensorType_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.MultisensorType = Convert.ToByte(ddlMultisensorType.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Led_Use_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Led_Use = Convert.ToByte(ddlMultisensorLedUse.SelectedValue);
            // The stored threshold is the sum of two list values. byte + byte yields an int, which
            // Convert.ToByte narrows back, e.g. 40 + 128 gives 168. A sum above 255, such as 200 +
            // 60 = 260, throws OverflowException before the property is set.
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Threshold_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Threshold = Convert.ToByte((Convert.ToByte(ddlMultisensorPirThreshold.SelectedValue) + Convert.ToByte(ddlMultisensorPirThresholdFilter.SelectedValue)));
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Treatment_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Treatment = Convert.ToByte(ddlMultisensorPirTreatment.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Ir_Code_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Ir_Code = Convert.ToByte(ddlMultisensorIRCode.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.MultisensorType_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.MultisensorType_B = Convert.ToByte(ddlMultisensorTypeB.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Led_Use_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Led_Use_B = Convert.ToByte(ddlMultisensorLedUseB.SelectedValue);
            // Same summing as for the first unit, using the B threshold and B filter lists. The
            // 255 limit on the sum applies here too.
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Threshold_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Threshold_B = Convert.ToByte((Convert.ToByte(ddlMultisensorPirThresholdB.SelectedValue) + Convert.ToByte(ddlMultisensorPirThresholdFilterB.SelectedValue)));
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Treatment_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Pir_Treatment_B = Convert.ToByte(ddlMultisensorPirTreatmentB.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Ir_Code_B_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmsConfig_Ir_Code_B = Convert.ToByte(ddlMultisensorIRCodeB.SelectedValue);

            // Analog input type and range come from lists as bytes. Minimum and maximum come from
            // free text boxes as singles.
            if (objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Io_Type_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Io_Type = Convert.ToByte(ddlAnalogInputType.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Io_Range_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Io_Range = Convert.ToByte(ddlAnalogInputRange.SelectedValue);
            // The text is parsed as typed with the current culture. An empty box throws
            // FormatException. This method does not compare Min_Value with Max_Value, so both are
            // stored as given.
            if (objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Min_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Min_Value = Convert.ToSingle(txtAnalogInputMinValue.Text);
            if (objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Max_Value_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTanalogInputConfig_Max_Value = Convert.ToSingle(txtAnalogInputMaxValue.Text);
            
            // The list value is first passed through BaseLNSEnums.ToTemp_Sensor_Type_T and only
            // then converted to a byte. The stored number is therefore whatever that helper maps
            // the selection to, not the raw list text.
            if (objCylenorDL110MRConfigurationBusiness.UCPTtempSensType1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTtempSensType1 = Convert.ToByte(BaseLNSEnums.ToTemp_Sensor_Type_T(ddlTempSensType1.SelectedValue));
            if (objCylenorDL110MRConfigurationBusiness.UCPTtempSensType2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTtempSensType2 = Convert.ToByte(BaseLNSEnums.ToTemp_Sensor_Type_T(ddlTempSensType2.SelectedValue));

            // Each of the four binary inputs has its own list and its own permission, so any
            // subset of them may be updated.
            if (objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig1 = Convert.ToByte(ddlBinaryInputType1.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig2 = Convert.ToByte(ddlBinaryInputType2.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig3_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig3 = Convert.ToByte(ddlBinaryInputType3.SelectedValue);
            if (objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig4_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTbinaryInputConfig4 = Convert.ToByte(ddlBinaryInputType4.SelectedValue);
            // Maintenance window hours and minutes are parsed with Convert.ToInt32 from free text,
            // with no range check in this method; e.g. "07" is stored as 7. Empty or non-numeric
            // text throws FormatException.
            if (objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Start_Hour_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Start_Hour = Convert.ToInt32(txtMaintTimeSpanStartHour.Text);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Start_Min_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Start_Min = Convert.ToInt32(txtMaintTimeSpanStartMin.Text);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Stop_Hour_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Stop_Hour = Convert.ToInt32(txtMaintTimeSpanEndHour.Text);
            if (objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Stop_Min_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
                objCylenorDL110MRConfigurationBusiness.UCPTmaintTimeSpan__Stop_Min = Convert.ToInt32(txtMaintTimeSpanEndMin.Text);
            // The first HVAC output stores its type from the list and then checks that stored
            // value. This output handles only the HOT_2P case. For any other type, only the type
            // itself is saved.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type1_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The type is written before the comparison below, so the branch follows the
                // user's new selection rather than the value loaded earlier.
                objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type1 = Convert.ToByte(ddlHvacOutConfig0.SelectedValue);
                // The enum member is converted to a byte for the comparison, matching the byte
                // just stored from the list.
                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type1.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    // For a two-point output, the values of the ucHvac2PK1 sub-control fill slot
                    // set 1. IO_Spec becomes a byte, and the timing values become singles in
                    // Item51, Item61, Item21 and Item41.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec1 = Convert.ToByte(ucHvac2PK1.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item51 = Convert.ToSingle(ucHvac2PK1.Pwm_Cycle_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item61 = Convert.ToSingle(ucHvac2PK1.Pwm_Cut_Off);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item21 = Convert.ToSingle(ucHvac2PK1.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item41 = Convert.ToSingle(ucHvac2PK1.Flush_Duration);
                }
            }
            // For outputs 2 to 4, the selection is written as the raw list string to a
            // DigitalOutputUsage property, not to UCPThvacOutConfig_Output_Type2. The branch then
            // reads Output_Type2 as the business object holds it after that assignment. This
            // method never assigns Output_Type2 itself.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type2_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The string is stored unparsed, so this line does not throw on an empty or
                // non-numeric selection.
                objCylenorDL110MRConfigurationBusiness.DigitalOutputUsage_F1 = ddlHvacOutConfig1.SelectedValue;
                // Two output kinds are handled: HOT_2P copies from ucHvac2PF1, and HOT_FAN copies
                // from ucHvacFanF1. Any other type leaves slot set 2 unchanged.
                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec2 = Convert.ToByte(ucHvac2PF1.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item52 = Convert.ToSingle(ucHvac2PF1.Pwm_Cycle_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item62 = Convert.ToSingle(ucHvac2PF1.Pwm_Cut_Off);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item22 = Convert.ToSingle(ucHvac2PF1.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item42 = Convert.ToSingle(ucHvac2PF1.Flush_Duration);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type2.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    // In the fan case, the same numbered slots hold different quantities than in
                    // the two-point case. IO_Spec2 gets the startup peak stage, and Item52 gets
                    // the minimum stage time instead of the PWM cycle time. Item72 is used only by
                    // the fan layout.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec2 = Convert.ToByte(ucHvacFanF1.Startup_Peak_Stage);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item22 = Convert.ToSingle(ucHvacFanF1.Startup_Peak_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item42 = Convert.ToSingle(ucHvacFanF1.Stage_Per_Stage);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item52 = Convert.ToSingle(ucHvacFanF1.Min_Stage_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item62 = Convert.ToSingle(ucHvacFanF1.Stage1_Max);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item72 = Convert.ToSingle(ucHvacFanF1.Stage2_Max);
                }
            }
            // Output 3 repeats the output 2 logic with DigitalOutputUsage_F2, the F2 sub-controls
            // and slot set 3. The branch is again chosen by reading Output_Type3 after the usage
            // string is written.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type3_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Raw list string, stored without parsing.
                objCylenorDL110MRConfigurationBusiness.DigitalOutputUsage_F2 = ddlHvacOutConfig2.SelectedValue;
                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec3 = Convert.ToByte(ucHvac2PF2.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item53 = Convert.ToSingle(ucHvac2PF2.Pwm_Cycle_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item63 = Convert.ToSingle(ucHvac2PF2.Pwm_Cut_Off);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item23 = Convert.ToSingle(ucHvac2PF2.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item43 = Convert.ToSingle(ucHvac2PF2.Flush_Duration);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type3.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec3 = Convert.ToByte(ucHvacFanF2.Startup_Peak_Stage);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item23 = Convert.ToSingle(ucHvacFanF2.Startup_Peak_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item43 = Convert.ToSingle(ucHvacFanF2.Stage_Per_Stage);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item53 = Convert.ToSingle(ucHvacFanF2.Min_Stage_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item63 = Convert.ToSingle(ucHvacFanF2.Stage1_Max);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item73 = Convert.ToSingle(ucHvacFanF2.Stage2_Max);
                }
            }
            // Output 4 repeats the same pattern with DigitalOutputUsage_F3, the F3 sub-controls
            // and slot set 4.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type4_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // Raw list string, stored without parsing.
                objCylenorDL110MRConfigurationBusiness.DigitalOutputUsage_F3 = ddlHvacOutConfig3.SelectedValue;
                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec4 = Convert.ToByte(ucHvac2PF3.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item54 = Convert.ToSingle(ucHvac2PF3.Pwm_Cycle_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item64 = Convert.ToSingle(ucHvac2PF3.Pwm_Cut_Off);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item24 = Convert.ToSingle(ucHvac2PF3.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item44 = Convert.ToSingle(ucHvac2PF3.Flush_Duration);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type4.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec4 = Convert.ToByte(ucHvacFanF3.Startup_Peak_Stage);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item24 = Convert.ToSingle(ucHvacFanF3.Startup_Peak_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item44 = Convert.ToSingle(ucHvacFanF3.Stage_Per_Stage);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item54 = Convert.ToSingle(ucHvacFanF3.Min_Stage_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item64 = Convert.ToSingle(ucHvacFanF3.Stage1_Max);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item74 = Convert.ToSingle(ucHvacFanF3.Stage2_Max);
                }
            }
            // From output 5 on, the type is again stored on the Output_Type property itself, but
            // through a conversion step. The list value is parsed as a byte and passed through
            // BaseLNSEnums.ToHvac_Out_Type_T before assignment.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type5_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The assignment comes before the comparisons below, so the branch follows the
                // newly chosen type.
                objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type5 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig4.SelectedValue));
                // Output 5 supports both two-point (ucHvac2PY1) and three-point (ucHvac3PY1)
                // layouts. Any other type saves only the type.
                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec5 = Convert.ToByte(ucHvac2PY1.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item55 = Convert.ToSingle(ucHvac2PY1.Pwm_Cycle_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item65 = Convert.ToSingle(ucHvac2PY1.Pwm_Cut_Off);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item25 = Convert.ToSingle(ucHvac2PY1.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item45 = Convert.ToSingle(ucHvac2PY1.Flush_Duration);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type5.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_3P)))
                {
                    // In the three-point layout, Item55 holds drive time and Item65 the
                    // calibrate-after-cycle value, where the two-point layout puts PWM values in
                    // those slots. The layout also sets the extra Calib_Function5 byte.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec5 = Convert.ToByte(ucHvac3PY1.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item55 = Convert.ToSingle(ucHvac3PY1.Drive_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item65 = Convert.ToSingle(ucHvac3PY1.Calib_After_Cycle);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item25 = Convert.ToSingle(ucHvac3PY1.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item45 = Convert.ToSingle(ucHvac3PY1.Flush_Duration);
                    // Calib_Function5 is written only in this branch. Choosing the two-point type
                    // leaves its earlier value in place.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Calib_Function5 = Convert.ToByte(ucHvac3PY1.Calib_Function);
                }
            }
            // Output 6 handles only the two-point layout from ucHvac2PY2. For any other type, only
            // the converted type is saved.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type6_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type6 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig5.SelectedValue));
                // Same byte comparison against the enum member as for the other outputs.
                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type6.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_2P)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec6 = Convert.ToByte(ucHvac2PY2.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item56 = Convert.ToSingle(ucHvac2PY2.Pwm_Cycle_Time);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item66 = Convert.ToSingle(ucHvac2PY2.Pwm_Cut_Off);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item26 = Convert.ToSingle(ucHvac2PY2.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item46 = Convert.ToSingle(ucHvac2PY2.Flush_Duration);
                } 
            }
            // Outputs 7 and 8 offer three layouts: continuous (HOT_CONT), continuous fan
            // (HOT_FAN_CONT) and six-way (HOT_6W). Each copies from its own sub-control into slot
            // set 7 or 8.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type7_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type7 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig6.SelectedValue));

                // The continuous layout copies IO_Spec, maintenance period, flush duration and
                // IO_Range from ucHvacContY3.
                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec7 = Convert.ToByte(ucHvacContY3.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item27 = Convert.ToSingle(ucHvacContY3.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item47 = Convert.ToSingle(ucHvacContY3.Flush_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Range7 = Convert.ToByte(ucHvacContY3.IO_Range);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)))
                {
                    // The continuous-fan layout writes Item27, Item47 and IO_Range7 but does not
                    // write IO_Spec7, so IO_Spec7 keeps whatever value it already held. Item27 and
                    // Item47 here hold the startup peak duration and value, not the maintenance
                    // and flush figures.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item27 = Convert.ToSingle(ucHvacFanContY3.Startup_Peak_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item47 = Convert.ToSingle(ucHvacFanContY3.Startup_Peak_Value);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Range7 = Convert.ToByte(ucHvacFanContY3.IO_Range);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type7.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W)))
                {
                    // The six-way layout writes the same four fields as the continuous layout,
                    // plus four sequence positions.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec7 = Convert.ToByte(ucHvac6WY3.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item27 = Convert.ToSingle(ucHvac6WY3.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item47 = Convert.ToSingle(ucHvac6WY3.Flush_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Range7 = Convert.ToByte(ucHvac6WY3.IO_Range);
                    // The minimum and maximum positions for the two sequences are parsed as
                    // singles. This method does not check that each minimum is below its maximum.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq1MinPos7 = Convert.ToSingle(ucHvac6WY3.Seq1_Min_Pos);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq1MaxPos7 = Convert.ToSingle(ucHvac6WY3.Seq1_Max_Pos);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq2MinPos7 = Convert.ToSingle(ucHvac6WY3.Seq2_Min_Pos);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq2MaxPos7 = Convert.ToSingle(ucHvac6WY3.Seq2_Max_Pos);
                }
            }
            // Output 8 mirrors output 7 exactly, using the Y4 sub-controls and slot set 8.
            if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type8_AccessPermission.Equals(BusinessEnums.DataAccess.Save))
            {
                // The type is stored before branching, as for outputs 5 to 7.
                objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type8 = BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig7.SelectedValue));

                if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_CONT)))
                {
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec8 = Convert.ToByte(ucHvacContY4.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item28 = Convert.ToSingle(ucHvacContY4.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item48 = Convert.ToSingle(ucHvacContY4.Flush_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Range8 = Convert.ToByte(ucHvacContY4.IO_Range);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_FAN_CONT)))
                {
                    // As for output 7, the continuous-fan layout leaves IO_Spec8 untouched.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item28 = Convert.ToSingle(ucHvacFanContY4.Startup_Peak_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item48 = Convert.ToSingle(ucHvacFanContY4.Startup_Peak_Value);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Range8 = Convert.ToByte(ucHvacFanContY4.IO_Range);
                }
                else if (objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Output_Type8.Equals(Convert.ToByte(BaseLNSEnums.Hvac_Out_Type_T.HOT_6W)))
                {
                    // The six-way layout for output 8 also writes the Seq1/Seq2 positions ending
                    // in 8. These are the last writes of the method.
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Spec8 = Convert.ToByte(ucHvac6WY4.IO_Spec);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item28 = Convert.ToSingle(ucHvac6WY4.Maint_Period);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Item48 = Convert.ToSingle(ucHvac6WY4.Flush_Duration);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_IO_Range8 = Convert.ToByte(ucHvac6WY4.IO_Range);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq1MinPos8 = Convert.ToSingle(ucHvac6WY4.Seq1_Min_Pos);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq1MaxPos8 = Convert.ToSingle(ucHvac6WY4.Seq1_Max_Pos);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq2MinPos8 = Convert.ToSingle(ucHvac6WY4.Seq2_Min_Pos);
                    objCylenorDL110MRConfigurationBusiness.UCPThvacOutConfig_Seq2MaxPos8 = Convert.ToSingle(ucHvac6WY4.Seq2_Max_Pos);
                }
            }
        }
    }
}
