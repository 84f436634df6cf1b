<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppRenameDevice.ascx.cs" Inherits="zenneNor.DirectorAppRenameDevice" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<div id="mainBodyContent" runat="server" class="directorAppRenameDevice">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <table>
        <tr>
            <td><asp:Label ID="lDeviceName" runat="server" AssociatedControlID="txtDeviceName" /></td>
            <td><asp:TextBox ID="txtDeviceName" runat="server" MaxLength="64" /></td>
        </tr>
    </table>
    <div class="buttons">
        <asp:Button ID="bCancel" runat="server" OnClick="bCancel_Click" />
        <asp:Button ID="bRename" runat="server" OnClick="bRename_Click" />
    </div>
</div>
