<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ImportFile.ascx.cs" Inherits="zenneNor.ImportFile" %>
<div id="mainBodyContent" runat="server" class="importFile">
    <act:TabContainer ID="tcMain_ImportFile" runat="server" ActiveTabIndex="0">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <asp:UpdatePanel ID="upImport" runat="server" UpdateMode="Conditional">
                    <ContentTemplate>
                        <p><asp:FileUpload ID="fuImport" runat="server" /></p>
                        <div id="divAsyncImporter" runat="server" class="asyncLoader" style="display:none">
                            <asp:Label ID="lAsyncImporter" runat="server" />
                        </div>
                        <table id="tblImportEntireDevice" runat="server" visible="false">
                            <tr runat="server">
                                <td runat="server"><asp:Label ID="lGruppeImportEntireDevice" runat="server" CssClass="groupCaption" /></td>
                            </tr>
                            <tr runat="server">
                                <td runat="server"><asp:Label ID="lImportEntireDevice" runat="server" /></td>
                            </tr>
                            <tr runat="server">
                                <td runat="server"><asp:CheckBox ID="cbImportNameLMOs" runat="server" /></td>
                            </tr>
                            <tr runat="server">
                                <td runat="server">
                                    <asp:Button ID="bImportEntireDevice" runat="server" Text="OK" OnClick="bImportEntireDevice_Click" />
                                    <asp:Button ID="bCancelImportEntireDevice" runat="server" Text="Abbrechen" OnClick="bCancelImportEntireDevice_Click" />
                                </td>
                            </tr>
                        </table>
                        <p>
                            <asp:Button ID="bImport" runat="server" Text="Importieren" OnClick="bImport_Click" />
                            <asp:Button ID="bCancel" runat="server" Text="Abbrechen" OnClick="bCancel_Click" />
                        </p>
                    </ContentTemplate>
                    <Triggers>
                        <asp:PostBackTrigger ControlID="bImport" />
                    </Triggers>
                </asp:UpdatePanel>
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
