<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CopyData.ascx.cs" Inherits="zenneNor.CopyData" %>
<div id="mainBodyContent" runat="server" class="copyData">
    <act:TabContainer ID="tcMain_CopyData" runat="server" ActiveTabIndex="0">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <asp:Panel ID="pnlGroups" runat="server" CssClass="collapsibleHeader">
                    <asp:Image ID="imgGroups" runat="server" AlternateText="" />
                    <asp:Label ID="lGroups" runat="server" CssClass="groupCaption" />
                </asp:Panel>
                <asp:Panel ID="pnlTargetGroups" runat="server">
                    <asp:CheckBoxList ID="cblGroups_CopyData" runat="server" />
                </asp:Panel>
                <act:CollapsiblePanelExtender ID="cpeGroups" runat="server" TargetControlID="pnlTargetGroups" ExpandControlID="pnlGroups" CollapseControlID="pnlGroups" ImageControlID="imgGroups" Collapsed="false" />
                <table>
                    <tr id="trCopyEntireDevice" runat="server">
                        <td runat="server" colspan="2"><asp:RadioButtonList ID="rblCopyEntireDevice" runat="server" AutoPostBack="true" RepeatDirection="Horizontal" OnSelectedIndexChanged="rblCopyEntireDevice_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trCopyNameLMOs" runat="server">
                        <td runat="server" colspan="2"><asp:CheckBox ID="cbCopyNameLMOs" runat="server" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lFilter" runat="server" /></td>
                        <td><asp:DropDownList ID="ddlFilter" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlFilter_SelectedIndexChanged" /></td>
                    </tr>
                    <tr id="trPath" runat="server">
                        <td runat="server"><asp:Label ID="lPath" runat="server" /></td>
                        <td runat="server"><asp:TextBox ID="txtPath" runat="server" ReadOnly="true" /></td>
                    </tr>
                </table>
                <div id="divAsyncLoader" runat="server" class="HideControl" style="display:none">
                    <asp:Label ID="lAsyncLoader" runat="server" />
                </div>
                <div id="divAsyncTransfer" runat="server" class="HideControl" style="display:none">
                    <asp:Label ID="lAsyncTransfer" runat="server" />
                    <div id="divProgressBarBorder" runat="server" class="progressBarBorder">
                        <div id="divProgressBar" runat="server" class="progressBar" style="width:0px"></div>
                    </div>
                    <asp:Label ID="lCopiedEntities" runat="server" />
                </div>
                <div id="divTargets" runat="server" class="copyTargets">
                    <asp:TreeView ID="tvTargets" runat="server" ShowCheckBoxes="All" ExpandDepth="1" EnableClientScript="false" OnTreeNodePopulate="tvTargets_TreeNodePopulate" OnTreeNodeExpanded="tvTargets_TreeNodeExpanded" />
                    <asp:Label ID="lEmptyData" runat="server" />
                </div>
                <p>
                    <asp:Button ID="bCopy" runat="server" Text="Kopieren" OnClick="bCopy_Click" />
                    <asp:Button ID="bCancel" runat="server" Text="Abbrechen" OnClick="bCancel_Click" />
                    <asp:Button ID="bPartialCopy" runat="server" Text="PartialCopy" style="display:none" OnClick="bPartialCopy_Click" />
                </p>
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
