<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CalibrationValue.ascx.cs" Inherits="zenneNor.CalibrationValue" %>
<div class="calibrationValue">
    <asp:Label ID="lCalibration" runat="server" />
    <asp:Label ID="lCalibrationValue" runat="server" />
</div>
