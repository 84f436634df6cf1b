<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AccessDeniedInfo.ascx.cs" Inherits="zenneNor.AccessDeniedInfo" %>
<div id="mainBodyContent" runat="server" class="accessDeniedInfo">
    <p><asp:Label ID="lGruppeAccessDeniedInfo" runat="server" CssClass="groupCaption" /></p>
    <p><asp:Label ID="lAccessDeniedInfo" runat="server" /></p>
</div>
