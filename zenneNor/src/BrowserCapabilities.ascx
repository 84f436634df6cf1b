<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BrowserCapabilities.ascx.cs" Inherits="zenneNor.BrowserCapabilities" %>
<div id="mainBodyContent" runat="server" class="browserCapabilities">
    <p><asp:Label ID="lGruppeBrowserCapabilitiesInfo" runat="server" CssClass="groupCaption" /></p>
    <p><asp:Label ID="lBrowserCapabilitiesInfo" runat="server" /></p>
</div>
