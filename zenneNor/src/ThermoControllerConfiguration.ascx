<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ThermoControllerConfiguration.ascx.cs" Inherits="zenneNor.ThermoControllerConfiguration" %>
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
                    <tr id="trGruppeBetriebsverhalten1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeBetriebsverhalten" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten2" runat="server">
                        <td colspan="3"><asp:DropDownList ID="ddlBetriebsverhalten" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeHeartbeatNviThOccupancy1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHeartbeatNviThOccupancy" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviThOccupancy2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviThOccupancy" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviThOccupancy_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviThOccupancy" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviThOccupancySufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviThOccupancy3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviThOutdoorLux1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHeartbeatNviThOutdoorLux" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviThOutdoorLux2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviThOutdoorLux" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviThOutdoorLux_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviThOutdoorLux" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviThOutdoorLuxSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppeSollwerte6" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSollwerteHeizenKuehlen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte9" runat="server">
                        <td colspan="3"><asp:Label ID="lSollwerteHeizenKuehlenInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte10" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeSollwerte7" runat="server">
                        <td><asp:Label ID="lSollwerteHeizen" runat="server" /></td>
                        <td><asp:TextBox ID="txtSollwerteHeizen" runat="server" /><asp:Button ID="bSollwerteHeizenChanged" runat="server" style="display:none" OnClick="bSollwerteHeizenChanged_Click" /></td>
                        <td><asp:Label ID="lSollwerteHeizenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte8" runat="server">
                        <td><asp:Label ID="lSollwerteKuehlen" runat="server" /></td>
                        <td><asp:TextBox ID="txtSollwerteKuehlen" runat="server" /><asp:Button ID="bSollwerteKuehlenChanged" runat="server" style="display:none" OnClick="bSollwerteKuehlenChanged_Click" /></td>
                        <td><asp:Label ID="lSollwerteKuehlenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte5" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeSollwerte1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSollwerteHysterese" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte2" runat="server">
                        <td colspan="3"><asp:Label ID="lSollwerteHystereseInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeSollwerte4" runat="server">
                        <td><asp:Label ID="lSollwerteHysterese" runat="server" /></td>
                        <td><asp:TextBox ID="txtSollwerteHysterese" runat="server" /></td>
                        <td><asp:Label ID="lSollwerteHystereseSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeSolarenWaermeeintrag1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSolarenWaermeeintragRelevant" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag2" runat="server">
                        <td><asp:Label ID="lSolarenWaermeeintragRelevantHelligkeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtSolarenWaermeeintragRelevantHelligkeit" runat="server" /><asp:Button ID="bSolarenWaermeeintragRelevantHelligkeitChanged" runat="server" style="display:none" OnClick="bSolarenWaermeeintragRelevantHelligkeitChanged_Click" /></td>
                        <td><asp:Label ID="lSolarenWaermeeintragRelevantHelligkeitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag3" runat="server">
                        <td><asp:Label ID="lSolarenWaermeeintragRelevantZeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtSolarenWaermeeintragRelevantZeit" runat="server" /></td>
                        <td><asp:Label ID="lSolarenWaermeeintragRelevantZeitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag4" runat="server">
                        <td colspan="3"><asp:Label ID="lSolarenWaermeeintragRelevantZusatz" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag5" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag6" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSolarenWaermeeintragIrrelevant" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag7" runat="server">
                        <td><asp:Label ID="lSolarenWaermeeintragIrrelevantHelligkeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtSolarenWaermeeintragIrrelevantHelligkeit" runat="server" /><asp:Button ID="bSolarenWaermeeintragIrrelevantHelligkeitChanged" runat="server" style="display:none" OnClick="bSolarenWaermeeintragIrrelevantHelligkeitChanged_Click" /></td>
                        <td><asp:Label ID="lSolarenWaermeeintragIrrelevantHelligkeitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag8" runat="server">
                        <td><asp:Label ID="lSolarenWaermeeintragIrrelevantZeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtSolarenWaermeeintragIrrelevantZeit" runat="server" /></td>
                        <td><asp:Label ID="lSolarenWaermeeintragIrrelevantZeitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSolarenWaermeeintrag9" runat="server">
                        <td colspan="3"><asp:Label ID="lSolarenWaermeeintragIrrelevantZusatz" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t6" runat="server">
            <ContentTemplate>
                <table id="tbl6" runat="server">
                    <tr id="trGruppeStellwerteHeizen1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeStellwerteHeizen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeStellwerteHeizen2" runat="server">
                        <td><asp:Label ID="lStellwerteHeizenSende" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlStellwerteHeizenSende" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlStellwerteHeizenSende_SelectedIndexChanged" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeStellwerteHeizen3" runat="server">
                        <td><asp:Label ID="lStellwerteHeizenPosition" runat="server" /></td>
                        <td><asp:TextBox ID="txtStellwerteHeizenPosition" runat="server" /><asp:Label ID="lStellwerteHeizenPositionSufix" runat="server" /></td>
                        <td><asp:TextBox ID="txtStellwerteHeizenLamellenwinkel" runat="server" /><asp:Label ID="lStellwerteHeizenLamellenwinkelSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwerteHeizen4" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeStellwerteKuehlen1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeStellwerteKuehlen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeStellwerteKuehlen2" runat="server">
                        <td><asp:Label ID="lStellwerteKuehlenSende" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlStellwerteKuehlenSende" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlStellwerteKuehlenSende_SelectedIndexChanged" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeStellwerteKuehlen3" runat="server">
                        <td><asp:Label ID="lStellwerteKuehlenPosition" runat="server" /></td>
                        <td><asp:TextBox ID="txtStellwerteKuehlenPosition" runat="server" /><asp:Label ID="lStellwerteKuehlenPositionSufix" runat="server" /></td>
                        <td><asp:TextBox ID="txtStellwerteKuehlenLamellenwinkel" runat="server" /><asp:Label ID="lStellwerteKuehlenLamellenwinkelSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwerteKuehlen4" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeStellwerteThermo1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeStellwerteThermo" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeStellwerteThermo2" runat="server">
                        <td><asp:Label ID="lStellwerteThermoSende" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlStellwerteThermoSende" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlStellwerteThermoSende_SelectedIndexChanged" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeStellwerteThermo3" runat="server">
                        <td><asp:Label ID="lStellwerteThermoPosition" runat="server" /></td>
                        <td><asp:TextBox ID="txtStellwerteThermoPosition" runat="server" /><asp:Label ID="lStellwerteThermoPositionSufix" runat="server" /></td>
                        <td><asp:TextBox ID="txtStellwerteThermoLamellenwinkel" runat="server" /><asp:Label ID="lStellwerteThermoLamellenwinkelSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwerteThermo4" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeStellwerteNVSendeintervall1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeStellwerteNVSendeintervall" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeStellwerteNVSendeintervall2" runat="server">
                        <td><asp:CheckBox ID="cbStellwerteNVSendenNach" runat="server" AutoPostBack="true" OnCheckedChanged="cbStellwerteNVSendenNach_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtStellwerteNVSendenNach" runat="server" /></td>
                        <td><asp:Label ID="lStellwerteNVSendenNachSufix" runat="server" /></td>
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
