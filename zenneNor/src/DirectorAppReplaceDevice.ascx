<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppReplaceDevice.ascx.cs" Inherits="zenneNor.DirectorAppReplaceDevice" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="Polling" Src="~/Polling.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<div id="mainBodyContent" runat="server" class="directorAppReplaceDevice">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <table>
        <tr>
            <td><asp:Label ID="lInputTypeDeviceID" runat="server" /></td>
            <td><asp:RadioButtonList ID="rblInputTypeDeviceID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblInputTypeDeviceID_SelectedIndexChanged" /></td>
        </tr>
        <tr>
            <td><asp:Label ID="lOldDeviceID" runat="server" AssociatedControlID="txtOldDeviceID" /></td>
            <td>
                <asp:TextBox ID="txtOldDeviceID" runat="server" MaxLength="12" Enabled="false" />
                <act:MaskedEditExtender ID="meeOldDeviceID" runat="server" TargetControlID="txtOldDeviceID" Mask="CCCCCCCCCCCC" Filtered="0123456789ABCDEFabcdef" MaskType="None" />
            </td>
        </tr>
        <tr>
            <td><asp:Label ID="lDeviceID" runat="server" AssociatedControlID="txtDeviceID" /></td>
            <td>
                <asp:TextBox ID="txtDeviceID" runat="server" MaxLength="12" />
                <act:MaskedEditExtender ID="meeDeviceID" runat="server" TargetControlID="txtDeviceID" Mask="CCCCCCCCCCCC" Filtered="0123456789ABCDEFabcdef" MaskType="None" />
            </td>
        </tr>
    </table>
    <div id="divServicePin" runat="server" class="servicePin"></div>
    <uc:Polling ID="ucPolling" runat="server" OnTimeout="ucPolling_Timeout" />
    <div class="buttons">
        <asp:Button ID="bCancel" runat="server" OnClick="bCancel_Click" />
        <asp:Button ID="bReplace" runat="server" OnClick="bReplace_Click" />
    </div>
    <asp:Button ID="bDoReplace" runat="server" style="display:none" OnClick="bDoReplace_Click" />
</div>
