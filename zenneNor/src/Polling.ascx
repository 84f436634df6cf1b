<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Polling.ascx.cs" Inherits="zenneNor.Polling" %>
<asp:HiddenField ID="hfPollingInterval" runat="server" />
<asp:Button ID="bPolling" runat="server" Text="Polling" style="display:none" OnClick="bPolling_Click" />
