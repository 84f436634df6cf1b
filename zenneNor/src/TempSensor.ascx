<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TempSensor.ascx.cs" Inherits="zenneNor.TempSensor" %>
<%@ Register TagPrefix="uc" TagName="Menu" Src="~/Menu.ascx" %>
<%@ Register TagPrefix="uc" TagName="KeepSessionAlive" Src="~/KeepSessionAlive.ascx" %>
<%@ Register TagPrefix="uc" TagName="DeviceInformation" Src="~/DeviceInformation.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImportFile" Src="~/ImportFile.ascx" %>
<%@ Register TagPrefix="uc" TagName="CopyData" Src="~/CopyData.ascx" %>
<%@ Register TagPrefix="uc" TagName="About" Src="~/About.ascx" %>
<%@ Register TagPrefix="uc" TagName="AccessDeniedInfo" Src="~/AccessDeniedInfo.ascx" %>
<%@ Register TagPrefix="uc" TagName="Monitoring" Src="~/Monitoring.ascx" %>
<%@ Register TagPrefix="uc" TagName="TempSensorConfiguration" Src="~/TempSensorConfiguration.ascx" %>
<%@ Register TagPrefix="uc" TagName="TempSensorCalibration" Src="~/TempSensorCalibration.ascx" %>
<%@ Register TagPrefix="uc" TagName="BottomActionBar" Src="~/BottomActionBar.ascx" %>
<asp:UpdatePanel ID="upMainContent" runat="server">
    <ContentTemplate>
        <uc:Menu ID="ucMenu" runat="server" OnAction="ucMenu_Action" />
        <h1><asp:Label ID="lHeader" runat="server" /></h1>
        <uc:KeepSessionAlive ID="ucKeepSessionAlive" runat="server" />
        <uc:DeviceInformation ID="ucDeviceInformation" runat="server" Visible="false" OnClose="ucDeviceInformation_Close" />
        <uc:ImportFile ID="ucImportFile" runat="server" Visible="false" OnCancel="ucImportFile_Cancel" OnImport="ucImportFile_Import" />
        <uc:CopyData ID="ucCopyData" runat="server" Visible="false" OnCancel="ucCopyData_Cancel" OnCopy="ucCopyData_Copy" />
        <uc:About ID="ucAbout" runat="server" Visible="false" OnClose="ucAbout_Close" />
        <uc:AccessDeniedInfo ID="ucAccessDeniedInfo" runat="server" Visible="false" />
        <uc:TempSensorConfiguration ID="ucTempSensorConfiguration" runat="server" OnUpdateSavePermission="ucTempSensorConfiguration_UpdateSavePermission" />
        <uc:TempSensorCalibration ID="ucTempSensorCalibration" runat="server" Visible="false" />
        <uc:Monitoring ID="ucMonitoring" runat="server" Visible="false" />
        <uc:BottomActionBar ID="ucBottomActionBar" runat="server" OnAction="ucBottomActionBar_Action" />
    </ContentTemplate>
</asp:UpdatePanel>
