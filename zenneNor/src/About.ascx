<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="About.ascx.cs" Inherits="zenneNor.About" %>
<div id="mainBodyContent" runat="server" class="about">
    <p><asp:Label ID="lGruppePlugInInfo" runat="server" CssClass="groupCaption" /></p>
    <p><asp:Label ID="lInfoBaseTech" runat="server" /></p>
    <div id="divPlugInAboutContactInfo" runat="server"></div>
    <asp:Button ID="bOK" runat="server" Text="OK" OnClick="bOK_Click" />
</div>
