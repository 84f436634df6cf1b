<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CylenorDL110MRConfiguration.ascx.cs" Inherits="zenneNor.CylenorDL110MRConfiguration" %>
<%@ Register TagPrefix="uc" TagName="Hvac2P" Src="~/Hvac2P.ascx" %>
<%@ Register TagPrefix="uc" TagName="Hvac3P" Src="~/Hvac3P.ascx" %>
<%@ Register TagPrefix="uc" TagName="Hvac6W" Src="~/Hvac6W.ascx" %>
<%@ Register TagPrefix="uc" TagName="HvacCont" Src="~/HvacCont.ascx" %>
<%@ Register TagPrefix="uc" TagName="HvacFan" Src="~/HvacFan.ascx" %>
<%@ Register TagPrefix="uc" TagName="HvacFanCont" Src="~/HvacFanCont.ascx" %>
<%@ Register TagPrefix="uc" TagName="Protocol" Src="~/Protocol.ascx" %>
<%@ Register TagPrefix="uc" TagName="StateBar" Src="~/StateBar.ascx" %>
<div id="mainBodyContent" runat="server">
  <uc:StateBar ID="ucStateBar" runat="server" />
  <act:TabContainer ID="tcMain" runat="server" OnActiveTabChanged="tcMain_ActiveTabChanged">
    <act:TabPanel ID="t2" runat="server" HeaderText="t2"><ContentTemplate>
      <table id="tbl2AB" runat="server">
        <tr id="trGruppeWallModuleType1" runat="server"><td>
          <asp:Label ID="lGruppeWallModuleType" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeWallModuleType2" runat="server"><td>
          <asp:Label ID="lWallModuleType" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlWallModuleType" runat="server" OnSelectedIndexChanged="ddlWallModuleType_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeWallModuleType3" runat="server"><td>
</td></tr>
        <tr id="trGruppeWallModuleType4" runat="server"><td>
          <asp:Panel ID="pnlWallModule" runat="server">
            <asp:Label ID="lWallModule" runat="server" />&nbsp;
            <asp:Image ID="imgWallModule" runat="server" AlternateText="+/-" />
          </asp:Panel>
          <asp:Panel ID="pnlTargetWallModule" runat="server">
              <table id="tbl2" runat="server">
                <tr id="trWallModuleInfo" runat="server"><td>
                  <asp:Label ID="lWallModuleInfo" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole1" runat="server"><td>
                  <asp:Label ID="lGruppeDisplaySymbole" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole2" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_Energyholdoff" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole3" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_Dewpoint" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole4" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_Occ" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole5" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_Heatcool" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole6" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_Fan" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole7" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_Alarm" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole8" runat="server"><td>
        </td></tr>
                <tr id="trGruppeMittlereDisplayZeile1" runat="server"><td>
                  <asp:Label ID="lGruppeMittlereDisplayZeile" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMittlereDisplayZeile2" runat="server"><td>
                  <asp:Label ID="lMittlereDisplayZeile" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMittlereDisplayZeile" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMittlereDisplayZeile3" runat="server"><td>
        </td></tr>
                <tr id="trGruppeDisplayFormats1" runat="server"><td>
                  <asp:Label ID="lGruppeDisplayFormats" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats2" runat="server"><td>
                  <asp:Label ID="lDisplayMasseinheit" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlDisplayMasseinheit" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats3" runat="server"><td>
                  <asp:Label ID="lDisplayAufloesung" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlDisplayAufloesung" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats4" runat="server"><td>
                  <asp:Label ID="lDisplaySollwertanzeige" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlDisplaySollwertanzeige" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats5" runat="server"><td>
        </td></tr>
                <tr id="trGruppeDisplayMenus1" runat="server"><td>
                  <asp:Label ID="lDisplayMenus" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayMenus2" runat="server"><td>
                  <asp:CheckBox ID="cbMenuBaseConfig_Show_Stpt" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayMenus3" runat="server"><td>
                  <asp:CheckBox ID="cbMenuBaseConfig_Show_Fan" runat="server" />&nbsp;
        </td></tr>
        </table>
          </asp:Panel>
          <act:CollapsiblePanelExtender ID="cpeWallModule" runat="server" TargetControlID="pnlTargetWallModule" CollapseControlID="pnlWallModule" ExpandControlID="pnlWallModule" Collapsed="false" SuppressPostBack="true" />
