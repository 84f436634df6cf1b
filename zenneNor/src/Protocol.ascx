<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Protocol.ascx.cs" Inherits="zenneNor.Protocol" %>
<div class="protocol">
    <asp:Label ID="lGruppeProtocol" runat="server" CssClass="groupCaption" />
    <asp:GridView ID="gvProtocol" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnRowDataBound="gvProtocol_RowDataBound" OnPageIndexChanging="gvProtocol_PageIndexChanging">
        <Columns>
            <asp:BoundField DataField="Text" />
            <asp:TemplateField>
                <ItemTemplate>
                    <div id="divStatusImg" runat="server" class="protocolStatus"></div>
                    <asp:Label ID="lStatus" runat="server" Text='<%# Eval("Status") %>' Visible="false" />
                    <asp:Label ID="lStatusText" runat="server" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Time" />
            <asp:BoundField DataField="Details" />
        </Columns>
    </asp:GridView>
</div>
