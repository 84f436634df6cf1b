<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SpaceComfortControllerConfiguration.ascx.cs" Inherits="zenneNor.SpaceComfortControllerConfiguration" %>
<%@ Register TagPrefix="uc" TagName="StateBar" Src="~/StateBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="ValteVelSystem" Src="~/ValteVelSystem.ascx" %>
<%@ Register TagPrefix="uc" TagName="GraphicsValteVelFunctionsSCC" Src="~/GraphicsValteVelFunctionsSCC.ascx" %>
<%@ Register TagPrefix="uc" TagName="Protocol" Src="~/Protocol.ascx" %>
<style type="text/css">.HideControlByAccessPermission, .HideControlByInternalDependencies { display: none; }</style>
<div id="mainBodyContent" runat="server" class="configuration">
    <uc:StateBar ID="ucStateBar" runat="server" />
    <act:TabContainer ID="tcMain" runat="server" OnActiveTabChanged="tcMain_ActiveTabChanged">
        <act:TabPanel ID="tValteVelFunction" runat="server">
            <ContentTemplate>
                <uc:ValteVelSystem ID="ucValteVelSystem" runat="server" OnSelectedSystemChanging="ucValteVelSystem_SelectedSystemChanging" OnSelectedSystemChanged="ucValteVelSystem_SelectedSystemChanged" OnSummerCompensationUsedChanged="ucValteVelSystem_SummerCompensationUsedChanged" OnWinterCompensationUsedChanged="ucValteVelSystem_WinterCompensationUsedChanged" OnNightPurgeUsedChanged="ucValteVelSystem_NightPurgeUsedChanged" OnAirQualityUsedChanged="ucValteVelSystem_AirQualityUsedChanged" />
                <uc:GraphicsValteVelFunctionsSCC ID="ucGraphicsValteVelFunctionsSCC" runat="server" />
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t13" runat="server">
            <ContentTemplate>
                <table id="tbl13" runat="server">
                    <tr id="trGruppeHeartbeatNviScSpaceTemp1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScSpaceTemp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSpaceTemp2" runat="server">
                        <td><asp:Label ID="lNviScSpaceTempInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSpaceTemp3" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScSpaceTemp" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScSpaceTemp_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScSpaceTemp" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScSpaceTempSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSpaceTemp4" runat="server">
                    </tr>
                    <tr id="trGruppeDutyCycle1" runat="server">
                        <td><asp:Label ID="lGruppeDutyCycle" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeDutyCycle2" runat="server">
                        <td><asp:Label ID="lDutyCycleInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDutyCycle3" runat="server">
                        <td><asp:CheckBox ID="cbDutyCycle" runat="server" AutoPostBack="true" OnCheckedChanged="cbDutyCycle_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeDutyCycle4" runat="server">
                        <td><asp:Label ID="lDutyCycleOnTime" runat="server" /></td>
                        <td><asp:TextBox ID="txtDutyCycleOnTime" runat="server" /></td>
                        <td><asp:Label ID="lDutyCycleOnTimeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDutyCycle5" runat="server">
                        <td><asp:Label ID="lDutyCycleOccOffTime" runat="server" /></td>
                        <td><asp:TextBox ID="txtDutyCycleOccOffTime" runat="server" /></td>
                        <td><asp:Label ID="lDutyCycleOccOffTimeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDutyCycle6" runat="server">
                        <td><asp:Label ID="lDutyCycleUnoccOffTime" runat="server" /></td>
                        <td><asp:TextBox ID="txtDutyCycleUnoccOffTime" runat="server" /></td>
                        <td><asp:Label ID="lDutyCycleUnoccOffTimeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeDutyCycle7" runat="server">
                        <td><asp:Label ID="lDutyCycleRunLevel" runat="server" /></td>
                        <td><asp:TextBox ID="txtDutyCycleRunLevel" runat="server" /></td>
                        <td><asp:Label ID="lDutyCycleRunLevelSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t15" runat="server">
            <ContentTemplate>
                <table id="tbl15" runat="server">
                    <tr id="trGruppeHeartbeatNviScOccupancy1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScOccupancy" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScOccupancy2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScOccupancy" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScOccupancy_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScOccupancy" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScOccupancySufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScOccupancy3" runat="server">
                    </tr>
                    <tr id="trGruppeHeartbeatNviScDewPoint1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScDewPoint" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScDewPoint2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScDewPoint" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScDewPoint_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScDewPoint" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScDewPointSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScDewPoint3" runat="server">
                    </tr>
                    <tr id="trGruppeHeartbeatNviScEnrgyHldOff1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScEnrgyHldOff" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScEnrgyHldOff2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScEnrgyHldOff" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScEnrgyHldOff_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScEnrgyHldOff" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScEnrgyHldOffSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t14" runat="server">
            <ContentTemplate>
                <table id="tbl14" runat="server">
                    <tr id="trGruppeNviScSpaceTemp1" runat="server">
                        <td><asp:Label ID="lGruppeNviScSpaceTemp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNviScSpaceTemp2" runat="server">
                        <td><asp:CheckBox ID="cbNviScSpaceTemp" runat="server" AutoPostBack="true" OnCheckedChanged="cbNviScSpaceTemp_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeNviScSpaceTemp3" runat="server">
                        <td><asp:Label ID="lNviScSpaceTemp" runat="server" /></td>
                        <td><asp:TextBox ID="txtNviScSpaceTemp" runat="server" /></td>
                        <td><asp:Label ID="lNviScSpaceTempSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNviScSpaceTemp4" runat="server">
                    </tr>
                    <tr id="trGruppeHeartbeatNviScOutdoorTemp1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScOutdoorTemp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScOutdoorTemp2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScOutdoorTemp" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScOutdoorTemp_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScOutdoorTemp3" runat="server">
                        <td><asp:Label ID="lGueltigkeitsdauerWert" runat="server" /></td>
                        <td><asp:TextBox ID="txtGueltigkeitsdauerWert" runat="server" /></td>
                        <td><asp:Label ID="lGueltigkeitsdauerWertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScOutdoorTemp4" runat="server">
                        <td><asp:Label ID="lHeartbeatNviScOutdoorTemp" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScOutdoorTemp" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScOutdoorTempSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScOutdoorTemp5" runat="server">
                    </tr>
                    <tr id="trGruppeHeartbeatNviScDischAirTmp1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScDischAirTmp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScDischAirTmp2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScDischAirTmp" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScDischAirTmp_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScDischAirTmp3" runat="server">
                        <td><asp:Label ID="lHeartbeatNviScDischAirTmp" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScDischAirTmp" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScDischAirTmpSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScDischAirTmp4" runat="server">
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSupplAirTmp1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScSupplAirTmp" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSupplAirTmp2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScSupplAirTmp" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScSupplAirTmp_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSupplAirTmp3" runat="server">
                        <td><asp:Label ID="lHeartbeatNviScSupplAirTmp" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScSupplAirTmp" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScSupplAirTmpSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeSollwerte1" runat="server">
                        <td><asp:Label ID="lGruppeSollwerte" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte2" runat="server">
                    </tr>
                    <tr id="trGruppeSollwerte3" runat="server">
                        <td><asp:Label ID="lGraphics_SCC_Sollwerte" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_Stellwerte" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SollwerteHeizen" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SollwerteKuehlen" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_GebaeudeschutzFrostalarmierung" runat="server" /></td>
                        <td><asp:TextBox ID="txtGebaeudeschutzFrostalarmierung" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_HeizenGebaeudeschutz" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_HeizenEconomyTemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_HeizenStandbyTemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_HeizenKomfortTemperatur" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeizenGebaeudeschutz" runat="server" /></td>
                        <td><asp:TextBox ID="txtHeizenEconomyTemperatur" runat="server" /></td>
                        <td><asp:Button ID="bHeizenEconomyTemperaturChanged" runat="server" Text="bHeizenEconomyTemperaturChanged" style="display:none" OnClick="bHeizenEconomyTemperaturChanged_Click" /></td>
                        <td><asp:TextBox ID="txtHeizenStandbyTemperatur" runat="server" /></td>
                        <td><asp:Button ID="bHeizenStandbyTemperaturChanged" runat="server" Text="bHeizenStandbyTemperaturChanged" style="display:none" OnClick="bHeizenStandbyTemperaturChanged_Click" /></td>
                        <td><asp:TextBox ID="txtHeizenKomfortTemperatur" runat="server" /></td>
                        <td><asp:Button ID="bHeizenKomfortTemperaturChanged" runat="server" Text="bHeizenKomfortTemperaturChanged" style="display:none" OnClick="bHeizenKomfortTemperaturChanged_Click" /></td>
                        <td><asp:Label ID="lGraphics_SCC_KuehlenKomfortTemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_KuehlenStandbyTemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_KuehlenEconomyTemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_KuehlenGebaeudeschutz" runat="server" /></td>
                        <td><asp:TextBox ID="txtKuehlenKomfortTemperatur" runat="server" /></td>
                        <td><asp:Button ID="bKuehlenKomfortTemperaturChanged" runat="server" Text="bKuehlenKomfortTemperaturChanged" style="display:none" OnClick="bKuehlenKomfortTemperaturChanged_Click" /></td>
                        <td><asp:TextBox ID="txtKuehlenStandbyTemperatur" runat="server" /></td>
                        <td><asp:Button ID="bKuehlenStandbyTemperaturChanged" runat="server" Text="bKuehlenStandbyTemperaturChanged" style="display:none" OnClick="bKuehlenStandbyTemperaturChanged_Click" /></td>
                        <td><asp:TextBox ID="txtKuehlenEconomyTemperatur" runat="server" /></td>
                        <td><asp:Button ID="bKuehlenEconomyTemperaturChanged" runat="server" Text="bKuehlenEconomyTemperaturChanged" style="display:none" OnClick="bKuehlenEconomyTemperaturChanged_Click" /></td>
                        <td><asp:TextBox ID="txtKuehlenGebaeudeschutz" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte4" runat="server">
                    </tr>
                    <tr id="trGruppeSollwerte5" runat="server">
                        <td><asp:Label ID="lSollwerteGebaeudeschutzFrostalarmierungKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSollwerteGebaeudeschutzFrostalarmierung" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte6" runat="server">
                        <td><asp:Label ID="lSollwerteKomfortTemperaturKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSollwerteKomfortTemperatur" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte7" runat="server">
                        <td><asp:Label ID="lSollwerteStandbyTemperaturKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSollwerteStandbyTemperatur" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte8" runat="server">
                        <td><asp:Label ID="lSollwerteEconomyTemperaturKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSollwerteEconomyTemperatur" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte9" runat="server">
                        <td><asp:Label ID="lSollwerteGebaeudeschutzKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSollwerteGebaeudeschutz" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwerte10" runat="server">
                    </tr>
                    <tr id="trGruppeSollwertNviScSetpoint1" runat="server">
                        <td><asp:Label ID="lGruppeSollwertNviScSetpoint" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSollwertNviScSetpoint2" runat="server">
                        <td><asp:Label ID="lSollwertNviScSetpoint" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlSollwertNviScSetpoint" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSollwertNviScSetpoint3" runat="server">
                    </tr>
                    <tr id="trGruppeNutzerverhalten1" runat="server">
                        <td><asp:Label ID="lGruppeNutzerverhalten" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNutzerverhalten2" runat="server">
                        <td><asp:Label ID="lNutzerverhaltenVerschiebung" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNutzerverhaltenVerschiebung" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t9" runat="server">
            <ContentTemplate>
                <table id="tbl9" runat="server">
                    <tr runat="server">
                        <td><asp:Label ID="lGruppeSommerkompensation" runat="server" CssClass="groupCaption" /></td>
                        <td><asp:Label ID="lSommerkompensationInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSommerkompensation" runat="server">
                        <td><asp:Label ID="lGraphics_SCC_SommerkompensationAussentemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SommerkompensationSollwert" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SommerkompensationSollwertVMax" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SommerkompensationSollwertKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SommerkompensationStartTemp" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SommerkompensationMaxVerschiebung" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_SommerkompensationMaxSollwertverschiebung" runat="server" /></td>
                        <td><asp:TextBox ID="txtSommerkompensationMaxSollwertverschiebung" runat="server" /></td>
                        <td><asp:TextBox ID="txtSommerkompensationStartTemp" runat="server" /></td>
                        <td><asp:Button ID="bSommerkompensationStartTempTextChanged" runat="server" Text="bSommerkompensationStartTempTextChanged" style="display:none" OnClick="bSommerkompensationStartTempTextChanged_Click" /></td>
                        <td><asp:TextBox ID="txtSommerkompensationMaxVerschiebung" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationStartTempKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationStartTemp" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationMaxVerschiebungKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationMaxVerschiebung" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationMaxSollwertverschiebungKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationMaxSollwertverschiebung" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationSollwertKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lSommerkompensationSollwert" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t10" runat="server">
            <ContentTemplate>
                <table id="tbl10" runat="server">
                    <tr runat="server">
                        <td><asp:Label ID="lGruppeWinterkompensation" runat="server" CssClass="groupCaption" /></td>
                        <td><asp:Label ID="lWinterkompensationInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeWinterkompensation1" runat="server">
                        <td><asp:Label ID="lWinterCompLvl" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlWinterCompLvl" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeWinterkompensation" runat="server">
                        <td><asp:Label ID="lGraphics_SCC_WinterkompensationAussentemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_WinterkompensationSollwert" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_WinterkompensationSollwertVMax" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_WinterkompensationSollwertKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_WinterkompensationStartTemp" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_WinterkompensationMaxVerschiebung" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_WinterkompensationMaxSollwertverschiebung" runat="server" /></td>
                        <td><asp:TextBox ID="txtWinterkompensationMaxSollwertverschiebung" runat="server" /></td>
                        <td><asp:TextBox ID="txtWinterkompensationStartTemp" runat="server" /></td>
                        <td><asp:Button ID="bWinterkompensationStartTempTextChanged" runat="server" Text="bWinterkompensationStartTempTextChanged" style="display:none" OnClick="bWinterkompensationStartTempTextChanged_Click" /></td>
                        <td><asp:TextBox ID="txtWinterkompensationMaxVerschiebung" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationStartTempKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationStartTemp" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationMaxVerschiebungKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationMaxVerschiebung" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationMaxSollwertverschiebungKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationMaxSollwertverschiebung" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationSollwertKuerzel" runat="server" /></td>
                        <td><asp:Label ID="lWinterkompensationSollwert" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t18" runat="server">
            <ContentTemplate>
                <table id="tbl18" runat="server">
                    <tr id="trGruppeKomfortverlaengerung1" runat="server">
                        <td><asp:Label ID="lGruppeKomfortverlaengerungDauer" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeKomfortverlaengerung2" runat="server">
                        <td><asp:Label ID="lKomfortverlaengerungDauerInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeKomfortverlaengerung3" runat="server">
                        <td><asp:Label ID="lKomfortverlaengerungDauer" runat="server" /></td>
                        <td><asp:TextBox ID="txtKomfortverlaengerungDauer" runat="server" /></td>
                        <td><asp:Label ID="lKomfortverlaengerungDauerSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t20" runat="server">
            <ContentTemplate>
                <table id="tbl20" runat="server">
                    <tr id="trGruppeRaumnutzung1" runat="server">
                        <td><asp:Label ID="lGruppeRaumnutzung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeRaumnutzung2" runat="server">
                        <td><asp:Label ID="lDefOccState" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlDefOccState" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeRaumnutzung3" runat="server">
                    </tr>
                    <tr id="trGruppeRaumnutzung4" runat="server">
                        <td><asp:Label ID="lNviScOccScheduleTypeInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeRaumnutzung5" runat="server">
                        <td><asp:Label ID="lNviScOccScheduleType" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNviScOccScheduleType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNviScOccScheduleType_SelectedIndexChanged" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t7" runat="server">
            <ContentTemplate>
                <table id="tbl7" runat="server">
                    <tr runat="server">
                        <td><asp:Label ID="lGruppeStartoptimierung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung1" runat="server">
                        <td><asp:Label ID="lStartoptimierungModus" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlStartoptimierungModus" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlStartoptimierungModus_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung2" runat="server">
                        <td><asp:Label ID="lStartoptimierungSelbstlernend" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlStartoptimierungSelbstlernend" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung3" runat="server">
                        <td><asp:Label ID="lStartoptimierungMaxVorlaufzeit" runat="server" /></td>
                        <td><asp:TextBox ID="txtStartoptimierungMaxVorlaufzeit" runat="server" /></td>
                        <td><asp:Label ID="lStartoptimierungMaxVorlaufzeitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung4" runat="server">
                        <td><asp:Label ID="lStartoptimierungVorlaufzeitaufschlagInaktivitaet" runat="server" /></td>
                        <td><asp:TextBox ID="txtStartoptimierungVorlaufzeitaufschlagInaktivitaet" runat="server" /></td>
                        <td><asp:Label ID="lStartoptimierungVorlaufzeitaufschlagInaktivitaetSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung5" runat="server">
                        <td><asp:Label ID="lStartoptimierungAufheizrateStartwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtStartoptimierungAufheizrateStartwert" runat="server" /></td>
                        <td><asp:Label ID="lStartoptimierungAufheizrateStartwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung6" runat="server">
                        <td><asp:Label ID="lStartoptimierungAbkuehlrateStartwert" runat="server" /></td>
                        <td><asp:TextBox ID="txtStartoptimierungAbkuehlrateStartwert" runat="server" /></td>
                        <td><asp:Label ID="lStartoptimierungAbkuehlrateStartwertSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung7" runat="server">
                        <td><asp:Label ID="lStartoptimierungAufheizrate" runat="server" /></td>
                        <td><asp:TextBox ID="txtStartoptimierungAufheizrate" runat="server" /></td>
                        <td><asp:Label ID="lStartoptimierungAufheizrateSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStartoptimierung8" runat="server">
                        <td><asp:Label ID="lStartoptimierungAbkuehlrate" runat="server" /></td>
                        <td><asp:TextBox ID="txtStartoptimierungAbkuehlrate" runat="server" /></td>
                        <td><asp:Label ID="lStartoptimierungAbkuehlrateSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeSCCHeizen1" runat="server">
                        <td><asp:Label ID="lGruppeSCCHeizen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSCCHeizen2" runat="server">
                        <td><asp:Label ID="lRegelverhaltenHeizen" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlRegelverhaltenHeizen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegelverhaltenHeizen_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeSCCHeizen3" runat="server">
                        <td><asp:Label ID="lProportionalbandHeizen" runat="server" /></td>
                        <td><asp:TextBox ID="txtProportionalbandHeizen" runat="server" /></td>
                        <td><asp:Label ID="lProportionalbandHeizenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCHeizen4" runat="server">
                        <td><asp:Label ID="lNachlaufzeitHeizen" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachlaufzeitHeizen" runat="server" /></td>
                        <td><asp:Label ID="lNachlaufzeitHeizenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCHeizen5" runat="server">
                        <td><asp:Button ID="bStandardwerteHeizen" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCHeizen6" runat="server">
                    </tr>
                    <tr id="trGruppeSCCHeizen7" runat="server">
                        <td><asp:Label ID="lGruppeSCCHeizen2Seq" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSCCHeizen8" runat="server">
                        <td><asp:Label ID="lErweiterungHeizen" runat="server" /></td>
                        <td><asp:TextBox ID="txtErweiterungHeizen" runat="server" /></td>
                        <td><asp:Label ID="lErweiterungHeizenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCHeizen9" runat="server">
                        <td><asp:Label ID="lEinschaltverzoegerungHeizen" runat="server" /></td>
                        <td><asp:TextBox ID="txtEinschaltverzoegerungHeizen" runat="server" /></td>
                        <td><asp:Label ID="lEinschaltverzoegerungHeizenSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t21" runat="server">
            <ContentTemplate>
                <table id="tbl21" runat="server">
                    <tr id="trGruppeElHeizerExt1" runat="server">
                        <td><asp:Label ID="lGruppeElHeizerExt" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerExt2" runat="server">
                        <td><asp:Label ID="lElHeizerExtInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerExt3" runat="server">
                        <td><asp:CheckBox ID="cbPwrUpState" runat="server" AutoPostBack="true" OnCheckedChanged="cbPwrUpState_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtPwrUpState" runat="server" /></td>
                        <td><asp:Label ID="lPwrUpStateSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerExt4" runat="server">
                    </tr>
                    <tr id="trGruppeElHeizerInt1" runat="server">
                        <td><asp:Label ID="lGruppeElHeizerInt" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerInt2" runat="server">
                        <td><asp:Label ID="lElHeizerIntInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerInt3" runat="server">
                        <td><asp:CheckBox ID="cbElecHeatLimit" runat="server" AutoPostBack="true" OnCheckedChanged="cbElecHeatLimit_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtElecHeatLimit" runat="server" /></td>
                        <td><asp:Label ID="lElecHeatLimitSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerInt4" runat="server">
                    </tr>
                    <tr id="trGruppeElHeizerAbkuehlung1" runat="server">
                        <td><asp:Label ID="lGruppeElHeizerAbkuehlung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerAbkuehlung2" runat="server">
                        <td><asp:CheckBox ID="cbElRegCoolingTime" runat="server" AutoPostBack="true" OnCheckedChanged="cbElRegCoolingTime_CheckedChanged" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerAbkuehlung3" runat="server">
                        <td><asp:Label ID="lElRegCoolingTime" runat="server" /></td>
                        <td><asp:TextBox ID="txtElRegCoolingTime" runat="server" /></td>
                        <td><asp:Label ID="lElRegCoolingTimeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerAbkuehlung4" runat="server">
                        <td><asp:CheckBox ID="cbElRegCoolingRelToOutput" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeElHeizerAbkuehlung5" runat="server">
                        <td><asp:Label ID="lElRegCoolingRunLevel" runat="server" /></td>
                        <td><asp:TextBox ID="txtElRegCoolingRunLevel" runat="server" /></td>
                        <td><asp:Label ID="lElRegCoolingRunLevelSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t6" runat="server">
            <ContentTemplate>
                <table id="tbl6" runat="server">
                    <tr id="trGruppeSCCKuehlen1" runat="server">
                        <td><asp:Label ID="lGruppeSCCKuehlen" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen2" runat="server">
                        <td><asp:Label ID="lRegelverhaltenKuehlen" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlRegelverhaltenKuehlen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlRegelverhaltenKuehlen_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen3" runat="server">
                        <td><asp:Label ID="lProportionalbandKuehlen" runat="server" /></td>
                        <td><asp:TextBox ID="txtProportionalbandKuehlen" runat="server" /></td>
                        <td><asp:Label ID="lProportionalbandKuehlenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen4" runat="server">
                        <td><asp:Label ID="lNachlaufzeitKuehlen" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachlaufzeitKuehlen" runat="server" /></td>
                        <td><asp:Label ID="lNachlaufzeitKuehlenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen5" runat="server">
                        <td><asp:Button ID="bStandardwerteKuehlen" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen6" runat="server">
                    </tr>
                    <tr id="trGruppeSCCKuehlen7" runat="server">
                        <td><asp:Label ID="lGruppeSCCKuehlen2Seq" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen8" runat="server">
                        <td><asp:Label ID="lErweiterungKuehlen" runat="server" /></td>
                        <td><asp:TextBox ID="txtErweiterungKuehlen" runat="server" /></td>
                        <td><asp:Label ID="lErweiterungKuehlenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen9" runat="server">
                        <td><asp:Label ID="lEinschaltverzoegerungKuehlen" runat="server" /></td>
                        <td><asp:TextBox ID="txtEinschaltverzoegerungKuehlen" runat="server" /></td>
                        <td><asp:Label ID="lEinschaltverzoegerungKuehlenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlen10" runat="server">
                    </tr>
                    <tr id="trGruppeSCCKuehlenBetauung1" runat="server">
                        <td><asp:Label ID="lGruppeSCCKuehlenBetauung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlenBetauung2" runat="server">
                        <td><asp:Label ID="lSCCKuehlenBetauung" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlSCCKuehlenBetauung" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlenBetauung3" runat="server">
                    </tr>
                    <tr id="trGruppeSCCKuehlenTrocknung1" runat="server">
                        <td><asp:Label ID="lGruppeSCCKuehlenTrocknung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeSCCKuehlenTrocknung2" runat="server">
                        <td><asp:Label ID="lSCCKuehlenTrocknung" runat="server" /></td>
                        <td><asp:TextBox ID="txtSCCKuehlenTrocknung" runat="server" /></td>
                        <td><asp:Label ID="lSCCKuehlenTrocknungSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t12" runat="server">
            <ContentTemplate>
                <table id="tbl12" runat="server">
                    <tr id="trGruppeLuefter1" runat="server">
                        <td><asp:Label ID="lGruppeLuefter" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLuefter10" runat="server">
                        <td><asp:Label ID="lLuefterInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter2" runat="server">
                        <td><asp:Label ID="lLuefterAnsteuerungsstrategie" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlLuefterAnsteuerungsstrategie" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLuefterAnsteuerungsstrategie_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeLuefter11" runat="server">
                        <td><asp:Label ID="lLuefterAnsteuerungsstrategie_NO_LOCK" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlLuefterAnsteuerungsstrategie_NO_LOCK" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter3" runat="server">
                        <td><asp:Label ID="lLuefterAnzahlStufen" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlLuefterAnzahlStufen" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLuefterAnzahlStufen_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeLuefter4" runat="server">
                        <td><asp:Label ID="lLuefterMindestlaufzeitStufe" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterMindestlaufzeitStufe" runat="server" /></td>
                        <td><asp:Label ID="lLuefterMindestlaufzeitStufeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter5" runat="server">
                        <td><asp:Label ID="lLuefterHystereseStufe" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterHystereseStufe" runat="server" /></td>
                        <td><asp:Label ID="lLuefterHystereseStufeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter6" runat="server">
                        <td><asp:Label ID="lLuefterHystereseStufeGrad" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterHystereseStufeGrad" runat="server" /></td>
                        <td><asp:Label ID="lLuefterHystereseStufeGradSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter7" runat="server">
                        <td><asp:Label ID="lLuefterStartwertStufe1" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterStartwertStufe1" runat="server" /></td>
                        <td><asp:Label ID="lLuefterStartwertStufeSufix1" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter8" runat="server">
                        <td><asp:Label ID="lLuefterStartwertStufe2" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterStartwertStufe2" runat="server" /></td>
                        <td><asp:Button ID="bLuefterStartwertStufe2Changed" runat="server" Text="bLuefterStartwertStufe2Changed" style="display:none" OnClick="bLuefterStartwertStufe2Changed_Click" /></td>
                        <td><asp:Label ID="lLuefterStartwertStufeSufix2" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuefter9" runat="server">
                        <td><asp:Label ID="lLuefterStartwertStufe3" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuefterStartwertStufe3" runat="server" /></td>
                        <td><asp:Button ID="bLuefterStartwertStufe3Changed" runat="server" Text="bLuefterStartwertStufe3Changed" style="display:none" OnClick="bLuefterStartwertStufe3Changed_Click" /></td>
                        <td><asp:Label ID="lLuefterStartwertStufeSufix3" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t19" runat="server">
            <ContentTemplate>
                <table id="tbl19" runat="server">
                    <tr id="trGruppeAusblastemperatur1" runat="server">
                        <td><asp:Label ID="lGruppeAusblastemperatur" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeAusblastemperatur2" runat="server">
                        <td><asp:Label ID="lAusblastemperaturInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeAusblastemperatur3" runat="server">
                        <td><asp:Label ID="lAusblastemperaturHeizen" runat="server" /></td>
                        <td><asp:TextBox ID="txtAusblastemperaturHeizen" runat="server" /></td>
                        <td><asp:Label ID="lAusblastemperaturHeizenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeAusblastemperatur4" runat="server">
                        <td><asp:Label ID="lAusblastemperaturKuehlen" runat="server" /></td>
                        <td><asp:TextBox ID="txtAusblastemperaturKuehlen" runat="server" /></td>
                        <td><asp:Label ID="lAusblastemperaturKuehlenSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeAssblastemperatur5" runat="server">
                        <td><asp:Label ID="lAssblastemperaturProportionalband" runat="server" /></td>
                        <td><asp:TextBox ID="txtAssblastemperaturProportionalband" runat="server" /></td>
                        <td><asp:Label ID="lAssblastemperaturProportionalbandSufix" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturKuehlen" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturStellwert" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturHeizen" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturK" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturProportionalbandK" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturStartwertK" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturH" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturProportionalbandH" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_AusblastemperaturStartwertH" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppeNutzerverhaltenFrischluftanforderung1" runat="server">
                        <td><asp:Label ID="lGruppeNutzerverhaltenFrischluftanforderung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNutzerverhaltenFrischluftanforderung2" runat="server">
                        <td><asp:Label ID="lNutzerverhaltenAbschaltenNach" runat="server" /></td>
                        <td><asp:TextBox ID="txtNutzerverhaltenAbschaltenNach" runat="server" /></td>
                        <td><asp:Label ID="lNutzerverhaltenAbschaltenNachSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNutzerverhaltenFrischluftanforderung3" runat="server">
                    </tr>
                    <tr id="trGruppeAussenluftklappeFanOnAirSupply1" runat="server">
                        <td><asp:Label ID="lGruppeAussenluftklappeFanOnAirSupply" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeAussenluftklappeFanOnAirSupply2" runat="server">
                        <td><asp:Label ID="lAussenluftklappeFanOnAirSupplyInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeAussenluftklappeFanOnAirSupply3" runat="server">
                        <td><asp:Label ID="lFanOnAirSupply" runat="server" /></td>
                        <td><asp:TextBox ID="txtFanOnAirSupply" runat="server" /></td>
                        <td><asp:Label ID="lFanOnAirSupplySufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeAussenluftklappeFanOnAirSupply4" runat="server">
                    </tr>
                    <tr id="trGruppeAussenluftklappeEconParams1" runat="server">
                        <td><asp:Label ID="lGruppeAussenluftklappeEconParams" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeAussenluftklappeEconParams2" runat="server">
                        <td><asp:Label ID="lAussenluftklappeEconParamsInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeAussenluftklappeEconParams3" runat="server">
                    </tr>
                    <tr id="trGruppeAussenluftklappeEconParams4" runat="server">
                        <td><asp:Label ID="lGraphics_SCC_EconKlappenposition" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_EconSFrost" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_EconKomfortsollwert" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_EconAussentemperatur" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_EconSetpt" runat="server" /></td>
                        <td><asp:Label ID="lGraphics_SCC_EconMin" runat="server" /></td>
                        <td><asp:TextBox ID="txtEconSetpt" runat="server" /></td>
                        <td><asp:TextBox ID="txtEconMin" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t11" runat="server">
            <ContentTemplate>
                <table id="tbl11" runat="server">
                    <tr id="trGruppeLuftqualitaet1" runat="server">
                        <td><asp:Label ID="lGruppeLuftqualitaet" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet2" runat="server">
                        <td><asp:Label ID="lAirQualMode" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlAirQualMode" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlAirQualMode_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet9" runat="server">
                        <td><asp:Label ID="lLuftqualitaetInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet3" runat="server">
                        <td><asp:Label ID="lIaqSetpoint" runat="server" /></td>
                        <td><asp:TextBox ID="txtIaqSetpoint" runat="server" /></td>
                        <td><asp:Label ID="lIaqSetpointSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet7" runat="server">
                        <td><asp:Label ID="lAirQualParams2ProportionalGain" runat="server" /></td>
                        <td><asp:TextBox ID="txtAirQualParams2ProportionalGain" runat="server" /></td>
                        <td><asp:Label ID="lAirQualParams2ProportionalGainSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet4" runat="server">
                        <td><asp:Label ID="lAirQualParams2VMin" runat="server" /></td>
                        <td><asp:TextBox ID="txtAirQualParams2VMin" runat="server" /></td>
                        <td><asp:Button ID="bAirQualParams2VMinChanged" runat="server" Text="bAirQualParams2VMinChanged" style="display:none" OnClick="bAirQualParams2VMinChanged_Click" /></td>
                        <td><asp:Label ID="lAirQualParams2VMinSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet5" runat="server">
                        <td><asp:Label ID="lAirQualParams2VMax" runat="server" /></td>
                        <td><asp:TextBox ID="txtAirQualParams2VMax" runat="server" /></td>
                        <td><asp:Button ID="bAirQualParams2VMaxChanged" runat="server" Text="bAirQualParams2VMaxChanged" style="display:none" OnClick="bAirQualParams2VMaxChanged_Click" /></td>
                        <td><asp:Label ID="lAirQualParams2VMaxSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet6" runat="server">
                        <td><asp:Label ID="lAirQualDelay" runat="server" /></td>
                        <td><asp:TextBox ID="txtAirQualDelay" runat="server" /></td>
                        <td><asp:Label ID="lAirQualDelaySufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeLuftqualitaet8" runat="server">
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSpaceIAQ1" runat="server">
                        <td><asp:Label ID="lGruppeHeartbeatNviScSpaceIAQ" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSpaceIAQ2" runat="server">
                        <td><asp:Label ID="lHeartbeatNviScSpaceIAQInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviScSpaceIAQ3" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviScSpaceIAQ" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviScSpaceIAQ_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviScSpaceIAQ" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviScSpaceIAQSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t8" runat="server">
            <ContentTemplate>
                <table id="tbl8" runat="server">
                    <tr runat="server">
                        <td><asp:Label ID="lGruppeNachtkuehlung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung1" runat="server">
                        <td><asp:Label ID="lNachtkuehlungModus" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNachtkuehlungModus" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNachtkuehlungModus_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung2" runat="server">
                        <td><asp:Label ID="lNachtkuehlungTemperaturdifferenz" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachtkuehlungTemperaturdifferenz" runat="server" /></td>
                        <td><asp:Label ID="lNachtkuehlungTemperaturdifferenzSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung2_1" runat="server">
                        <td><asp:Label ID="lNachtkuehlungFanOnNightPurgeInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung2_2" runat="server">
                        <td><asp:Label ID="lNachtkuehlungFanOnNightPurge" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachtkuehlungFanOnNightPurge" runat="server" /></td>
                        <td><asp:Label ID="lNachtkuehlungFanOnNightPurgeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung3" runat="server">
                        <td><asp:Label ID="lNachtkuehlungInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung4" runat="server">
                    </tr>
                    <tr id="trGruppeNachtkuehlung5" runat="server">
                        <td><asp:Label ID="lNachtkuehlungAktivierung" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNachtkuehlungAktivierung" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung6" runat="server">
                        <td><asp:Label ID="lNachtkuehlungWertAktivierung" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachtkuehlungWertAktivierung" runat="server" /></td>
                        <td><asp:Label ID="lNachtkuehlungWertAktivierungSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung7" runat="server">
                        <td><asp:Label ID="lNachtkuehlungDeaktivierung" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNachtkuehlungDeaktivierung" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNachtkuehlung8" runat="server">
                        <td><asp:Label ID="lNachtkuehlungWertDeaktivierung" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachtkuehlungWertDeaktivierung" runat="server" /></td>
                        <td><asp:Label ID="lNachtkuehlungWertDeaktivierungSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t16" runat="server">
            <ContentTemplate>
                <table id="tbl16" runat="server">
                    <tr id="trGruppeNVSendeintervall21" runat="server">
                        <td><asp:Label ID="lGruppeNVSendeintervall2" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall22" runat="server">
                        <td><div id="divNVSendeintervallFuer2" runat="server"></div></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall23" runat="server">
                        <td><asp:CheckBox ID="cbNVSendenNach2" runat="server" AutoPostBack="true" OnCheckedChanged="cbNVSendenNach2_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtNVSendenNach2" runat="server" /></td>
                        <td><asp:Label ID="lNVSendenNachSufix2" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall24" runat="server">
                    </tr>
                    <tr id="trGruppeWertaenderung1" runat="server">
                        <td><asp:Label ID="lGruppeWertaenderung" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeWertaenderung2" runat="server">
                        <td><asp:Label ID="lWertaenderung" runat="server" /></td>
                        <td><asp:TextBox ID="txtWertaenderung" runat="server" /></td>
                        <td><asp:Label ID="lWertaenderungSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeWertaenderung3" runat="server">
                    </tr>
                    <tr id="trGruppeStellwertausgaenge1" runat="server">
                        <td><asp:Label ID="lGruppeStellwertausgaenge" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge2" runat="server">
                        <td><asp:Label ID="lStellwertausgaengeVerwendung" runat="server" /></td>
                        <td><asp:Label ID="lStellwertausgaengeNVTyp" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge3" runat="server">
                        <td><asp:Label ID="lNvoScHeatOutput" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScHeatOutputCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScHeatOutputType" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge4" runat="server">
                        <td><asp:Label ID="lNvoScSecHeatOut" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScSecHeatOutCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScSecHeatOutType" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge5" runat="server">
                        <td><asp:Label ID="lNvoScAuxHeatOut" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScAuxHeatOutCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScAuxHeatOutType" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge6" runat="server">
                        <td><asp:Label ID="lNvoScCoolOutput" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScCoolOutputCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScCoolOutputType" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge7" runat="server">
                        <td><asp:Label ID="lNvoScSecCoolOut" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScSecCoolOutCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScSecCoolOutType" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge8" runat="server">
                        <td><asp:Label ID="lNvoScAuxCoolOut" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScAuxCoolOutCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScAuxCoolOutType" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge9" runat="server">
                        <td><asp:Label ID="lNvoScFanSpeed" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScFanSpeedCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScFanSpeedType" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeStellwertausgaenge10" runat="server">
                        <td><asp:Label ID="lNvoScDamper" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScDamperCV" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScDamperType" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t17" runat="server">
            <ContentTemplate>
                <table id="tbl17" runat="server">
                    <tr id="trGruppeNVSendeintervall11" runat="server">
                        <td><asp:Label ID="lGruppeNVSendeintervall1" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall12" runat="server">
                        <td><div id="divNVSendeintervallFuer1" runat="server"></div></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall13" runat="server">
                        <td><asp:CheckBox ID="cbNVSendenNach1" runat="server" AutoPostBack="true" OnCheckedChanged="cbNVSendenNach1_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtNVSendenNach1" runat="server" /></td>
                        <td><asp:Label ID="lNVSendenNachSufix1" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoScTermLoad1" runat="server">
                    </tr>
                    <tr id="trGruppeNvoScTermLoad2" runat="server">
                        <td><asp:Label ID="lGruppeNvoScTermLoad" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNvoScTermLoad3" runat="server">
                        <td><div id="divInfoNvoScTermLoad" runat="server"></div></td>
                    </tr>
                    <tr id="trGruppeNvoScTermLoad4" runat="server">
                        <td><asp:Label ID="lNvoScTermLoadHeating" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScTermLoadHeating" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoScTermLoad5" runat="server">
                        <td><asp:Label ID="lNvoScTermLoadCooling" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlNvoScTermLoadCooling" runat="server" /></td>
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
