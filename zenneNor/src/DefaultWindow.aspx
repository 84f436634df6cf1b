<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.master" CodeBehind="DefaultWindow.aspx.cs" Inherits="zenneNor.DefaultWindow" %>
<asp:Content ID="cMain" ContentPlaceHolderID="MainContent" runat="server">
</asp:Content>
