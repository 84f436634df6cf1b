<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SwitchConfiguration.ascx.cs" Inherits="zenneNor.SwitchConfiguration" %>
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
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeEingangsfunktion1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeEingangsfunktion" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeEingangsfunktion2" runat="server">
                        <td colspan="3"><asp:DropDownList ID="ddlInputFunction" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlInputFunction_SelectedIndexChanged" /></td>
                    </tr>
                    <tr runat="server">
                        <td></td>
                        <td><asp:Label ID="lTasterA" runat="server" /></td>
                        <td><asp:Label ID="lTasterB" runat="server" /></td>
                    </tr>
                    <tr runat="server">
                        <td><asp:Label ID="lE1" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlEPush1" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlEPush2" runat="server" /></td>
                    </tr>
                    <tr runat="server">
                        <td><asp:Label ID="lE2" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlERelease1" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlERelease2" runat="server" /></td>
                    </tr>
                    <tr runat="server">
                        <td><asp:Label ID="lE3" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlEHold1" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlEHold2" runat="server" /></td>
                    </tr>
                    <tr runat="server">
                        <td><asp:Label ID="lE4" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlEReleaseLate1" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlEReleaseLate2" runat="server" /></td>
                    </tr>
                    <tr runat="server">
                        <td colspan="3">
                            <asp:Label ID="lInfoE1" runat="server" /><br />
                            <asp:Label ID="lInfoE2" runat="server" /><br />
                            <asp:Label ID="lInfoE3" runat="server" /><br />
                            <asp:Label ID="lInfoE4" runat="server" />
                        </td>
                    </tr>
                    <tr id="trGruppeEingangsfunktion3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeKurztastzeit1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeKurztastzeit" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeKurztastzeit2" runat="server">
                        <td colspan="3"><asp:Label ID="lKurztastzeitInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeKurztastzeit3" runat="server">
                        <td colspan="3"></td>
                    </tr>
                    <tr id="trGruppeKurztastzeit4" runat="server">
                        <td><asp:Label ID="lKurztastzeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtKurztastzeit" runat="server" /></td>
                        <td><asp:Label ID="lKurztastzeitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeKurztastzeit5" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeHaltezeit1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHaltezeit" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHaltezeit2" runat="server">
                        <td colspan="3"><asp:Label ID="lHaltezeitInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHaltezeit3" runat="server">
                        <td colspan="3"></td>
                    </tr>
                    <tr id="trGruppeHaltezeit4" runat="server">
                        <td><asp:Label ID="lHaltezeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtHaltezeit" runat="server" /></td>
                        <td><asp:Label ID="lHaltezeitSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t2" runat="server">
            <ContentTemplate>
                <table id="tbl2" runat="server">
                    <tr id="trGruppeLichtWert1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtWert" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtWert2" runat="server">
                        <td><asp:RadioButtonList ID="rblLichtWert" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblLichtWert_SelectedIndexChanged" /></td>
                        <td><asp:TextBox ID="txtLichtEinschaltwert" runat="server" /></td>
                        <td><asp:Label ID="lLichtEinschaltwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLichtWert3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeLichtSendeverhalten1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtSendeverhalten" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtSendeverhalten2" runat="server">
                        <td><asp:Label ID="lZykluszeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtLichtZykluszeit" runat="server" /></td>
                        <td><asp:Label ID="lLichtZykluszeitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLichtSendeverhalten3" runat="server">
                        <td><asp:Label ID="lDimmschrittweite" runat="server" /></td>
                        <td><asp:TextBox ID="txtLichtDimmschrittweite" runat="server" /></td>
                        <td><asp:Label ID="lLichtDimmschrittweiteSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLichtSendeverhalten4" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeLichtGrenzwerte1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtGrenzwerte" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtGrenzwerte2" runat="server">
                        <td><asp:Label ID="lLichtMinDimmwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtLichtMinDimmwert" runat="server" /></td>
                        <td><asp:Label ID="lLichtMinDimmwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLichtGrenzwerte3" runat="server">
                        <td><asp:Label ID="lLichtMaxDimmwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtLichtMaxDimmwert" runat="server" /></td>
                        <td><asp:Label ID="lLichtMaxDimmwertSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeLamellenschrittweite1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLamellenschrittweite" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLamellenschrittweite2" runat="server">
                        <td><asp:Label ID="lLamellenschrittweite" runat="server" /></td>
                        <td><asp:TextBox ID="txtLamellenschrittweite" runat="server" /></td>
                        <td><asp:Label ID="lLamellenschrittweiteSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppeNetzwerkvariablen1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNetzwerkvariablen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNetzwerkvariablen2" runat="server">
                        <td><asp:Label ID="lNVType" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlNVType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNVType_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeNetzwerkvariablen3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeBinaryCmds1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeBinaryCmds" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeBinaryCmds2" runat="server">
                        <td><asp:Label ID="lBinaryCmdOn" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlBinaryCmdOn" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBinaryCmds3" runat="server">
                        <td><asp:Label ID="lBinaryCmdOff" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlBinaryCmdOff" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBinaryCmds4" runat="server">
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
                    <tr id="trGruppeNVSendeintervall3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeRelativesDimmen1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeRelativesDimmen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeRelativesDimmen2" runat="server">
                        <td colspan="3"><asp:Label ID="lRelativesDimmenInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeRelativesDimmen3" runat="server">
                        <td colspan="3"></td>
                    </tr>
                    <tr id="trGruppeRelativesDimmen4" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbRelativesDimmen" runat="server" /></td>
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
