<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="InProgress.ascx.cs" Inherits="zenneNor.InProgress" %>
<div class="asyncLoader">
    <asp:Label ID="lAsyncLoader" runat="server" />
</div>
