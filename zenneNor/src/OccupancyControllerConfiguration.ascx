<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="OccupancyControllerConfiguration.ascx.cs" Inherits="zenneNor.OccupancyControllerConfiguration" %>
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
                        <td colspan="3"><asp:Label ID="lBetriebsverhaltenInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten2_1" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbBetriebsverhaltenLampValue" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten2_2" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbBetriebsverhaltenSetting" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten2_3" runat="server">
                        <td colspan="3"><asp:CheckBox ID="cbBetriebsverhaltenOccupancy" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten4" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeReset" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten5" runat="server">
                        <td colspan="3"><asp:DropDownList ID="ddlReset" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten6" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten7" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNviOcOccSensorHoldTime" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten8" runat="server">
                        <td colspan="3"><asp:Label ID="lNviOcOccSensorHoldTimeInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten9" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeBetriebsverhalten10" runat="server">
                        <td><asp:Label ID="lNviOcOccSensorHoldTime" runat="server" /></td>
                        <td><asp:TextBox ID="txtNviOcOccSensorHoldTime" runat="server" /></td>
                        <td><asp:Label ID="lNviOcOccSensorHoldTimeSufix" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppeNvoOcValue1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeLichtausgangNvoOcValue" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcValue2" runat="server">
                        <td><asp:Label ID="lLichtausgangNvoOcValue" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlLichtausgangNvoOcValue" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLichtausgangNvoOcValue_SelectedIndexChanged" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeNvoOcValue3" runat="server">
                        <td><asp:Label ID="lWertBelegtNvoOcValue" runat="server" /></td>
                        <td><asp:TextBox ID="txtWertBelegtNvoOcValue" runat="server" /></td>
                        <td><asp:Label ID="lWertBelegtNvoOcValueSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcValue4" runat="server">
                        <td><asp:Label ID="lWertUnbelegtNvoOcValue" runat="server" /></td>
                        <td><asp:TextBox ID="txtWertUnbelegtNvoOcValue" runat="server" /></td>
                        <td><asp:Label ID="lWertUnbelegtNvoOcValueSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcValue5" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeNvoOcValue6" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNvoOcValue" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcValue7" runat="server">
                        <td><asp:Label ID="lNachlaufzeitNvoOcValue" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachlaufzeitNvoOcValue" runat="server" /></td>
                        <td><asp:Label ID="lNachlaufzeitNvoOcValueSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcValue8" runat="server">
                        <td><asp:Label ID="lDynamischNvoOcValue" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlDynamischNvoOcValue" runat="server" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeNvoOcValue9" runat="server">
                        <td colspan="3"><asp:Label ID="lNvoOcValueInfo" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t4" runat="server">
            <ContentTemplate>
                <table id="tbl4" runat="server">
                    <tr id="trGruppeNvoOcSetting1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeSteuerausgangNvoOcSetting" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting2" runat="server">
                        <td><asp:Label ID="lSteuerausgangNvoOcSetting" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlSteuerausgangNvoOcSetting" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlSteuerausgangNvoOcSetting_SelectedIndexChanged" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting3" runat="server">
                        <td><asp:Label ID="lWertBelegtNvoOcSetting" runat="server" /></td>
                        <td><asp:TextBox ID="txtWertBelegtNvoOcSetting" runat="server" /></td>
                        <td><asp:Label ID="lWertBelegtNvoOcSettingSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting4" runat="server">
                        <td><asp:Label ID="lWertUnbelegtNvoOcSetting" runat="server" /></td>
                        <td><asp:TextBox ID="txtWertUnbelegtNvoOcSetting" runat="server" /></td>
                        <td><asp:Label ID="lWertUnbelegtNvoOcSettingSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting5" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting6" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNvoOcSetting" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting7" runat="server">
                        <td><asp:Label ID="lNachlaufzeitNvoOcSetting" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachlaufzeitNvoOcSetting" runat="server" /></td>
                        <td><asp:Label ID="lNachlaufzeitNvoOcSettingSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting8" runat="server">
                        <td><asp:Label ID="lDynamischNvoOcSetting" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlDynamischNvoOcSetting" runat="server" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeNvoOcSetting9" runat="server">
                        <td colspan="3"><asp:Label ID="lNvoOcSettingInfo" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t5" runat="server">
            <ContentTemplate>
                <table id="tbl5" runat="server">
                    <tr id="trGruppeNvoOcOccupancy1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNvoOcOccupancy" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcOccupancy2" runat="server">
                        <td><asp:Label ID="lNachlaufzeitNvoOcOccupancy" runat="server" /></td>
                        <td><asp:TextBox ID="txtNachlaufzeitNvoOcOccupancy" runat="server" /></td>
                        <td><asp:Label ID="lNachlaufzeitNvoOcOccupancySufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNvoOcOccupancy3" runat="server">
                        <td><asp:Label ID="lDynamischNvoOcOccupancy" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlDynamischNvoOcOccupancy" runat="server" /></td>
                        <td></td>
                    </tr>
                    <tr id="trGruppeNvoOcOccupancy4" runat="server">
                        <td colspan="3"><asp:Label ID="lNvoOcOccupancyInfo" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t6" runat="server">
            <ContentTemplate>
                <table id="tbl6" runat="server">
                    <tr id="trGruppeHeartbeatNviOcOccSensor1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeHeartbeatNviOcOccSensor" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviOcOccSensor2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviOcOccSensor" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviOcOccSensor_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviOcOccSensor" runat="server" /></td>
                        <td><asp:Label ID="lHeartbeatNviOcOccSensorSufix" runat="server" /></td>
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
