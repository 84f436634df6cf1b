<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppImportDatabase.ascx.cs" Inherits="zenneNor.DirectorAppImportDatabase" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<asp:UpdatePanel ID="upImport" runat="server" UpdateMode="Conditional">
    <Triggers><asp:PostBackTrigger ControlID="bImport" /></Triggers>
    <ContentTemplate>
        <div id="mainBodyContent" runat="server" class="directorAppImportDatabase">
            <p><asp:Label ID="lInfo" runat="server" /></p>
            <table>
                <tr>
                    <td><asp:Label ID="lImport" runat="server" AssociatedControlID="fuImport" /></td>
                    <td><asp:FileUpload ID="fuImport" runat="server" accept=".zip" /></td>
                </tr>
                <tr>
                    <td><asp:Label ID="lDBName" runat="server" AssociatedControlID="txtDBName" /></td>
                    <td><asp:TextBox ID="txtDBName" runat="server" MaxLength="64" /></td>
                </tr>
            </table>
            <div class="buttons">
                <asp:Button ID="bCancel" runat="server" OnClick="bCancel_Click" />
                <asp:Button ID="bImport" runat="server" OnClick="bImport_Click" />
            </div>
        </div>
    </ContentTemplate>
</asp:UpdatePanel>
