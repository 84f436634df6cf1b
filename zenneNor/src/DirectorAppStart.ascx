<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DirectorAppStart.ascx.cs" Inherits="zenneNor.DirectorAppStart" %>
<%@ Register TagPrefix="uc" TagName="InProgress" Src="~/InProgress.ascx" %>
<div id="divInProgress" runat="server" style="display:none"><uc:InProgress ID="ucInProgress" runat="server" /></div>
<div id="mainBodyContent" runat="server" class="directorAppStart">
    <p><asp:Label ID="lInfo" runat="server" /></p>
    <asp:GridView ID="gvDatabases" runat="server" ClientIDMode="AutoID" AutoGenerateColumns="false" OnRowDataBound="gvDatabases_RowDataBound">
        <Columns>
            <asp:TemplateField>
                <ItemTemplate>
                    <div id="divMenuEvent" runat="server" class="gridMenuEvent">
                        <asp:Label ID="lDatabaseName" runat="server" CssClass="gridLink" Text='<%# Eval("DatabaseName") %>' />
                        <div id="divMenu" runat="server" class="gridMenu">
                            <div id="divExport" runat="server" class="gridMenuItem"></div>
                            <div id="divDelete" runat="server" class="gridMenuItem"></div>
                        </div>
                    </div>
                </ItemTemplate>
            </asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:TextBox ID="txtSelectedRowValue" runat="server" style="display:none" />
    <asp:Button ID="bDoGridViewAction" runat="server" style="display:none" OnClick="bDoGridViewAction_Click" />
    <asp:Button ID="bDoExport" runat="server" style="display:none" OnClick="bDoExport_Click" />
    <asp:Button ID="bDoDelete" runat="server" style="display:none" OnClick="bDoDelete_Click" />
    <asp:UpdatePanel ID="upDownload" runat="server" UpdateMode="Conditional">
        <Triggers><asp:PostBackTrigger ControlID="bDownload" /></Triggers>
        <ContentTemplate>
            <asp:Button ID="bDownload" runat="server" style="display:none" OnClick="bDownload_Click" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <div class="buttons">
        <asp:Button ID="bNewDatabase" runat="server" OnClick="bNewDatabase_Click" />
        <asp:Button ID="bImport" runat="server" OnClick="bImport_Click" />
    </div>
</div>
