/*
 * Binds device settings from the session's current business object to the controls of this
 * configuration user control, and decides which of those controls may be seen or edited. Most Bind
 * methods take one text value paired with a checkbox. Each passes the checkbox to
 * WebUtilities.InitControlAccessPermission, keeps the text box enabled only while it is already
 * enabled and the checkbox is checked, and shows the value only when the checkbox is checked. The
 * two duty-cycle methods work as a pair: the first applies per-field access permissions and the
 * trGruppeDutyCycle flags, and the second narrows Enabled further by function entity and
 * cbDutyCycle. Several methods read the business object from
 * EnvironmentHelper.Session.CurrentBusinessObject instead of taking it as a parameter.
 */
using System;
using AjaxControlToolkit;
using zenneNor;

namespace zenneNor
{
    public partial class SpaceComfortControllerConfiguration : System.Web.UI.UserControl
    {
        #region Helper-Methoden für Eigenschaft Zugriffsberechtigung

        /// <summary>
        /// Initialisierung von Funktionsbezogener Ansteuerung
        /// NEU: DutyCycle
        /// </summary>
        /// <param name="currentBO"></param>
        private void InitFunctionRelatedControlsAccessPermission_DutyCycle(

            zenneNor.Business.SpaceComfortControllerConfigurationBusiness currentBO
            )
        {
            //--------------
            //txtDutyCycleOnTime 
            WebUtilities.InitControlAccessPermission(
                txtDutyCycleOnTime,
                currentBO.UCPTdutyCycle_OnTime_AccessPermission
                );

            // The on-time box's visibility, as left by the permission call above, becomes the flag
            // for trGruppeDutyCycle4. Each of the four duty-cycle fields gets its own
            // trGruppeDutyCycle control this way, numbered 4 to 7.
            bool visibility =
                    WebUtilities.IsVisibleByAccessPermission(txtDutyCycleOnTime);
            WebUtilities.InitControlAccessPermission(
                this.trGruppeDutyCycle4,
                visibility);

            //--------------
            //txtDutyCycleOccOffTime 
            WebUtilities.InitControlAccessPermission(
                txtDutyCycleOccOffTime,
                currentBO.UCPTdutyCycle_OccOffTime_AccessPermission
                );

            // The same visibility variable is overwritten for each field, so it never carries an
            // earlier field's result into the next row.
            visibility =
                    WebUtilities.IsVisibleByAccessPermission(txtDutyCycleOccOffTime);
            WebUtilities.InitControlAccessPermission(
                this.trGruppeDutyCycle5,
                visibility);

            //--------------
            //txtDutyCycleUnoccOffTime 
            WebUtilities.InitControlAccessPermission(
                txtDutyCycleUnoccOffTime,
                currentBO.UCPTdutyCycle_UnoccOffTime_AccessPermission
                );

            visibility =
                    WebUtilities.IsVisibleByAccessPermission(txtDutyCycleUnoccOffTime);
            WebUtilities.InitControlAccessPermission(
                this.trGruppeDutyCycle6,
                visibility);
            //--------------
            //txtDutyCycleRunLevel 
            WebUtilities.InitControlAccessPermission(
                txtDutyCycleRunLevel,
                currentBO.UCPTdutyCycle_RunLevel_AccessPermission
                );

            // After this assignment, visibility holds only the run-level result. That is why the
            // combined check below ORs it with fresh visibility checks of the other three boxes.
            visibility =
                    WebUtilities.IsVisibleByAccessPermission(txtDutyCycleRunLevel);
            WebUtilities.InitControlAccessPermission(
                this.trGruppeDutyCycle7,
                visibility);

            //Zeile moegliche sichtbar ?
            visibility = (visibility
                || WebUtilities.IsVisibleByAccessPermission(txtDutyCycleOnTime)
                || WebUtilities.IsVisibleByAccessPermission(txtDutyCycleOccOffTime)
                || WebUtilities.IsVisibleByAccessPermission(txtDutyCycleUnoccOffTime)
                );

            // trGruppeDutyCycle1 and trGruppeDutyCycle2 get the combined flag, which is true when
            // at least one duty-cycle box is visible. Example: if only txtDutyCycleOccOffTime is
            // visible, the flags are true for 5, 1 and 2 and false for 4, 6 and 7.
            WebUtilities.InitControlAccessPermission(
                this.trGruppeDutyCycle1,
                visibility);
            WebUtilities.InitControlAccessPermission(
                this.trGruppeDutyCycle2,
                visibility);
            return;
        }//InitFunctionRelatedControlsAccessPermission_DutyCycle() 

