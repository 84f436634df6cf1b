<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ConstantLightControllerCalibration.ascx.cs" Inherits="zenneNor.ConstantLightControllerCalibration" %>
<%@ Register TagPrefix="uc" TagName="CalibrationValue" Src="~/CalibrationValue.ascx" %>
<div id="mainBodyContent" runat="server" class="calibration">
    <act:TabContainer ID="tcMain_ConstantLightControllerCalibration" runat="server">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <table id="tblMain" runat="server">
                    <tr runat="server">
                        <td colspan="3"><asp:Label ID="lGruppeKalibrierung_ConstantLightControllerCalibration" runat="server" CssClass="groupCaption" /></td>
                    </tr>
                    <tr id="trProgressBar1" runat="server">
                        <td colspan="3"><asp:Label ID="lProgressBarStep" runat="server" /></td>
                    </tr>
                    <tr id="trProgressBar2" runat="server">
                        <td colspan="3">
                            <div id="divProgressBarBorder" runat="server" class="progressBarBorder" style="border:1px solid #888;width:300px;height:12px;">
                                <div id="divProgressBar" runat="server" class="progressBar" style="background-color:#6a6;height:12px;width:0%;"></div>
                            </div>
                        </td>
                    </tr>
                    <tr runat="server">
                        <td colspan="3"><strong><asp:Label ID="lInfo_ConstantLightControllerCalibration1" runat="server" /></strong></td>
                    </tr>
                    <tr runat="server">
                        <td colspan="3"><asp:Label ID="lInfo_ConstantLightControllerCalibration2" runat="server" /></td>
                    </tr>
                    <tr id="trHelligkeit" runat="server">
                        <td><asp:Label ID="lHelligkeit_ConstantLightControllerCalibration" runat="server" /></td>
                        <td><asp:TextBox ID="txtHelligkeit" runat="server" /></td>
                        <td><asp:Label ID="lHelligkeitSufix" runat="server" /></td>
                    </tr>
                    <tr runat="server">
                        <td colspan="3"><asp:Label ID="lInfo_ConstantLightControllerCalibration3" runat="server" /></td>
                    </tr>
                    <tr runat="server">
                        <td colspan="3"><uc:CalibrationValue ID="ucCalibrationValue" runat="server" /></td>
                    </tr>
                </table>
                <div id="divError" runat="server" class="error">
                    <asp:Label ID="lError" runat="server" />
                </div>
                <div class="wizardButtons">
                    <asp:Button ID="bCancel" runat="server" OnClick="bCancel_Click" />
                    <asp:Button ID="bBack" runat="server" OnClick="bBack_Click" />
                    <asp:Button ID="bNext" runat="server" OnClick="bNext_Click" />
                </div>
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