</td></tr>
        <tr id="trGruppeWallModuleType5" runat="server"><td>
</td></tr>
        <tr id="trGruppeWallModuleType1B" runat="server"><td>
          <asp:Label ID="lGruppeWallModuleTypeB" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeWallModuleType2B" runat="server"><td>
          <asp:Label ID="lWallModuleTypeB" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlWallModuleTypeB" runat="server" OnSelectedIndexChanged="ddlWallModuleTypeB_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeWallModuleType3B" runat="server"><td>
</td></tr>
        <tr id="trGruppeWallModuleType4B" runat="server"><td>
          <asp:Panel ID="pnlWallModuleB" runat="server">
            <asp:Label ID="lWallModuleB" runat="server" />&nbsp;
            <asp:Image ID="imgWallModuleB" runat="server" AlternateText="+/-" />
          </asp:Panel>
          <asp:Panel ID="pnlTargetWallModuleB" runat="server">
              <table id="tbl2B" runat="server">
                <tr id="trWallModuleInfoB" runat="server"><td>
                  <asp:Label ID="lWallModuleInfoB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole1B" runat="server"><td>
                  <asp:Label ID="lGruppeDisplaySymboleB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole2B" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_EnergyholdoffB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole3B" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_DewpointB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole4B" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_OccB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole5B" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_HeatcoolB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole6B" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_FanB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole7B" runat="server"><td>
                  <asp:CheckBox ID="cbDisplayConfig_Show_AlarmB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplaySymbole8B" runat="server"><td>
        </td></tr>
                <tr id="trGruppeMittlereDisplayZeile1B" runat="server"><td>
                  <asp:Label ID="lGruppeMittlereDisplayZeileB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMittlereDisplayZeile2B" runat="server"><td>
                  <asp:Label ID="lMittlereDisplayZeileB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMittlereDisplayZeileB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMittlereDisplayZeile3B" runat="server"><td>
        </td></tr>
                <tr id="trGruppeDisplayFormats1B" runat="server"><td>
                  <asp:Label ID="lGruppeDisplayFormatsB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats2B" runat="server"><td>
                  <asp:Label ID="lDisplayMasseinheitB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlDisplayMasseinheitB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats3B" runat="server"><td>
                  <asp:Label ID="lDisplayAufloesungB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlDisplayAufloesungB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats4B" runat="server"><td>
                  <asp:Label ID="lDisplaySollwertanzeigeB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlDisplaySollwertanzeigeB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayFormats5B" runat="server"><td>
        </td></tr>
                <tr id="trGruppeDisplayMenus1B" runat="server"><td>
                  <asp:Label ID="lDisplayMenusB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayMenus2B" runat="server"><td>
                  <asp:CheckBox ID="cbMenuBaseConfig_Show_StptB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeDisplayMenus3B" runat="server"><td>
                  <asp:CheckBox ID="cbMenuBaseConfig_Show_FanB" runat="server" />&nbsp;
        </td></tr>
        </table>
          </asp:Panel>
          <act:CollapsiblePanelExtender ID="cpeWallModuleB" runat="server" TargetControlID="pnlTargetWallModuleB" CollapseControlID="pnlWallModuleB" ExpandControlID="pnlWallModuleB" Collapsed="false" SuppressPostBack="true" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t3" runat="server" HeaderText="t3"><ContentTemplate>
      <table id="tbl3AB" runat="server">
        <tr id="trGruppeMultisensorType1" runat="server"><td>
          <asp:Label ID="lGruppeMultisensorType" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeMultisensorType2" runat="server"><td>
          <asp:Label ID="lMultisensorType" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlMultisensorType" runat="server" OnSelectedIndexChanged="ddlMultisensorType_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeMultisensorType3" runat="server"><td>