        #endregion
        #region Helper-Methoden für Zustand

        /// <summary>
        /// Initialisierung der funktionsbezogenen Ansteuerung zu den anforderbaren Funktionen
        /// NEU: DutyCycle
        /// </summary>
        /// <param name="currentBO"></param>
        private void InitControlsFunctionRelatedAccess_DutyCycle(
            zenneNor.Business.SpaceComfortControllerConfigurationBusiness currentBO)
        {
            // All four boxes follow the same rule, and it can only switch Enabled off. A box
            // already disabled by its access permission is left alone. Otherwise it stays enabled
            // only if its function entity reports AccessEnabled and cbDutyCycle is checked.
            // Example: permission allows editing, AccessEnabled is true and cbDutyCycle is
            // unchecked, so the result is false.
            if (this.txtDutyCycleOnTime.Enabled)
            {
                txtDutyCycleOnTime.Enabled
                  = currentBO.UCPTdutyCycle_OnTime_FunctionEntity.AccessEnabled;
                if (txtDutyCycleOnTime.Enabled)
                {
                    // The checkbox test comes last, so the duty-cycle switch can disable an
                    // otherwise permitted field. Because the method starts from the current
                    // Enabled value, running it again cannot re-enable a box once it is off.
                    txtDutyCycleOnTime.Enabled
                      = this.cbDutyCycle.Checked;
                }
            }
            if (this.txtDutyCycleOccOffTime.Enabled)
            {
                txtDutyCycleOccOffTime.Enabled
                  = currentBO.UCPTdutyCycle_OccOffTime_FunctionEntity.AccessEnabled;
                if (txtDutyCycleOccOffTime.Enabled)
                {
                    txtDutyCycleOccOffTime.Enabled
                      = this.cbDutyCycle.Checked;
                }
            }
            if (this.txtDutyCycleUnoccOffTime.Enabled)
            {
                txtDutyCycleUnoccOffTime.Enabled
                  = currentBO.UCPTdutyCycle_UnoccOffTime_FunctionEntity.AccessEnabled;
                if (txtDutyCycleUnoccOffTime.Enabled)
                {
                    txtDutyCycleUnoccOffTime.Enabled
                      = this.cbDutyCycle.Checked;
                }
            }
            if (this.txtDutyCycleRunLevel.Enabled)
            {
                txtDutyCycleRunLevel.Enabled
                  = currentBO.UCPTdutyCycle_RunLevel_FunctionEntity.AccessEnabled;
                if (txtDutyCycleRunLevel.Enabled)
                {
                    txtDutyCycleRunLevel.Enabled
                      = this.cbDutyCycle.Checked;
                }
            }            
            return;
        }//InitControlsFunctionRelatedAccess_DutyCycle

        /// <summary>
        /// Methode zur Bindung des Outdoor-Temperatur vom Typ "Heartbeat" an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindHeartbeatNviScOutdoorTemp(string value)
        {
            // The permission call must run first, because the Enabled test below starts from
            // whatever state it leaves on the text box.
            WebUtilities.InitControlAccessPermission(
                txtHeartbeatNviScOutdoorTemp,
                cbHeartbeatNviScOutdoorTemp
                );
            // Only an enabled box is touched. A box disabled by permission therefore stays
            // disabled even when its checkbox is checked.
            if (txtHeartbeatNviScOutdoorTemp.Enabled)
            {
                txtHeartbeatNviScOutdoorTemp.Enabled
                   = cbHeartbeatNviScOutdoorTemp.Checked;
            }

            // An unchecked checkbox clears the display. For example, value "21.5" with the
            // checkbox unchecked leaves Text empty.
            this.txtHeartbeatNviScOutdoorTemp.Text =
                (cbHeartbeatNviScOutdoorTemp.Checked) ? value : string.Empty;

            // A direct cast is used here, so an object of another type in the session raises
            // InvalidCastException instead of being skipped as in InitNvoScTermLoad.
            zenneNor.Business.SpaceComfortControllerConfigurationBusiness currentBO =
                      (zenneNor.Business.SpaceComfortControllerConfigurationBusiness)EnvironmentHelper.Session.CurrentBusinessObject;

            //Zusatzzeile Gueltigkeitsdauer
            if (WebUtilities.IsEnabledByAccessPermission(
                currentBO.NviScOutdoorTemp__UCPTtimeOutTemp_AccessPermission,
                currentBO.NviScOutdoorTemp__UCPTtimeOutTemp_FunctionEntity))
            {
                // Unlike the text box above, this assignment can turn txtGueltigkeitsdauerWert on
                // as well as off. It runs only when the time-out field passes
                // IsEnabledByAccessPermission; otherwise its Enabled state is not changed here.
                this.txtGueltigkeitsdauerWert.Enabled =
                      cbHeartbeatNviScOutdoorTemp.Checked;
            }

        }//BindHeartbeatNviScOutdoorTemp

