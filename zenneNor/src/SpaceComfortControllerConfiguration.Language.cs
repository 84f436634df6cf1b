/*
 * Puts the user-facing text into this configuration control's labels, check boxes, buttons, tab
 * headers and drop-down lists, section by section. Almost every text is found by building a key
 * with LanguageKeys.FormatMessageKey and resolving it with LanguageManager.ProcessMessage.
 * InitLanguage has two modes, chosen by its flag: a text-only refresh, or a full pass that also
 * rebinds the state bar and the function graphic and runs several section helpers. Order matters
 * at the start: the tab container is localized before its result goes to ucProtocol, and
 * ucValteVelSystem is initialized before the graphic reads its selection. Many labels that show
 * the same text are filled from one lookup through chained assignments.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using zenneNor.Business;

namespace zenneNor
{
    public partial class SpaceComfortControllerConfiguration : UserControl
    {
        /// <summary>
        /// Safe to call more than once. With initItemsFilter false, only texts are refreshed, along
        /// with the two helpers that run every time, InitLanguageLuftqualitaetInfo and
        /// InitControlsDependencies_AirQualParams. With true, the call also runs
        /// ucStateBar.BindData, ucGraphicsValteVelFunctionsSCC.BindData, InitSCCKuehlenBetauung,
        /// InitLanguageStartoptimierungAufheizrateAbkuehlrate, InitNachtkuehlung, InitNvoScTermLoad
        /// and InitElecHeaterText, each at its place in the sequence below.
        /// </summary>
        internal void InitLanguage(bool initItemsFilter)
        {

            // Cleared at the very start of every call, in both modes, before any control is
            // touched. Code that reads CopyDataGroups after InitLanguage sees null until something
            // assigns it again.
            CopyDataGroups = null;
            if (initItemsFilter)
            {
                // The state bar's visibility is whatever BindData returns, so a false result hides
                // it. On a text-only call this line is skipped, and Visible keeps the value from
                // the last full pass.
                ucStateBar.Visible = ucStateBar.BindData();
            }

            // The tab container tcMain is localized here, and the result is handed straight to
            // ucProtocol. The next statement reads tValteVelFunction.HeaderText after this call, so moving
            // this line further down changes what the next line passes on.
            ucProtocol.InitLanguage(LanguageManager.InitLanguageOfControl(tcMain));
            // This line must run before ucGraphicsValteVelFunctionsSCC.BindData, because the graphic binds from
            // ucValteVelSystem.SelectedValue and IsAirQualityUsed. Those values belong to the
            // control set up here.
            ucValteVelSystem.InitLanguage(tValteVelFunction.HeaderText, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10")));
            if (initItemsFilter)
            {
                // The function graphic is rebound only on a full refresh. It depends on both the
                // selected system value and whether air quality is used, so it has to come after
                // ucValteVelSystem is initialized.
                ucGraphicsValteVelFunctionsSCC.BindData(ucValteVelSystem.SelectedValue.ToString(),
                    ucValteVelSystem.IsAirQualityUsed);
            }


            // Group headings end in "&nbsp;&nbsp;". A Label writes its Text into the page without
            // HTML encoding, so the entities show up as two non-breaking spaces between the
            // heading and what follows. The same suffix is also used on some field captions, for
            // example at 65, 90 and 216.
            lGruppeSollwerte.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("100")) + "&nbsp;&nbsp;";
            // Captions for the setpoint and actuating-value areas of the graphic. They get their
            // own keys and are set on every call, whatever the flag.
            lGraphics_SCC_Sollwerte.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("101"));
            lGraphics_SCC_Stellwerte.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("102"));

            // Keys "145" and "146" with true are shared by the heating and cooling graphics, the
            // group headings lGruppeSCCHeizen and lGruppeSCCKuehlen, the terminal load labels and the discharge
            // graphic. All of them show the same text.
            lGraphics_SCC_SollwerteHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true));
            // As in the line above, the true flag is passed to FormatMessageKey as part of the
            // lookup. So a key number with true and the same number without it are separate calls
            // and need not give the same text.
            lGraphics_SCC_SollwerteKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true));

            // C# assignment is right-associative and yields the value assigned. ProcessMessage
            // therefore runs once, and its result goes to every label in the chain. To give one of
            // these labels different text, it must leave the chain and get its own call.
            lSollwerteGebaeudeschutzFrostalarmierungKuerzel.Text = lGraphics_SCC_GebaeudeschutzFrostalarmierung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("103"));
            // Each of these chains joins the short setpoint caption beside the input with the
            // matching captions in the heating and cooling graphics, so all three always agree.
            // The frost-alarm chain above has no heating/cooling pair and only links two labels.
            lSollwerteGebaeudeschutzKuerzel.Text = lGraphics_SCC_HeizenGebaeudeschutz.Text = lGraphics_SCC_KuehlenGebaeudeschutz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("104"));
            lSollwerteEconomyTemperaturKuerzel.Text = lGraphics_SCC_HeizenEconomyTemperatur.Text = lGraphics_SCC_KuehlenEconomyTemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("105"));
            lSollwerteStandbyTemperaturKuerzel.Text = lGraphics_SCC_HeizenStandbyTemperatur.Text = lGraphics_SCC_KuehlenStandbyTemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("106"));
            lSollwerteKomfortTemperaturKuerzel.Text = lGraphics_SCC_HeizenKomfortTemperatur.Text = lGraphics_SCC_KuehlenKomfortTemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("107"));

            // The full setpoint names use keys 27 to 31. These are different from the
            // abbreviations above, keys 103 to 107, so a name and its abbreviation are translated
            // on their own.
            lSollwerteGebaeudeschutzFrostalarmierung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("31"));
            lSollwerteKomfortTemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("27"));
            lSollwerteStandbyTemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("28"));
            lSollwerteEconomyTemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("29"));
            lSollwerteGebaeudeschutz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("30"));

            lGruppeSollwertNviScSetpoint.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7")) + "&nbsp;&nbsp;";
            lSollwertNviScSetpoint.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8"));
            // Unlike the tcMain call, the return value is thrown away here. The second argument
            // changes between drop-downs: it is false for most of them and true for
            // ddlNutzerverhaltenVerschiebung and ddlStartoptimierungSelbstlernend. It is passed on
            // as written.
            LanguageManager.InitLanguageOfControl(ddlSollwertNviScSetpoint, false);

            lGruppeNutzerverhalten.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("58")) + "&nbsp;&nbsp;";
            lNutzerverhaltenVerschiebung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("59")) + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlNutzerverhaltenVerschiebung, true);

            lGruppeNutzerverhaltenFrischluftanforderung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("62")) + "&nbsp;&nbsp;";
            lNutzerverhaltenAbschaltenNach.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("61"));
            // Suffix labels use a small set of keys with the true flag: 47, 53, 55, 56, 57, 60, 71
            // and 72. Each such key feeds suffixes in several unrelated sections, so changing its
            // text changes all of them.
            lNutzerverhaltenAbschaltenNachSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            lGruppeAussenluftklappeFanOnAirSupply.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("204")) + "&nbsp;&nbsp;";
            lAussenluftklappeFanOnAirSupplyInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("205"));
            lFanOnAirSupply.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("206"));
            lFanOnAirSupplySufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            lGruppeAussenluftklappeEconParams.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("208")) + "&nbsp;&nbsp;";
            lAussenluftklappeEconParamsInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("209"));

            // Captions for the economizer damper graphic. Keys 210 to 214 are used only in this
            // graphic, while the setpoint caption at the next line borrows key 12.
            lGraphics_SCC_EconKlappenposition.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("210"));
            lGraphics_SCC_EconSFrost.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("211"));
            lGraphics_SCC_EconKomfortsollwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("212"));
            lGraphics_SCC_EconAussentemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("213"));
            // Key 12 also gives the start-temperature labels of both the summer and the winter
            // compensation, at 168 and 182.
            lGraphics_SCC_EconSetpt.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"));
            lGraphics_SCC_EconMin.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("214"));

            // This is the same lookup as lGraphics_SCC_SollwerteHeizen at 45, with the two
            // non-breaking spaces added. The heading and the graphic caption therefore differ only
            // in that trailing spacing. The cooling heading at 102 follows the same pattern with
            // key 146.
            lGruppeSCCHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true)) + "&nbsp;&nbsp;";
            // The heating block here and the cooling block at 103 to 109 use the same keys: 84,
            // 85, 86, 87, 53 and 71. Only their group headings differ, so one key change updates
            // both blocks at once.
            lRegelverhaltenHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("84"));
            LanguageManager.InitLanguageOfControl(ddlRegelverhaltenHeizen, false);
            lProportionalbandHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("85")) + "&nbsp;&nbsp;";
            lProportionalbandHeizenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true));
            lNachlaufzeitHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("86"));
            lNachlaufzeitHeizenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("71", true));
            bStandardwerteHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("87"));
            
            // The second-stage headings differ between heating (129) and cooling (130). The
            // extension and switch-on delay fields below, and their suffixes, use the same keys in
            // both blocks.
            lGruppeSCCHeizen2Seq.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("129")) + "&nbsp;&nbsp;";
            lErweiterungHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("131"));
            lErweiterungHeizenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
            lEinschaltverzoegerungHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("132"));
            lEinschaltverzoegerungHeizenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            lGruppeSCCKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true)) + "&nbsp;&nbsp;";
            lRegelverhaltenKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("84"));
            LanguageManager.InitLanguageOfControl(ddlRegelverhaltenKuehlen, false);
            lProportionalbandKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("85")) + "&nbsp;&nbsp;";
            lProportionalbandKuehlenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true));
            lNachlaufzeitKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("86"));
            lNachlaufzeitKuehlenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("71", true));
            bStandardwerteKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("87"));
            
            lGruppeSCCKuehlen2Seq.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("130")) + "&nbsp;&nbsp;";
            lErweiterungKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("131"));
            lErweiterungKuehlenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
            lEinschaltverzoegerungKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("132"));
            lEinschaltverzoegerungKuehlenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            lGruppeSCCKuehlenBetauung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("179")) + "&nbsp;&nbsp;";
            lSCCKuehlenBetauung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("180"));
            // This section helper runs only on a full pass. It sits between the condensation
            // caption and the drying group, so it runs after lSCCKuehlenBetauung has its text.
            if (initItemsFilter)
            { InitSCCKuehlenBetauung(); }
            lGruppeSCCKuehlenTrocknung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("181")) + "&nbsp;&nbsp;";
            lSCCKuehlenTrocknung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("182"));
            lSCCKuehlenTrocknungSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            lGruppeStartoptimierung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("43")) + "&nbsp;&nbsp;";
            lStartoptimierungModus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("114"));
            LanguageManager.InitLanguageOfControl(ddlStartoptimierungModus, false);
            lStartoptimierungSelbstlernend.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("44"));
            LanguageManager.InitLanguageOfControl(ddlStartoptimierungSelbstlernend, true);
            lStartoptimierungMaxVorlaufzeit.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("45"));
            lStartoptimierungMaxVorlaufzeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("71", true));
            lStartoptimierungVorlaufzeitaufschlagInaktivitaet.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("46"));
            lStartoptimierungVorlaufzeitaufschlagInaktivitaetSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
            // This runs only on a full pass, before the rate captions and suffixes below. Those
            // captions and suffixes are written again on every call.
            if (initItemsFilter)
            { InitLanguageStartoptimierungAufheizrateAbkuehlrate(); }
            lStartoptimierungAufheizrate.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("110"));
            lStartoptimierungAbkuehlrate.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("111"));
            // All four suffixes, start value and rate for heating and cooling, come from one
            // lookup of key 72 with true.
            lStartoptimierungAufheizrateStartwertSufix.Text = lStartoptimierungAbkuehlrateStartwertSufix.Text =
                lStartoptimierungAufheizrateSufix.Text = lStartoptimierungAbkuehlrateSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("72", true));

            // Key 169 is looked up with true here, while the actuating-output heading at 274 uses
            // 169 without the flag. These are separate calls.
            lGruppeNachtkuehlung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("169", true)) + "&nbsp;&nbsp;";
            lNachtkuehlungModus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("42"));
            // This helper also runs only on a full pass. The night-cooling texts set after it are
            // refreshed in both modes.
            if (initItemsFilter)
            { InitNachtkuehlung(); }
            lNachtkuehlungTemperaturdifferenz.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("108"));
            lNachtkuehlungTemperaturdifferenzSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true));
            lNachtkuehlungFanOnNightPurgeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("152"));
            lNachtkuehlungFanOnNightPurge.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"));
            lNachtkuehlungFanOnNightPurgeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            lNachtkuehlungInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("123"));
            lNachtkuehlungAktivierung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("25"));
            lNachtkuehlungDeaktivierung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26")) + "&nbsp;&nbsp;";
            // The activation and deactivation rows share both the value caption and the suffix.
            // Their drop-downs are localized at 156 and 157 with the same false argument.
            lNachtkuehlungWertAktivierung.Text = lNachtkuehlungWertDeaktivierung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("57", true));
            lNachtkuehlungWertAktivierungSufix.Text = lNachtkuehlungWertDeaktivierungSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
            LanguageManager.InitLanguageOfControl(ddlNachtkuehlungAktivierung, false);
            LanguageManager.InitLanguageOfControl(ddlNachtkuehlungDeaktivierung, false);

            // The summer block matches the winter block at 173 key for key: keys 92 to 99 and 12
            // to 14. Only the heading (75 or 74, both with true) and the info text (21 or 15)
            // differ. The winter block also adds the level caption and drop-down at 186 and 187.
            lGruppeSommerkompensation.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("75", true)) + "&nbsp;&nbsp;";
            lSommerkompensationInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("21"));
            lGraphics_SCC_SommerkompensationAussentemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("92"));
            lGraphics_SCC_SommerkompensationSollwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("93"));
            lGraphics_SCC_SommerkompensationSollwertVMax.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("94"));
            // Each chain in this block joins a graphic caption with the matching abbreviation
            // beside the input field, so the two always show the same text.
            lGraphics_SCC_SommerkompensationSollwertKuerzel.Text = lSommerkompensationSollwertKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("95"));
            lGraphics_SCC_SommerkompensationStartTemp.Text = lSommerkompensationStartTempKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("96"));
            lGraphics_SCC_SommerkompensationMaxVerschiebung.Text = lSommerkompensationMaxVerschiebungKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("97"));
            lGraphics_SCC_SommerkompensationMaxSollwertverschiebung.Text = lSommerkompensationMaxSollwertverschiebungKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("98"));
            lSommerkompensationStartTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"));
            lSommerkompensationMaxVerschiebung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"));
            lSommerkompensationMaxSollwertverschiebung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"));
            lSommerkompensationSollwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("99"));

            lGruppeWinterkompensation.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("74", true)) + "&nbsp;&nbsp;";
            lWinterkompensationInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15"));
            lGraphics_SCC_WinterkompensationAussentemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("92"));
            lGraphics_SCC_WinterkompensationSollwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("93"));
            lGraphics_SCC_WinterkompensationSollwertVMax.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("94"));
            lGraphics_SCC_WinterkompensationSollwertKuerzel.Text = lWinterkompensationSollwertKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("95"));
            lGraphics_SCC_WinterkompensationStartTemp.Text = lWinterkompensationStartTempKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("96"));
            lGraphics_SCC_WinterkompensationMaxVerschiebung.Text = lWinterkompensationMaxVerschiebungKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("97"));
            lGraphics_SCC_WinterkompensationMaxSollwertverschiebung.Text = lWinterkompensationMaxSollwertverschiebungKuerzel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("98"));
            lWinterkompensationStartTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12"));
            lWinterkompensationMaxVerschiebung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13"));
            lWinterkompensationMaxSollwertverschiebung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14"));
            lWinterkompensationSollwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("99"));
            // Only the winter compensation has this level selection. The summer block has no
            // matching label or drop-down.
            lWinterCompLvl.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11")) + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlWinterCompLvl, false);

            // Key 170 with true is the air-quality heading. Key 170 without the flag is looked up
            // again at 277 for lNvoScHeatOutput.
            lGruppeLuftqualitaet.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("170", true)) + "&nbsp;&nbsp;";
            lAirQualMode.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("42"));
            LanguageManager.InitLanguageOfControl(ddlAirQualMode, false);
            // Unlike the section helpers that depend on the flag, this one runs on every call,
            // right after the mode drop-down is localized.
            InitLanguageLuftqualitaetInfo();

            lIaqSetpoint.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("99"));
            lIaqSetpointSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("56", true));
            // The minimum and maximum suffixes share one lookup of key 55 with true.
            lAirQualParams2VMinSufix.Text =
                lAirQualParams2VMaxSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
            lAirQualDelay.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("86"));
            // This chain joins two labels from different groups: the air-quality delay suffix and
            // the IAQ heartbeat suffix. They always show the same text.
            lAirQualDelaySufix.Text =
                lHeartbeatNviScSpaceIAQSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            // Key 140 also supplies lAssblastemperaturProportionalband and both discharge-graphic
            // proportional-band captions at 321 and 328.
            lAirQualParams2ProportionalGain.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("140"));
            lAirQualParams2ProportionalGainSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("56", true));
            

            lGruppeHeartbeatNviScSpaceIAQ.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("117")) + "&nbsp;&nbsp;";
            lHeartbeatNviScSpaceIAQInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("19"));
            cbHeartbeatNviScSpaceIAQ.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("160"));
            // Runs on every call, after all air-quality and IAQ-heartbeat texts have been set. It
            // is the last statement that deals with the air-quality sections.
            InitControlsDependencies_AirQualParams();

            lGruppeLuefter.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("49")) + "&nbsp;&nbsp;";
            lLuefterInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("218"));
            lLuefterAnsteuerungsstrategie.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("50"));
            LanguageManager.InitLanguageOfControl(ddlLuefterAnsteuerungsstrategie, false);
            lLuefterAnsteuerungsstrategie_NO_LOCK.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("219"));
            LanguageManager.InitLanguageOfControl(ddlLuefterAnsteuerungsstrategie_NO_LOCK, false);
            // The stage-count caption ends with the two non-breaking spaces, like a group heading,
            // and its drop-down is localized right after.
            lLuefterAnzahlStufen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("51")) + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlLuefterAnzahlStufen, false);
            lLuefterMindestlaufzeitStufe.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("52"));
            lLuefterMindestlaufzeitStufeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            // lLuefterHystereseStufe and lLuefterHystereseStufeGrad both use key 53 for their
            // caption. They are told apart only by their suffixes: key 53 with true here, and key
            // 55 with true at 223.
            lLuefterHystereseStufe.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53"));
            lLuefterHystereseStufeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true));
            lLuefterHystereseStufeGrad.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53"));
            // One lookup fills the degree-hysteresis suffix and all three stage start-value
            // suffixes. A new stage's suffix would be added to this chain.
            lLuefterHystereseStufeGradSufix.Text = lLuefterStartwertStufeSufix1.Text = lLuefterStartwertStufeSufix2.Text = lLuefterStartwertStufeSufix3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));
            // The third argument of FormatMessageKey changes per stage while key 54 and the false
            // flag stay the same. For example, stage 2 gets FormatMessageKey("54", false, "2").
            lLuefterStartwertStufe1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", false, "1"));
            lLuefterStartwertStufe2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", false, "2"));
            lLuefterStartwertStufe3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", false, "3"));

            lGruppeHeartbeatNviScSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("65")) + "&nbsp;&nbsp;";
            lNviScSpaceTempInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("217"));
            cbHeartbeatNviScSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("66"));
            lHeartbeatNviScSpaceTempSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            lGruppeDutyCycle.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("220")) + "&nbsp;&nbsp;";
            lDutyCycleInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("221"));
            cbDutyCycle.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("222"));
            lDutyCycleOnTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("223"));
            lDutyCycleOccOffTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("224"));
            lDutyCycleUnoccOffTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("225"));
            lDutyCycleRunLevel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("20"));
            lDutyCycleOnTimeSufix.Text = lDutyCycleOccOffTimeSufix.Text = lDutyCycleUnoccOffTimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("71", true));
            lDutyCycleRunLevelSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            lGruppeHeartbeatNviScOutdoorTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("67")) + "&nbsp;&nbsp;";
            cbHeartbeatNviScOutdoorTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("70"));
            lGueltigkeitsdauerWert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("69"));
            lGueltigkeitsdauerWertSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true));
            // Four labels from four different groups (outdoor, discharge air, space temperature,
            // supply air) share key 6. Their suffixes on the next line share key 47 with true.
            lHeartbeatNviScOutdoorTemp.Text = lHeartbeatNviScDischAirTmp.Text = lNviScSpaceTemp.Text = lHeartbeatNviScSupplAirTmp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6"));
            lHeartbeatNviScOutdoorTempSufix.Text = lHeartbeatNviScDischAirTmpSufix.Text = lNviScSpaceTempSufix.Text = lHeartbeatNviScSupplAirTmpSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            lGruppeHeartbeatNviScDischAirTmp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("68")) + "&nbsp;&nbsp;";
            cbHeartbeatNviScDischAirTmp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("71"));

            lGruppeNviScSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("115")) + "&nbsp;&nbsp;";
            cbNviScSpaceTemp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("116"));
            lGruppeHeartbeatNviScSupplAirTmp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("184")) + "&nbsp;&nbsp;";
            cbHeartbeatNviScSupplAirTmp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("185"));

            // The headings for occupancy, energy hold-off and dew point are set before their check
            // boxes. The keys used here without the flag (72, 74, 76) are also used with true
            // elsewhere, for example at 138, 173 and 159.
            lGruppeHeartbeatNviScOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("72")) + "&nbsp;&nbsp;";
            lGruppeHeartbeatNviScEnrgyHldOff.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("76")) + "&nbsp;&nbsp;";
            lGruppeHeartbeatNviScDewPoint.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("74")) + "&nbsp;&nbsp;";
            cbHeartbeatNviScOccupancy.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("73"));
            cbHeartbeatNviScDewPoint.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("75"));
            cbHeartbeatNviScEnrgyHldOff.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("77"));
            lHeartbeatNviScOccupancySufix.Text = lHeartbeatNviScEnrgyHldOffSufix.Text = lHeartbeatNviScDewPointSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));

            // The send-interval groups 1 and 2 (this one and 298) use the same heading lookup,
            // with ":" as the third argument, and the same check-box and suffix keys. They differ
            // only in the explanatory text: key 5 here and key 4 there.
            lGruppeNVSendeintervall2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("67", true, ":")) + "&nbsp;&nbsp;";
            cbNVSendenNach2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true));
            lNVSendenNachSufix2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            // InnerHtml puts the message into the div as markup without encoding, so any HTML tags
            // in the message text are rendered. The same holds for divNVSendeintervallFuer1 and
            // divInfoNvoScTermLoad.
            divNVSendeintervallFuer2.InnerHtml = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5"));

            lGruppeWertaenderung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3")) + "&nbsp;&nbsp;";
            lWertaenderung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("2"));
            lWertaenderungSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            // Key 169 without the flag; the night-cooling heading at 141 uses it with true.
            lGruppeStellwertausgaenge.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("169")) + "&nbsp;&nbsp;";
            lStellwertausgaengeVerwendung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("178"));
            lStellwertausgaengeNVTyp.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("165"));
            lNvoScHeatOutput.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("170"));
            // Each output NV has a caption (keys 170 to 177) and a CV drop-down. Every one of
            // these drop-downs is localized with false.
            LanguageManager.InitLanguageOfControl(ddlNvoScHeatOutputCV, false);
            lNvoScSecHeatOut.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("171"));
            LanguageManager.InitLanguageOfControl(ddlNvoScSecHeatOutCV, false);
            lNvoScAuxHeatOut.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("172"));
            LanguageManager.InitLanguageOfControl(ddlNvoScAuxHeatOutCV, false);
            lNvoScCoolOutput.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("173"));
            LanguageManager.InitLanguageOfControl(ddlNvoScCoolOutputCV, false);
            lNvoScSecCoolOut.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("174"));
            LanguageManager.InitLanguageOfControl(ddlNvoScSecCoolOutCV, false);
            lNvoScAuxCoolOut.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("175"));
            LanguageManager.InitLanguageOfControl(ddlNvoScAuxCoolOutCV, false);
            lNvoScFanSpeed.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("176"));
            LanguageManager.InitLanguageOfControl(ddlNvoScFanSpeedCV, false);
            lNvoScDamper.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("177"));
            LanguageManager.InitLanguageOfControl(ddlNvoScDamperCV, false);
            // The fan-speed type list is filled from a fixed literal with one entry and does not
            // go through LanguageManager. It is bound on every call, in both modes.
            WebUtilities.BindDropDownList(ddlNvoScFanSpeedType,
                new[] {
                    "SNVT_switch"
                });

            // This mirrors group 2 at 265. Only the div text key differs.
            lGruppeNVSendeintervall1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("67", true, ":")) + "&nbsp;&nbsp;";
            cbNVSendenNach1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("54", true));
            lNVSendenNachSufix1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            divNVSendeintervallFuer1.InnerHtml = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4"));

            lGruppeNvoScTermLoad.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("150")) + "&nbsp;&nbsp;";
            divInfoNvoScTermLoad.InnerHtml = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("151"));
            // The heating and cooling term-load captions use the same lookups as
            // lGraphics_SCC_SollwerteHeizen and lGraphics_SCC_SollwerteKuehlen, so they show those
            // texts.
            lNvoScTermLoadHeating.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true));
            lNvoScTermLoadCooling.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true));
            // This helper runs only on a full pass, after the term-load captions have been
            // written.
            if (initItemsFilter)
            { InitNvoScTermLoad(); }

            lGruppeKomfortverlaengerungDauer.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60")) + "&nbsp;&nbsp;";
            lKomfortverlaengerungDauerInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("137"));
            lKomfortverlaengerungDauer.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("147"));
            lKomfortverlaengerungDauerSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("71", true));

            lGruppeAusblastemperatur.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("159")) + "&nbsp;&nbsp;";
            lAusblastemperaturInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("158"));
            lAusblastemperaturHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("153"));
            lAusblastemperaturKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("154"));
            // The discharge-temperature suffixes share key 60 with true, which is also used for
            // lGueltigkeitsdauerWertSufix at 246.
            lAusblastemperaturHeizenSufix.Text =
                lAusblastemperaturKuehlenSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("60", true));
            lAssblastemperaturProportionalband.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("140"));
            lAssblastemperaturProportionalbandSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("53", true));

            lGraphics_SCC_AusblastemperaturKuehlen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("146", true));
            lGraphics_SCC_AusblastemperaturStellwert.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("166"));
            lGraphics_SCC_AusblastemperaturHeizen.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("145", true));
            // The discharge graphic has a cooling (K) and a heating (H) side. Each caption pair on
            // both sides is filled from one lookup so the two sides match.
            lGraphics_SCC_AusblastemperaturK.Text = lGraphics_SCC_AusblastemperaturH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("167"));
            lGraphics_SCC_AusblastemperaturProportionalbandK.Text =
                lGraphics_SCC_AusblastemperaturProportionalbandH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("140"));
            lGraphics_SCC_AusblastemperaturStartwertK.Text =
                lGraphics_SCC_AusblastemperaturStartwertH.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("168"));

            // The room-use heading and the default occupancy caption both end in non-breaking
            // spaces before the drop-down is localized.
            lGruppeRaumnutzung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("162")) + "&nbsp;&nbsp;";
            lDefOccState.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("163")) + "&nbsp;&nbsp;";
            LanguageManager.InitLanguageOfControl(ddlDefOccState, false);
            lNviScOccScheduleTypeInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("164"));

            lGruppeElHeizerExt.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("187")) + "&nbsp;&nbsp;";
            lElHeizerExtInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("188"));
            cbPwrUpState.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("189"));
            lPwrUpStateSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            lGruppeElHeizerInt.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("191")) + "&nbsp;&nbsp;";
            lElHeizerIntInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("192"));
            // On a full pass this is the first of two InitElecHeaterText calls. The second comes
            // at 354, after the cooling-time texts. The suffix on the next line is set after it in
            // both modes.
            if (initItemsFilter)
            { InitElecHeaterText(); }
            lElecHeatLimitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

            lGruppeElHeizerAbkuehlung.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("196")) + "&nbsp;&nbsp;";
            cbElRegCoolingTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("197"));
            lElRegCoolingTime.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("198"));
            lElRegCoolingTimeSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("47", true));
            cbElRegCoolingRelToOutput.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("200"));
            // Guarded by the same flag as at 345, so on a full pass the helper also runs here,
            // after the electric-heater cooling texts have been set.
            if (initItemsFilter)
            { InitElecHeaterText(); }
            // The last statement of the method. The run-level suffix uses key 55 with true, the
            // same lookup as most percentage-style suffixes above.
            lElRegCoolingRunLevelSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("55", true));

        }
    }
}
