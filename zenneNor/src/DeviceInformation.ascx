<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="DeviceInformation.ascx.cs" Inherits="zenneNor.DeviceInformation" %>
<div id="mainBodyContent" runat="server" class="deviceInformation">
    <act:TabContainer ID="tcMain_DeviceInformation" runat="server" ActiveTabIndex="0">
        <act:TabPanel ID="t1" runat="server">
            <ContentTemplate>
                <table>
                    <tr><td colspan="2"><asp:Label ID="lGruppeUntersystemPfad" runat="server" CssClass="groupCaption" /></td></tr>
                    <tr><td colspan="2"><asp:TextBox ID="txtUntersystemPfad" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td colspan="2"><asp:Label ID="lGruppeKanal" runat="server" CssClass="groupCaption" /></td></tr>
                    <tr><td colspan="2"><asp:TextBox ID="txtKanal" runat="server" ReadOnly="true" /></td></tr>
                    <tr><td colspan="2"><asp:Label ID="lGruppeGeraetevorlage" runat="server" CssClass="groupCaption" /></td></tr>
                    <tr>
                        <td><asp:Label ID="lGeraetevorlageName" runat="server" /></td>
                        <td><asp:TextBox ID="txtGeraetevorlageName" runat="server" ReadOnly="true" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lProgramID" runat="server" /></td>
                        <td>
                            <asp:TextBox ID="txtProgramID" runat="server" ReadOnly="true" />
                            <act:MaskedEditExtender ID="meeProgramID" runat="server" TargetControlID="txtProgramID" Mask="CC:CC:CC:CC:CC:CC:CC:CC" MaskType="None" />
                        </td>
                    </tr>
                    <tr><td colspan="2"><asp:Label ID="lGruppeIdentifikation" runat="server" CssClass="groupCaption" /></td></tr>
                    <tr>
                        <td><asp:Label ID="lNeuronID" runat="server" /></td>
                        <td>
                            <asp:TextBox ID="txtNeuronID" runat="server" ReadOnly="true" />
                            <act:MaskedEditExtender ID="meeNeuronID" runat="server" TargetControlID="txtNeuronID" Mask="CC:CC:CC:CC:CC:CC" MaskType="None" />
                        </td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lDomainID" runat="server" /></td>
                        <td><asp:TextBox ID="txtDomainID" runat="server" ReadOnly="true" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lSubnetNodeID" runat="server" /></td>
                        <td><asp:TextBox ID="txtSubnetNodeID" runat="server" ReadOnly="true" /></td>
                    </tr>
                    <tr><td colspan="2"><asp:Label ID="lGruppeStatus" runat="server" CssClass="groupCaption" /></td></tr>
                    <tr>
                        <td colspan="2"><div id="divStatus" runat="server" class="nowrap"><asp:TextBox ID="txtStatus" runat="server" ReadOnly="true" /></div></td>
                    </tr>
                    <tr><td colspan="2"><asp:Label ID="lGruppeVersion" runat="server" CssClass="groupCaption" Text="Version" /></td></tr>
                    <tr>
                        <td><asp:Label ID="lFirmwareVersion" runat="server" Text="Firmware" /></td>
                        <td><asp:TextBox ID="txtFirmwareVersion" runat="server" ReadOnly="true" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lHardwareVersion" runat="server" Text="Hardware" /></td>
                        <td><asp:TextBox ID="txtHardwareVersion" runat="server" ReadOnly="true" /></td>
                    </tr>
                    <tr>
                        <td><asp:Label ID="lSoftwareVersion" runat="server" Text="Software" /></td>
                        <td><asp:TextBox ID="txtSoftwareVersion" runat="server" ReadOnly="true" /></td>
                    </tr>
                </table>
                <asp:Button ID="bOK" runat="server" Text="OK" OnClick="bOK_Click" />
            </ContentTemplate>
        </act:TabPanel>
    </act:TabContainer>
</div>
