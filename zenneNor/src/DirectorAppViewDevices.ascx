<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppViewDevices.ascx.cs" Inherits="zenneNor.DirectorAppViewDevices" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<div id="mainBodyContent" runat="server" class="directorAppViewDevices">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <div class="buttons">
        <asp:Button ID="bAddDevices" runat="server" OnClick="bAddDevices_Click" />
        <asp:Button ID="bUpdateView" runat="server" OnClick="bUpdateView_Click" />
        <asp:Button ID="bDeviceConfigure" runat="server" OnClick="bDeviceConfigure_Click" />
        <div id="divButtonDevicesActions" runat="server" class="menuButton">...</div>
        <asp:Menu ID="mDevicesActions" runat="server" Orientation="Vertical" OnMenuItemClick="mDevicesActions_MenuItemClick" />
    </div>
    <asp:GridView ID="gvDevices" runat="server" ClientIDMode="AutoID" AutoGenerateColumns="false" OnRowCreated="gvDevices_RowCreated" OnRowDataBound="gvDevices_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <HeaderTemplate><asp:CheckBox ID="cbSelectAll" runat="server" /></HeaderTemplate>
                <ItemTemplate><asp:CheckBox ID="cbSelected" runat="server" /></ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <div id="divMenuEvent" runat="server" class="gridMenuEvent">
                        <asp:Label ID="lDeviceName" runat="server" Text='<%# Eval("DeviceName") %>' />
                        <div id="divMenu" runat="server" class="gridMenu">
                            <div id="divConfigure" runat="server" class="gridMenuItem"></div>
                            <div id="divCommission" runat="server" class="gridMenuItem"></div>
                            <div id="divRename" runat="server" class="gridMenuItem"></div>
                            <div id="divDelete" runat="server" class="gridMenuItem"></div>
                        </div>
                    </div>
                </ItemTemplate>
            </asp:TemplateField>
            <asp:TemplateField>
                <ItemTemplate>
                    <div id="divStatusImg" runat="server" class="deviceStatus"></div>
                    <asp:Label ID="lStatus" runat="server" style="display:none" Text='<%# Eval("DeviceStatus") %>' />
                    <asp:Label ID="lNeuronID" runat="server" Text='<%# Eval("NeuronID") %>' />
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="bDeviceDelete" runat="server" style="display:none" OnClick="bDeviceDelete_Click" />
    <asp:Button ID="bDoDelete" runat="server" style="display:none" OnClick="bDoDelete_Click" />
    <asp:Button ID="bRename" runat="server" style="display:none" OnClick="bRename_Click" />
    <asp:Button ID="bLoadApp" runat="server" style="display:none" OnClick="bLoadApp_Click" />
    <asp:Button ID="bDeviceCommission" runat="server" style="display:none" OnClick="bDeviceCommission_Click" />
    <asp:Button ID="bDecommission" runat="server" style="display:none" OnClick="bDecommission_Click" />
    <asp:Button ID="bDeviceInformation" runat="server" style="display:none" OnClick="bDeviceInformation_Click" />
    <asp:Button ID="bReplace" runat="server" style="display:none" OnClick="bReplace_Click" />
    <div class="buttons">
        <asp:Button ID="bCancel" runat="server" OnClick="bCancel_Click" />
    </div>
</div>
