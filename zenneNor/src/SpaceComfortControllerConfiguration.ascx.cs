/*
 * Declares the server controls of a configuration UserControl as protected fields, one per control
 * ID, so the class's code can read and set each input, label and table row once the control tree
 * is built. ASP.NET fills a protected field whose name equals a control's ID; a field whose name
 * matches no ID stays null, so a rename has to change field and ID together. The fields follow one
 * pattern: a TabContainer, then TabPanels named tN, each paired with an HtmlTable tblN, and within
 * each panel runs of HtmlTableRow fields with the labels, text boxes, check boxes, drop-down lists
 * and buttons declared between them. Two further panels carry user controls instead of a table. No
 * method, handler or shared state beyond these references appears here, so this code imposes no
 * call order.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace zenneNor
{
	/// <summary>
	/// Das Codebehind-Modul für das Raumkomfort-Konfigurationstool.
	/// </summary>
	public partial class SpaceComfortControllerConfiguration : System.Web.UI.UserControl
	{
		/// <summary>
		/// This field is private, so unlike the protected fields it is not filled by ID binding and
		/// starts as null. Its type, TabPanel, is the same as that of the numbered panels below.
		/// </summary>
		private TabPanel _activeTab;
		/// <summary>
		/// HtmlGenericControl stands for a plain HTML element run on the server. Through this field
		/// its attributes, style and inner content can be set, which the typed HtmlTable fields do
		/// not cover for a non-table element.
		/// </summary>
		protected HtmlGenericControl mainBodyContent;
		/// <summary>
		/// StateBar, ValteVelSystem, GraphicsValteVelFunctionsSCC and Protocol are user controls.
		/// Their fields are wired by ID in the same way as the built-in controls.
		/// </summary>
		protected StateBar ucStateBar;
		/// <summary>
		/// TabContainer and TabPanel come from AjaxControlToolkit. The container's ActiveTab and
		/// ActiveTabIndex properties decide which panel is shown as selected.
		/// </summary>
		protected TabContainer tcMain;
		/// <summary>
		/// Unlike the numbered panels, this panel has no HtmlTable field. The content reached here
		/// is the two user controls declared right after it.
		/// </summary>
		protected TabPanel tValteVelFunction;
		protected ValteVelSystem ucValteVelSystem;
		protected GraphicsValteVelFunctionsSCC ucGraphicsValteVelFunctionsSCC;
		/// <summary>
		/// Numbered panels are declared in the order 13, 15, 14, 3, 9, 10, 18, 20, 7, 5, 21, 6, 12,
		/// 19, 4, 11, 8, 16, 17. Declaration order has no effect on binding, which goes by name,
		/// and each tN is followed by tblN with the same number.
		/// </summary>
		protected TabPanel t13;
		protected HtmlTable tbl13;
		/// <summary>
		/// Rows are named trGruppe plus a group name plus a running number. Holding each row as a
		/// field makes the whole row one object: an HtmlTableRow with Visible set to false is not
		/// rendered, and neither are its child controls.
		/// </summary>
		protected HtmlTableRow trGruppeHeartbeatNviScSpaceTemp1;
		protected Label lGruppeHeartbeatNviScSpaceTemp;
		protected HtmlTableRow trGruppeHeartbeatNviScSpaceTemp2;
		protected Label lNviScSpaceTempInfo;
		protected HtmlTableRow trGruppeHeartbeatNviScSpaceTemp3;
		/// <summary>
		/// The CheckBox, TextBox and Sufix label here are declared between the same two row fields,
		/// 3 and 4. This one-row trio recurs in the Occupancy, DewPoint, EnrgyHldOff, SpaceIAQ,
		/// PwrUpState, ElecHeatLimit and NVSendenNach groups.
		/// </summary>
		protected CheckBox cbHeartbeatNviScSpaceTemp;
		protected TextBox txtHeartbeatNviScSpaceTemp;
		protected Label lHeartbeatNviScSpaceTempSufix;
		protected HtmlTableRow trGruppeHeartbeatNviScSpaceTemp4;
		/// <summary>
		/// The DutyCycle group declares its CheckBox alone after row 3. It then declares four
		/// label, text box and Sufix triples after rows 4 to 7: OnTime, OccOffTime, UnoccOffTime
		/// and RunLevel.
		/// </summary>
		protected HtmlTableRow trGruppeDutyCycle1;
		protected Label lGruppeDutyCycle;
		protected HtmlTableRow trGruppeDutyCycle2;
		protected Label lDutyCycleInfo;
		protected HtmlTableRow trGruppeDutyCycle3;
		protected CheckBox cbDutyCycle;
		protected HtmlTableRow trGruppeDutyCycle4;
		/// <summary>
		/// Labels ending in Sufix keep that spelling throughout the class. Because binding compares
		/// names exactly, a spelling changed in only one place leaves the field unbound.
		/// </summary>
		protected Label lDutyCycleOnTime;
		protected TextBox txtDutyCycleOnTime;
		protected Label lDutyCycleOnTimeSufix;
		protected HtmlTableRow trGruppeDutyCycle5;
		protected Label lDutyCycleOccOffTime;
		protected TextBox txtDutyCycleOccOffTime;
		protected Label lDutyCycleOccOffTimeSufix;
		protected HtmlTableRow trGruppeDutyCycle6;
		protected Label lDutyCycleUnoccOffTime;
		protected TextBox txtDutyCycleUnoccOffTime;
		protected Label lDutyCycleUnoccOffTimeSufix;
		protected HtmlTableRow trGruppeDutyCycle7;
		protected Label lDutyCycleRunLevel;
		protected TextBox txtDutyCycleRunLevel;
		protected Label lDutyCycleRunLevelSufix;
		protected TabPanel t15;
		protected HtmlTable tbl15;
		/// <summary>
		/// This panel holds three heartbeat groups: Occupancy, DewPoint and EnrgyHldOff. Each has a
		/// title label, then a row with check box, text box and Sufix label.
		/// </summary>
		protected HtmlTableRow trGruppeHeartbeatNviScOccupancy1;
		protected Label lGruppeHeartbeatNviScOccupancy;
		protected HtmlTableRow trGruppeHeartbeatNviScOccupancy2;
		protected CheckBox cbHeartbeatNviScOccupancy;
		protected TextBox txtHeartbeatNviScOccupancy;
		protected Label lHeartbeatNviScOccupancySufix;
		protected HtmlTableRow trGruppeHeartbeatNviScOccupancy3;
		protected HtmlTableRow trGruppeHeartbeatNviScDewPoint1;
		protected Label lGruppeHeartbeatNviScDewPoint;
		protected HtmlTableRow trGruppeHeartbeatNviScDewPoint2;
		protected CheckBox cbHeartbeatNviScDewPoint;
		protected TextBox txtHeartbeatNviScDewPoint;
		protected Label lHeartbeatNviScDewPointSufix;
		protected HtmlTableRow trGruppeHeartbeatNviScDewPoint3;
		protected HtmlTableRow trGruppeHeartbeatNviScEnrgyHldOff1;
		protected Label lGruppeHeartbeatNviScEnrgyHldOff;
		protected HtmlTableRow trGruppeHeartbeatNviScEnrgyHldOff2;
		protected CheckBox cbHeartbeatNviScEnrgyHldOff;
		protected TextBox txtHeartbeatNviScEnrgyHldOff;
		protected Label lHeartbeatNviScEnrgyHldOffSufix;
		protected TabPanel t14;
		protected HtmlTable tbl14;
		/// <summary>
		/// Each group in this panel puts its CheckBox in a row of its own and the label, text box
		/// and Sufix triple in the next row field. The heartbeat groups of t13 and t15 instead keep
		/// check box and text box in one row.
		/// </summary>
		protected HtmlTableRow trGruppeNviScSpaceTemp1;
		protected Label lGruppeNviScSpaceTemp;
		protected HtmlTableRow trGruppeNviScSpaceTemp2;
		protected CheckBox cbNviScSpaceTemp;
		protected HtmlTableRow trGruppeNviScSpaceTemp3;
		protected Label lNviScSpaceTemp;
		protected TextBox txtNviScSpaceTemp;
		protected Label lNviScSpaceTempSufix;
		protected HtmlTableRow trGruppeNviScSpaceTemp4;
		protected HtmlTableRow trGruppeHeartbeatNviScOutdoorTemp1;
		protected Label lGruppeHeartbeatNviScOutdoorTemp;
		protected HtmlTableRow trGruppeHeartbeatNviScOutdoorTemp2;
		protected CheckBox cbHeartbeatNviScOutdoorTemp;
		protected HtmlTableRow trGruppeHeartbeatNviScOutdoorTemp3;
		/// <summary>
		/// This is the only triple in the OutdoorTemp group whose name lacks the
		/// HeartbeatNviScOutdoorTemp part. It sits in row 3 and the HeartbeatNviScOutdoorTemp
		/// triple in row 4, so two text boxes follow one check box.
		/// </summary>
		protected Label lGueltigkeitsdauerWert;
		protected TextBox txtGueltigkeitsdauerWert;
		protected Label lGueltigkeitsdauerWertSufix;
		protected HtmlTableRow trGruppeHeartbeatNviScOutdoorTemp4;
		protected Label lHeartbeatNviScOutdoorTemp;
		protected TextBox txtHeartbeatNviScOutdoorTemp;
		protected Label lHeartbeatNviScOutdoorTempSufix;
		protected HtmlTableRow trGruppeHeartbeatNviScOutdoorTemp5;
		protected HtmlTableRow trGruppeHeartbeatNviScDischAirTmp1;
		protected Label lGruppeHeartbeatNviScDischAirTmp;
		protected HtmlTableRow trGruppeHeartbeatNviScDischAirTmp2;
		protected CheckBox cbHeartbeatNviScDischAirTmp;
		protected HtmlTableRow trGruppeHeartbeatNviScDischAirTmp3;
		protected Label lHeartbeatNviScDischAirTmp;
		protected TextBox txtHeartbeatNviScDischAirTmp;
		protected Label lHeartbeatNviScDischAirTmpSufix;
		protected HtmlTableRow trGruppeHeartbeatNviScDischAirTmp4;
		protected HtmlTableRow trGruppeHeartbeatNviScSupplAirTmp1;
		protected Label lGruppeHeartbeatNviScSupplAirTmp;
		protected HtmlTableRow trGruppeHeartbeatNviScSupplAirTmp2;
		protected CheckBox cbHeartbeatNviScSupplAirTmp;
		protected HtmlTableRow trGruppeHeartbeatNviScSupplAirTmp3;
		protected Label lHeartbeatNviScSupplAirTmp;
		protected TextBox txtHeartbeatNviScSupplAirTmp;
		protected Label lHeartbeatNviScSupplAirTmpSufix;
		/// <summary>
		/// The t3 panel carries the Sollwerte group, the NviScSetpoint group and the
		/// Nutzerverhalten group. Its first group mixes lGraphics_SCC_ labels with text boxes
		/// rather than laying them out as label, text box and Sufix triples.
		/// </summary>
		protected TabPanel t3;
		protected HtmlTable tbl3;
		protected HtmlTableRow trGruppeSollwerte1;
		protected Label lGruppeSollwerte;
		protected HtmlTableRow trGruppeSollwerte2;
		protected HtmlTableRow trGruppeSollwerte3;
		/// <summary>
		/// Labels prefixed lGraphics_SCC_ recur in t3, t9, t10, t19 and t4. Text boxes are declared
		/// among them in t3, right after them in t9, t10 and t4, and before them in t19.
		/// </summary>
		protected Label lGraphics_SCC_Sollwerte;
		protected Label lGraphics_SCC_Stellwerte;
		protected Label lGraphics_SCC_SollwerteHeizen;
		protected Label lGraphics_SCC_SollwerteKuehlen;
		protected Label lGraphics_SCC_GebaeudeschutzFrostalarmierung;
		/// <summary>
		/// Like txtHeizenGebaeudeschutz and txtKuehlenGebaeudeschutz, this text box has no Button
		/// declared after it.
		/// </summary>
		protected TextBox txtGebaeudeschutzFrostalarmierung;
		protected Label lGraphics_SCC_HeizenGebaeudeschutz;
		protected Label lGraphics_SCC_HeizenEconomyTemperatur;
		protected Label lGraphics_SCC_HeizenStandbyTemperatur;
		protected Label lGraphics_SCC_HeizenKomfortTemperatur;
		protected TextBox txtHeizenGebaeudeschutz;
		protected TextBox txtHeizenEconomyTemperatur;
		/// <summary>
		/// Six Buttons in this group follow text boxes, three for Heizen and three for Kuehlen.
		/// Each name repeats its text box name with Changed appended. Heizen runs Gebaeudeschutz,
		/// Economy, Standby, Komfort, and Kuehlen runs the reverse.
		/// </summary>
		protected Button bHeizenEconomyTemperaturChanged;
		protected TextBox txtHeizenStandbyTemperatur;
		protected Button bHeizenStandbyTemperaturChanged;
		protected TextBox txtHeizenKomfortTemperatur;
		protected Button bHeizenKomfortTemperaturChanged;
		protected Label lGraphics_SCC_KuehlenKomfortTemperatur;
		protected Label lGraphics_SCC_KuehlenStandbyTemperatur;
		protected Label lGraphics_SCC_KuehlenEconomyTemperatur;
		protected Label lGraphics_SCC_KuehlenGebaeudeschutz;
		protected TextBox txtKuehlenKomfortTemperatur;
		protected Button bKuehlenKomfortTemperaturChanged;
		protected TextBox txtKuehlenStandbyTemperatur;
		protected Button bKuehlenStandbyTemperaturChanged;
		protected TextBox txtKuehlenEconomyTemperatur;
		protected Button bKuehlenEconomyTemperaturChanged;
		protected TextBox txtKuehlenGebaeudeschutz;
		protected HtmlTableRow trGruppeSollwerte4;
		protected HtmlTableRow trGruppeSollwerte5;
		/// <summary>
		/// Rows 5 to 9 each hold a Kuerzel label and a value label, five pairs in all:
		/// GebaeudeschutzFrostalarmierung, KomfortTemperatur, StandbyTemperatur, EconomyTemperatur
		/// and Gebaeudeschutz. None of these rows declares a text box.
		/// </summary>
		protected Label lSollwerteGebaeudeschutzFrostalarmierungKuerzel;
		protected Label lSollwerteGebaeudeschutzFrostalarmierung;
		protected HtmlTableRow trGruppeSollwerte6;
		protected Label lSollwerteKomfortTemperaturKuerzel;
		protected Label lSollwerteKomfortTemperatur;
		protected HtmlTableRow trGruppeSollwerte7;
		protected Label lSollwerteStandbyTemperaturKuerzel;
		protected Label lSollwerteStandbyTemperatur;
		protected HtmlTableRow trGruppeSollwerte8;
		protected Label lSollwerteEconomyTemperaturKuerzel;
		protected Label lSollwerteEconomyTemperatur;
		protected HtmlTableRow trGruppeSollwerte9;
		protected Label lSollwerteGebaeudeschutzKuerzel;
		protected Label lSollwerteGebaeudeschutz;
		protected HtmlTableRow trGruppeSollwerte10;
		protected HtmlTableRow trGruppeSollwertNviScSetpoint1;
		/// <summary>
		/// This group and the next hold one DropDownList each, NviScSetpoint and
		/// NutzerverhaltenVerschiebung, with its label in the same row field. A DropDownList keeps
		/// its items and selection in view state across postbacks by default.
		/// </summary>
		protected Label lGruppeSollwertNviScSetpoint;
		protected HtmlTableRow trGruppeSollwertNviScSetpoint2;
		protected Label lSollwertNviScSetpoint;
		protected DropDownList ddlSollwertNviScSetpoint;
		protected HtmlTableRow trGruppeSollwertNviScSetpoint3;
		protected HtmlTableRow trGruppeNutzerverhalten1;
		protected Label lGruppeNutzerverhalten;
		protected HtmlTableRow trGruppeNutzerverhalten2;
		protected Label lNutzerverhaltenVerschiebung;
		protected DropDownList ddlNutzerverhaltenVerschiebung;
		/// <summary>
		/// No row field is declared before the title label here, as also in t10, t7 and t8. The
		/// info label and everything else follow under trGruppeSommerkompensation.
		/// </summary>
		protected TabPanel t9;
		protected HtmlTable tbl9;
		protected Label lGruppeSommerkompensation;
		protected Label lSommerkompensationInfo;
		protected HtmlTableRow trGruppeSommerkompensation;
		protected Label lGraphics_SCC_SommerkompensationAussentemperatur;
		protected Label lGraphics_SCC_SommerkompensationSollwert;
		protected Label lGraphics_SCC_SommerkompensationSollwertVMax;
		protected Label lGraphics_SCC_SommerkompensationSollwertKuerzel;
		protected Label lGraphics_SCC_SommerkompensationStartTemp;
		protected Label lGraphics_SCC_SommerkompensationMaxVerschiebung;
		protected Label lGraphics_SCC_SommerkompensationMaxSollwertverschiebung;
		/// <summary>
		/// Three text boxes carry this group's inputs: MaxSollwertverschiebung, StartTemp and
		/// MaxVerschiebung. Only StartTemp is followed by a Button, and despite its TextChanged
		/// name that field is a Button, not a TextBox event.
		/// </summary>
		protected TextBox txtSommerkompensationMaxSollwertverschiebung;
		protected TextBox txtSommerkompensationStartTemp;
		protected Button bSommerkompensationStartTempTextChanged;
		protected TextBox txtSommerkompensationMaxVerschiebung;
		/// <summary>
		/// Four Kuerzel and value label pairs follow, for StartTemp, MaxVerschiebung,
		/// MaxSollwertverschiebung and Sollwert. Sollwert has no text box among the three above.
		/// </summary>
		protected Label lSommerkompensationStartTempKuerzel;
		protected Label lSommerkompensationStartTemp;
		protected Label lSommerkompensationMaxVerschiebungKuerzel;
		protected Label lSommerkompensationMaxVerschiebung;
		protected Label lSommerkompensationMaxSollwertverschiebungKuerzel;
		protected Label lSommerkompensationMaxSollwertverschiebung;
		protected Label lSommerkompensationSollwertKuerzel;
		protected Label lSommerkompensationSollwert;
		/// <summary>
		/// The t10 panel mirrors t9 field for field, with Winter in place of Sommer. It adds one
		/// row, trGruppeWinterkompensation1, holding lWinterCompLvl and ddlWinterCompLvl ahead of
		/// the graphics row.
		/// </summary>
		protected TabPanel t10;
		protected HtmlTable tbl10;
		protected Label lGruppeWinterkompensation;
		protected Label lWinterkompensationInfo;
		protected HtmlTableRow trGruppeWinterkompensation1;
		protected Label lWinterCompLvl;
		protected DropDownList ddlWinterCompLvl;
		protected HtmlTableRow trGruppeWinterkompensation;
		protected Label lGraphics_SCC_WinterkompensationAussentemperatur;
		protected Label lGraphics_SCC_WinterkompensationSollwert;
		protected Label lGraphics_SCC_WinterkompensationSollwertVMax;
		protected Label lGraphics_SCC_WinterkompensationSollwertKuerzel;
		protected Label lGraphics_SCC_WinterkompensationStartTemp;
		protected Label lGraphics_SCC_WinterkompensationMaxVerschiebung;
		protected Label lGraphics_SCC_WinterkompensationMaxSollwertverschiebung;
		protected TextBox txtWinterkompensationMaxSollwertverschiebung;
		protected TextBox txtWinterkompensationStartTemp;
		protected Button bWinterkompensationStartTempTextChanged;
		protected TextBox txtWinterkompensationMaxVerschiebung;
		protected Label lWinterkompensationStartTempKuerzel;
		protected Label lWinterkompensationStartTemp;
		protected Label lWinterkompensationMaxVerschiebungKuerzel;
		protected Label lWinterkompensationMaxVerschiebung;
		protected Label lWinterkompensationMaxSollwertverschiebungKuerzel;
		protected Label lWinterkompensationMaxSollwertverschiebung;
		protected Label lWinterkompensationSollwertKuerzel;
		protected Label lWinterkompensationSollwert;
		/// <summary>
		/// A single group: after a title row and an info row comes one label, text box and Sufix
		/// triple for KomfortverlaengerungDauer.
		/// </summary>
		protected TabPanel t18;
		protected HtmlTable tbl18;
		protected HtmlTableRow trGruppeKomfortverlaengerung1;
		protected Label lGruppeKomfortverlaengerungDauer;
		protected HtmlTableRow trGruppeKomfortverlaengerung2;
		protected Label lKomfortverlaengerungDauerInfo;
		protected HtmlTableRow trGruppeKomfortverlaengerung3;
		protected Label lKomfortverlaengerungDauer;
		protected TextBox txtKomfortverlaengerungDauer;
		protected Label lKomfortverlaengerungDauerSufix;
		/// <summary>
		/// Two DropDownLists, ddlDefOccState in row 2 and ddlNviScOccScheduleType in row 5, each
		/// have their own label. Row 4 holds an info label, and row 3 declares no control.
		/// </summary>
		protected TabPanel t20;
		protected HtmlTable tbl20;
		protected HtmlTableRow trGruppeRaumnutzung1;
		protected Label lGruppeRaumnutzung;
		protected HtmlTableRow trGruppeRaumnutzung2;
		protected Label lDefOccState;
		protected DropDownList ddlDefOccState;
		protected HtmlTableRow trGruppeRaumnutzung3;
		protected HtmlTableRow trGruppeRaumnutzung4;
		protected Label lNviScOccScheduleTypeInfo;
		protected HtmlTableRow trGruppeRaumnutzung5;
		protected Label lNviScOccScheduleType;
		protected DropDownList ddlNviScOccScheduleType;
		/// <summary>
		/// Eight inputs in eight rows: two DropDownLists, Modus and Selbstlernend, then six label,
		/// text box and Sufix triples. The triples are MaxVorlaufzeit,
		/// VorlaufzeitaufschlagInaktivitaet, AufheizrateStartwert, AbkuehlrateStartwert,
		/// Aufheizrate and Abkuehlrate.
		/// </summary>
		protected TabPanel t7;
		protected HtmlTable tbl7;
		protected Label lGruppeStartoptimierung;
		protected HtmlTableRow trGruppeStartoptimierung1;
		protected Label lStartoptimierungModus;
		protected DropDownList ddlStartoptimierungModus;
		protected HtmlTableRow trGruppeStartoptimierung2;
		protected Label lStartoptimierungSelbstlernend;
		protected DropDownList ddlStartoptimierungSelbstlernend;
		protected HtmlTableRow trGruppeStartoptimierung3;
		protected Label lStartoptimierungMaxVorlaufzeit;
		protected TextBox txtStartoptimierungMaxVorlaufzeit;
		protected Label lStartoptimierungMaxVorlaufzeitSufix;
		protected HtmlTableRow trGruppeStartoptimierung4;
		protected Label lStartoptimierungVorlaufzeitaufschlagInaktivitaet;
		protected TextBox txtStartoptimierungVorlaufzeitaufschlagInaktivitaet;
		protected Label lStartoptimierungVorlaufzeitaufschlagInaktivitaetSufix;
		protected HtmlTableRow trGruppeStartoptimierung5;
		protected Label lStartoptimierungAufheizrateStartwert;
		protected TextBox txtStartoptimierungAufheizrateStartwert;
		protected Label lStartoptimierungAufheizrateStartwertSufix;
		protected HtmlTableRow trGruppeStartoptimierung6;
		protected Label lStartoptimierungAbkuehlrateStartwert;
		protected TextBox txtStartoptimierungAbkuehlrateStartwert;
		protected Label lStartoptimierungAbkuehlrateStartwertSufix;
		protected HtmlTableRow trGruppeStartoptimierung7;
		protected Label lStartoptimierungAufheizrate;
		protected TextBox txtStartoptimierungAufheizrate;
		protected Label lStartoptimierungAufheizrateSufix;
		protected HtmlTableRow trGruppeStartoptimierung8;
		protected Label lStartoptimierungAbkuehlrate;
		protected TextBox txtStartoptimierungAbkuehlrate;
		protected Label lStartoptimierungAbkuehlrateSufix;
		/// <summary>
		/// The title label lGruppeSCCHeizen2Seq splits this panel in two. The first part has
		/// ddlRegelverhaltenHeizen and the Proportionalband and Nachlaufzeit triples; the second
		/// has the Erweiterung and Einschaltverzoegerung triples.
		/// </summary>
		protected TabPanel t5;
		protected HtmlTable tbl5;
		protected HtmlTableRow trGruppeSCCHeizen1;
		protected Label lGruppeSCCHeizen;
		protected HtmlTableRow trGruppeSCCHeizen2;
		protected Label lRegelverhaltenHeizen;
		protected DropDownList ddlRegelverhaltenHeizen;
		protected HtmlTableRow trGruppeSCCHeizen3;
		protected Label lProportionalbandHeizen;
		protected TextBox txtProportionalbandHeizen;
		protected Label lProportionalbandHeizenSufix;
		protected HtmlTableRow trGruppeSCCHeizen4;
		protected Label lNachlaufzeitHeizen;
		protected TextBox txtNachlaufzeitHeizen;
		protected Label lNachlaufzeitHeizenSufix;
		protected HtmlTableRow trGruppeSCCHeizen5;
		/// <summary>
		/// This Button is the only control declared in row 5. t6 declares bStandardwerteKuehlen the
		/// same way.
		/// </summary>
		protected Button bStandardwerteHeizen;
		protected HtmlTableRow trGruppeSCCHeizen6;
		protected HtmlTableRow trGruppeSCCHeizen7;
		protected Label lGruppeSCCHeizen2Seq;
		protected HtmlTableRow trGruppeSCCHeizen8;
		protected Label lErweiterungHeizen;
		protected TextBox txtErweiterungHeizen;
		protected Label lErweiterungHeizenSufix;
		protected HtmlTableRow trGruppeSCCHeizen9;
		protected Label lEinschaltverzoegerungHeizen;
		protected TextBox txtEinschaltverzoegerungHeizen;
		protected Label lEinschaltverzoegerungHeizenSufix;
		/// <summary>
		/// Three groups: ElHeizerExt, ElHeizerInt and ElHeizerAbkuehlung. The first two each hold
		/// an info label and a one-row check box, text box and Sufix trio.
		/// </summary>
		protected TabPanel t21;
		protected HtmlTable tbl21;
		protected HtmlTableRow trGruppeElHeizerExt1;
		protected Label lGruppeElHeizerExt;
		protected HtmlTableRow trGruppeElHeizerExt2;
		protected Label lElHeizerExtInfo;
		protected HtmlTableRow trGruppeElHeizerExt3;
		protected CheckBox cbPwrUpState;
		protected TextBox txtPwrUpState;
		protected Label lPwrUpStateSufix;
		protected HtmlTableRow trGruppeElHeizerExt4;
		protected HtmlTableRow trGruppeElHeizerInt1;
		protected Label lGruppeElHeizerInt;
		protected HtmlTableRow trGruppeElHeizerInt2;
		protected Label lElHeizerIntInfo;
		protected HtmlTableRow trGruppeElHeizerInt3;
		protected CheckBox cbElecHeatLimit;
		protected TextBox txtElecHeatLimit;
		protected Label lElecHeatLimitSufix;
		protected HtmlTableRow trGruppeElHeizerInt4;
		protected HtmlTableRow trGruppeElHeizerAbkuehlung1;
		protected Label lGruppeElHeizerAbkuehlung;
		protected HtmlTableRow trGruppeElHeizerAbkuehlung2;
		/// <summary>
		/// This group holds two CheckBoxes, cbElRegCoolingTime in row 2 and
		/// cbElRegCoolingRelToOutput in row 4. Each is followed in the next row by a label, text
		/// box and Sufix triple.
		/// </summary>
		protected CheckBox cbElRegCoolingTime;
		protected HtmlTableRow trGruppeElHeizerAbkuehlung3;
		protected Label lElRegCoolingTime;
		protected TextBox txtElRegCoolingTime;
		protected Label lElRegCoolingTimeSufix;
		protected HtmlTableRow trGruppeElHeizerAbkuehlung4;
		protected CheckBox cbElRegCoolingRelToOutput;
		protected HtmlTableRow trGruppeElHeizerAbkuehlung5;
		protected Label lElRegCoolingRunLevel;
		protected TextBox txtElRegCoolingRunLevel;
		protected Label lElRegCoolingRunLevelSufix;
		/// <summary>
		/// t6 repeats t5's layout through row 9, with Kuehlen in place of Heizen. It then adds the
		/// SCCKuehlenBetauung group with one DropDownList and the SCCKuehlenTrocknung group with
		/// one triple.
		/// </summary>
		protected TabPanel t6;
		protected HtmlTable tbl6;
		protected HtmlTableRow trGruppeSCCKuehlen1;
		protected Label lGruppeSCCKuehlen;
		protected HtmlTableRow trGruppeSCCKuehlen2;
		protected Label lRegelverhaltenKuehlen;
		protected DropDownList ddlRegelverhaltenKuehlen;
		protected HtmlTableRow trGruppeSCCKuehlen3;
		protected Label lProportionalbandKuehlen;
		protected TextBox txtProportionalbandKuehlen;
		protected Label lProportionalbandKuehlenSufix;
		protected HtmlTableRow trGruppeSCCKuehlen4;
		protected Label lNachlaufzeitKuehlen;
		protected TextBox txtNachlaufzeitKuehlen;
		protected Label lNachlaufzeitKuehlenSufix;
		protected HtmlTableRow trGruppeSCCKuehlen5;
		protected Button bStandardwerteKuehlen;
		protected HtmlTableRow trGruppeSCCKuehlen6;
		protected HtmlTableRow trGruppeSCCKuehlen7;
		protected Label lGruppeSCCKuehlen2Seq;
		protected HtmlTableRow trGruppeSCCKuehlen8;
		protected Label lErweiterungKuehlen;
		protected TextBox txtErweiterungKuehlen;
		protected Label lErweiterungKuehlenSufix;
		protected HtmlTableRow trGruppeSCCKuehlen9;
		protected Label lEinschaltverzoegerungKuehlen;
		protected TextBox txtEinschaltverzoegerungKuehlen;
		protected Label lEinschaltverzoegerungKuehlenSufix;
		protected HtmlTableRow trGruppeSCCKuehlen10;
		protected HtmlTableRow trGruppeSCCKuehlenBetauung1;
		protected Label lGruppeSCCKuehlenBetauung;
		protected HtmlTableRow trGruppeSCCKuehlenBetauung2;
		protected Label lSCCKuehlenBetauung;
		protected DropDownList ddlSCCKuehlenBetauung;
		protected HtmlTableRow trGruppeSCCKuehlenBetauung3;
		protected HtmlTableRow trGruppeSCCKuehlenTrocknung1;
		protected Label lGruppeSCCKuehlenTrocknung;
		protected HtmlTableRow trGruppeSCCKuehlenTrocknung2;
		protected Label lSCCKuehlenTrocknung;
		protected TextBox txtSCCKuehlenTrocknung;
		protected Label lSCCKuehlenTrocknungSufix;
		/// <summary>
		/// Row fields here are declared in the order 1, 10, 2, 11, then 3 to 9. Row 10 holds the
		/// info label and row 11 the second strategy list, so the number does not follow
		/// declaration order.
		/// </summary>
		protected TabPanel t12;
		protected HtmlTable tbl12;
		protected HtmlTableRow trGruppeLuefter1;
		protected Label lGruppeLuefter;
		protected HtmlTableRow trGruppeLuefter10;
		protected Label lLuefterInfo;
		protected HtmlTableRow trGruppeLuefter2;
		protected Label lLuefterAnsteuerungsstrategie;
		/// <summary>
		/// Two strategy lists exist, this one and ddlLuefterAnsteuerungsstrategie_NO_LOCK in row
		/// 11, each with its own label.
		/// </summary>
		protected DropDownList ddlLuefterAnsteuerungsstrategie;
		protected HtmlTableRow trGruppeLuefter11;
		protected Label lLuefterAnsteuerungsstrategie_NO_LOCK;
		protected DropDownList ddlLuefterAnsteuerungsstrategie_NO_LOCK;
		protected HtmlTableRow trGruppeLuefter3;
		protected Label lLuefterAnzahlStufen;
		protected DropDownList ddlLuefterAnzahlStufen;
		protected HtmlTableRow trGruppeLuefter4;
		protected Label lLuefterMindestlaufzeitStufe;
		protected TextBox txtLuefterMindestlaufzeitStufe;
		protected Label lLuefterMindestlaufzeitStufeSufix;
		protected HtmlTableRow trGruppeLuefter5;
		protected Label lLuefterHystereseStufe;
		protected TextBox txtLuefterHystereseStufe;
		protected Label lLuefterHystereseStufeSufix;
		protected HtmlTableRow trGruppeLuefter6;
		protected Label lLuefterHystereseStufeGrad;
		protected TextBox txtLuefterHystereseStufeGrad;
		protected Label lLuefterHystereseStufeGradSufix;
		protected HtmlTableRow trGruppeLuefter7;
		protected Label lLuefterStartwertStufe1;
		/// <summary>
		/// Of the three Startwert text boxes, only Stufe2 and Stufe3 are followed by a Button
		/// ending in Changed, declared before the Sufix label. Stufe1's Sufix label is named
		/// lLuefterStartwertStufeSufix1, with the number after Sufix.
		/// </summary>
		protected TextBox txtLuefterStartwertStufe1;
		protected Label lLuefterStartwertStufeSufix1;
		protected HtmlTableRow trGruppeLuefter8;
		protected Label lLuefterStartwertStufe2;
		protected TextBox txtLuefterStartwertStufe2;
		protected Button bLuefterStartwertStufe2Changed;
		protected Label lLuefterStartwertStufeSufix2;
		protected HtmlTableRow trGruppeLuefter9;
		protected Label lLuefterStartwertStufe3;
		protected TextBox txtLuefterStartwertStufe3;
		protected Button bLuefterStartwertStufe3Changed;
		protected Label lLuefterStartwertStufeSufix3;
		/// <summary>
		/// Rows 1 to 4 use the prefix Ausblastemperatur, while row 5 and its label, text box and
		/// Sufix use Assblastemperatur. Each name must equal its ID exactly, so neither spelling
		/// can be changed on one side only.
		/// </summary>
		protected TabPanel t19;
		protected HtmlTable tbl19;
		protected HtmlTableRow trGruppeAusblastemperatur1;
		protected Label lGruppeAusblastemperatur;
		protected HtmlTableRow trGruppeAusblastemperatur2;
		protected Label lAusblastemperaturInfo;
		protected HtmlTableRow trGruppeAusblastemperatur3;
		protected Label lAusblastemperaturHeizen;
		protected TextBox txtAusblastemperaturHeizen;
		protected Label lAusblastemperaturHeizenSufix;
		protected HtmlTableRow trGruppeAusblastemperatur4;
		protected Label lAusblastemperaturKuehlen;
		protected TextBox txtAusblastemperaturKuehlen;
		protected Label lAusblastemperaturKuehlenSufix;
		protected HtmlTableRow trGruppeAssblastemperatur5;
		protected Label lAssblastemperaturProportionalband;
		protected TextBox txtAssblastemperaturProportionalband;
		protected Label lAssblastemperaturProportionalbandSufix;
		/// <summary>
		/// Nine graphics labels: three single ones, then a set ending in K and a set ending in H.
		/// Each set has a bare letter label, a Proportionalband label and a Startwert label.
		/// </summary>
		protected Label lGraphics_SCC_AusblastemperaturKuehlen;
		protected Label lGraphics_SCC_AusblastemperaturStellwert;
		protected Label lGraphics_SCC_AusblastemperaturHeizen;
		protected Label lGraphics_SCC_AusblastemperaturK;
		protected Label lGraphics_SCC_AusblastemperaturProportionalbandK;
		protected Label lGraphics_SCC_AusblastemperaturStartwertK;
		protected Label lGraphics_SCC_AusblastemperaturH;
		protected Label lGraphics_SCC_AusblastemperaturProportionalbandH;
		protected Label lGraphics_SCC_AusblastemperaturStartwertH;
		/// <summary>
		/// Three groups: Frischluftanforderung with the AbschaltenNach triple,
		/// AussenluftklappeFanOnAirSupply with an info label and a triple, and
		/// AussenluftklappeEconParams with an info label and a graphics row.
		/// </summary>
		protected TabPanel t4;
		protected HtmlTable tbl4;
		protected HtmlTableRow trGruppeNutzerverhaltenFrischluftanforderung1;
		protected Label lGruppeNutzerverhaltenFrischluftanforderung;
		protected HtmlTableRow trGruppeNutzerverhaltenFrischluftanforderung2;
		protected Label lNutzerverhaltenAbschaltenNach;
		protected TextBox txtNutzerverhaltenAbschaltenNach;
		protected Label lNutzerverhaltenAbschaltenNachSufix;
		protected HtmlTableRow trGruppeNutzerverhaltenFrischluftanforderung3;
		protected HtmlTableRow trGruppeAussenluftklappeFanOnAirSupply1;
		protected Label lGruppeAussenluftklappeFanOnAirSupply;
		protected HtmlTableRow trGruppeAussenluftklappeFanOnAirSupply2;
		protected Label lAussenluftklappeFanOnAirSupplyInfo;
		protected HtmlTableRow trGruppeAussenluftklappeFanOnAirSupply3;
		protected Label lFanOnAirSupply;
		protected TextBox txtFanOnAirSupply;
		protected Label lFanOnAirSupplySufix;
		protected HtmlTableRow trGruppeAussenluftklappeFanOnAirSupply4;
		protected HtmlTableRow trGruppeAussenluftklappeEconParams1;
		protected Label lGruppeAussenluftklappeEconParams;
		protected HtmlTableRow trGruppeAussenluftklappeEconParams2;
		protected Label lAussenluftklappeEconParamsInfo;
		protected HtmlTableRow trGruppeAussenluftklappeEconParams3;
		protected HtmlTableRow trGruppeAussenluftklappeEconParams4;
		/// <summary>
		/// Six graphics labels are followed by txtEconSetpt and txtEconMin, neither of which has a
		/// Button or Sufix label.
		/// </summary>
		protected Label lGraphics_SCC_EconKlappenposition;
		protected Label lGraphics_SCC_EconSFrost;
		protected Label lGraphics_SCC_EconKomfortsollwert;
		protected Label lGraphics_SCC_EconAussentemperatur;
		protected Label lGraphics_SCC_EconSetpt;
		protected Label lGraphics_SCC_EconMin;
		protected TextBox txtEconSetpt;
		protected TextBox txtEconMin;
		/// <summary>
		/// ddlAirQualMode sits in row 2 and the info label in row 9. Rows 3, 7, 4, 5 and 6 then
		/// hold the IaqSetpoint, ProportionalGain, VMin, VMax and Delay triples, and row 8 declares
		/// no control.
		/// </summary>
		protected TabPanel t11;
		protected HtmlTable tbl11;
		protected HtmlTableRow trGruppeLuftqualitaet1;
		protected Label lGruppeLuftqualitaet;
		protected HtmlTableRow trGruppeLuftqualitaet2;
		protected Label lAirQualMode;
		protected DropDownList ddlAirQualMode;
		protected HtmlTableRow trGruppeLuftqualitaet9;
		protected Label lLuftqualitaetInfo;
		protected HtmlTableRow trGruppeLuftqualitaet3;
		protected Label lIaqSetpoint;
		protected TextBox txtIaqSetpoint;
		protected Label lIaqSetpointSufix;
		protected HtmlTableRow trGruppeLuftqualitaet7;
		protected Label lAirQualParams2ProportionalGain;
		protected TextBox txtAirQualParams2ProportionalGain;
		protected Label lAirQualParams2ProportionalGainSufix;
		protected HtmlTableRow trGruppeLuftqualitaet4;
		protected Label lAirQualParams2VMin;
		protected TextBox txtAirQualParams2VMin;
		/// <summary>
		/// VMin and VMax are the only triples here with a Button. It is declared between the text
		/// box and the Sufix label, as in the fan Startwert rows.
		/// </summary>
		protected Button bAirQualParams2VMinChanged;
		protected Label lAirQualParams2VMinSufix;
		protected HtmlTableRow trGruppeLuftqualitaet5;
		protected Label lAirQualParams2VMax;
		protected TextBox txtAirQualParams2VMax;
		protected Button bAirQualParams2VMaxChanged;
		protected Label lAirQualParams2VMaxSufix;
		protected HtmlTableRow trGruppeLuftqualitaet6;
		protected Label lAirQualDelay;
		protected TextBox txtAirQualDelay;
		protected Label lAirQualDelaySufix;
		protected HtmlTableRow trGruppeLuftqualitaet8;
		/// <summary>
		/// The IAQ heartbeat group uses the same one-row check box, text box and Sufix layout as
		/// the heartbeat groups in t13 and t15.
		/// </summary>
		protected HtmlTableRow trGruppeHeartbeatNviScSpaceIAQ1;
		protected Label lGruppeHeartbeatNviScSpaceIAQ;
		protected HtmlTableRow trGruppeHeartbeatNviScSpaceIAQ2;
		protected Label lHeartbeatNviScSpaceIAQInfo;
		protected HtmlTableRow trGruppeHeartbeatNviScSpaceIAQ3;
		protected CheckBox cbHeartbeatNviScSpaceIAQ;
		protected TextBox txtHeartbeatNviScSpaceIAQ;
		protected Label lHeartbeatNviScSpaceIAQSufix;
		/// <summary>
		/// Row 1 holds ddlNachtkuehlungModus and row 2 the Temperaturdifferenz triple. Rows 2_1 and
		/// 2_2 hold an info label and the FanOnNightPurge triple, and row 3 another info label.
		/// </summary>
		protected TabPanel t8;
		protected HtmlTable tbl8;
		protected Label lGruppeNachtkuehlung;
		protected HtmlTableRow trGruppeNachtkuehlung1;
		protected Label lNachtkuehlungModus;
		protected DropDownList ddlNachtkuehlungModus;
		protected HtmlTableRow trGruppeNachtkuehlung2;
		protected Label lNachtkuehlungTemperaturdifferenz;
		protected TextBox txtNachtkuehlungTemperaturdifferenz;
		protected Label lNachtkuehlungTemperaturdifferenzSufix;
		protected HtmlTableRow trGruppeNachtkuehlung2_1;
		protected Label lNachtkuehlungFanOnNightPurgeInfo;
		protected HtmlTableRow trGruppeNachtkuehlung2_2;
		protected Label lNachtkuehlungFanOnNightPurge;
		protected TextBox txtNachtkuehlungFanOnNightPurge;
		protected Label lNachtkuehlungFanOnNightPurgeSufix;
		protected HtmlTableRow trGruppeNachtkuehlung3;
		protected Label lNachtkuehlungInfo;
		protected HtmlTableRow trGruppeNachtkuehlung4;
		protected HtmlTableRow trGruppeNachtkuehlung5;
		protected Label lNachtkuehlungAktivierung;
		/// <summary>
		/// Aktivierung and Deaktivierung each put a DropDownList in one row and the value triple in
		/// the next: rows 5 and 6, and rows 7 and 8.
		/// </summary>
		protected DropDownList ddlNachtkuehlungAktivierung;
		protected HtmlTableRow trGruppeNachtkuehlung6;
		protected Label lNachtkuehlungWertAktivierung;
		protected TextBox txtNachtkuehlungWertAktivierung;
		protected Label lNachtkuehlungWertAktivierungSufix;
		protected HtmlTableRow trGruppeNachtkuehlung7;
		protected Label lNachtkuehlungDeaktivierung;
		protected DropDownList ddlNachtkuehlungDeaktivierung;
		protected HtmlTableRow trGruppeNachtkuehlung8;
		protected Label lNachtkuehlungWertDeaktivierung;
		protected TextBox txtNachtkuehlungWertDeaktivierung;
		protected Label lNachtkuehlungWertDeaktivierungSufix;
		/// <summary>
		/// Send-interval names end in 2 in t16 and in 1 in t17, so the two tabs hold separate sets
		/// of controls with the same roles.
		/// </summary>
		protected TabPanel t16;
		protected HtmlTable tbl16;
		protected HtmlTableRow trGruppeNVSendeintervall21;
		protected Label lGruppeNVSendeintervall2;
		protected HtmlTableRow trGruppeNVSendeintervall22;
		/// <summary>
		/// This HtmlGenericControl gives server access to a plain element, as do
		/// divNVSendeintervallFuer1 and divInfoNvoScTermLoad in t17.
		/// </summary>
		protected HtmlGenericControl divNVSendeintervallFuer2;
		protected HtmlTableRow trGruppeNVSendeintervall23;
		protected CheckBox cbNVSendenNach2;
		protected TextBox txtNVSendenNach2;
		protected Label lNVSendenNachSufix2;
		protected HtmlTableRow trGruppeNVSendeintervall24;
		/// <summary>
		/// The Wertaenderung group is a single label, text box and Sufix triple.
		/// </summary>
		protected HtmlTableRow trGruppeWertaenderung1;
		protected Label lGruppeWertaenderung;
		protected HtmlTableRow trGruppeWertaenderung2;
		protected Label lWertaenderung;
		protected TextBox txtWertaenderung;
		protected Label lWertaenderungSufix;
		protected HtmlTableRow trGruppeWertaenderung3;
		protected HtmlTableRow trGruppeStellwertausgaenge1;
		protected Label lGruppeStellwertausgaenge;
		protected HtmlTableRow trGruppeStellwertausgaenge2;
		/// <summary>
		/// Two header labels, Verwendung and NVTyp, come before rows 3 to 10. Each of those eight
		/// rows pairs a label with two DropDownLists, one ending in CV and one in Type. The rows
		/// are HeatOutput, SecHeatOut, AuxHeatOut, CoolOutput, SecCoolOut, AuxCoolOut, FanSpeed and
		/// Damper.
		/// </summary>
		protected Label lStellwertausgaengeVerwendung;
		protected Label lStellwertausgaengeNVTyp;
		protected HtmlTableRow trGruppeStellwertausgaenge3;
		protected Label lNvoScHeatOutput;
		protected DropDownList ddlNvoScHeatOutputCV;
		protected DropDownList ddlNvoScHeatOutputType;
		protected HtmlTableRow trGruppeStellwertausgaenge4;
		protected Label lNvoScSecHeatOut;
		protected DropDownList ddlNvoScSecHeatOutCV;
		protected DropDownList ddlNvoScSecHeatOutType;
		protected HtmlTableRow trGruppeStellwertausgaenge5;
		protected Label lNvoScAuxHeatOut;
		protected DropDownList ddlNvoScAuxHeatOutCV;
		protected DropDownList ddlNvoScAuxHeatOutType;
		protected HtmlTableRow trGruppeStellwertausgaenge6;
		protected Label lNvoScCoolOutput;
		protected DropDownList ddlNvoScCoolOutputCV;
		protected DropDownList ddlNvoScCoolOutputType;
		protected HtmlTableRow trGruppeStellwertausgaenge7;
		protected Label lNvoScSecCoolOut;
		protected DropDownList ddlNvoScSecCoolOutCV;
		protected DropDownList ddlNvoScSecCoolOutType;
		protected HtmlTableRow trGruppeStellwertausgaenge8;
		protected Label lNvoScAuxCoolOut;
		protected DropDownList ddlNvoScAuxCoolOutCV;
		protected DropDownList ddlNvoScAuxCoolOutType;
		protected HtmlTableRow trGruppeStellwertausgaenge9;
		protected Label lNvoScFanSpeed;
		protected DropDownList ddlNvoScFanSpeedCV;
		protected DropDownList ddlNvoScFanSpeedType;
		protected HtmlTableRow trGruppeStellwertausgaenge10;
		protected Label lNvoScDamper;
		protected DropDownList ddlNvoScDamperCV;
		protected DropDownList ddlNvoScDamperType;
		protected TabPanel t17;
		protected HtmlTable tbl17;
		/// <summary>
		/// t17 starts with the send-interval group numbered 1, then the NvoScTermLoad group. In
		/// that group, row 1 is declared before the title row 2, and rows 4 and 5 hold the Heating
		/// and Cooling DropDownLists.
		/// </summary>
		protected HtmlTableRow trGruppeNVSendeintervall11;
		protected Label lGruppeNVSendeintervall1;
		protected HtmlTableRow trGruppeNVSendeintervall12;
		protected HtmlGenericControl divNVSendeintervallFuer1;
		protected HtmlTableRow trGruppeNVSendeintervall13;
		protected CheckBox cbNVSendenNach1;
		protected TextBox txtNVSendenNach1;
		protected Label lNVSendenNachSufix1;
		protected HtmlTableRow trGruppeNvoScTermLoad1;
		protected HtmlTableRow trGruppeNvoScTermLoad2;
		protected Label lGruppeNvoScTermLoad;
		protected HtmlTableRow trGruppeNvoScTermLoad3;
		protected HtmlGenericControl divInfoNvoScTermLoad;
		protected HtmlTableRow trGruppeNvoScTermLoad4;
		protected Label lNvoScTermLoadHeating;
		protected DropDownList ddlNvoScTermLoadHeating;
		protected HtmlTableRow trGruppeNvoScTermLoad5;
		protected Label lNvoScTermLoadCooling;
		protected DropDownList ddlNvoScTermLoadCooling;
		/// <summary>
		/// The last panel holds only the Protocol user control and, like tValteVelFunction, has no
		/// HtmlTable field.
		/// </summary>
		protected TabPanel tProtocol;
		protected Protocol ucProtocol;
	}
}
