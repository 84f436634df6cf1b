<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Hvac2P.ascx.cs" Inherits="zenneNor.Hvac2P" %>
<asp:Panel ID="pnlGroups" runat="server">
  <asp:Label ID="lGroups" runat="server" /><br />
  <asp:Image ID="imgGroups" runat="server" /><br />
</asp:Panel>
<asp:Panel ID="pnlTargetGroups" runat="server">
  <asp:Label ID="lGruppeIO_Spec" runat="server" /><br />
  <asp:Label ID="lIO_SpecInfo" runat="server" /><br />
  <asp:Label ID="lIO_Spec" runat="server" /><br />
  <asp:DropDownList ID="ddlIO_Spec" runat="server" /><br />
  <asp:Label ID="lGruppePwm_Cycle_Time" runat="server" /><br />
  <asp:Label ID="lPwm_Cycle_TimeInfo" runat="server" /><br />
  <asp:Label ID="lPwm_Cycle_Time" runat="server" /><br />
  <asp:TextBox ID="txtPwm_Cycle_Time" runat="server" /><br />
  <asp:Label ID="lPwm_Cycle_TimeSufix" runat="server" /><br />
  <asp:Label ID="lPwm_Cut_OffInfo" runat="server" /><br />
  <asp:Label ID="lPwm_Cut_Off" runat="server" /><br />
  <asp:TextBox ID="txtPwm_Cut_Off" runat="server" /><br />
  <asp:Label ID="lPwm_Cut_OffSufix" runat="server" /><br />
  <asp:Label ID="lGruppeMaint_Period" runat="server" /><br />
  <asp:Label ID="lMaint_PeriodInfo" runat="server" /><br />
  <asp:CheckBox ID="cbMaint_Period" runat="server" /><br />
  <asp:TextBox ID="txtMaint_Period" runat="server" /><br />
  <asp:Label ID="lMaint_PeriodSufix" runat="server" /><br />
  <asp:Label ID="lFlush_DurationInfo" runat="server" /><br />
  <asp:Label ID="lFlush_Duration" runat="server" /><br />
  <asp:TextBox ID="txtFlush_Duration" runat="server" /><br />
  <asp:Label ID="lFlush_DurationSufix" runat="server" /><br />
</asp:Panel>
<act:CollapsiblePanelExtender ID="cpeGroups" runat="server" TargetControlID="pnlTargetGroups" CollapseControlID="pnlGroups" ExpandControlID="pnlGroups" Collapsed="false" SuppressPostBack="true" />
