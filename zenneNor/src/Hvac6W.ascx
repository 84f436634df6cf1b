<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Hvac6W.ascx.cs" Inherits="zenneNor.Hvac6W" %>
<asp:Panel ID="pnlGroups" runat="server">
  <asp:Label ID="lGroups" runat="server" /><br />
  <asp:Image ID="imgGroups" runat="server" /><br />
</asp:Panel>
<asp:Panel ID="pnlTargetGroups" runat="server">
  <asp:Label ID="lGruppeIO_Spec" runat="server" /><br />
  <asp:Label ID="lIO_SpecInfo" runat="server" /><br />
  <asp:Label ID="lIO_Spec" runat="server" /><br />
  <asp:DropDownList ID="ddlIO_Spec6W" runat="server" /><br />
  <asp:Label ID="lGraphics_CylenorDL110_Hvac6W_X" runat="server" /><br />
  <asp:Label ID="lGraphics_CylenorDL110_Hvac6W_Y" runat="server" /><br />
  <asp:Label ID="lGraphics_CylenorDL110_Hvac6W_S1" runat="server" /><br />
  <asp:Label ID="lGraphics_CylenorDL110_Hvac6W_S2" runat="server" /><br />
  <asp:TextBox ID="txtSeq1_Min_Pos" runat="server" /><br />
  <asp:Button ID="bSeq1MinPosChanged" runat="server" style="display:none" Text="bSeq1MinPosChanged" OnClick="bSeq1MinPosChanged_Click" />
  <asp:TextBox ID="txtSeq1_Max_Pos" runat="server" /><br />
  <asp:Button ID="bSeq1MaxPosChanged" runat="server" style="display:none" Text="bSeq1MaxPosChanged" OnClick="bSeq1MaxPosChanged_Click" />
  <asp:TextBox ID="txtSeq2_Min_Pos" runat="server" /><br />
  <asp:Button ID="bSeq2MinPosChanged" runat="server" style="display:none" Text="bSeq2MinPosChanged" OnClick="bSeq2MinPosChanged_Click" />
  <asp:TextBox ID="txtSeq2_Max_Pos" runat="server" /><br />
  <asp:Button ID="bSeq2MaxPosChanged" runat="server" style="display:none" Text="bSeq2MaxPosChanged" OnClick="bSeq2MaxPosChanged_Click" />
  <asp:Label ID="lGruppeMaint_Period" runat="server" /><br />
  <asp:Label ID="lMaint_PeriodInfo" runat="server" /><br />
  <asp:CheckBox ID="cbMaint_Period" runat="server" /><br />
  <asp:TextBox ID="txtMaint_Period" runat="server" /><br />
  <asp:Label ID="lMaint_PeriodSufix" runat="server" /><br />
  <asp:Label ID="lFlush_DurationInfo" runat="server" /><br />
  <asp:Label ID="lFlush_Duration" runat="server" /><br />
  <asp:TextBox ID="txtFlush_Duration" runat="server" /><br />
  <asp:Label ID="lFlush_DurationSufix" runat="server" /><br />
  <asp:Label ID="lGruppeIO_Range" runat="server" /><br />
  <asp:Label ID="lIO_RangeInfo" runat="server" /><br />
  <asp:Label ID="lIO_Range" runat="server" /><br />
  <asp:DropDownList ID="ddlIO_Range" runat="server" /><br />
</asp:Panel>
<act:CollapsiblePanelExtender ID="cpeGroups" runat="server" TargetControlID="pnlTargetGroups" CollapseControlID="pnlGroups" ExpandControlID="pnlGroups" Collapsed="false" SuppressPostBack="true" />
