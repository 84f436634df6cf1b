<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TempSensorCalibration.ascx.cs" Inherits="zenneNor.TempSensorCalibration" %>
<%@ Register TagPrefix="uc" TagName="CalibrationValue" Src="~/CalibrationValue.ascx" %>
<div id="mainBodyContent" runat="server" class="calibration">
    <act:TabContainer ID="tcMain_TempSensorCalibration" runat="server">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <table>
                    <tr>
                        <td colspan="3"><asp:Label ID="lGruppeKalibrierung_TempSensorCalibration" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Label ID="lInfo_TempSensorCalibration" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><uc:CalibrationValue ID="ucCalibrationValue" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lRaumtemperatur_TempSensorCalibration" runat="server" /></td>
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
