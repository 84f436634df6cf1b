<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="HvacActuatorConfiguration.ascx.cs" Inherits="zenneNor.HvacActuatorConfiguration" %>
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
                    <tr id="trGruppeAllgemein1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeAllgemein" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeAllgemein2" runat="server">
                        <td><asp:RadioButtonList ID="rblReset" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblReset_SelectedIndexChanged" /></td>
                        <td><asp:TextBox ID="txtReset" runat="server" /></td>
                        <td><asp:Label ID="lResetSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeVoreinstellung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr runat="server">
                        <td><asp:Label ID="lVoreinstellung" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlVoreinstellung" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlVoreinstellung_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSequenzsteuerung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung2" runat="server">
                        <td colspan="3"><asp:Label ID="lSequenzsteuerungInfo1" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung3" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbSequenzsteuerungNviHvValue" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung4" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbSequenzsteuerungNviHvOverride" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung5" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung6" runat="server">
                        <td colspan="3"><asp:Label ID="lSequenzsteuerungInfo2" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung7" runat="server">
                        <td><asp:Label ID="lSequenzsteuerungStartwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtSequenzsteuerungStartwert" runat="server" /></td>
                        <td><asp:Label ID="lSequenzsteuerungStartwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung8" runat="server">
                        <td><asp:Label ID="lSequenzsteuerungEndwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtSequenzsteuerungEndwert" runat="server" /></td>
                        <td><asp:Label ID="lSequenzsteuerungEndwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSequenzsteuerung9" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeStellwerte1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeStellwerte" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeStellwerte2" runat="server">
                        <td colspan="3"><asp:CheckBoxList ID="cblStellwerte" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="cblStellwerte_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeStellwerte3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeStellwerte4" runat="server">
                        <td colspan="3">
                            <div id="divSetpointsGraphics" runat="server" class="graphics_HVAC_Stellwert">
                                <table>
                                    <tr>
                                        <td><asp:Label ID="lGraphics_HVAC_Stellwert100" runat="server" Text="100 %" /></td>
                                        <td><asp:Label ID="lGraphics_HVAC_Stellwert" runat="server" /></td>
                                        <td><asp:Label ID="lGraphics_HVAC_StellwertPs" runat="server" /></td>
                                        <td><asp:Label ID="lGraphics_HVAC_StellwertPi" runat="server" /></td>
                                        <td><asp:Label ID="lGraphics_HVAC_StellwertPe" runat="server" /></td>
                                        <td></td>
                                    </tr>
                                    <tr>
                                        <td></td>
                                        <td></td>
                                        <td><asp:TextBox ID="txtStellwertStartingPointInValue" runat="server" /><asp:Button ID="bStellwertStartingPointInValueChanged" runat="server" style="display:none" OnClick="bStellwertStartingPointInValueChanged_Click" /></td>
                                        <td><asp:TextBox ID="txtStellwertInflexionPointInValue" runat="server" /><asp:Button ID="bStellwertInflexionPointInValue" runat="server" style="display:none" OnClick="bStellwertInflexionPointInValue_Click" /></td>
                                        <td><asp:TextBox ID="txtStellwertEndPointInValue" runat="server" /></td>
                                        <td></td>
                                    </tr>
                                    <tr>
                                        <td><asp:Label ID="lGraphics_HVAC_StellwertAusgabe" runat="server" /></td>
                                        <td><asp:Label ID="lGraphics_HVAC_StellwertOutRangeMinOutput" runat="server" /><br /><asp:TextBox ID="txtStellwertOutRangeMinOutput" runat="server" /><asp:Button ID="bStellwertOutRangeMinOutput" runat="server" style="display:none" OnClick="bStellwertOutRangeMinOutput_Click" /></td>
                                        <td><asp:TextBox ID="txtStellwertStartingPointOutValue" runat="server" /><asp:Button ID="bStellwertStartingPointOutValue" runat="server" style="display:none" OnClick="bStellwertStartingPointOutValue_Click" /></td>
                                        <td><asp:TextBox ID="txtStellwertInflexionPointOutValue" runat="server" /><asp:Button ID="bStellwertInflexionPointOutValue" runat="server" style="display:none" OnClick="bStellwertInflexionPointOutValue_Click" /></td>
                                        <td><asp:TextBox ID="txtStellwertEndPointOutValue" runat="server" /><asp:Button ID="bStellwertEndPointOutValue" runat="server" style="display:none" OnClick="bStellwertEndPointOutValue_Click" /></td>
                                        <td><asp:Label ID="lGraphics_HVAC_StellwertOutRangeMaxOutput" runat="server" /><br /><asp:TextBox ID="txtStellwertOutRangeMaxOutput" runat="server" /></td>
                                    </tr>
                                </table>
                            </div>
                        </td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppeNviHvValueChange1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNviHvValueChange" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNviHvValueChange2" runat="server">
                        <td><asp:Label ID="lNviHvValueTyp" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlNviHvValueTyp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNviHvValueTyp_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeNviHvValueChange3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviHvValue1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHeartbeat" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviHvValue2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviHvValue" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviHvValue_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviHvValue" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviHvValueSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviHvValue3" runat="server">
                        <td colspan="3"><asp:Label ID="lTextGueltigkeitsdauer" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviHvValue4" runat="server">
                        <td><asp:Label ID="lWertGueltigkeitsdauer" runat="server" /></td>
                        <td><asp:TextBox ID="txtWertGueltigkeitsdauer" runat="server" /></td>
                        <td><asp:Label ID="lWertGueltigkeitsdauerSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviHvValue5" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeNviHvOverrideChange1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNviHvOverrideChange" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNviHvOverrideChange2" runat="server">
                        <td><asp:Label ID="lNviHvOverrideTyp" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlNviHvOverrideTyp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNviHvOverrideTyp_SelectedIndexChanged" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeNvoHvValueChange1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNvoHvValueChange" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNvoHvValueChange2" runat="server">
                        <td><asp:Label ID="lNvoHvValueTyp" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlNvoHvValueTyp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNvoHvValueTyp_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeNvoHvValueChange3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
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
                        <td><asp:Label ID="lWertaenderung" runat="server" /></td>
                        <td><asp:TextBox ID="txtWertaenderung" runat="server" /></td>
                        <td><asp:Label ID="lWertaenderungzSufix" runat="server" /></td>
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
