<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppCommissionDevice.ascx.cs" Inherits="zenneNor.DirectorAppCommissionDevice" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="Polling" Src="~/Polling.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<div id="mainBodyContent" runat="server" class="directorAppCommissionDevice">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <table>
        <tr>
            <td><asp:Label ID="lInputTypeDeviceID" runat="server" /></td>
            <td><asp:RadioButtonList ID="rblInputTypeDeviceID" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblInputTypeDeviceID_SelectedIndexChanged" /></td>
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
        <asp:Button ID="bCommission" runat="server" OnClick="bCommission_Click" />
    </div>
    <asp:Button ID="bDoCommission" runat="server" style="display:none" OnClick="bDoCommission_Click" />
</div>