        /// <summary>
        /// Methode zur Bindung des Ablufttemperatur (heartbeat) an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindHeartbeatNviScDischAirTmp(string value)
        {
            // Same three steps as the outdoor-temperature binding, without the extra validity
            // field: permission from the checkbox, Enabled narrowed to the checked state, then
            // Text filled or cleared.
            WebUtilities.InitControlAccessPermission(
                txtHeartbeatNviScDischAirTmp,
                cbHeartbeatNviScDischAirTmp
                );
            if (txtHeartbeatNviScDischAirTmp.Enabled)
            {
                txtHeartbeatNviScDischAirTmp.Enabled
                = cbHeartbeatNviScDischAirTmp.Checked;
            }

            // When the checkbox is checked, the value is written unchanged; no parsing or
            // formatting happens in this method.
            this.txtHeartbeatNviScDischAirTmp.Text =
                (cbHeartbeatNviScDischAirTmp.Checked) ? value : string.Empty;

        }//BindHeartbeatNviScDischAirTmp


        /// <summary>
        /// Methode zur Bindung NVI Raumtemperatur  an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindNviScSpaceTemp(string value)
        {
            // The space-temperature binding reads the checkbox state twice, for Enabled and for
            // Text. The checkbox must therefore hold its final state before this method runs.
            WebUtilities.InitControlAccessPermission(
              txtNviScSpaceTemp,
              cbNviScSpaceTemp
              );
            if (txtNviScSpaceTemp.Enabled)
            {
                txtNviScSpaceTemp.Enabled = cbNviScSpaceTemp.Checked;
            }

            this.txtNviScSpaceTemp.Text =
                (cbNviScSpaceTemp.Checked) ? value : string.Empty;
        }//BindNviScSpaceTemp


        /// <summary>
        /// Methode zur Bindung der Zulufttemperatur (heartbeat) an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindHeartbeatNviScSupplAirTmp(string value)
        {
            // Supply-air temperature follows the same checkbox-driven pattern. The order matters
            // because the Enabled test relies on the permission call having run.
            WebUtilities.InitControlAccessPermission(
                txtHeartbeatNviScSupplAirTmp,
                cbHeartbeatNviScSupplAirTmp
                );
            if (txtHeartbeatNviScSupplAirTmp.Enabled)
            {
                txtHeartbeatNviScSupplAirTmp.Enabled
                = cbHeartbeatNviScSupplAirTmp.Checked;
            }

            this.txtHeartbeatNviScSupplAirTmp.Text =
                (cbHeartbeatNviScSupplAirTmp.Checked) ? value : string.Empty;

        }//BindHeartbeatNviScSupplAirTmp


        /// <summary>
        /// Methode zur Bindung von Belegung an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindHeartbeatNviScOccupancy(string value)
        {
            // Occupancy binding. A checked checkbox shows the value even when the text box was
            // disabled by permission, so the value can be visible but not editable.
            WebUtilities.InitControlAccessPermission(
                txtHeartbeatNviScOccupancy,
                cbHeartbeatNviScOccupancy
                );
            if (txtHeartbeatNviScOccupancy.Enabled)
            {
                txtHeartbeatNviScOccupancy.Enabled
                = cbHeartbeatNviScOccupancy.Checked;
            }

            this.txtHeartbeatNviScOccupancy.Text =
                (cbHeartbeatNviScOccupancy.Checked) ? value : string.Empty;

        }//BindHeartbeatNviScOccupancy


        /// <summary>
        /// Methode zur Bindung der Energiehaltung über Betrieb extern an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindHeartbeatNviScEnrgyHldOff(string value)
        {
            // Energy-hold-off binding, identical in structure. The checkbox alone decides whether
            // Text receives the value or the empty string.
            WebUtilities.InitControlAccessPermission(
                txtHeartbeatNviScEnrgyHldOff,
                cbHeartbeatNviScEnrgyHldOff
                );
            if (txtHeartbeatNviScEnrgyHldOff.Enabled)
            {
                txtHeartbeatNviScEnrgyHldOff.Enabled
                = cbHeartbeatNviScEnrgyHldOff.Checked;
            }

            this.txtHeartbeatNviScEnrgyHldOff.Text =
                (cbHeartbeatNviScEnrgyHldOff.Checked) ? value : string.Empty;

        }//BindHeartbeatNviScEnrgyHldOff