</td></tr>
        <tr id="trGruppeMultisensorType4" runat="server"><td>
          <asp:Panel ID="pnlMultisensor" runat="server">
            <asp:Label ID="lMultisensor" runat="server" />&nbsp;
            <asp:Image ID="imgMultisensor" runat="server" AlternateText="+/-" />
          </asp:Panel>
          <asp:Panel ID="pnlTargetMultisensor" runat="server">
              <table id="tbl3" runat="server">
                <tr id="trGruppeMultisensorPraesenzmelder1" runat="server"><td>
                  <asp:Label ID="lGruppeMultisensorPraesenzmelder" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorPraesenzmelder2" runat="server"><td>
                  <asp:Label ID="lMultisensorLedUse" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorLedUse" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorPraesenzmelder3" runat="server"><td>
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit1" runat="server"><td>
                  <asp:Label ID="lGruppeMultisensorEmpfindlichkeit" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit2" runat="server"><td>
                  <asp:Label ID="lMultisensorPirThresholdFilter" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorPirThresholdFilter" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit3" runat="server"><td>
                  <asp:Label ID="lMultisensorPirThreshold" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorPirThreshold" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit4" runat="server"><td>
                  <asp:Label ID="lMultisensorPirTreatment" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorPirTreatment" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit5" runat="server"><td>
        </td></tr>
                <tr id="trGruppeMultisensorIR1" runat="server"><td>
                  <asp:Label ID="lGruppeMultisensorIR" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorIR2" runat="server"><td>
                  <asp:Label ID="lMultisensorIRCode" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorIRCode" runat="server" />&nbsp;
        </td></tr>
        </table>
          </asp:Panel>
          <act:CollapsiblePanelExtender ID="cpeMultisensor" runat="server" TargetControlID="pnlTargetMultisensor" CollapseControlID="pnlMultisensor" ExpandControlID="pnlMultisensor" Collapsed="false" SuppressPostBack="true" />
</td></tr>
        <tr id="trGruppeMultisensorType5" runat="server"><td>
</td></tr>
        <tr id="trGruppeMultisensorType1B" runat="server"><td>
          <asp:Label ID="lGruppeMultisensorTypeB" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeMultisensorType2B" runat="server"><td>
          <asp:Label ID="lMultisensorTypeB" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlMultisensorTypeB" runat="server" OnSelectedIndexChanged="ddlMultisensorTypeB_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeMultisensorType3B" runat="server"><td>
</td></tr>
        <tr id="trGruppeMultisensorType4B" runat="server"><td>
          <asp:Panel ID="pnlMultisensorB" runat="server">
            <asp:Label ID="lMultisensorB" runat="server" />&nbsp;
            <asp:Image ID="imgMultisensorB" runat="server" AlternateText="+/-" />
          </asp:Panel>
          <asp:Panel ID="pnlTargetMultisensorB" runat="server">
              <table id="tbl3B" runat="server">
                <tr id="trGruppeMultisensorPraesenzmelder1B" runat="server"><td>
                  <asp:Label ID="lGruppeMultisensorPraesenzmelderB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorPraesenzmelder2B" runat="server"><td>
                  <asp:Label ID="lMultisensorLedUseB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorLedUseB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorPraesenzmelder3B" runat="server"><td>
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit1B" runat="server"><td>
                  <asp:Label ID="lGruppeMultisensorEmpfindlichkeitB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit2B" runat="server"><td>
                  <asp:Label ID="lMultisensorPirThresholdFilterB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorPirThresholdFilterB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit3B" runat="server"><td>
                  <asp:Label ID="lMultisensorPirThresholdB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorPirThresholdB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit4B" runat="server"><td>
                  <asp:Label ID="lMultisensorPirTreatmentB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorPirTreatmentB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorEmpfindlichkeit5B" runat="server"><td>
        </td></tr>
                <tr id="trGruppeMultisensorIR1B" runat="server"><td>
                  <asp:Label ID="lGruppeMultisensorIRB" runat="server" />&nbsp;
        </td></tr>
                <tr id="trGruppeMultisensorIR2B" runat="server"><td>
                  <asp:Label ID="lMultisensorIRCodeB" runat="server" />&nbsp;
                  <asp:DropDownList ID="ddlMultisensorIRCodeB" runat="server" />&nbsp;
        </td></tr>
        </table>
          </asp:Panel>
          <act:CollapsiblePanelExtender ID="cpeMultisensorB" runat="server" TargetControlID="pnlTargetMultisensorB" CollapseControlID="pnlMultisensorB" ExpandControlID="pnlMultisensorB" Collapsed="false" SuppressPostBack="true" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t4" runat="server" HeaderText="t4"><ContentTemplate>
      <table id="tbl4" runat="server">
        <tr id="trGruppeAnalogInput1" runat="server"><td>
          <asp:Label ID="lGruppeAnalogInput" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeAnalogInput2" runat="server"><td>
          <asp:Label ID="lAnalogInputType" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlAnalogInputType" runat="server" OnSelectedIndexChanged="ddlAnalogInputType_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeAnalogInput3" runat="server"><td>
          <asp:Label ID="lAnalogInputRange" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlAnalogInputRange" runat="server" OnSelectedIndexChanged="ddlAnalogInputRange_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeAnalogInput4" runat="server"><td>
          <asp:Label ID="lAnalogInputMinValue" runat="server" />&nbsp;
          <asp:TextBox ID="txtAnalogInputMinValue" runat="server" />&nbsp;
          <asp:Button ID="bAnalogInputMinValueChanged" runat="server" style="display:none" Text="bAnalogInputMinValueChanged" OnClick="bAnalogInputMinValueChanged_Click" />&nbsp;
          <asp:Label ID="lAnalogInputMinValueSufix" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeAnalogInput5" runat="server"><td>
          <asp:Label ID="lAnalogInputMaxValue" runat="server" />&nbsp;
          <asp:TextBox ID="txtAnalogInputMaxValue" runat="server" />&nbsp;
          <asp:Button ID="bAnalogInputMaxValueChanged" runat="server" style="display:none" Text="bAnalogInputMaxValueChanged" OnClick="bAnalogInputMaxValueChanged_Click" />&nbsp;
          <asp:Label ID="lAnalogInputMaxValueSufix" runat="server" />&nbsp;
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t8" runat="server" HeaderText="t8"><ContentTemplate>
      <table id="tbl8" runat="server">
        <tr id="trGruppeTempSensType1" runat="server"><td>
          <asp:Label ID="lGruppeTempSensType1" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeTempSensType2" runat="server"><td>
          <asp:Label ID="lTempSensType1" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlTempSensType1" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeTempSensType3" runat="server"><td>
