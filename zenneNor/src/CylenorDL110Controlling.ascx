<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CylenorDL110Controlling.ascx.cs" Inherits="zenneNor.CylenorDL110Controlling" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<%@ Register TagPrefix="uc" TagName="Polling" Src="~/Polling.ascx" %>
<div id="mainBodyContent" runat="server">
  <uc:Polling ID="ucPolling" runat="server" />
  <act:TabContainer ID="tcMainControlling" runat="server">
    <act:TabPanel ID="t1" runat="server" HeaderText="t1"><ContentTemplate>
      <asp:Label ID="lGruppvalteVelling" runat="server" /><br />
      <asp:CheckBox ID="cbControllingActivated" runat="server" OnCheckedChanged="cbControllingActivated_CheckedChanged" AutoPostBack="true" /><br />
      <div id="divInProgress" runat="server">
        <uc:InProgress ID="ucInProgress" runat="server" />
</div>
      <div id="divProgressAdditional" runat="server">
        <asp:TextBox ID="txtSelectedID" runat="server" style="display:none" />
        <asp:Button ID="bDoControllingAction" runat="server" style="display:none" Text="bDoControllingAction" OnClick="bDoControllingAction_Click" />
        <asp:GridView ID="gvControlling" runat="server" AutoGenerateColumns="false" OnRowDataBound="gvControlling_RowDataBound">
          <Columns>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lObjectIndex" runat="server" Text='<%# Eval("ObjectIndex") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lStageCount" runat="server" Text='<%# Eval("StageCount") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lChannelNV" runat="server" Text='<%# Eval("ChannelNV") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ObjectName" />
            <asp:BoundField DataField="Channel" />
            <asp:BoundField DataField="Value" />
            <asp:TemplateField>
              <ItemTemplate>
                <asp:Button ID="b0" runat="server" Text="0" Visible="false" />
                <asp:Button ID="b1" runat="server" Text="1" Visible="false" />
                <asp:Button ID="b2" runat="server" Text="2" Visible="false" />
                <asp:Button ID="b3" runat="server" Text="3" Visible="false" />
              </ItemTemplate>
            </asp:TemplateField>
          </Columns>
        </asp:GridView>
</div>
</ContentTemplate></act:TabPanel>
</act:TabContainer>
</div>
