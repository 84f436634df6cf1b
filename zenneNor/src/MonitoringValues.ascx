<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="MonitoringValues.ascx.cs" Inherits="zenneNor.MonitoringValues" %>
<div class="monitoringValues">
    <asp:Label ID="lGruppeMonitoring" runat="server" CssClass="groupCaption" />
    <asp:GridView ID="gvMonitoring" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Name" />
            <asp:BoundField DataField="Value" />
        </Columns>
    </asp:GridView>
</div>
