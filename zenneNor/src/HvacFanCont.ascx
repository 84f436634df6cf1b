<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HvacFanCont.ascx.cs" Inherits="zenneNor.HvacFanCont" %>
<asp:Panel ID="pnlGroups" runat="server">
  <asp:Label ID="lGroups" runat="server" /><br />
  <asp:Image ID="imgGroups" runat="server" /><br />
</asp:Panel>
<asp:Panel ID="pnlTargetGroups" runat="server">
  <asp:Label ID="lGruppeStartup_Peak_Value" runat="server" /><br />
  <asp:Label ID="lStartup_Peak_ValueInfo" runat="server" /><br />
  <asp:CheckBox ID="cbStartup_Peak_Value" runat="server" /><br />
  <asp:TextBox ID="txtStartup_Peak_Value" runat="server" /><br />
  <asp:Label ID="lStartup_Peak_ValueSufix" runat="server" /><br />
  <asp:Label ID="lStartup_Peak_Duration" runat="server" /><br />
  <asp:TextBox ID="txtStartup_Peak_Duration" runat="server" /><br />
  <asp:Label ID="lStartup_Peak_DurationSufix" runat="server" /><br />
  <asp:Label ID="lGruppeIO_Range" runat="server" /><br />
  <asp:Label ID="lIO_RangeInfo" runat="server" /><br />
  <asp:Label ID="lIO_Range" runat="server" /><br />
  <asp:DropDownList ID="ddlIO_Range" runat="server" /><br />
</asp:Panel>
<act:CollapsiblePanelExtender ID="cpeGroups" runat="server" TargetControlID="pnlTargetGroups" CollapseControlID="pnlGroups" ExpandControlID="pnlGroups" Collapsed="false" SuppressPostBack="true" />
