<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Menu.ascx.cs" Inherits="zenneNor.Menu" %>
<div class="mainMenu">
    <asp:Menu ID="mMainMenu" runat="server" RenderingMode="Table" Orientation="Horizontal" StaticDisplayLevels="1" OnMenuItemClick="mMainMenu_MenuItemClick" />
    <asp:UpdatePanel ID="upDownload" runat="server" UpdateMode="Conditional">
        <ContentTemplate>
            <asp:Button ID="bDownload" runat="server" Text="Download" style="display:none" OnClick="bDownload_Click" />
            <asp:Button ID="bDoMainMenuAction" runat="server" Text="Action" style="display:none" OnClick="bDoMainMenuAction_Click" />
        </ContentTemplate>
        <Triggers>
            <asp:PostBackTrigger ControlID="bDownload" />
        </Triggers>
    </asp:UpdatePanel>
</div>
