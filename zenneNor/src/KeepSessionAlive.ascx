<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="KeepSessionAlive.ascx.cs" Inherits="zenneNor.KeepSessionAlive" %>
<asp:HiddenField ID="hfKeepSessionAliveInterval" runat="server" ClientIDMode="Static" />
<asp:Button ID="bKeepSessionAlive" runat="server" ClientIDMode="Static" Text="KeepSessionAlive" style="display:none" OnClick="bKeepSessionAlive_Click" />
