<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Bindings.ascx.cs" Inherits="zenneNor.Bindings" %>
<div id="mainBodyContent" runat="server">
  <asp:Button ID="bAsyncLoader" runat="server" style="display:none" Text="bAsyncLoader" OnClick="bAsyncLoader_Click" />
  <asp:Label ID="lBindingsInfo" runat="server" /><br />
  <div id="divAsyncLoader" runat="server">
    <asp:Label ID="lAsyncLoader" runat="server" /><br />
</div>
  <div id="divAsyncBindings" runat="server" class="HideControl">
    <asp:Label ID="lAsyncBindings" runat="server" /><br />
</div>
  <div id="divTargets" runat="server">
    <asp:TreeView ID="tvTargets" runat="server" ShowCheckBoxes="All" EnableClientScript="false" PopulateNodesFromClient="false" OnTreeNodePopulate="tvTargets_TreeNodePopulate" /><br />
    <asp:Label ID="lEmptyData" runat="server" /><br />
    <asp:Button ID="bBindings" runat="server" Text="bBindings" OnClick="bBindings_Click" /><br />
</div>
  <div id="divContextMenuBindings" runat="server" style="display:none">
    <asp:LinkButton ID="lbRename" runat="server" OnClick="lbRename_Click" /><br />
    <asp:Button ID="bDoRename" runat="server" style="display:none" Text="bDoRename" OnClick="bDoRename_Click" />
    <asp:TextBox ID="txtSelectedNodeValue" runat="server" style="display:none" />
    <asp:TextBox ID="txtSelectedNodeName" runat="server" style="display:none" />
    <asp:TextBox ID="txtSelectedNodeNewName" runat="server" style="display:none" />
</div>
</div>
