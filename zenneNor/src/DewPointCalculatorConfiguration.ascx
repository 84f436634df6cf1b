<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DewPointCalculatorConfiguration.ascx.cs" Inherits="zenneNor.DewPointCalculatorConfiguration" %>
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
                    <tr id="trGruppeHeartbeatNviDpSpaceTemp1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHeartbeatNviDpSpaceTemp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpSpaceTemp2" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbHeartbeatNviDpSpaceTemp" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviDpSpaceTemp_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpSpaceTemp4" runat="server">
                        <td><asp:Label ID="lHeartbeatNviDpSpaceTemp" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviDpSpaceTemp" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviDpSpaceTempSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpSpaceTemp3" runat="server">
                        <td><asp:Label ID="lGueltigkeitsdauerWertNviDpSpaceTemp" runat="server" /></td>
                        <td><asp:TextBox ID="txtGueltigkeitsdauerWertNviDpSpaceTemp" runat="server" /></td>
                        <td><asp:Label ID="lGueltigkeitsdauerWertSufixNviDpSpaceTemp" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeHeartbeatNviDpSpaceRH1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHeartbeatNviDpSpaceRH" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpSpaceRH2" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbHeartbeatNviDpSpaceRH" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviDpSpaceRH_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpSpaceRH4" runat="server">
                        <td><asp:Label ID="lHeartbeatNviDpSpaceRH" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviDpSpaceRH" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviDpSpaceRHSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpSpaceRH3" runat="server">
                        <td><asp:Label ID="lGueltigkeitsdauerWertNviDpSpaceRH" runat="server" /></td>
                        <td><asp:TextBox ID="txtGueltigkeitsdauerWertNviDpSpaceRH" runat="server" /></td>
                        <td><asp:Label ID="lGueltigkeitsdauerWertSufixNviDpSpaceRH" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppeHeartbeatNviDpCoolSrcTemp1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHeartbeatNviDpCoolSrcTemp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpCoolSrcTemp2" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbHeartbeatNviDpCoolSrcTemp" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviDpCoolSrcTemp_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpCoolSrcTemp4" runat="server">
                        <td><asp:Label ID="lHeartbeatNviDpCoolSrcTemp" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviDpCoolSrcTemp" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviDpCoolSrcTempSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviDpCoolSrcTemp3" runat="server">
                        <td><asp:Label ID="lGueltigkeitsdauerWertNviDpCoolSrcTemp" runat="server" /></td>
                        <td><asp:TextBox ID="txtGueltigkeitsdauerWertNviDpCoolSrcTemp" runat="server" /></td>
                        <td><asp:Label ID="lGueltigkeitsdauerWertSufixNviDpCoolSrcTemp" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeBerechnung1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeBerechnung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeBerechnung2" runat="server">
                        <td colspan="3"><div class="graphics_DPC_DewPointSignal">
                            <table>
                                <tr><td><asp:Label ID="lGraphics_DPC_DewPointSignalRaumtemperatur" runat="server" /></td><td><asp:Label ID="lGraphics_DPC_DewPointSignalKeineBetauung" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="lGraphics_DPC_DewPointSignalSicherheitsabstand" runat="server" /></td><td><asp:Label ID="lGraphics_DPC_DewPointSignalRueckschalthysterese" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="lGraphics_DPC_DewPointSignalTaupunkttemperatur" runat="server" /></td><td><asp:Label ID="lGraphics_DPC_DewPointSignalBetauung" runat="server" /></td></tr>
                                <tr><td colspan="2"><asp:Label ID="lGraphics_DPC_DewPointSignalTaupunktmeldung" runat="server" /></td></tr>
                            </table>
                            <table>
                                <tr><td><asp:Label ID="lDewPointSignalTaupunkttemperaturKuerzel" runat="server" /></td><td colspan="2"><asp:Label ID="lDewPointSignalTaupunkttemperatur" runat="server" /></td></tr>
                                <tr><td><asp:Label ID="lDewPointSignalSicherheitsabstandKuerzel" runat="server" /></td><td><asp:Label ID="lDewPointSignalSicherheitsabstand" runat="server" /></td><td><asp:TextBox ID="txtDewPtOffset" runat="server" /> K</td></tr>
                                <tr><td><asp:Label ID="lDewPointSignalRueckschalthystereseKuerzel" runat="server" /></td><td><asp:Label ID="lDewPointSignalRueckschalthysterese" runat="server" /></td><td><asp:TextBox ID="txtTempHyst" runat="server" /> K</td></tr>
                            </table>
                        </div></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t6" runat="server">
            <ContentTemplate>
                <table id="tbl6" runat="server">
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
                    <tr id="trGruppeMinDeltaTemp1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeMinDeltaTemp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeMinDeltaTemp2" runat="server">
                        <td><asp:Label ID="lMinDeltaTemp" runat="server" /></td>
                        <td><asp:TextBox ID="txtMinDeltaTemp" runat="server" /></td>
                        <td><asp:Label ID="lMinDeltaTempSufix" runat="server" /></td>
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
