/*
 * Event handlers for a Web Forms configuration control whose data lives in a business object held
 * in the session as EnvironmentHelper.Session.CurrentBusinessObject. Save copies the control
 * state, validates it, logs to the protocol control, saves through the business object and rebinds
 * the form. The dropdown handlers change one output or input type on that business object and then
 * rebind only the matching group of controls. Every handler except Save catches its own exceptions
 * and shows the message in an info box. Save lets its exceptions reach its caller.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Enums = zenneNor.Enums;
using zenneNor;
using Business = zenneNor.Business;
using System.Web.UI.WebControls;

namespace zenneNor
{
    /// <summary>
    /// Konfiguration der Klimadl110MR.
    /// </summary>
    public partial class CylenorDL110MRConfiguration : UserControl
    {
        /// <summary>
        /// Startet den Business-Vorgang "Dialog speichern".
        /// </summary>
        internal void Save()
        {
            // SaveState runs before the IsValid check, so validation sees whatever SaveState has
            // written into the session business object.
            SaveState();

            // A direct cast is used here, unlike the "as" casts in the handlers below. A missing
            // or differently typed session object therefore throws instead of being skipped.
            if (!((Business.CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).IsValid)
            {
                // The form is rebound so it reflects the invalid state. Any error from that
                // rebinding is swallowed, so the validation exception below is what reaches the
                // caller.
                try { this.BindData(false); }
                catch { }

                // The broken rules are turned into a message by LanguageManager and raised as a
                // domain exception, so nothing is written while the object is invalid.
                throw new Business.ValtevelFachException(LanguageManager.ProcessMessage(
                    ((Business.CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).BrokenRules));
            }

            // The start entry is logged and shown before the save begins, so the protocol is
            // already visible if the save fails.
            LanguageManager.UpdateProtocol(Enums.ProtocolAction.StartWriting);
            ucProtocol.BindData();

            try
            {
                // The session's base tech session is passed by ref because Save may replace it.
                object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;

                ((Business.CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).Save(
                    EnvironmentHelper.Session.CurrentTechType,
                    ref baseTechSession);

                // This line runs only after a successful Save. If Save throws, the session keeps
                // its previous base tech session.
                EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
            }
            catch (Exception ex)
            {
                // The failure is logged to the protocol and displayed before it is rethrown, so
                // the user sees it even though the caller also gets the exception.
                LanguageManager.UpdateProtocol(ex);
                ucProtocol.BindData();

                throw ex;
            }

            // On success, the protocol records the entities the business object reports as
            // written.
            LanguageManager.UpdateProtocol(((Business.CylenorDL110MRConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject).EntitiesForWriting);
            ucProtocol.BindData();

            // The final rebind passes false, the same flag used when validation fails.
            this.BindData(false);
        }

        /// <summary>
        /// Load event
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    // On every load with a matching business object, the analog input range is set
                    // with false; the dropdown handler below passes true instead.
                    SetValidRangeAnalogInput(false);

                    // Add JAVA script for TextControl
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanStartHour, "UCPTmaintTimeSpan__Start_Hour", true, this.Page, configBiz);
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanStartMin, "UCPTmaintTimeSpan__Start_Min", true, this.Page, configBiz);
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanEndHour, "UCPTmaintTimeSpan__Stop_Hour", true, this.Page, configBiz);
                    WebUtilities.GenerateScriptsTextBox(txtMaintTimeSpanEndMin, "UCPTmaintTimeSpan__Stop_Min", true, this.Page, configBiz);
                }
            }
            catch (Exception ex)
            {
                // Errors during load are shown in an info box rather than stopping the page.
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Ereignis ActiveTabChanged
        /// </summary>
        protected void tcMain_ActiveTabChanged(object sender, EventArgs e)
        {
            try
            {
                // The _activeTab field takes precedence when it is set. Otherwise the tab the
                // control reports as active is looked up by its ID.
                if (_activeTab == null)
                {
                    int index = WebUtilities.GetTabIndex(tcMain, tcMain.ActiveTab.ID);
                    // GetTabIndex returns -1 when no tab matches; in that case _activeTab stays
                    // null and is assigned as is below.
                    if (index > -1)
                    {
                        _activeTab = tcMain.Tabs[index];
                    }
                }

                // The tab control is always set to _activeTab, which may be null.
                tcMain.ActiveTab = _activeTab;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Ereignis SelectedIndexChanged (Combobox)
        /// </summary>
        protected void ddlAnalogInputType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The min/max suffix texts are refreshed even when the session holds no matching
                // business object.
                InitLanguageAnalogInputMinMaxValueSufix();

                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    // The analog input controls are rebound first, and only then is the valid
                    // range set, with true.
                    this.BindAnalogInput(configBiz, true);
                    SetValidRangeAnalogInput(true);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlAnalogInputRange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A range change only refreshes the minimum value text; the business object is not
                // touched.
                InitLanguageAnalogInputMinValue();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        /// <summary>
        /// Ereignis SelectedIndexChanged (Combobox)
        /// </summary>
        protected void ddlHvacOutConfig0_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    // SelectedValue must parse as a byte before it is mapped to the output type.
                    // Non-numeric text or a value above 255 throws, and the catch below shows the
                    // message.
                    configBiz.ChangeUnionType_Output_Type1(Business.BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig0.SelectedValue)), EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    this.BindK1(configBiz, true);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlHvacOutConfig1_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    // Outputs 2 to 4 pass the selected value as a string, while outputs 1 and 5 to
                    // 8 convert it to a byte and map it to an enum first.
                    configBiz.ChangeUnionType_Output_Type2(ddlHvacOutConfig1.SelectedValue, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    // BindF1_3 takes six flags. Dropdown 1 sets the first and fourth, dropdown 2
                    // the second and fifth, and dropdown 3 the third and sixth.
                    this.BindF1_3(configBiz, true, false, false, true, false, false);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlHvacOutConfig2_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    configBiz.ChangeUnionType_Output_Type3(ddlHvacOutConfig2.SelectedValue, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    this.BindF1_3(configBiz, false, true, false, false, true, false);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlHvacOutConfig3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    configBiz.ChangeUnionType_Output_Type4(ddlHvacOutConfig3.SelectedValue, EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    this.BindF1_3(configBiz, false, false, true, false, false, true);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlHvacOutConfig4_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    configBiz.ChangeUnionType_Output_Type5(Business.BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig4.SelectedValue)), EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    // BindY1_2 takes four flags. Dropdown 4 sets the first and third, and dropdown
                    // 5 sets the second and fourth.
                    this.BindY1_2(configBiz, true, false, true, false);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlHvacOutConfig5_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    configBiz.ChangeUnionType_Output_Type6(Business.BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig5.SelectedValue)), EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    this.BindY1_2(configBiz, false, true, false, true);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlHvacOutConfig6_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    configBiz.ChangeUnionType_Output_Type7(Business.BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig6.SelectedValue)), EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    // Output 7 has its own bind method, which rebinds only its control group.
                    this.BindY3(configBiz, true);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlHvacOutConfig7_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Business.CylenorDL110MRConfigurationBusiness configBiz = EnvironmentHelper.Session.CurrentBusinessObject as Business.CylenorDL110MRConfigurationBusiness;

                if (configBiz != null)
                {
                    configBiz.ChangeUnionType_Output_Type8(Business.BaseLNSEnums.ToHvac_Out_Type_T(Convert.ToByte(ddlHvacOutConfig7.SelectedValue)), EnvironmentHelper.Application.CurrentPlugInResourceFileScopes);
                    // Output 8 likewise rebinds only its own group through BindY4.
                    this.BindY4(configBiz, true);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void bAnalogInputMinValueChanged_Click(object sender, EventArgs e)
        {
            try
            {
                // The minimum is kept strictly below the maximum. With min 10 and max 5, the
                // minimum becomes 4; with both at 5 it also becomes 4. Text that cannot be parsed
                // as a single throws, and the catch shows the message.
                if (Convert.ToSingle(txtAnalogInputMinValue.Text) >= Convert.ToSingle(txtAnalogInputMaxValue.Text))
                {
                    txtAnalogInputMinValue.Text = Convert.ToString(Convert.ToSingle(txtAnalogInputMaxValue.Text) - 1);
                }
            }

            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void bAnalogInputMaxValueChanged_Click(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToSingle(txtAnalogInputMinValue.Text) >= Convert.ToSingle(txtAnalogInputMaxValue.Text))
                {
                    // This mirrors the minimum check, but it raises the maximum instead. With min
                    // 10 and max 5, the maximum becomes 11; with both at 5 it becomes 6.
                    txtAnalogInputMaxValue.Text = Convert.ToString(Convert.ToSingle(txtAnalogInputMinValue.Text) + 1);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlWallModuleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The selected wall module type is parsed as a byte and passed on to set up the
                // controls that depend on it. A value that is not a byte throws and is shown in
                // the info box.
                InitControlsDependencies_WallModuleType(Convert.ToByte(ddlWallModuleType.SelectedValue));
            }

            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlWallModuleTypeB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This is the same flow as above for the second wall module dropdown.
                InitControlsDependencies_WallModuleTypeB(Convert.ToByte(ddlWallModuleTypeB.SelectedValue));
            }

            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }

        protected void ddlMultisensorType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The multisensor type goes through the same byte conversion before its dependent
                // controls are set up.
                InitControlsDependencies_MultisensorType(Convert.ToByte(ddlMultisensorType.SelectedValue));
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
        protected void ddlMultisensorTypeB_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This is the same flow for the second multisensor dropdown.
                InitControlsDependencies_MultisensorTypeB(Convert.ToByte(ddlMultisensorTypeB.SelectedValue));
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(this.Page, ex.Message);
            }
        }
    }
}
