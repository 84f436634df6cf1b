<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AirQualitySensorCalibration.ascx.cs" Inherits="zenneNor.AirQualitySensorCalibration" %>
<%@ Register TagPrefix="uc" TagName="CalibrationValue" Src="~/CalibrationValue.ascx" %>
<div id="mainBodyContent" runat="server" class="calibration">
    <act:TabContainer ID="tcMain_AirQualitySensorCalibration" runat="server">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <table>
                    <tr>
                        <td colspan="3"><asp:Label ID="lGruppeKalibrierung_AirQualitySensorCalibration" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Label ID="lInfo_AirQualitySensorCalibration" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><uc:CalibrationValue ID="ucCalibrationValue" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lLuftqualitaet_AirQualitySensorCalibration" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuftqualitaet" runat="server" /></td>
                        <td><asp:Label ID="lLuftqualitaetSufix" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Button ID="bCalibrate" runat="server" OnClick="bCalibrate_Click" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
