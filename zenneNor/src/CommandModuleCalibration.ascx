<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CommandModuleCalibration.ascx.cs" Inherits="zenneNor.CommandModuleCalibration" %>
<%@ Register TagPrefix="uc" TagName="CalibrationValue" Src="~/CalibrationValue.ascx" %>
<div id="mainBodyContent" runat="server" class="calibration">
    <act:TabContainer ID="tcMain_CommandModuleCalibration" runat="server">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <table>
                    <tr>
                        <td colspan="3"><asp:Label ID="lGruppeKalibrierung_CommandModuleCalibration" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Label ID="lInfo_CommandModuleCalibration" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><uc:CalibrationValue ID="ucCalibrationValue" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lRaumtemperatur_CommandModuleCalibration" runat="server" /></td>
                        <td><asp:TextBox ID="txtRaumtemperatur" runat="server" /></td>
                        <td><asp:Label ID="lRaumtemperaturSufix" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Button ID="bCalibrate" runat="server" OnClick="bCalibrate_Click" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
