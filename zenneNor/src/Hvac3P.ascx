<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Hvac3P.ascx.cs" Inherits="zenneNor.Hvac3P" %>
<asp:Panel ID="pnlGroups" runat="server">
  <asp:Label ID="lGroups" runat="server" /><br />
  <asp:Image ID="imgGroups" runat="server" /><br />
</asp:Panel>
<asp:Panel ID="pnlTargetGroups" runat="server">
  <asp:Label ID="lGruppeIO_Spec" runat="server" /><br />
  <asp:Label ID="lIO_SpecInfo" runat="server" /><br />
  <asp:Label ID="lIO_Spec" runat="server" /><br />
  <asp:DropDownList ID="ddlIO_Spec3P" runat="server" /><br />
  <asp:Label ID="lGruppeMaint_Period" runat="server" /><br />
  <asp:Label ID="lMaint_PeriodInfo" runat="server" /><br />
  <asp:CheckBox ID="cbMaint_Period" runat="server" /><br />
  <asp:TextBox ID="txtMaint_Period" runat="server" /><br />
  <asp:Label ID="lMaint_PeriodSufix" runat="server" /><br />
  <asp:Label ID="lFlush_DurationInfo" runat="server" /><br />
  <asp:Label ID="lFlush_Duration" runat="server" /><br />
  <asp:TextBox ID="txtFlush_Duration" runat="server" /><br />
  <asp:Button ID="bFlushDurationChanged" runat="server" style="display:none" Text="bFlushDurationChanged" OnClick="bFlushDurationChanged_Click" />
  <asp:Label ID="lFlush_DurationSufix" runat="server" /><br />
  <asp:Label ID="lGruppeDrive_Time" runat="server" /><br />
  <asp:Label ID="lDrive_TimeInfo" runat="server" /><br />
  <asp:Label ID="lDrive_Time" runat="server" /><br />
  <asp:TextBox ID="txtDrive_Time" runat="server" /><br />
  <asp:Button ID="bDriveTimeChanged" runat="server" style="display:none" Text="bDriveTimeChanged" OnClick="bDriveTimeChanged_Click" />
  <asp:Label ID="lDrive_TimeSufix" runat="server" /><br />
  <asp:Label ID="lGruppeCalib_After_Cycle" runat="server" /><br />
  <asp:Label ID="lCalib_After_CycleInfo" runat="server" /><br />
  <asp:Label ID="lCalib_After_Cycle" runat="server" /><br />
  <asp:TextBox ID="txtCalib_After_Cycle" runat="server" /><br />
  <asp:Label ID="lCalib_After_CycleSufix" runat="server" /><br />
  <asp:Label ID="lCalib_Function" runat="server" /><br />
  <asp:DropDownList ID="ddlCalib_Function" runat="server" /><br />
</asp:Panel>
<act:CollapsiblePanelExtender ID="cpeGroups" runat="server" TargetControlID="pnlTargetGroups" CollapseControlID="pnlGroups" ExpandControlID="pnlGroups" Collapsed="false" SuppressPostBack="true" />
