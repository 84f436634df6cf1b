<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppMultipleDevicesAction.ascx.cs" Inherits="zenneNor.DirectorAppMultipleDevicesAction" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<div id="mainBodyContent" runat="server" class="directorAppMultipleDevicesAction">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <div id="divInProgress" runat="server"><uc:InProgress ID="ucInProgress" runat="server" /></div>
    <asp:Button ID="bDoMultipleDevicesAction" runat="server" style="display:none" OnClick="bDoMultipleDevicesAction_Click" />
    <asp:GridView ID="gvProtocol" runat="server" ClientIDMode="AutoID" AutoGenerateColumns="false" OnRowDataBound="gvProtocol_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Text" />
            <asp:TemplateField>
                <ItemTemplate>
                    <div id="divStatusImg" runat="server" class="protocolStatus"></div>
                    <asp:Label ID="lStatus" runat="server" style="display:none" Text='<%# Eval("Status") %>' />
                    <asp:Label ID="lStatusText" runat="server" />
                </ItemTemplate>
            </asp:TemplateField>
            <asp:BoundField DataField="Details" />
        </Columns>
    </asp:GridView>
    <div class="buttons">
        <asp:Button ID="bOK" runat="server" OnClick="bOK_Click" />
    </div>
</div>
