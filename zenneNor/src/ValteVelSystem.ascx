<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ValteVelSystem.ascx.cs" Inherits="zenneNor.ValteVelSystem" %>
<table id="tblValteVelSystem" runat="server">
  <tr runat="server"><td>
    <asp:Label ID="lGruppeSystem" runat="server" />&nbsp;
    <asp:Label ID="lInfo" runat="server" />&nbsp;
</td></tr>
  <tr id="trGruppeSystem1" runat="server"><td>
    <asp:Label ID="lSystemHeating" runat="server" />&nbsp;
    <asp:Label ID="lSystemCooling" runat="server" />&nbsp;
</td></tr>
  <tr id="trGruppeSystem2" runat="server"><td>
    <asp:Label ID="lPrimSystem" runat="server" />&nbsp;
    <asp:DropDownList ID="ddlValteVelSystemPrimHeating" runat="server" OnSelectedIndexChanged="ddlValteVelSystemPrimHeating_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
    <asp:DropDownList ID="ddlValteVelSystemPrimCooling" runat="server" OnSelectedIndexChanged="ddlValteVelSystemPrimCooling_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
  <tr id="trGruppeSystem3" runat="server"><td>
    <asp:Label ID="lSecSystem" runat="server" />&nbsp;
    <asp:DropDownList ID="ddlValteVelSystemSecHeating" runat="server" OnSelectedIndexChanged="ddlValteVelSystemSecHeating_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
    <asp:DropDownList ID="ddlValteVelSystemSecCooling" runat="server" OnSelectedIndexChanged="ddlValteVelSystemSecCooling_SelectedIndexChanged" AutoPostBack="true" />&nbsp;
</td></tr>
  <tr id="trSommerkompensation" runat="server"><td>
    <asp:CheckBox ID="cbSommerkompensation" runat="server" OnCheckedChanged="cbSommerkompensation_CheckedChanged" AutoPostBack="true" />&nbsp;
</td></tr>
  <tr id="trWinterkompensation" runat="server"><td>
    <asp:CheckBox ID="cbWinterkompensation" runat="server" OnCheckedChanged="cbWinterkompensation_CheckedChanged" AutoPostBack="true" />&nbsp;
</td></tr>
  <tr id="trNachtkuehlung" runat="server"><td>
    <asp:CheckBox ID="cbNachtkuehlung" runat="server" OnCheckedChanged="cbNachtkuehlung_CheckedChanged" AutoPostBack="true" />&nbsp;
</td></tr>
  <tr id="trLuftqualitaet" runat="server"><td>
    <asp:CheckBox ID="cbLuftqualitaet" runat="server" OnCheckedChanged="cbLuftqualitaet_CheckedChanged" AutoPostBack="true" />&nbsp;
    <asp:CheckBox ID="cbEconomizer" runat="server" />&nbsp;
</td></tr>
</table>
