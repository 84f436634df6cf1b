<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="BindingsPool.ascx.cs" Inherits="zenneNor.BindingsPool" %>
<%@ Register TagPrefix="uc" TagName="Bindings" Src="~/Bindings.ascx" %>
<div id="mainBodyContent" runat="server">
  <act:TabContainer ID="tcMain_Bindings" runat="server">
    <act:TabPanel ID="t1" runat="server" HeaderText="t1"><ContentTemplate>
      <uc:Bindings ID="ucBindingsRooms" runat="server" OnDone="ucBindingsRooms_Done" OnLoadCompleted="ucBindingsRooms_LoadCompleted" />
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="t2" runat="server" HeaderText="t2"><ContentTemplate>
      <uc:Bindings ID="ucBindingsEnergyModeSched" runat="server" OnDone="ucBindingsEnergyModeSched_Done" OnLoadCompleted="ucBindingsEnergyModeSched_LoadCompleted" />
</ContentTemplate></act:TabPanel>
</act:TabContainer>
  <asp:Button ID="bOK" runat="server" Text="bOK" OnClick="bOK_Click" />
</div>
