<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppHeader.ascx.cs" Inherits="zenneNor.DirectorAppHeader" %>
<div id="mainBodyContent" runat="server" class="directorAppHeader">
    <asp:DropDownList ID="ddlLanguage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLanguage_SelectedIndexChanged" />
</div>
