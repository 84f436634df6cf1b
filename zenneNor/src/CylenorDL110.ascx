<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CylenorDL110.ascx.cs" Inherits="zenneNor.CylenorDL110" %>
<%@ Register TagPrefix="uc" TagName="Menu" Src="~/Menu.ascx" %>
<%@ Register TagPrefix="uc" TagName="KeepSessionAlive" Src="~/KeepSessionAlive.ascx" %>
<%@ Register TagPrefix="uc" TagName="DeviceInformation" Src="~/DeviceInformation.ascx" %>
<%@ Register TagPrefix="uc" TagName="ImportFile" Src="~/ImportFile.ascx" %>
<%@ Register TagPrefix="uc" TagName="CopyData" Src="~/CopyData.ascx" %>
<%@ Register TagPrefix="uc" TagName="About" Src="~/About.ascx" %>
<%@ Register TagPrefix="uc" TagName="AccessDeniedInfo" Src="~/AccessDeniedInfo.ascx" %>
<%@ Register TagPrefix="uc" TagName="BottomActionBar" Src="~/BottomActionBar.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110Configuration" Src="~/CylenorDL110Configuration.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110ConfigurationSW" Src="~/CylenorDL110ConfigurationSW.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110Controlling" Src="~/CylenorDL110Controlling.ascx" %>
<%@ Register TagPrefix="uc" TagName="BindingsPool" Src="~/BindingsPool.ascx" %>
<asp:UpdatePanel ID="upMainContent" runat="server">
    <ContentTemplate>
        <uc:Menu ID="ucMenu" runat="server" OnAction="ucMenu_Action" />
        <h1><asp:Label ID="lHeader" runat="server" /></h1>
        <uc:KeepSessionAlive ID="ucKeepSessionAlive" runat="server" />
        <uc:DeviceInformation ID="ucDeviceInformation" runat="server" Visible="false" OnClose="ucDeviceInformation_Close" />
        <uc:ImportFile ID="ucImportFile" runat="server" Visible="false" OnCancel="ucImportFile_Cancel" OnImport="ucImportFile_Import" />
        <uc:CopyData ID="ucCopyData" runat="server" Visible="false" OnCancel="ucCopyData_Cancel" OnCopy="ucCopyData_Copy" />
        <uc:About ID="ucAbout" runat="server" Visible="false" OnClose="ucAbout_Close" />
        <uc:BindingsPool ID="ucBindingsPool" runat="server" Visible="false" OnClose="ucBindingsPool_Close" />
        <uc:AccessDeniedInfo ID="ucAccessDeniedInfo" runat="server" Visible="false" />
        <asp:RadioButtonList ID="rblConfigurationType" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblConfigurationType_SelectedIndexChanged" />
        <uc:CylenorDL110Configuration ID="ucCylenorDL110Configuration" runat="server" Visible="false" OnUpdateSavePermission="ucCylenorDL110Configuration_UpdateSavePermission" OnImportCompleted="ucCylenorDL110Configuration_ImportCompleted" />
        <uc:CylenorDL110ConfigurationSW ID="ucCylenorDL110ConfigurationSW" runat="server" Visible="false" />
        <uc:CylenorDL110Controlling ID="ucCylenorDL110Controlling" runat="server" Visible="false" />
        <asp:Button ID="bRefreshImport" runat="server" style="display:none" OnClick="bRefreshImport_Click" />
        <uc:BottomActionBar ID="ucBottomActionBar" runat="server" OnAction="ucBottomActionBar_Action" />
    </ContentTemplate>
</asp:UpdatePanel>
