<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HvacFan.ascx.cs" Inherits="zenneNor.HvacFan" %>
<asp:Panel ID="pnlGroups" runat="server">
  <asp:Label ID="lGroups" runat="server" /><br />
  <asp:Image ID="imgGroups" runat="server" /><br />
</asp:Panel>
<asp:Panel ID="pnlTargetGroups" runat="server">
  <table>
    <tr id="trGruppeStartup_Peak_Stage1" runat="server"><td>
      <asp:Label ID="lGruppeStartup_Peak_Stage" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeStartup_Peak_Stage2" runat="server"><td>
      <asp:Label ID="lStartup_Peak_StageInfo" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeStartup_Peak_Stage3" runat="server"><td>
</td></tr>
    <tr id="trGruppeStartup_Peak_Stage4" runat="server"><td>
      <asp:CheckBox ID="cbStartup_Peak_Stage" runat="server" />&nbsp;
      <asp:DropDownList ID="ddlStartup_Peak_Stage" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeStartup_Peak_Stage5" runat="server"><td>
      <asp:Label ID="lStartup_Peak_Duration" runat="server" />&nbsp;
      <asp:TextBox ID="txtStartup_Peak_Duration" runat="server" />&nbsp;
      <asp:Label ID="lStartup_Peak_DurationSufix" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeStartup_Peak_Stage6" runat="server"><td>
      <asp:Label ID="lGruppeStage_Per_Stage" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeStage_Per_Stage1" runat="server"><td>
      <asp:Label ID="lStage_Per_StageInfo" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeStage_Per_Stage2" runat="server"><td>
</td></tr>
    <tr id="trGruppeStage_Per_Stage3" runat="server"><td>
      <asp:Label ID="lStage_Per_Stage" runat="server" />&nbsp;
      <asp:DropDownList ID="ddlStage_Per_Stage" runat="server" />&nbsp;
      <asp:Label ID="lMin_Stage_TimeInfo" runat="server" />&nbsp;
      <asp:Label ID="lMin_Stage_Time" runat="server" />&nbsp;
      <asp:TextBox ID="txtMin_Stage_Time" runat="server" />&nbsp;
      <asp:Label ID="lMin_Stage_TimeSufix" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeGraphics1" runat="server"><td>
      <asp:Label ID="lStageInfo" runat="server" />&nbsp;
</td></tr>
    <tr id="trGruppeGraphics2" runat="server"><td>
</td></tr>
    <tr id="trGruppeGraphics3" runat="server"><td>
      <div id="divGraphics" runat="server">
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_X" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_Y" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_S0" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_S1" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_S2" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_S3" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_X0" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_X05" runat="server" />&nbsp;
        <asp:Label ID="lGraphics_CylenorDL110_HvacFan_X100" runat="server" />&nbsp;
</div>
      <div id="divStage1_Max" runat="server">
        <asp:TextBox ID="txtStage1_Max" runat="server" />&nbsp;
        <asp:Button ID="bStage1MaxChanged" runat="server" style="display:none" Text="bStage1MaxChanged" OnClick="bStage1MaxChanged_Click" />&nbsp;
        <asp:TextBox ID="txtStage2_Max" runat="server" />&nbsp;
        <asp:Button ID="bStage2MaxChanged" runat="server" style="display:none" Text="bStage2MaxChanged" OnClick="bStage2MaxChanged_Click" />&nbsp;
</div>
</td></tr>
</table>
</asp:Panel>
<act:CollapsiblePanelExtender ID="cpeGroups" runat="server" TargetControlID="pnlTargetGroups" CollapseControlID="pnlGroups" ExpandControlID="pnlGroups" Collapsed="false" SuppressPostBack="true" />
