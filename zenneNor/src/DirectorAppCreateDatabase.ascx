<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppCreateDatabase.ascx.cs" Inherits="zenneNor.DirectorAppCreateDatabase" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<div id="mainBodyContent" runat="server" class="directorAppCreateDatabase">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <table>
        <tr>
            <td><asp:Label ID="lDBName" runat="server" AssociatedControlID="txtDBName" /></td>
            <td><asp:TextBox ID="txtDBName" runat="server" MaxLength="64" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lNetworkInterface" runat="server" AssociatedControlID="ddlNetworkInterface" /></td>
            <td><asp:DropDownList ID="ddlNetworkInterface" runat="server" /></td>
        </tr>
    </table>
    <div class="buttons">
        <asp:Button ID="bCancel" runat="server" OnClick="bCancel_Click" />
        <asp:Button ID="bNext" runat="server" OnClick="bNext_Click" />
    </div>
</div>
