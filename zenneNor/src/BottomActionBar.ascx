<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BottomActionBar.ascx.cs" Inherits="zenneNor.BottomActionBar" %>
<div id="mainBodyContent" runat="server" class="bottomActionBar">
    <table>
        <tr>
            <td><asp:Label ID="lMode" runat="server" /></td>
            <td>
                <div id="divAsyncLoader" runat="server" class="asyncLoader" style="display:none"></div>
                <asp:Label ID="lStatus" runat="server" />
            </td>
            <td>
                <asp:Button ID="bOK" runat="server" Text="OK" OnClick="bOK_Click" />
                <asp:Button ID="bCancel" runat="server" Text="Abbrechen" OnClick="bCancel_Click" />
                <asp:Button ID="bApply" runat="server" Text="Übernehmen" OnClick="bApply_Click" />
            </td>
        </tr>
    </table>
</div>