        /// <summary>
        /// Methode zur Bindung der Belegung Dewpoint von Aussen  an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindHeartbeatNviScDewPoint(string value)
        {
            // Dew-point binding, same pattern. The text box never becomes enabled here if the
            // permission call left it disabled.
            WebUtilities.InitControlAccessPermission(
                txtHeartbeatNviScDewPoint,
                cbHeartbeatNviScDewPoint
                );
            if (txtHeartbeatNviScDewPoint.Enabled)
            {
                txtHeartbeatNviScDewPoint.Enabled
                = cbHeartbeatNviScDewPoint.Checked;
            }

            this.txtHeartbeatNviScDewPoint.Text =
                (cbHeartbeatNviScDewPoint.Checked) ? value : string.Empty;

        }//BindHeartbeatNviScDewPoint

        /// <summary>
        /// Methode zur Bindung der zyklischen Sendung an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindNVSendenNach2(string value)
        {
            // Binds the second send interval. Its checkbox gates both editing and display, exactly
            // as for BindNVSendenNach1.
            WebUtilities.InitControlAccessPermission(
                txtNVSendenNach2,
                cbNVSendenNach2
                );
            if (txtNVSendenNach2.Enabled)
            {
                txtNVSendenNach2.Enabled = cbNVSendenNach2.Checked;
            }

            this.txtNVSendenNach2.Text =
                (cbNVSendenNach2.Checked) ? value : string.Empty;
        }//BindNVSendenNach2

        /// <summary>
        /// Methode zur Bindung der NVOs an die Benutzeroberflaeche
        /// </summary>
        /// <param name="currentBO">aktuelles Businessobjekt</param>
        private void BindControlValues(zenneNor.Business.SpaceComfortControllerConfigurationBusiness currentBO)
        {
            // Each dropdown is set only when its IsAvailable flag is true; otherwise its current
            // selection is left as it was.
            if (currentBO.NvoScFanSpeed__UCPTsccCtrlValue_IsAvailable)
            {
                // The control value is turned into a string with ToString before it is passed to
                // WebUtilities.SelectValue.
                WebUtilities.SelectValue(this.ddlNvoScFanSpeedCV,
                    currentBO.NvoScFanSpeed__UCPTsccCtrlValue.ToString());
            }
            if (currentBO.NvoScDamper__UCPTsccCtrlValue_IsAvailable)
            {
                WebUtilities.SelectValue(this.ddlNvoScDamperCV,
                    currentBO.NvoScDamper__UCPTsccCtrlValue.ToString());
            }

        }//BindControlValues

        /// <summary>
        /// Methode zur Bindung der zyklischen Sendung an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value"></param>
        private void BindNVSendenNach1(string value)
        {

            // Mirrors BindNVSendenNach2 for the first send interval, with its own text box and
            // checkbox.
            WebUtilities.InitControlAccessPermission(
               txtNVSendenNach1,
               cbNVSendenNach1
               );
            if (txtNVSendenNach1.Enabled)
            {
                txtNVSendenNach1.Enabled = cbNVSendenNach1.Checked;
            }

            this.txtNVSendenNach1.Text =
            (cbNVSendenNach1.Checked) ? value : string.Empty;
        }//BindNVSendenNach1

        #endregion

       

        /// <summary>
        /// Initialisiert Werte im Temper,
        /// abhaengig von der Einrichtungsart
        /// </summary>      
        private void InitNvoScTermLoad()
        {
            // The as-cast yields null when the session holds no object or one of another type. In
            // that case neither dropdown is initialized.
            zenneNor.Business.SpaceComfortControllerConfigurationBusiness currentBO =
              EnvironmentHelper.Session.CurrentBusinessObject          
                as zenneNor.Business.SpaceComfortControllerConfigurationBusiness;
            if (currentBO != null)
            {
                // currentLanguage holds the lowercased boolean, "true" or "false", and is passed
                // with the key "isAux" to LanguageManager.InitLanguageOfControl for the heating
                // dropdown. The cooling dropdown is handled the same way from
                // IsSecondaryCoolingSystemUsed.
                string currentLanguage = currentBO.IsSecondaryHeatingSystemUsed.ToString().ToLower();
                LanguageManager.InitLanguageOfControl(this.ddlNvoScTermLoadHeating, false, "isAux", currentLanguage);
                currentLanguage = currentBO.IsSecondaryCoolingSystemUsed.ToString().ToLower();
                LanguageManager.InitLanguageOfControl(this.ddlNvoScTermLoadCooling, false, "isAux", currentLanguage);
            }
        }//InitNvoScTermLoad
            
