<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ValteVelFunction.ascx.cs" Inherits="zenneNor.ValteVelFunction" %>
<table id="tblValteVelFunction" runat="server" class="valteVelFunction">
    <tr runat="server">
        <td runat="server" colspan="2"><asp:Label ID="lGruppeFunction" runat="server" CssClass="groupCaption" /></td>
    </tr>
    <tr runat="server">
        <td runat="server" colspan="2"><asp:Label ID="lInfo" runat="server" /></td>
    </tr>
    <tr id="trGruppeFunction1" runat="server">
        <td runat="server"><asp:DropDownList ID="ddlValteVelFunction" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlValteVelFunction_SelectedIndexChanged" /></td>
        <td runat="server"><asp:Label ID="lInfoFunction" runat="server" /></td>
    </tr>
</table>
