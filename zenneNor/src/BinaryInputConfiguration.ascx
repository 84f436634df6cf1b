<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BinaryInputConfiguration.ascx.cs" Inherits="zenneNor.BinaryInputConfiguration" %>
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
                    <tr id="trGruppeNVChange1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeNVChange" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeNVChange2" runat="server">
                        <td><asp:Label ID="lNVTyp" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlNVTyp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlNVTyp_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeNVChange3" runat="server">
                        <td colspan="3">&nbsp;</td>
                    </tr>
                    <tr id="trGruppeKontaktfunktion1" runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeKontaktfunktion" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trGruppeKontaktfunktion2" runat="server">
                        <td><asp:Label ID="lKontaktfunktion" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlKontaktfunktion" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlKontaktfunktion_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trGruppeKontaktfunktion3" runat="server">
                        <td><asp:Label ID="lFunktionGeoefffnetKontakt" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlFunktionGeoefffnetKontakt" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeKontaktfunktion4" runat="server">
                        <td><asp:Label ID="lFunktionGeschlossenKontakt" runat="server" /></td>
                        <td colspan="2"><asp:DropDownList ID="ddlFunktionGeschlossenKontakt" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeKontaktfunktion5" runat="server">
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
                        <td><asp:TextBox ID="txtNVSendenNach" runat="server" /><asp:Button ID="bNVSendenNachChanged" runat="server" style="display:none" OnClick="bNVSendenNachChanged_Click" /></td>
                        <td><asp:Label ID="lNVSendenNachSufix" runat="server" /></td>
                    </tr>
                    <tr id="trGruppeNVSendeintervall3" runat="server">
                        <td><asp:CheckBox ID="cbNVNichtOefterSenden" runat="server" AutoPostBack="true" OnCheckedChanged="cbNVNichtOefterSenden_CheckedChanged" /></td>
                        <td><asp:TextBox ID="txtNVNichtOefterSenden" runat="server" /><asp:Button ID="bNVNichtOefterSendenChanged" runat="server" style="display:none" OnClick="bNVNichtOefterSendenChanged_Click" /></td>
                        <td><asp:Label ID="lNVNichtOefterSendenSufix" runat="server" /></td>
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
