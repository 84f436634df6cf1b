<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommandModuleConfiguration.ascx.cs" Inherits="zenneNor.CommandModuleConfiguration" %>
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
                    <tr id="trGruppeTempMode1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeTempMode" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeTempMode2" runat="server">
                        <td><asp:Label ID="lTempMode" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlTempMode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTempMode_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeTempMode3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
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
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeSollwertverschiebung1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSollwertverschiebung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSollwertverschiebung2" runat="server">
                        <td><asp:Label ID="lBereich" runat="server" /></td>
                        <td><asp:TextBox ID="txtBereichVon" runat="server" /> <asp:Label ID="lBereichBis" runat="server" /> <asp:TextBox ID="txtBereichBis" runat="server" /></td>
                        <td><asp:Label ID="lBereichSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwertverschiebung3" runat="server">
                        <td><asp:Label ID="lSchrittweite" runat="server" /></td>
                        <td><asp:TextBox ID="txtSchrittweite" runat="server" /></td>
                        <td><asp:Label ID="lSchrittweiteSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppePraesenzbefehlSenden1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppePraesenzbefehlSenden" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppePraesenzbefehlSenden2" runat="server">
                        <td><asp:Label ID="lPraesenzbefehlEinschalten" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlPraesenzbefehlEinschalten" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeLuefter1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLuefter" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLuefter2" runat="server">
                        <td><asp:Label ID="lLuefterAnzahlStufen" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlLuefterAnzahlStufen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLuefterAnzahlStufen_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeLuefter3" runat="server">
                        <td><asp:Label ID="lFanEnableOff" runat="server" /></td>
                        <td colspan="2"><asp:CheckBox ID="cbFanEnableOff" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter4" runat="server">
                        <td><asp:Label ID="lFanEnableAuto" runat="server" /></td>
                        <td colspan="2"><asp:CheckBox ID="cbFanEnableAuto" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter5" runat="server">
                        <td><asp:Label ID="lLuefterStartwertStufe1" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterStartwertStufe1" runat="server" /></td>
                        <td><asp:Label ID="lLuefterStartwertStufeSufix1" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter6" runat="server">
                        <td><asp:Label ID="lLuefterStartwertStufe2" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterStartwertStufe2" runat="server" /><asp:Button ID="bLuefterStartwertStufe2Changed" runat="server" style="display:none" OnClick="bLuefterStartwertStufe2Changed_Click" /></td>
                        <td><asp:Label ID="lLuefterStartwertStufeSufix2" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter7" runat="server">
                        <td><asp:Label ID="lLuefterStartwertStufe3" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterStartwertStufe3" runat="server" /><asp:Button ID="bLuefterStartwertStufe3Changed" runat="server" style="display:none" OnClick="bLuefterStartwertStufe3Changed_Click" /></td>
                        <td><asp:Label ID="lLuefterStartwertStufeSufix3" runat="server" /></td>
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
