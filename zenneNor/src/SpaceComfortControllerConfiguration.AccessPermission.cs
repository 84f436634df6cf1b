/*
 * Applies per-field access permissions to the SpaceComfortController configuration form and
 * derives from them which grouped layout controls are shown. Each input control first receives its
 * permission value from the business object. WebUtilities.IsVisibleByAccessPermission then reads
 * that control back, and the resulting bool is passed to the trGruppe... controls that belong to
 * it. Where a group holds several fields, its shared controls stay shown while any one of those
 * fields is visible. The air-quality and fan sections end with calls to
 * InitControlsDependencies_AirQualParams, InitAccessPermissionGruppeLuftqualitaet and
 * InitAccessPermissionGruppeLuefter, made after their own fields have been set.
 */
using zenneNor.Business;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace zenneNor
{
   #region ControlSCrclr

   /// <summary>
   /// Konfiguration SpaceComfortController
   /// </summary>
   public partial class SpaceComfortControllerConfiguration : UserControl
   {
      #region Methods

      #region Private

      /// <summary>
      /// Reads one *_AccessPermission property of currentBO per input control and changes control
      /// state section by section, returning nothing. A null currentBO throws at the first property
      /// access, before any control has been touched. Two kinds of section appear: in single-field
      /// groups one input decides its group controls, and in composite groups an OR over several
      /// inputs decides a shared heading.
      /// </summary>
      private void InitControlsAccessPermission(SpaceComfortControllerConfigurationBusiness currentBO)
      {
         // Heartbeat
         //
         WebUtilities.InitControlAccessPermission(cbHeartbeatNviScSupplAirTmp, currentBO.NviScSupplAirTmp__SCPTmaxRcvTime_AccessPermission);
         // IsVisibleByAccessPermission is given the control, not the permission value, so each
         // check comes after the call that set that control. Every section that uses
         // controlGroupVisible assigns it first, so no value carries over from one section into
         // the next.
         bool controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(cbHeartbeatNviScSupplAirTmp);
         WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSupplAirTmp1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSupplAirTmp2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeHeartbeatNviScSupplAirTmp3, controlGroupVisible);

         // Sollwert
         //
         WebUtilities.InitControlAccessPermission(ddlSollwertNviScSetpoint, currentBO.NviScSetpoint__UCPTsetptMode_AccessPermission);
         // The setpoint mode selector alone decides all three trGruppeSollwertNviScSetpoint
         // controls.
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(ddlSollwertNviScSetpoint);
         WebUtilities.InitControlAccessPermission(trGruppeSollwertNviScSetpoint1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeSollwertNviScSetpoint2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeSollwertNviScSetpoint3, controlGroupVisible);

         // Nutzerverhalten
         //
         WebUtilities.InitControlAccessPermission(ddlNutzerverhaltenVerschiebung, currentBO.UCPToffsetOnStdby_AccessPermission);
         // Only two group controls follow ddlNutzerverhaltenVerschiebung. The comfort-extension
         // and fresh-air groups below are decided separately, each by its own field.
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(ddlNutzerverhaltenVerschiebung);
         WebUtilities.InitControlAccessPermission(trGruppeNutzerverhalten1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeNutzerverhalten2, controlGroupVisible);

         // txtKomfortverlaengerungDauer takes its permission from SCPTbypassTime, so the
         // visibility derived from that field also decides trGruppeKomfortverlaengerung1 to 3.
         WebUtilities.InitControlAccessPermission(txtKomfortverlaengerungDauer, currentBO.SCPTbypassTime_AccessPermission);
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(txtKomfortverlaengerungDauer);
         WebUtilities.InitControlAccessPermission(trGruppeKomfortverlaengerung1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeKomfortverlaengerung2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeKomfortverlaengerung3, controlGroupVisible);

         // The permission comes from the NviScManOADamper__UCPTautoOffTime property. The field's
         // visibility then drives the three trGruppeNutzerverhaltenFrischluftanforderung controls.
         WebUtilities.InitControlAccessPermission(txtNutzerverhaltenAbschaltenNach, currentBO.NviScManOADamper__UCPTautoOffTime_AccessPermission);
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(txtNutzerverhaltenAbschaltenNach);
         WebUtilities.InitControlAccessPermission(trGruppeNutzerverhaltenFrischluftanforderung1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeNutzerverhaltenFrischluftanforderung2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeNutzerverhaltenFrischluftanforderung3, controlGroupVisible);

         // Luefter
         //
         WebUtilities.InitControlAccessPermission(txtFanOnAirSupply, currentBO.UCPTfanOnAirSupply_AccessPermission);
         // Four group controls follow txtFanOnAirSupply alone. They share the
         // trGruppeAussenluftklappe prefix with the econ group below, but that group is decided
         // separately.
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(txtFanOnAirSupply);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeFanOnAirSupply1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeFanOnAirSupply2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeFanOnAirSupply3, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeFanOnAirSupply4, controlGroupVisible);

         // Econ Params
         //
         WebUtilities.InitControlAccessPermission(txtEconSetpt, currentBO.UCPTeconParams_Setpt_AccessPermission);
         WebUtilities.InitControlAccessPermission(txtEconMin, currentBO.UCPTeconParams_Min_AccessPermission);
         // The econ group is shown when either field is visible. With txtEconSetpt hidden and
         // txtEconMin visible, the OR is true and all four trGruppeAussenluftklappeEconParams
         // controls are shown; they are hidden only when both fields are.
         controlGroupVisible =
            WebUtilities.IsVisibleByAccessPermission(txtEconSetpt) ||
            WebUtilities.IsVisibleByAccessPermission(txtEconMin);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeEconParams1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeEconParams2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeEconParams3, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeAussenluftklappeEconParams4, controlGroupVisible);

         // Luftqualität
         //
         WebUtilities.InitControlAccessPermission(txtIaqSetpoint, currentBO.UCPTiaqSetpoint_AccessPermission);
         // Air quality uses no shared bool. Each of the five fields decides exactly one
         // trGruppeLuftqualitaet control, numbered 3 to 7, with the check passed inline.
         WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet3, WebUtilities.IsVisibleByAccessPermission(txtIaqSetpoint));
         WebUtilities.InitControlAccessPermission(txtAirQualParams2VMin, currentBO.UCPTairQualParams2_V_Min_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet4, WebUtilities.IsVisibleByAccessPermission(txtAirQualParams2VMin));
         WebUtilities.InitControlAccessPermission(txtAirQualParams2VMax, currentBO.UCPTairQualParams2_V_Max_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet5, WebUtilities.IsVisibleByAccessPermission(txtAirQualParams2VMax));
         WebUtilities.InitControlAccessPermission(txtAirQualDelay, currentBO.UCPTairQualDelay_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet6, WebUtilities.IsVisibleByAccessPermission(txtAirQualDelay));
         WebUtilities.InitControlAccessPermission(txtAirQualParams2ProportionalGain, currentBO.UCPTairQualParams2_Proportional_Gain_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeLuftqualitaet7, WebUtilities.IsVisibleByAccessPermission(txtAirQualParams2ProportionalGain));
         // Both calls follow the five field settings above. Any state they read from these
         // controls therefore already reflects the permissions applied in this pass; moving them
         // earlier would expose states from before this method ran.
         InitControlsDependencies_AirQualParams();
         InitAccessPermissionGruppeLuftqualitaet();

         // Nachtkühlung
         //
         WebUtilities.InitControlAccessPermission(txtNachtkuehlungFanOnNightPurge, currentBO.UCPTfanOnNightPurge_AccessPermission);
         // Night purge has its own pair, trGruppeNachtkuehlung2_1 and 2_2, decided by
         // txtNachtkuehlungFanOnNightPurge alone. It does not take part in the OR further down.
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(txtNachtkuehlungFanOnNightPurge);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung2_1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung2_2, controlGroupVisible);

         // The activation selector and value field take their permissions from the
         // UCPTsettingHystHigh Function and Setting properties. The deactivation pair uses the
         // UCPTsettingHystLow properties. Each of the four decides its own control,
         // trGruppeNachtkuehlung5 to 8.
         WebUtilities.InitControlAccessPermission(ddlNachtkuehlungAktivierung, currentBO.UCPTsettingHystHigh_Function_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung5, WebUtilities.IsVisibleByAccessPermission(ddlNachtkuehlungAktivierung));
         WebUtilities.InitControlAccessPermission(txtNachtkuehlungWertAktivierung, currentBO.UCPTsettingHystHigh_Setting_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung6, WebUtilities.IsVisibleByAccessPermission(txtNachtkuehlungWertAktivierung));
         WebUtilities.InitControlAccessPermission(ddlNachtkuehlungDeaktivierung, currentBO.UCPTsettingHystLow_Function_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung7, WebUtilities.IsVisibleByAccessPermission(ddlNachtkuehlungDeaktivierung));
         WebUtilities.InitControlAccessPermission(txtNachtkuehlungWertDeaktivierung, currentBO.UCPTsettingHystLow_Setting_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung8, WebUtilities.IsVisibleByAccessPermission(txtNachtkuehlungWertDeaktivierung));

         // Worked case: if only ddlNachtkuehlungDeaktivierung is visible, trGruppeNachtkuehlung7
         // is shown and 5, 6 and 8 are not. The OR is still true, so 3 and 4 are shown as well.
         // The order of the four terms does not change the result.
         controlGroupVisible =
            WebUtilities.IsVisibleByAccessPermission(txtNachtkuehlungWertDeaktivierung) ||
            WebUtilities.IsVisibleByAccessPermission(ddlNachtkuehlungAktivierung) ||
            WebUtilities.IsVisibleByAccessPermission(txtNachtkuehlungWertAktivierung) ||
            WebUtilities.IsVisibleByAccessPermission(ddlNachtkuehlungDeaktivierung);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung3, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeNachtkuehlung4, controlGroupVisible);

         // Startoptimierung
         //
         WebUtilities.InitControlAccessPermission(ddlStartoptimierungSelbstlernend, currentBO.UCPTstartOpt_Learn_Enable_AccessPermission);
         // Each start-optimization field decides one group control, trGruppeStartoptimierung2
         // through 8. No shared heading control is set in this section.
         WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung2, WebUtilities.IsVisibleByAccessPermission(ddlStartoptimierungSelbstlernend));

         WebUtilities.InitControlAccessPermission(txtStartoptimierungMaxVorlaufzeit, currentBO.UCPTstartOpt_Max_Time_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung3, WebUtilities.IsVisibleByAccessPermission(txtStartoptimierungMaxVorlaufzeit));

         WebUtilities.InitControlAccessPermission(txtStartoptimierungVorlaufzeitaufschlagInaktivitaet, currentBO.UCPTstartOpt_Heat_Weekend_Ext_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung4, WebUtilities.IsVisibleByAccessPermission(txtStartoptimierungVorlaufzeitaufschlagInaktivitaet));

         // The two Startwert fields take their permissions from UCPTstartOptRates properties. The
         // plain rate fields below use UCPTstartOptParams properties instead.
         WebUtilities.InitControlAccessPermission(txtStartoptimierungAufheizrateStartwert, currentBO.UCPTstartOptRates_HeatRate_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung5, WebUtilities.IsVisibleByAccessPermission(txtStartoptimierungAufheizrateStartwert));

         WebUtilities.InitControlAccessPermission(txtStartoptimierungAbkuehlrateStartwert, currentBO.UCPTstartOptRates_CoolRate_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung6, WebUtilities.IsVisibleByAccessPermission(txtStartoptimierungAbkuehlrateStartwert));

         WebUtilities.InitControlAccessPermission(txtStartoptimierungAufheizrate, currentBO.UCPTstartOptParams_HeatRate_LowTemp_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung7, WebUtilities.IsVisibleByAccessPermission(txtStartoptimierungAufheizrate));

         WebUtilities.InitControlAccessPermission(txtStartoptimierungAbkuehlrate, currentBO.UCPTstartOptParams_CoolRate_HighTemp_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeStartoptimierung8, WebUtilities.IsVisibleByAccessPermission(txtStartoptimierungAbkuehlrate));

         // Winterkompensation
         //
         WebUtilities.InitControlAccessPermission(ddlWinterCompLvl, currentBO.UCPTwinterCompLvl_AccessPermission);
         // Winter compensation is a single selector with a single group control.
         WebUtilities.InitControlAccessPermission(trGruppeWinterkompensation1, WebUtilities.IsVisibleByAccessPermission(ddlWinterCompLvl));

         // Lüfter
         //
         WebUtilities.InitControlAccessPermission(ddlLuefterAnzahlStufen, currentBO.UCPTdiscLevels_AccessPermission);
         // Each of the three fan fields decides one of trGruppeLuefter3 to 5.
         WebUtilities.InitControlAccessPermission(trGruppeLuefter3, WebUtilities.IsVisibleByAccessPermission(ddlLuefterAnzahlStufen));

         WebUtilities.InitControlAccessPermission(txtLuefterMindestlaufzeitStufe, currentBO.UCPTminRuntime_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeLuefter4, WebUtilities.IsVisibleByAccessPermission(txtLuefterMindestlaufzeitStufe));

         WebUtilities.InitControlAccessPermission(txtLuefterHystereseStufe, currentBO.UCPTfanHyst_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeLuefter5, WebUtilities.IsVisibleByAccessPermission(txtLuefterHystereseStufe));

         // Called after all three fan fields and their group controls are set, so it sees their
         // states from this pass.
         InitAccessPermissionGruppeLuefter();

         // NVO-Konfiguration
         //
         WebUtilities.InitControlAccessPermission(ddlNvoScTermLoadHeating, currentBO.NvoScTermLoad__UCPTtermLoadSeq_Heating_AccessPermission);
         // The heating and cooling sequence selectors each decide their own control,
         // trGruppeNvoScTermLoad4 and 5.
         WebUtilities.InitControlAccessPermission(trGruppeNvoScTermLoad4, WebUtilities.IsVisibleByAccessPermission(ddlNvoScTermLoadHeating));
         WebUtilities.InitControlAccessPermission(ddlNvoScTermLoadCooling, currentBO.NvoScTermLoad__UCPTtermLoadSeq_Cooling_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeNvoScTermLoad5, WebUtilities.IsVisibleByAccessPermission(ddlNvoScTermLoadCooling));
         // Either selector being visible keeps trGruppeNvoScTermLoad1 to 3 shown.
         controlGroupVisible =
            WebUtilities.IsVisibleByAccessPermission(ddlNvoScTermLoadHeating) ||
            WebUtilities.IsVisibleByAccessPermission(ddlNvoScTermLoadCooling);
         WebUtilities.InitControlAccessPermission(trGruppeNvoScTermLoad1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeNvoScTermLoad2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeNvoScTermLoad3, controlGroupVisible);

         // Ausblastemperatur
         //
         WebUtilities.InitControlAccessPermission(txtAusblastemperaturHeizen, currentBO.UCPTdischargeConfig_Heat_Limit_AccessPermission);
         // Heating limit, cooling limit and proportional band each decide one control.
         // trGruppeAssblastemperatur5 pairs with txtAssblastemperaturProportionalband.
         WebUtilities.InitControlAccessPermission(trGruppeAusblastemperatur3, WebUtilities.IsVisibleByAccessPermission(txtAusblastemperaturHeizen));

         WebUtilities.InitControlAccessPermission(txtAusblastemperaturKuehlen, currentBO.UCPTdischargeConfig_Cool_Limit_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeAusblastemperatur4, WebUtilities.IsVisibleByAccessPermission(txtAusblastemperaturKuehlen));

         WebUtilities.InitControlAccessPermission(txtAssblastemperaturProportionalband, currentBO.UCPTdischargeConfig_Proportional_Gain_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeAssblastemperatur5, WebUtilities.IsVisibleByAccessPermission(txtAssblastemperaturProportionalband));
         // Worked case: with only the cooling limit visible, trGruppeAusblastemperatur4 shows, and
         // the OR keeps 1 and 2 shown. All three fields must be hidden for 1 and 2 to be hidden.
         controlGroupVisible =
            WebUtilities.IsVisibleByAccessPermission(txtAusblastemperaturHeizen) ||
            WebUtilities.IsVisibleByAccessPermission(txtAusblastemperaturKuehlen) ||
            WebUtilities.IsVisibleByAccessPermission(txtAssblastemperaturProportionalband);
         WebUtilities.InitControlAccessPermission(trGruppeAusblastemperatur1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeAusblastemperatur2, controlGroupVisible);

         // Raumnutzung
         //
         WebUtilities.InitControlAccessPermission(ddlDefOccState, currentBO.NviScOccSchedule__UCPTdefOccState_AccessPermission);
         // ddlDefOccState decides trGruppeRaumnutzung2 and 3 on its own.
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(ddlDefOccState);
         WebUtilities.InitControlAccessPermission(trGruppeRaumnutzung2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeRaumnutzung3, controlGroupVisible);
         // ddlNviScOccScheduleType gets no permission in this method, so its term reflects
         // whatever state it holds when the method runs. trGruppeRaumnutzung1 is shown if it or
         // ddlDefOccState is visible.
         controlGroupVisible =
              WebUtilities.IsVisibleByAccessPermission(ddlNviScOccScheduleType) ||
              WebUtilities.IsVisibleByAccessPermission(ddlDefOccState);
         WebUtilities.InitControlAccessPermission(trGruppeRaumnutzung1, controlGroupVisible);

         // Sensorbetauungsschutz Kühlen
         //
         WebUtilities.InitControlAccessPermission(ddlSCCKuehlenBetauung, currentBO.UCPTcondensProt_AccessPermission);
         // The condensation-protection selector decides all three trGruppeSCCKuehlenBetauung
         // controls.
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(ddlSCCKuehlenBetauung);
         WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlenBetauung1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlenBetauung2, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlenBetauung3, controlGroupVisible);

         // txtSCCKuehlenTrocknung takes its permission from UCPTfanOnCondens and decides its own
         // two group controls, independent of the selector above.
         WebUtilities.InitControlAccessPermission(txtSCCKuehlenTrocknung, currentBO.UCPTfanOnCondens_AccessPermission);
         controlGroupVisible = WebUtilities.IsVisibleByAccessPermission(txtSCCKuehlenTrocknung);
         WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlenTrocknung1, controlGroupVisible);
         WebUtilities.InitControlAccessPermission(trGruppeSCCKuehlenTrocknung2, controlGroupVisible);

         // Elektroheizer
         //
         WebUtilities.InitControlAccessPermission(cbPwrUpState, currentBO.NviScElHeatEnbl__SCPTpwrUpState_Value_AccessPermission);
         // Unlike most sections above, the check is repeated inline for each group control rather
         // than stored in controlGroupVisible. All four trGruppeElHeizerExt controls follow
         // cbPwrUpState.
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerExt1, WebUtilities.IsVisibleByAccessPermission(cbPwrUpState));
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerExt2, WebUtilities.IsVisibleByAccessPermission(cbPwrUpState));
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerExt3, WebUtilities.IsVisibleByAccessPermission(cbPwrUpState));
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerExt4, WebUtilities.IsVisibleByAccessPermission(cbPwrUpState));

         WebUtilities.InitControlAccessPermission(cbElecHeatLimit, currentBO.UCPTelecHeatLimit_AccessPermission);
         // The same inline pattern applies here: all four trGruppeElHeizerInt controls follow
         // cbElecHeatLimit.
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerInt1, WebUtilities.IsVisibleByAccessPermission(cbElecHeatLimit));
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerInt2, WebUtilities.IsVisibleByAccessPermission(cbElecHeatLimit));
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerInt3, WebUtilities.IsVisibleByAccessPermission(cbElecHeatLimit));
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerInt4, WebUtilities.IsVisibleByAccessPermission(cbElecHeatLimit));

         // Each of the three cooling fields decides its own controls. cbElRegCoolingTime decides 2
         // and 3, cbElRegCoolingRelToOutput decides 4, and txtElRegCoolingRunLevel decides 5.
         WebUtilities.InitControlAccessPermission(cbElRegCoolingTime, currentBO.UCPTelecRegCooling_Cooling_Time_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerAbkuehlung2, WebUtilities.IsVisibleByAccessPermission(cbElRegCoolingTime));
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerAbkuehlung3, WebUtilities.IsVisibleByAccessPermission(cbElRegCoolingTime));
         WebUtilities.InitControlAccessPermission(cbElRegCoolingRelToOutput, currentBO.UCPTelecRegCooling_RelativeToOutput_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerAbkuehlung4, WebUtilities.IsVisibleByAccessPermission(cbElRegCoolingRelToOutput));
         WebUtilities.InitControlAccessPermission(txtElRegCoolingRunLevel, currentBO.UCPTelecRegCooling_Run_Level_AccessPermission);
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerAbkuehlung5, WebUtilities.IsVisibleByAccessPermission(txtElRegCoolingRunLevel));
         // trGruppeElHeizerAbkuehlung1 stays shown while any of the three fields is visible. With
         // only txtElRegCoolingRunLevel visible, controls 1 and 5 show and 2 to 4 are hidden.
         controlGroupVisible =
            WebUtilities.IsVisibleByAccessPermission(txtElRegCoolingRunLevel) ||
            WebUtilities.IsVisibleByAccessPermission(cbElRegCoolingTime) ||
            WebUtilities.IsVisibleByAccessPermission(cbElRegCoolingRelToOutput);
         WebUtilities.InitControlAccessPermission(trGruppeElHeizerAbkuehlung1, controlGroupVisible);
      }

      #endregion
      #endregion
   }
   #endregion
}
