<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ConstantLightControllerConfiguration.ascx.cs" Inherits="zenneNor.ConstantLightControllerConfiguration" %>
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
                    <tr id="trGruppeBetriebsart1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeBetriebsart" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsart2" runat="server">
                        <td><asp:Label ID="lBetriebsart" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlClcType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlClcType_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsart3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppePowerupState1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppePowerupState" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppePowerupState2" runat="server">
                        <td><asp:Label ID="lPowerupState" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlPowerupState" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeSollwert1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSollwert" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSollwert2" runat="server">
                        <td><asp:Label ID="lSollwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtSollwert" runat="server" /></td>
                        <td><asp:Label ID="lSollwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwert3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeRegelverhalten1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeRegelverhalten" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeRegelverhalten2" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbOnOffHysteresis" runat="server" AutoPostBack="true" OnCheckedChanged="cbOnOffHysteresis_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeRegelverhalten3" runat="server">
                        <td><asp:Label ID="lClOnDelay" runat="server" /></td>
                        <td><asp:TextBox ID="txtClOnDelay" runat="server" /></td>
                        <td><asp:Label ID="lClOnDelaySufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeRegelverhalten4" runat="server">
                        <td><asp:Label ID="lClOffDelay" runat="server" /></td>
                        <td><asp:TextBox ID="txtClOffDelay" runat="server" /></td>
                        <td><asp:Label ID="lClOffDelaySufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeRegelverhalten5" runat="server">
                        <td><asp:Label ID="lOnOffHysteresis" runat="server" /></td>
                        <td><asp:TextBox ID="txtOnOffHysteresis" runat="server" /></td>
                        <td><asp:Label ID="lOnOffHysteresisSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDimmEinstellungen1" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeDimmEinstellungen2" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeDimmEinstellungen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeDimmEinstellungen7" runat="server">
                        <td><asp:Label ID="lMinDeltaLevel" runat="server" /></td>
                        <td><asp:TextBox ID="txtMinDeltaLevel" runat="server" /></td>
                        <td><asp:Label ID="lMinDeltaLevelSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDimmEinstellungen3" runat="server">
                        <td><asp:Label ID="lGeschwindigkeit" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlGeschwindigkeit" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlGeschwindigkeit_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeDimmEinstellungen4" runat="server">
                        <td><asp:Label ID="lCycleTime" runat="server" /></td>
                        <td><asp:TextBox ID="txtCycleTime" runat="server" /></td>
                        <td><asp:Label ID="lCycleTimeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDimmEinstellungen5" runat="server">
                        <td><asp:Label ID="lGains_Up" runat="server" /></td>
                        <td><asp:TextBox ID="txtGains_Up" runat="server" /></td>
                        <td><asp:Label ID="lGains_UpSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDimmEinstellungen6" runat="server">
                        <td><asp:Label ID="lGains_Down" runat="server" /></td>
                        <td><asp:TextBox ID="txtGains_Down" runat="server" /></td>
                        <td><asp:Label ID="lGains_DownSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppeLichtWert1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtWert" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtWert2" runat="server">
                        <td><asp:RadioButtonList ID="rblPrimeVal" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPrimeVal_SelectedIndexChanged" /></td>
                        <td><asp:TextBox ID="txtLichtEinschaltwert" runat="server" /></td>
                        <td><asp:Label ID="lLichtEinschaltwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLichtWert3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeLichtDimmwert1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtDimmwert" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtDimmwert2" runat="server">
                        <td><asp:Label ID="lLichtMaxDimmwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtLichtMaxDimmwert" runat="server" /></td>
                        <td><asp:Label ID="lLichtMaxDimmwertSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeLichtband1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtbandOffset" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtband2" runat="server">
                        <td><asp:Label ID="lLichtbandOffset" runat="server" /></td>
                        <td><asp:TextBox ID="txtLichtbandOffset" runat="server" /></td>
                        <td><asp:Label ID="lLichtbandOffsetSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLichtband3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeLichtband4" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtbandMaxDimmwert" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtband5" runat="server">
                        <td><asp:Label ID="lLichtbandMaxDimmwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtLichtbandMaxDimmwert" runat="server" /></td>
                        <td><asp:Label ID="lLichtbandMaxDimmwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLichtband6" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeLichtband7" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeCLCTrackOnMan" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLichtband8" runat="server">
                        <td><asp:Label ID="lCLCTrackOnMan" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlCLCTrackOnMan" runat="server" /></td>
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
