<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OccupancySensorConfiguration.ascx.cs" Inherits="zenneNor.OccupancySensorConfiguration" %>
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
                    <tr id="trGruppePraesenzbefehl1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppePraesenzbefehl" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppePraesenzbefehl2" runat="server">
                        <td><asp:Label ID="lPraesenzbefehlEinschalten" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlPraesenzbefehlEinschalten" runat="server" /></td>
                    </tr>
                    <tr id="trGruppePraesenzbefehl3" runat="server">
                        <td><asp:Label ID="lPraesenzbefehlAusschalten" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlPraesenzbefehlAusschalten" runat="server" /></td>
                    </tr>
                    <tr id="trGruppePraesenzbefehl4" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeHaltezeit1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHaltezeit" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHaltezeit2" runat="server">
                        <td><asp:Label ID="lHaltezeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtHaltezeit" runat="server" /></td>
                        <td><asp:Label ID="lHaltezeitSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeNVSendeintervall1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNVSendeintervall" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall2" runat="server">
                        <td><asp:CheckBox ID="cbNVSendenNach" runat="server" AutoPostBack="true" OnCheckedChanged="cbNVSendenNach_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtNVSendenNach" runat="server" /></td>
                        <td><asp:Label ID="lNVSendenNachSufix" runat="server" /></td>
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
