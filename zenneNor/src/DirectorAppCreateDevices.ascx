<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppCreateDevices.ascx.cs" Inherits="zenneNor.DirectorAppCreateDevices" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<div id="mainBodyContent" runat="server" class="directorAppCreateDevices">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <table>
        <tr>
            <td><asp:Label ID="lDeviceNamePrefix" runat="server" AssociatedControlID="txtDeviceNamePrefix" /></td>
            <td><asp:TextBox ID="txtDeviceNamePrefix" runat="server" MaxLength="40" /><asp:Label ID="lDeviceNameSufix" runat="server" Text="_1 ... _60" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lDeviceCount" runat="server" AssociatedControlID="txtDeviceCount" /></td>
            <td><asp:TextBox ID="txtDeviceCount" runat="server" MaxLength="2" /></td>
        </tr>
        <tr>
            <td colspan="2">
                <div id="divBACnet" runat="server" class="checkBoxItem">
                    <asp:CheckBox ID="cbBACnetConnection" runat="server" />
                    <asp:Label ID="lBACnetConnection" runat="server" />
                </div>
            </td>
        </tr>
    </table>
    <div class="buttons">
        <asp:Button ID="bBack" runat="server" OnClick="bBack_Click" />
        <asp:Button ID="bNext" runat="server" OnClick="bNext_Click" />
    </div>
</div>
