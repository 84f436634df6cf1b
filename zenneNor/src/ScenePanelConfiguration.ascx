<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ScenePanelConfiguration.ascx.cs" Inherits="zenneNor.ScenePanelConfiguration" %>
<%@ Register TagPrefix="uc" TagName="StateBar" Src="~/StateBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="ValteVelFunction" Src="~/ValteVelFunction.ascx" %>
<%@ Register TagPrefix="uc" TagName="Protocol" Src="~/Protocol.ascx" %>
<style type="text/css">.HideControlByAccessPermission, .HideControlByInternalDependencies { display: none; }</style>
<div id="mainBodyContent" runat="server" class="configuration">
    <uc:StateBar ID="ucStateBar" runat="server" />
    <act:TabContainer ID="tcMain" runat="server" OnActiveTabChanged="tcMain_ActiveTabChanged">
        <act:TabPanel ID="tValteVelFunction" runat="server">
            <ContentTemplate>
                <uc:ValteVelFunction ID="ucValteVelFunction" runat="server" OnSelectedFunctionChanged="ucValteVelFunction_SelectedFunctionChanged" />
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t2" runat="server">
            <ContentTemplate>
                <table id="tbl2" runat="server">
                    <tr id="trGruppeSzene1" runat="server">
                        <td colspan="2"><asp:Label ID="lGruppeSzenen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSzene2" runat="server">
                        <td><asp:Label ID="lSzene1" runat="server" /></td>
                        <td><asp:TextBox ID="txtSzene1" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSzene3" runat="server">
                        <td><asp:Label ID="lSzene2" runat="server" /></td>
                        <td><asp:TextBox ID="txtSzene2" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSzene4" runat="server">
                        <td><asp:Label ID="lSzene3" runat="server" /></td>
                        <td><asp:TextBox ID="txtSzene3" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="tProtocol" runat="server">
            <ContentTemplate>
                <uc:Protocol ID="ucProtocol" runat="server" />
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