</td></tr>
        <tr id="trGruppeTempSensType4" runat="server"><td>
          <asp:Label ID="lGruppeTempSensType2" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeTempSensType5" runat="server"><td>
          <asp:Label ID="lTempSensType2" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlTempSensType2" runat="server" />&nbsp;
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t5" runat="server" HeaderText="t5"><ContentTemplate>
      <table id="tbl5" runat="server">
        <tr id="trGruppeBinaryInput1" runat="server"><td>
          <asp:Label ID="lGruppeBinaryInput1" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeBinaryInput2" runat="server"><td>
          <asp:Label ID="lBinaryInputType1" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlBinaryInputType1" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeBinaryInput3" runat="server"><td>
</td></tr>
        <tr id="trGruppeBinaryInput4" runat="server"><td>
          <asp:Label ID="lGruppeBinaryInput2" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeBinaryInput5" runat="server"><td>
          <asp:Label ID="lBinaryInputType2" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlBinaryInputType2" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeBinaryInput6" runat="server"><td>
</td></tr>
        <tr id="trGruppeBinaryInput7" runat="server"><td>
          <asp:Label ID="lGruppeBinaryInput3" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeBinaryInput8" runat="server"><td>
          <asp:Label ID="lBinaryInputType3" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlBinaryInputType3" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeBinaryInput9" runat="server"><td>
