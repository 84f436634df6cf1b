<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="RelativeHumiditySensorCalibration.ascx.cs" Inherits="zenneNor.RelativeHumiditySensorCalibration" %>
<%@ Register TagPrefix="uc" TagName="CalibrationValue" Src="~/CalibrationValue.ascx" %>
<div id="mainBodyContent" runat="server" class="calibration">
    <act:TabContainer ID="tcMain_RelativeHumiditySensorCalibration" runat="server">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <table>
                    <tr>
                        <td colspan="3"><asp:Label ID="lGruppeKalibrierung_RelativeHumiditySensorCalibration" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Label ID="lInfo_RelativeHumiditySensorCalibration" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><uc:CalibrationValue ID="ucCalibrationValue" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lLuftfeuchtigkeit_RelativeHumiditySensorCalibration" runat="server" /></td>
                        <td><asp:TextBox ID="txtLuftfeuchtigkeit" runat="server" /></td>
                        <td><asp:Label ID="lLuftfeuchtigkeitSufix" runat="server" /></td>
                    </tr>
                    <tr>
                        <td colspan="3"><asp:Button ID="bCalibrate" runat="server" OnClick="bCalibrate_Click" /></td>
                    </tr>
                </table>
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
