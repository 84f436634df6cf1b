<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.master" CodeBehind="cylenorDL110.aspx.cs" Inherits="zenneNor.cylenorDL110" %>
<%@ Register TagPrefix="uc" TagName="BrowserCapabilities" Src="~/BrowserCapabilities.ascx" %>
<%@ Register TagPrefix="uc" TagName="DeviceInformation" Src="~/DeviceInformation.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppHeader" Src="~/DirectorAppHeader.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppStart" Src="~/DirectorAppStart.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppCreateDatabase" Src="~/DirectorAppCreateDatabase.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppCreateDevices" Src="~/DirectorAppCreateDevices.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppViewDevices" Src="~/DirectorAppViewDevices.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppCommissionDevice" Src="~/DirectorAppCommissionDevice.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppReplaceDevice" Src="~/DirectorAppReplaceDevice.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppImportDatabase" Src="~/DirectorAppImportDatabase.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppRenameDevice" Src="~/DirectorAppRenameDevice.ascx" %>
<%@ Register TagPrefix="uc" TagName="DirectorAppMultipleDevicesAction" Src="~/DirectorAppMultipleDevicesAction.ascx" %>
<asp:Content ID="cMain" ContentPlaceHolderID="MainContent" runat="server">
    <uc:BrowserCapabilities ID="ucBrowserCapabilities" runat="server" Visible="false" />
    <asp:UpdatePanel ID="upMainContent" runat="server">
        <ContentTemplate>
            <uc:DirectorAppHeader ID="ucDirectorAppHeader" runat="server" Visible="false" OnLanguageChanged="ucDirectorAppHeader_LanguageChanged" />
            <div id="divGraphic" runat="server" visible="false" class="directorAppGraphic"></div>
            <uc:DirectorAppStart ID="ucDirectorAppStart" runat="server" Visible="false"
                OnCreateDatabase="ucDirectorAppStart_CreateDatabase" OnOpenDatabase="ucDirectorAppStart_OpenDatabase" OnImportDatabase="ucDirectorAppStart_ImportDatabase" />
            <uc:DirectorAppCreateDatabase ID="ucDirectorAppCreateDatabase" runat="server" Visible="false"
                OnNext="ucDirectorAppCreateDatabase_Next" OnCancel="ucDirectorAppCreate_Cancel" />
            <uc:DirectorAppCreateDevices ID="ucDirectorAppCreateDevices" runat="server" Visible="false"
                OnNext="ucDirectorAppViewDevices_Show" OnBack="ucDirectorAppStart_OpenDatabase" />
            <uc:DirectorAppViewDevices ID="ucDirectorAppViewDevices" runat="server" Visible="false"
                OnAddDevices="ucDirectorAppCreateDatabase_Next" OnCommissionDevice="ucDirectorAppViewDevices_CommissionDevice"
                OnRenameDevice="ucDirectorAppViewDevices_RenameDevice" OnReplaceDevice="ucDirectorAppViewDevices_ReplaceDevice"
                OnLoadDeviceApp="ucDirectorAppViewDevices_MultipleDevicesAction" OnDecommissionDevice="ucDirectorAppViewDevices_MultipleDevicesAction"
                OnDeviceInformation="ucDirectorAppViewDevices_DeviceInformation" OnCancel="ucDirectorAppCreate_Cancel" />
            <uc:DirectorAppCommissionDevice ID="ucDirectorAppCommissionDevice" runat="server" Visible="false"
                OnCommission="ucDirectorAppViewDevices_Show" OnCancel="ucDirectorAppViewDevices_Show" />
            <uc:DirectorAppReplaceDevice ID="ucDirectorAppReplaceDevice" runat="server" Visible="false"
                OnReplace="ucDirectorAppViewDevices_Show" OnCancel="ucDirectorAppViewDevices_Show" />
            <uc:DirectorAppImportDatabase ID="ucDirectorAppImportDatabase" runat="server" Visible="false"
                OnImportDone="ucDirectorAppImportDatabase_ImportDone" OnCancel="ucDirectorAppImportDatabase_Cancel" />
            <uc:DirectorAppRenameDevice ID="ucDirectorAppRenameDevice" runat="server" Visible="false"
                OnRename="ucDirectorAppViewDevices_Show" OnCancel="ucDirectorAppViewDevices_Show" />
            <uc:DirectorAppMultipleDevicesAction ID="ucDirectorAppMultipleDevicesAction" runat="server" Visible="false"
                OnClose="ucDirectorAppViewDevices_Show" />
            <uc:DeviceInformation ID="ucDeviceInformation" runat="server" Visible="false" OnClose="ucDeviceInformation_Close" />
        </ContentTemplate>
    </asp:UpdatePanel>
</asp:Content>
