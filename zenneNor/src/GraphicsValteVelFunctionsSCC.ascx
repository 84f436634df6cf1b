<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="GraphicsValteVelFunctionsSCC.ascx.cs" Inherits="zenneNor.GraphicsValteVelFunctionsSCC" %>
<div id="divGraphicsValteVelFunction" runat="server">
  <asp:Label ID="lGraphicsValteVelFunction_SCC_1" runat="server" /><br />
  <asp:Label ID="lGraphicsValteVelFunction_SCC_2" runat="server" /><br />
  <asp:Label ID="lGraphicsValteVelFunction_SCC_3" runat="server" /><br />
  <asp:Label ID="lGraphicsValteVelFunction_SCC_4" runat="server" /><br />
  <asp:Label ID="lGraphicsValteVelFunction_SCC_5" runat="server" /><br />
  <asp:Label ID="lGraphicsValteVelFunction_SCC_6" runat="server" /><br />
  <asp:Label ID="lGraphicsValteVelFunction_SCC_7" runat="server" /><br />
  <asp:Label ID="lGraphicsValteVelFunction_SCC_8" runat="server" /><br />
</div>
