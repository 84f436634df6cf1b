<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SoftwareConfigurationObject.ascx.cs" Inherits="zenneNor.SoftwareConfigurationObject" %>
<div id="mainBodyContent" runat="server">
  <asp:Label ID="lGruppe" runat="server" /><br />
  <asp:Label ID="lInfo" runat="server" /><br />
  <asp:Label ID="lName" runat="server" /><br />
  <asp:TextBox ID="txtName" runat="server" /><br />
  <asp:Button ID="bConfiguration" runat="server" Text="bConfiguration" OnClick="bConfiguration_Click" /><br />
</div>