        /// <summary>
        /// Methode setzt den Text des Ereignis Parameters 'Uebersteuerung elektrischer Zusatzheizung'
        /// </summary>
        private void InitElecHeaterText()
        {
            // As in InitNvoScTermLoad, a missing or differently typed session object leaves both
            // texts unchanged.
            zenneNor.Business.SpaceComfortControllerConfigurationBusiness currentBO =
       EnvironmentHelper.Session.CurrentBusinessObject
      as zenneNor.Business.SpaceComfortControllerConfigurationBusiness;
            if (currentBO != null)
            {
                //checkbox bei Ethe und elektrischer Erhitzer
                if (currentBO.IsFanUsed)
                {
                    // IsFanUsed chooses between two pairs of message keys. The checkbox caption
                    // and the run-level label are always switched together, so they cannot come
                    // from different pairs.
                    this.cbElecHeatLimit.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("193"), "");
                    this.lElRegCoolingRunLevel.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("201"), "");
                }
                else
                {
                    // In the branch without a fan, the other pair of keys is used; the empty
                    // second argument to ProcessMessage is passed the same way in both branches.
                    this.cbElecHeatLimit.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("194"), "");
                    this.lElRegCoolingRunLevel.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("202"), "");

                }
            }

        }//InitElecHeaterText

        #region Binden von Ablaufsteuerung Einschalten

        /// <summary>
        /// Methode zur Bindung der Ablaufsteuerung :Einschalten an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value">string mit Textinhalt der SVN, 
        /// die in die Texteingabebox der Benutzeroberflaeche einzutragen ist</param>
        private void BindPwrUpState(string value)
        {
            // Power-up state binding. The permission step comes before the Enabled narrowing, so a
            // checked checkbox cannot override a denied permission.
            WebUtilities.InitControlAccessPermission(
                txtPwrUpState,
                cbPwrUpState
                );
            if (txtPwrUpState.Enabled)
            {
                txtPwrUpState.Enabled = cbPwrUpState.Checked;
            }

            this.txtPwrUpState.Text =
                (cbPwrUpState.Checked) ? value : string.Empty;
        }//BindPwrUpState

        /// <summary>
        /// Methode zur Bindung von ALIU an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value">string mit Textinhalt der SVN, 
        /// die in die Texteingabebox der Benutzeroberflaeche einzutragen ist</param>
        private void BindElecHeatLimit(string value)
        {
            // cbElecHeatLimit's caption is set separately in InitElecHeaterText. Here only its
            // Checked state matters, deciding whether the limit value is editable and shown.
            WebUtilities.InitControlAccessPermission(
                txtElecHeatLimit,
                cbElecHeatLimit
                );
            if (txtElecHeatLimit.Enabled)
            {
                txtElecHeatLimit.Enabled = cbElecHeatLimit.Checked;
            }

            this.txtElecHeatLimit.Text =
                (cbElecHeatLimit.Checked) ? value : string.Empty;
        }//BindElecHeatLimit

        /// <summary>
        /// Methode zur Bindung von Verzoegerung nach Ruehrlauf der Elektroregisterberuhigung an die Benutzeroberflaeche
        /// </summary>
        /// <param name="value">string mit Textinhalt der SVN, 
        /// die in die Texteingabebox der Benutzeroberflaeche einzutragen ist</param>
        private void BindElRegCoolingTime(string value)
        {
            // Same pattern for the cooling time: permission, then Enabled narrowed to the checked
            // state.
            WebUtilities.InitControlAccessPermission(
              txtElRegCoolingTime,
              cbElRegCoolingTime
              );
            if (txtElRegCoolingTime.Enabled)
            {
                txtElRegCoolingTime.Enabled = cbElRegCoolingTime.Checked;
            }

            // When cbElRegCoolingTime is unchecked, the passed value is dropped and the box shows
            // an empty string.
            this.txtElRegCoolingTime.Text =
                (cbElRegCoolingTime.Checked) ? value : string.Empty;
        }//BindElRegCoolingTime
       
        #endregion Binden von Ablaufsteuerung Einschalten


    }
}
