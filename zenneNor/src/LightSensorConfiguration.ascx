<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LightSensorConfiguration.ascx.cs" Inherits="zenneNor.LightSensorConfiguration" %>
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
                    <tr id="trGruppeNVSendeintervall1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNVSendeintervall" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall2" runat="server">
                        <td><asp:CheckBox ID="cbNVSendenNach" runat="server" AutoPostBack="true" OnCheckedChanged="cbNVSendenNach_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtNVSendenNach" runat="server" /><asp:Button ID="bNVSendenNachChanged" runat="server" style="display:none" OnClick="bNVSendenNachChanged_Click" /></td>
                        <td><asp:Label ID="lNVSendenNachSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall3" runat="server">
                        <td><asp:CheckBox ID="cbNVNichtOefterSenden" runat="server" AutoPostBack="true" OnCheckedChanged="cbNVNichtOefterSenden_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtNVNichtOefterSenden" runat="server" /><asp:Button ID="bNVNichtOefterSendenChanged" runat="server" style="display:none" OnClick="bNVNichtOefterSendenChanged_Click" /></td>
                        <td><asp:Label ID="lNVNichtOefterSendenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall4" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeWertaenderungSenden1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeWertaenderungSenden" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeWertaenderungSenden2" runat="server">
                        <td><asp:Label ID="lHelligkeitsdifferenz" runat="server" /></td>
                        <td><asp:TextBox ID="txtHelligkeitsdifferenz" runat="server" /></td>
                        <td><asp:Label ID="lHelligkeitsdifferenzSufix" runat="server" /></td>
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