</td></tr>
        <tr id="trGruppeBinaryInput10" runat="server"><td>
          <asp:Label ID="lGruppeBinaryInput4" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeBinaryInput11" runat="server"><td>
          <asp:Label ID="lBinaryInputType4" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlBinaryInputType4" runat="server" />&nbsp;
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t7" runat="server" HeaderText="t7"><ContentTemplate>
      <table id="tbl7" runat="server">
        <tr id="trGruppeHvacOutConfig01" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig01" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig02" runat="server"><td>
          <asp:Label ID="lHvacOutConfig0" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig0" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig0_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig03" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig04" runat="server"><td>
          <uc:Hvac2P ID="ucHvac2PK1" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t7_1" runat="server" HeaderText="t7_1"><ContentTemplate>
      <table id="tbl7_1" runat="server">
        <tr id="trGruppeHvacOutConfig11" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig11" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig12" runat="server"><td>
          <asp:Label ID="lHvacOutConfig1" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig1" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig1_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig13" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig14" runat="server"><td>
          <uc:Hvac2P ID="ucHvac2PF1" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig15" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig16" runat="server"><td>
          <uc:HvacFan ID="ucHvacFanF1" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig17" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig21" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig21" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig22" runat="server"><td>
          <asp:Label ID="lHvacOutConfig2" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig2" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig2_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig23" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig24" runat="server"><td>
          <uc:Hvac2P ID="ucHvac2PF2" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig25" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig26" runat="server"><td>
          <uc:HvacFan ID="ucHvacFanF2" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig27" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig31" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig31" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig32" runat="server"><td>
          <asp:Label ID="lHvacOutConfig3" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig3" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig3_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig33" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig34" runat="server"><td>
          <uc:Hvac2P ID="ucHvac2PF3" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig35" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig36" runat="server"><td>
          <uc:HvacFan ID="ucHvacFanF3" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t7_2" runat="server" HeaderText="t7_2"><ContentTemplate>
      <table id="tbl7_2" runat="server">
        <tr id="trGruppeHvacOutConfig41" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig41" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig42" runat="server"><td>
          <asp:Label ID="lHvacOutConfig4" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig4" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig4_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig43" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig44" runat="server"><td>
          <uc:Hvac2P ID="ucHvac2PY1" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig45" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig46" runat="server"><td>
          <uc:Hvac3P ID="ucHvac3PY1" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig47" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig51" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig51" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig52" runat="server"><td>
          <asp:Label ID="lHvacOutConfig5" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig5" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig5_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig53" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig54" runat="server"><td>
          <uc:Hvac2P ID="ucHvac2PY2" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t7_3" runat="server" HeaderText="t7_3"><ContentTemplate>
      <table id="tbl7_3" runat="server">
        <tr id="trGruppeHvacOutConfig61" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig61" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig62" runat="server"><td>
          <asp:Label ID="lHvacOutConfig6" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig6" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig6_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig63" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig64" runat="server"><td>
          <uc:HvacCont ID="ucHvacContY3" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig65" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig66" runat="server"><td>
          <uc:HvacFanCont ID="ucHvacFanContY3" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig67" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig68" runat="server"><td>
          <uc:Hvac6W ID="ucHvac6WY3" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig69" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig71" runat="server"><td>
          <asp:Label ID="lGruppeHvacOutConfig71" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig72" runat="server"><td>
          <asp:Label ID="lHvacOutConfig7" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlHvacOutConfig7" runat="server" OnSelectedIndexChanged="ddlHvacOutConfig7_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
        <tr id="trGruppeHvacOutConfig73" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig74" runat="server"><td>
          <uc:HvacCont ID="ucHvacContY4" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig75" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig76" runat="server"><td>
          <uc:HvacFanCont ID="ucHvacFanContY4" runat="server" />
</td></tr>
        <tr id="trGruppeHvacOutConfig77" runat="server"><td>
</td></tr>
        <tr id="trGruppeHvacOutConfig78" runat="server"><td>
          <uc:Hvac6W ID="ucHvac6WY4" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t6" runat="server" HeaderText="t6"><ContentTemplate>
      <table id="tbl6" runat="server">
        <tr runat="server"><td>
          <asp:Label ID="lGruppeMaintTimeSpan" runat="server" />&nbsp;
          <asp:Label ID="lGruppeMaintTimeSpanInfo" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeMaintTimeSpan1" runat="server"><td>
          <asp:Label ID="lMaintTimeSpanStart" runat="server" />&nbsp;
          <asp:TextBox ID="txtMaintTimeSpanStartHour" runat="server" />&nbsp;
          <asp:Label ID="lMaintTimeSpanStartDelimiter" runat="server" />&nbsp;
          <asp:TextBox ID="txtMaintTimeSpanStartMin" runat="server" />&nbsp;
          <asp:Label ID="lMaintTimeSpanStartSufix" runat="server" />&nbsp;
</td></tr>
        <tr id="trGruppeMaintTimeSpan2" runat="server"><td>
          <asp:Label ID="lMaintTimeSpanEnd" runat="server" />&nbsp;
          <asp:TextBox ID="txtMaintTimeSpanEndHour" runat="server" />&nbsp;
          <asp:Label ID="lMaintTimeSpanEndDelimiter" runat="server" />&nbsp;
          <asp:TextBox ID="txtMaintTimeSpanEndMin" runat="server" />&nbsp;
          <asp:Label ID="lMaintTimeSpanEndSufix" runat="server" />&nbsp;
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="tProtocol" runat="server" HeaderText="tProtocol"><ContentTemplate>
      <uc:Protocol ID="ucProtocol" runat="server" />
</ContentTemplate></act:TabPanel>
</act:TabContainer>
</div>
