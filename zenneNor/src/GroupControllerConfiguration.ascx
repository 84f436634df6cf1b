<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="GroupControllerConfiguration.ascx.cs" Inherits="zenneNor.GroupControllerConfiguration" %>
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
                        <td><asp:Label ID="lDelayTime" runat="server" /></td>
                        <td><asp:TextBox ID="txtDelayTime" runat="server" /></td>
                        <td><asp:Label ID="lDelayTimeSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeAllgemein3" runat="server">
                        <td><asp:Label ID="lRndDelay" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlRndDelay" runat="server" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
        <act:TabPanel ID="t3" runat="server">
            <ContentTemplate>
                <table id="tbl3" runat="server">
                    <tr id="trGruppePriority1" runat="server">
                        <td colspan="4"><asp:Label ID="lGruppePriority" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppePriority2" runat="server">
                        <td><asp:Label ID="lPriority" runat="server" /></td>
                        <td colspan="3"><asp:DropDownList ID="ddlPriority" runat="server" /></td>
                    </tr>
                    <tr id="trGruppePriority3" runat="server">
                        <td><asp:RadioButtonList ID="rblCmdSpec" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblCmdSpec_SelectedIndexChanged" /></td>
                        <td><asp:DropDownList ID="ddlCmdSpec1" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlCmdSpec2" runat="server" /></td>
                    </tr>
                    <tr id="trGruppePriority4" runat="server">
                        <td colspan="4">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeNviLGValueChange1" runat="server">
                        <td colspan="4"><asp:Label ID="lGruppeNviLGValueChange" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNviLGValueChange2" runat="server">
                        <td><asp:Label ID="lNviLGValueTyp" runat="server" /></td>
                        <td colspan="3"><asp:DropDownList ID="ddlNviLGValueTyp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNviLGValueTyp_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeNviLGValueChange3" runat="server">
                        <td colspan="4">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviLGValue1" runat="server">
                        <td colspan="4"><asp:Label ID="lGruppeHeartbeat" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviLGValue2" runat="server">
                        <td><asp:CheckBox ID="cbHeartbeatNviLGValue" runat="server" AutoPostBack="true" OnCheckedChanged="cbHeartbeatNviLGValue_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtHeartbeatNviLGValue" runat="server" /></td>
                        <td colspan="2"><asp:Label ID="lHeartbeatNviLGValueSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviLGValue3" runat="server">
                        <td colspan="4">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviLGValue4" runat="server">
                        <td colspan="4"><asp:Label ID="lTimeoutValueInfo" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviLGValue5" runat="server">
                        <td><asp:Label ID="lTimeoutValue" runat="server" /></td>
                        <td colspan="3"><asp:DropDownList ID="ddlTimeoutValue" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTimeoutValue_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeHeartbeatNviLGValue6" runat="server">
                        <td><asp:Label ID="lTimeoutValueRaw" runat="server" /></td>
                        <td colspan="3">
                            <asp:TextBox ID="txtTimeoutValue1" runat="server" Columns="3" />
                            <asp:TextBox ID="txtTimeoutValue2" runat="server" Columns="3" />
                            <asp:TextBox ID="txtTimeoutValue3" runat="server" Columns="3" />
                            <asp:TextBox ID="txtTimeoutValue4" runat="server" Columns="3" />
                        </td>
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
