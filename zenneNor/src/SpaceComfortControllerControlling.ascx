<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="SpaceComfortControllerControlling.ascx.cs" Inherits="zenneNor.SpaceComfortControllerControlling" %>
<%@ Register TagPrefix="uc" TagName="Polling" Src="~/Polling.ascx" %>
<%@ Register TagPrefix="uc" TagName="MonitoringValues" Src="~/MonitoringValues.ascx" %>
<div id="mainBodyContent" runat="server" class="controlling">
    <uc:Polling ID="ucPolling" runat="server" OnTimeout="ucPolling_Timeout" />
    <act:TabContainer ID="tcMain_SpaceComfortControllerControlling" runat="server" ActiveTabIndex="0">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <asp:Label ID="lGruppeBedienung_SpaceComfortControllerControlling" runat="server" /><br />
                <uc:MonitoringValues ID="ucMonitoringValues" runat="server" />
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
