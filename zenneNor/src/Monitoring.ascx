<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Monitoring.ascx.cs" Inherits="zenneNor.Monitoring" %>
<%@ Register TagPrefix="uc" TagName="Polling" Src="~/Polling.ascx" %>
<%@ Register TagPrefix="uc" TagName="MonitoringValues" Src="~/MonitoringValues.ascx" %>
<div id="mainBodyContent" runat="server" class="monitoring">
    <uc:Polling ID="ucPolling" runat="server" OnTimeout="ucPolling_Timeout" />
    <act:TabContainer ID="tcMain_Monitoring" runat="server" ActiveTabIndex="0">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <uc:MonitoringValues ID="ucMonitoringValues" runat="server" />
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
