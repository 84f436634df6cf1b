<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CylenorDL110MR.ascx.cs" Inherits="zenneNor.CylenorDL110MR" %>
<%@ Register TagPrefix="uc" TagName="Menu" Src="~/Menu.ascx" %>
<%@ Register TagPrefix="uc" TagName="KeepSessionAlive" Src="~/KeepSessionAlive.ascx" %>
<%@ Register TagPrefix="uc" TagName="DeviceInformation" Src="~/DeviceInformation.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImportFile" Src="~/ImportFile.ascx" %>
<%@ Register TagPrefix="uc" TagName="CopyData" Src="~/CopyData.ascx" %>
<%@ Register TagPrefix="uc" TagName="About" Src="~/About.ascx" %>
<%@ Register TagPrefix="uc" TagName="AccessDeniedInfo" Src="~/AccessDeniedInfo.ascx" %>
<%@ Register TagPrefix="uc" TagName="BottomActionBar" Src="~/BottomActionBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110MRConfiguration" Src="~/CylenorDL110MRConfiguration.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110MRConfigurationSW" Src="~/CylenorDL110MRConfigurationSW.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110Controlling" Src="~/CylenorDL110Controlling.ascx" %>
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
        <asp:RadioButtonList ID="rblConfigurationType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblConfigurationType_SelectedIndexChanged" />
        <uc:CylenorDL110MRConfiguration ID="ucCylenorDL110MRConfiguration" runat="server" OnUpdateSavePermission="ucCylenorDL110MRConfiguration_UpdateSavePermission" OnImportCompleted="ucCylenorDL110MRConfiguration_ImportCompleted" />
        <uc:CylenorDL110MRConfigurationSW ID="ucCylenorDL110MRConfigurationSW" runat="server" Visible="false" />
        <uc:CylenorDL110Controlling ID="ucCylenorDL110Controlling" runat="server" Visible="false" />
        <asp:Button ID="bRefreshImport" runat="server" style="display:none" OnClick="bRefreshImport_Click" />
        <uc:BottomActionBar ID="ucBottomActionBar" runat="server" OnAction="ucBottomActionBar_Action" />
    </ContentTemplate>
</asp:UpdatePanel>
