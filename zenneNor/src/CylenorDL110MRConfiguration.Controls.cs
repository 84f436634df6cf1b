/*
 * Holds the server controls of the CylenorDL110MRConfiguration user control as fields, grouped
 * under the tab panel each run follows: a StateBar, a TabContainer, tab panels t2 to t8 with
 * sub-panels t7_1 to t7_3, and tProtocol. Each group is a run of HtmlTableRow, Label and input
 * fields, sometimes with a user-control field. The WallModule and Multisensor groups come in two
 * parallel sets, the second marked by a B suffix. The fields carry no logic: ASP.NET assigns them
 * from the control tree, and the class's code reads and sets control state through them.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;



using System.Drawing;
using System.Drawing.Design;
using System.Web.UI.Design;



using AjaxControlToolkit;


namespace zenneNor
{
    public partial class CylenorDL110MRConfiguration : UserControl
    {

        #region Private
        /// <summary>
        /// Being private, this field cannot be reached from the class ASP.NET generates from
        /// markup, so it holds only what this class's own code assigns. It starts as null.
        /// </summary>
        private TabPanel _activeTab;
        #endregion

        #region Controls
        /// <summary>
        /// Each protected field here is assigned by ASP.NET to the control whose ID equals the
        /// field name exactly, underscores included. A field with no such control stays null, so
        /// renaming an ID on one side only breaks the link without an error until the field is
        /// used.
        /// </summary>
        protected HtmlGenericControl mainBodyContent;
        protected StateBar ucStateBar;
        /// <summary>
        /// This AjaxControlToolkit container renders its TabPanel children as tabs. The on-screen
        /// tab order follows the control tree, not the order of the TabPanel fields here, where t8
        /// sits between t4 and t5 and t6 comes after t7_3.
        /// </summary>
        protected TabContainer tcMain;

        /// <summary>
        /// Apart from t2, tbl2AB and trGruppeWallModuleType5, every control field in this panel has
        /// a twin with a B suffix: for example, ddlWallModuleType pairs with ddlWallModuleTypeB.
        /// Nothing in the types links a control to its twin, so adding or renaming one without the
        /// other leaves the two sets out of step.
        /// </summary>
        protected TabPanel t2;
        protected HtmlTable tbl2AB;
        /// <summary>
        /// Rows are exposed as HtmlTableRow so that a whole row, label and input together, can be
        /// switched through Visible. An HtmlControl with Visible set to false renders nothing,
        /// children included.
        /// </summary>
        protected HtmlTableRow trGruppeWallModuleType1;
        protected Label lGruppeWallModuleType;
        protected HtmlTableRow trGruppeWallModuleType2;
        protected Label lWallModuleType;
        protected DropDownList ddlWallModuleType;
        protected HtmlTableRow trGruppeWallModuleType3;
        protected HtmlTableRow trGruppeWallModuleType4;
        /// <summary>
        /// A Panel renders as a div, and these panels can be named by ID from the
        /// CollapsiblePanelExtender declared further down.
        /// </summary>
        protected Panel pnlWallModule;
        protected Label lWallModule;
        /// <summary>
        /// This type is fully qualified because System.Drawing is imported too and also defines
        /// Image. An unqualified Image would be ambiguous and would not compile.
        /// </summary>
        protected System.Web.UI.WebControls.Image imgWallModule;
        protected Panel pnlTargetWallModule;
        protected HtmlTable tbl2;
        protected HtmlTableRow trWallModuleInfo;
        protected Label lWallModuleInfo;
        protected HtmlTableRow trGruppeDisplaySymbole1;
        protected Label lGruppeDisplaySymbole;
        protected HtmlTableRow trGruppeDisplaySymbole2;
        /// <summary>
        /// CheckBox.Checked reflects the posted state. A browser sends nothing for an unchecked
        /// box, and the CheckBox treats that absence on postback as false.
        /// </summary>
        protected CheckBox cbDisplayConfig_Show_Energyholdoff;
        protected HtmlTableRow trGruppeDisplaySymbole3;
        protected CheckBox cbDisplayConfig_Show_Dewpoint;
        protected HtmlTableRow trGruppeDisplaySymbole4;
        protected CheckBox cbDisplayConfig_Show_Occ;
        protected HtmlTableRow trGruppeDisplaySymbole5;
        protected CheckBox cbDisplayConfig_Show_Heatcool;
        protected HtmlTableRow trGruppeDisplaySymbole6;
        protected CheckBox cbDisplayConfig_Show_Fan;
        protected HtmlTableRow trGruppeDisplaySymbole7;
        protected CheckBox cbDisplayConfig_Show_Alarm;
        protected HtmlTableRow trGruppeDisplaySymbole8;
        protected HtmlTableRow trGruppeMittlereDisplayZeile1;
        protected Label lGruppeMittlereDisplayZeile;
        protected HtmlTableRow trGruppeMittlereDisplayZeile2;
        protected Label lMittlereDisplayZeile;
        protected DropDownList ddlMittlereDisplayZeile;
        protected HtmlTableRow trGruppeMittlereDisplayZeile3;
        protected HtmlTableRow trGruppeDisplayFormats1;
        protected Label lGruppeDisplayFormats;
        protected HtmlTableRow trGruppeDisplayFormats2;
        protected Label lDisplayMasseinheit;
        protected DropDownList ddlDisplayMasseinheit;
        protected HtmlTableRow trGruppeDisplayFormats3;
        protected Label lDisplayAufloesung;
        protected DropDownList ddlDisplayAufloesung;
        protected HtmlTableRow trGruppeDisplayFormats4;
        protected Label lDisplaySollwertanzeige;
        protected DropDownList ddlDisplaySollwertanzeige;
        protected HtmlTableRow trGruppeDisplayFormats5;
        protected HtmlTableRow trGruppeDisplayMenus1;
        protected Label lDisplayMenus;
        protected HtmlTableRow trGruppeDisplayMenus2;
        protected CheckBox cbMenuBaseConfig_Show_Stpt;
        protected HtmlTableRow trGruppeDisplayMenus3;
        protected CheckBox cbMenuBaseConfig_Show_Fan;
        /// <summary>
        /// CollapsiblePanelExtender adds client-side collapse and expand behaviour to the panel
        /// named in its TargetControlID. Because it refers to controls by ID string, renaming a
        /// Panel also means updating the extender's ID properties wherever they are set.
        /// </summary>
        protected CollapsiblePanelExtender cpeWallModule;
        protected HtmlTableRow trGruppeWallModuleType5;
        protected HtmlTableRow trGruppeWallModuleType1B;
        protected Label lGruppeWallModuleTypeB;
        protected HtmlTableRow trGruppeWallModuleType2B;
        protected Label lWallModuleTypeB;
        protected DropDownList ddlWallModuleTypeB;
        protected HtmlTableRow trGruppeWallModuleType3B;
        protected HtmlTableRow trGruppeWallModuleType4B;
        protected Panel pnlWallModuleB;
        protected Label lWallModuleB;
        protected System.Web.UI.WebControls.Image imgWallModuleB;
        protected Panel pnlTargetWallModuleB;
        protected HtmlTable tbl2B;
        protected HtmlTableRow trWallModuleInfoB;
        protected Label lWallModuleInfoB;
        protected HtmlTableRow trGruppeDisplaySymbole1B;
        protected Label lGruppeDisplaySymboleB;
        protected HtmlTableRow trGruppeDisplaySymbole2B;
        protected CheckBox cbDisplayConfig_Show_EnergyholdoffB;
        protected HtmlTableRow trGruppeDisplaySymbole3B;
        protected CheckBox cbDisplayConfig_Show_DewpointB;
        protected HtmlTableRow trGruppeDisplaySymbole4B;
        protected CheckBox cbDisplayConfig_Show_OccB;
        protected HtmlTableRow trGruppeDisplaySymbole5B;
        protected CheckBox cbDisplayConfig_Show_HeatcoolB;
        protected HtmlTableRow trGruppeDisplaySymbole6B;
        protected CheckBox cbDisplayConfig_Show_FanB;
        protected HtmlTableRow trGruppeDisplaySymbole7B;
        protected CheckBox cbDisplayConfig_Show_AlarmB;
        protected HtmlTableRow trGruppeDisplaySymbole8B;
        protected HtmlTableRow trGruppeMittlereDisplayZeile1B;
        protected Label lGruppeMittlereDisplayZeileB;
        protected HtmlTableRow trGruppeMittlereDisplayZeile2B;
        protected Label lMittlereDisplayZeileB;
        protected DropDownList ddlMittlereDisplayZeileB;
        protected HtmlTableRow trGruppeMittlereDisplayZeile3B;
        protected HtmlTableRow trGruppeDisplayFormats1B;
        protected Label lGruppeDisplayFormatsB;
        protected HtmlTableRow trGruppeDisplayFormats2B;
        protected Label lDisplayMasseinheitB;
        protected DropDownList ddlDisplayMasseinheitB;
        protected HtmlTableRow trGruppeDisplayFormats3B;
        protected Label lDisplayAufloesungB;
        protected DropDownList ddlDisplayAufloesungB;
        protected HtmlTableRow trGruppeDisplayFormats4B;
        protected Label lDisplaySollwertanzeigeB;
        protected DropDownList ddlDisplaySollwertanzeigeB;
        protected HtmlTableRow trGruppeDisplayFormats5B;
        protected HtmlTableRow trGruppeDisplayMenus1B;
        protected Label lDisplayMenusB;
        protected HtmlTableRow trGruppeDisplayMenus2B;
        protected CheckBox cbMenuBaseConfig_Show_StptB;
        protected HtmlTableRow trGruppeDisplayMenus3B;
        protected CheckBox cbMenuBaseConfig_Show_FanB;
        protected CollapsiblePanelExtender cpeWallModuleB;

        /// <summary>
        /// This panel repeats the two-set layout of t2. tbl3AB and trGruppeMultisensorType5 are
        /// single, and every other control field pairs with a B-suffixed one.
        /// </summary>
        protected TabPanel t3;
        protected HtmlTable tbl3AB;
        protected HtmlTableRow trGruppeMultisensorType1;
        protected Label lGruppeMultisensorType;
        protected HtmlTableRow trGruppeMultisensorType2;
        protected Label lMultisensorType;
        protected DropDownList ddlMultisensorType;
        protected HtmlTableRow trGruppeMultisensorType3;
        protected HtmlTableRow trGruppeMultisensorType4;
        protected Panel pnlMultisensor;
        protected Label lMultisensor;
        /// <summary>
        /// This type is qualified for the same reason as imgWallModule.
        /// </summary>
        protected System.Web.UI.WebControls.Image imgMultisensor;
        protected Panel pnlTargetMultisensor;
        protected HtmlTable tbl3;
        protected HtmlTableRow trGruppeMultisensorPraesenzmelder1;
        protected Label lGruppeMultisensorPraesenzmelder;
        protected HtmlTableRow trGruppeMultisensorPraesenzmelder2;
        protected Label lMultisensorLedUse;
        protected DropDownList ddlMultisensorLedUse;
        protected HtmlTableRow trGruppeMultisensorPraesenzmelder3;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit1;
        protected Label lGruppeMultisensorEmpfindlichkeit;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit2;
        protected Label lMultisensorPirThresholdFilter;
        protected DropDownList ddlMultisensorPirThresholdFilter;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit3;
        protected Label lMultisensorPirThreshold;
        protected DropDownList ddlMultisensorPirThreshold;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit4;
        protected Label lMultisensorPirTreatment;
        protected DropDownList ddlMultisensorPirTreatment;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit5;
        /// <summary>
        /// The IR group has row fields 1 and 2 only, so unlike the groups above there is no
        /// trailing row field such as trGruppeMultisensorIR3 to toggle.
        /// </summary>
        protected HtmlTableRow trGruppeMultisensorIR1;
        protected Label lGruppeMultisensorIR;
        protected HtmlTableRow trGruppeMultisensorIR2;
        protected Label lMultisensorIRCode;
        protected DropDownList ddlMultisensorIRCode;
        protected CollapsiblePanelExtender cpeMultisensor;
        protected HtmlTableRow trGruppeMultisensorType5;
        protected HtmlTableRow trGruppeMultisensorType1B;
        protected Label lGruppeMultisensorTypeB;
        protected HtmlTableRow trGruppeMultisensorType2B;
        protected Label lMultisensorTypeB;
        protected DropDownList ddlMultisensorTypeB;
        protected HtmlTableRow trGruppeMultisensorType3B;
        protected HtmlTableRow trGruppeMultisensorType4B;
        protected Panel pnlMultisensorB;
        protected Label lMultisensorB;
        protected System.Web.UI.WebControls.Image imgMultisensorB;
        protected Panel pnlTargetMultisensorB;
        protected HtmlTable tbl3B;
        protected HtmlTableRow trGruppeMultisensorPraesenzmelder1B;
        protected Label lGruppeMultisensorPraesenzmelderB;
        protected HtmlTableRow trGruppeMultisensorPraesenzmelder2B;
        protected Label lMultisensorLedUseB;
        protected DropDownList ddlMultisensorLedUseB;
        protected HtmlTableRow trGruppeMultisensorPraesenzmelder3B;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit1B;
        protected Label lGruppeMultisensorEmpfindlichkeitB;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit2B;
        protected Label lMultisensorPirThresholdFilterB;
        protected DropDownList ddlMultisensorPirThresholdFilterB;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit3B;
        protected Label lMultisensorPirThresholdB;
        protected DropDownList ddlMultisensorPirThresholdB;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit4B;
        protected Label lMultisensorPirTreatmentB;
        protected DropDownList ddlMultisensorPirTreatmentB;
        protected HtmlTableRow trGruppeMultisensorEmpfindlichkeit5B;
        protected HtmlTableRow trGruppeMultisensorIR1B;
        protected Label lGruppeMultisensorIRB;
        protected HtmlTableRow trGruppeMultisensorIR2B;
        protected Label lMultisensorIRCodeB;
        protected DropDownList ddlMultisensorIRCodeB;
        protected CollapsiblePanelExtender cpeMultisensorB;

        /// <summary>
        /// Tab t4 has a single set of controls with no B twins. Each value row declares a TextBox,
        /// a Button and a suffix Label after its caption Label.
        /// </summary>
        protected TabPanel t4;
        protected HtmlTable tbl4;
        protected HtmlTableRow trGruppeAnalogInput1;
        protected Label lGruppeAnalogInput;
        protected HtmlTableRow trGruppeAnalogInput2;
        protected Label lAnalogInputType;
        protected DropDownList ddlAnalogInputType;
        protected HtmlTableRow trGruppeAnalogInput3;
        protected Label lAnalogInputRange;
        protected DropDownList ddlAnalogInputRange;
        protected HtmlTableRow trGruppeAnalogInput4;
        protected Label lAnalogInputMinValue;
        /// <summary>
        /// TextBox.Text is an arbitrary string that may be blank or non-numeric. Any numeric use
        /// therefore needs parsing that tolerates such input, plus whatever range check the value
        /// needs.
        /// </summary>
        protected TextBox txtAnalogInputMinValue;
        /// <summary>
        /// Clicking this Button posts the form back and raises its Click event. The TextBox's
        /// current Text travels in the same post.
        /// </summary>
        protected Button bAnalogInputMinValueChanged;
        protected Label lAnalogInputMinValueSufix;
        protected HtmlTableRow trGruppeAnalogInput5;
        protected Label lAnalogInputMaxValue;
        protected TextBox txtAnalogInputMaxValue;
        protected Button bAnalogInputMaxValueChanged;
        protected Label lAnalogInputMaxValueSufix;

        /// <summary>
        /// Two TempSensType groups share tbl8. The digit on the row fields runs 1 to 5 across both
        /// groups, while the digit on the label and drop-down fields names the group. For example,
        /// lTempSensType2 and ddlTempSensType2 are declared after trGruppeTempSensType5, not after
        /// a row numbered 2.
        /// </summary>
        protected TabPanel t8;
        protected HtmlTable tbl8;
        protected HtmlTableRow trGruppeTempSensType1;
        protected Label lGruppeTempSensType1;
        protected HtmlTableRow trGruppeTempSensType2;
        protected Label lTempSensType1;
        protected DropDownList ddlTempSensType1;
        protected HtmlTableRow trGruppeTempSensType3;
        protected HtmlTableRow trGruppeTempSensType4;
        protected Label lGruppeTempSensType2;
        protected HtmlTableRow trGruppeTempSensType5;
        protected Label lTempSensType2;
        protected DropDownList ddlTempSensType2;

        /// <summary>
        /// Four BinaryInput groups share tbl5, with row digits running 1 to 11 in steps of three
        /// per group. Group n's caption label follows row 3n-2 and its type drop-down follows row
        /// 3n-1. For group 3 that is rows 7 and 8. Group 4 ends at row 11 with no third row.
        /// </summary>
        protected TabPanel t5;
        protected HtmlTable tbl5;
        protected HtmlTableRow trGruppeBinaryInput1;
        protected Label lGruppeBinaryInput1;
        protected HtmlTableRow trGruppeBinaryInput2;
        protected Label lBinaryInputType1;
        protected DropDownList ddlBinaryInputType1;
        protected HtmlTableRow trGruppeBinaryInput3;
        protected HtmlTableRow trGruppeBinaryInput4;
        protected Label lGruppeBinaryInput2;
        protected HtmlTableRow trGruppeBinaryInput5;
        protected Label lBinaryInputType2;
        protected DropDownList ddlBinaryInputType2;
        protected HtmlTableRow trGruppeBinaryInput6;
        protected HtmlTableRow trGruppeBinaryInput7;
        protected Label lGruppeBinaryInput3;
        protected HtmlTableRow trGruppeBinaryInput8;
        protected Label lBinaryInputType3;
        protected DropDownList ddlBinaryInputType3;
        protected HtmlTableRow trGruppeBinaryInput9;
        protected HtmlTableRow trGruppeBinaryInput10;
        protected Label lGruppeBinaryInput4;
        protected HtmlTableRow trGruppeBinaryInput11;
        protected Label lBinaryInputType4;
        protected DropDownList ddlBinaryInputType4;

        /// <summary>
        /// Outputs 0 to 7 are spread over t7 (0), t7_1 (1 to 3), t7_2 (4 and 5) and t7_3 (6 and 7).
        /// Row fields put the output digit first and a row digit second, so trGruppeHvacOutConfig52
        /// belongs to output 5.
        /// </summary>
        protected TabPanel t7;
        protected HtmlTable tbl7;
        protected HtmlTableRow trGruppeHvacOutConfig01;
        protected Label lGruppeHvacOutConfig01;
        protected HtmlTableRow trGruppeHvacOutConfig02;
        protected Label lHvacOutConfig0;
        protected DropDownList ddlHvacOutConfig0;
        protected HtmlTableRow trGruppeHvacOutConfig03;
        protected HtmlTableRow trGruppeHvacOutConfig04;
        /// <summary>
        /// Six fields use Hvac2P: ucHvac2PK1, ucHvac2PF1 to ucHvac2PF3, ucHvac2PY1 and ucHvac2PY2.
        /// A change to that control type affects all of them. Output 0's control carries the suffix
        /// K1 rather than a digit matching the output.
        /// </summary>
        protected Hvac2P ucHvac2PK1;

        /// <summary>
        /// Outputs 1, 2 and 3 each declare an Hvac2P field after row 4 of their group and an
        /// HvacFan field after row 6. The F digit in the field name equals the output digit, for
        /// example ucHvacFanF2 for output 2.
        /// </summary>
        protected TabPanel t7_1;
        protected HtmlTable tbl7_1;
        protected HtmlTableRow trGruppeHvacOutConfig11;
        protected Label lGruppeHvacOutConfig11;
        protected HtmlTableRow trGruppeHvacOutConfig12;
        protected Label lHvacOutConfig1;
        protected DropDownList ddlHvacOutConfig1;
        protected HtmlTableRow trGruppeHvacOutConfig13;
        protected HtmlTableRow trGruppeHvacOutConfig14;
        protected Hvac2P ucHvac2PF1;
        protected HtmlTableRow trGruppeHvacOutConfig15;
        protected HtmlTableRow trGruppeHvacOutConfig16;
        /// <summary>
        /// HvacFan is used by exactly three fields, ucHvacFanF1 to ucHvacFanF3, all in t7_1.
        /// </summary>
        protected HvacFan ucHvacFanF1;
        protected HtmlTableRow trGruppeHvacOutConfig17;
        protected HtmlTableRow trGruppeHvacOutConfig21;
        protected Label lGruppeHvacOutConfig21;
        protected HtmlTableRow trGruppeHvacOutConfig22;
        protected Label lHvacOutConfig2;
        protected DropDownList ddlHvacOutConfig2;
        protected HtmlTableRow trGruppeHvacOutConfig23;
        protected HtmlTableRow trGruppeHvacOutConfig24;
        protected Hvac2P ucHvac2PF2;
        protected HtmlTableRow trGruppeHvacOutConfig25;
        protected HtmlTableRow trGruppeHvacOutConfig26;
        protected HvacFan ucHvacFanF2;
        protected HtmlTableRow trGruppeHvacOutConfig27;
        protected HtmlTableRow trGruppeHvacOutConfig31;
        protected Label lGruppeHvacOutConfig31;
        protected HtmlTableRow trGruppeHvacOutConfig32;
        protected Label lHvacOutConfig3;
        protected DropDownList ddlHvacOutConfig3;
        protected HtmlTableRow trGruppeHvacOutConfig33;
        protected HtmlTableRow trGruppeHvacOutConfig34;
        protected Hvac2P ucHvac2PF3;
        protected HtmlTableRow trGruppeHvacOutConfig35;
        protected HtmlTableRow trGruppeHvacOutConfig36;
        protected HvacFan ucHvacFanF3;

        /// <summary>
        /// Here the Y digit does not match the output digit: output 4 uses Y1 and output 5 uses Y2.
        /// Output 4 declares both an Hvac2P and an Hvac3P field, while output 5 has only Hvac2P.
        /// </summary>
        protected TabPanel t7_2;
        protected HtmlTable tbl7_2;
        protected HtmlTableRow trGruppeHvacOutConfig41;
        protected Label lGruppeHvacOutConfig41;
        protected HtmlTableRow trGruppeHvacOutConfig42;
        protected Label lHvacOutConfig4;
        protected DropDownList ddlHvacOutConfig4;
        protected HtmlTableRow trGruppeHvacOutConfig43;
        protected HtmlTableRow trGruppeHvacOutConfig44;
        protected Hvac2P ucHvac2PY1;
        protected HtmlTableRow trGruppeHvacOutConfig45;
        protected HtmlTableRow trGruppeHvacOutConfig46;
        /// <summary>
        /// ucHvac3PY1 is the only Hvac3P field in the class.
        /// </summary>
        protected Hvac3P ucHvac3PY1;
        protected HtmlTableRow trGruppeHvacOutConfig47;
        protected HtmlTableRow trGruppeHvacOutConfig51;
        protected Label lGruppeHvacOutConfig51;
        protected HtmlTableRow trGruppeHvacOutConfig52;
        protected Label lHvacOutConfig5;
        protected DropDownList ddlHvacOutConfig5;
        protected HtmlTableRow trGruppeHvacOutConfig53;
        protected HtmlTableRow trGruppeHvacOutConfig54;
        protected Hvac2P ucHvac2PY2;

        /// <summary>
        /// Outputs 6 and 7 each declare three control fields, HvacCont, HvacFanCont and Hvac6W,
        /// after rows 4, 6 and 8 of their group: 64, 66 and 68 for output 6, and 74, 76 and 78 for
        /// output 7. The Y digit continues from t7_2, so output 6 uses Y3 and output 7 uses Y4.
        /// </summary>
        protected TabPanel t7_3;
        protected HtmlTable tbl7_3;
        protected HtmlTableRow trGruppeHvacOutConfig61;
        protected Label lGruppeHvacOutConfig61;
        protected HtmlTableRow trGruppeHvacOutConfig62;
        protected Label lHvacOutConfig6;
        protected DropDownList ddlHvacOutConfig6;
        protected HtmlTableRow trGruppeHvacOutConfig63;
        protected HtmlTableRow trGruppeHvacOutConfig64;
        protected HvacCont ucHvacContY3;
        protected HtmlTableRow trGruppeHvacOutConfig65;
        protected HtmlTableRow trGruppeHvacOutConfig66;
        /// <summary>
        /// HvacFanCont appears only in t7_3, once for each of outputs 6 and 7.
        /// </summary>
        protected HvacFanCont ucHvacFanContY3;
        protected HtmlTableRow trGruppeHvacOutConfig67;
        protected HtmlTableRow trGruppeHvacOutConfig68;
        protected Hvac6W ucHvac6WY3;
        protected HtmlTableRow trGruppeHvacOutConfig69;
        protected HtmlTableRow trGruppeHvacOutConfig71;
        protected Label lGruppeHvacOutConfig71;
        protected HtmlTableRow trGruppeHvacOutConfig72;
        protected Label lHvacOutConfig7;
        protected DropDownList ddlHvacOutConfig7;
        protected HtmlTableRow trGruppeHvacOutConfig73;
        protected HtmlTableRow trGruppeHvacOutConfig74;
        protected HvacCont ucHvacContY4;
        protected HtmlTableRow trGruppeHvacOutConfig75;
        protected HtmlTableRow trGruppeHvacOutConfig76;
        protected HvacFanCont ucHvacFanContY4;
        protected HtmlTableRow trGruppeHvacOutConfig77;
        protected HtmlTableRow trGruppeHvacOutConfig78;
        protected Hvac6W ucHvac6WY4;

        /// <summary>
        /// Only two row fields exist in this tab. The group labels lGruppeMaintTimeSpan and
        /// lGruppeMaintTimeSpanInfo have no row field of their own, so they can only be toggled one
        /// by one, not by row.
        /// </summary>
        protected TabPanel t6;
        protected HtmlTable tbl6;
        protected Label lGruppeMaintTimeSpan;
        protected Label lGruppeMaintTimeSpanInfo;
        protected HtmlTableRow trGruppeMaintTimeSpan1;
        protected Label lMaintTimeSpanStart;
        /// <summary>
        /// Each time is split into an hour TextBox and a minute TextBox with a delimiter Label
        /// between them. A time shown as 7:05 therefore arrives as the separate strings "7" and
        /// "05", and combining and range-checking them is left to the code that reads these fields.
        /// </summary>
        protected TextBox txtMaintTimeSpanStartHour;
        protected Label lMaintTimeSpanStartDelimiter;
        protected TextBox txtMaintTimeSpanStartMin;
        protected Label lMaintTimeSpanStartSufix;
        protected HtmlTableRow trGruppeMaintTimeSpan2;
        protected Label lMaintTimeSpanEnd;
        /// <summary>
        /// The end time mirrors the start time's hour, delimiter, minute and suffix layout, so the
        /// two rows must be read and validated the same way.
        /// </summary>
        protected TextBox txtMaintTimeSpanEndHour;
        protected Label lMaintTimeSpanEndDelimiter;
        protected TextBox txtMaintTimeSpanEndMin;
        protected Label lMaintTimeSpanEndSufix;

        /// <summary>
        /// tProtocol is the only TabPanel field named without a number. It is followed by no table
        /// or row fields, only the Protocol control field.
        /// </summary>
        protected TabPanel tProtocol;
        protected Protocol ucProtocol;
        #endregion
    }
}
