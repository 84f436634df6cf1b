<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="LightSensorCalibration.ascx.cs" Inherits="zenneNor.LightSensorCalibration" %>
<%@ Register TagPrefix="uc" TagName="CalibrationValue" Src="~/CalibrationValue.ascx" %>
<div id="mainBodyContent" runat="server" class="calibration">
    <act:TabContainer ID="tcMain_LightSensorCalibration" runat="server">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <table>
                    <tr>
                        <td colspan="3"><asp:Label ID="lGruppeKalibrierung_LightSensorCalibration" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Label ID="lInfo_LightSensorCalibration" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><uc:CalibrationValue ID="ucCalibrationValue" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lHelligkeit_LightSensorCalibration" runat="server" /></td>
                        <td><asp:TextBox ID="txtHelligkeit" runat="server" /></td>
                        <td><asp:Label ID="lHelligkeitSufix" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Button ID="bCalibrate" runat="server" OnClick="bCalibrate_Click" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
