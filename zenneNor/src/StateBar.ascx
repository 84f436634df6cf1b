<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="StateBar.ascx.cs" Inherits="zenneNor.StateBar" %>
<div id="mainBodyContent" runat="server" class="stateBar">
    <div id="divEntitiesDiscrepanciesState" runat="server" class="discrepancies">
        <asp:Label ID="lEntitiesDiscrepanciesState" runat="server" />
    </div>
</div>
