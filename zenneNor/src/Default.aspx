<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/SiteMaster.master" CodeBehind="Default.aspx.cs" Inherits="zenneNor.Default" %>
<%@ Register TagPrefix="uc" TagName="BrowserCapabilities" Src="~/BrowserCapabilities.ascx" %>
<%@ Register TagPrefix="uc" TagName="Switch" Src="~/Switch.ascx" %>
<%@ Register TagPrefix="uc" TagName="LightSensor" Src="~/LightSensor.ascx" %>
<%@ Register TagPrefix="uc" TagName="TempSensor" Src="~/TempSensor.ascx" %>
<%@ Register TagPrefix="uc" TagName="OccupancySensor" Src="~/OccupancySensor.ascx" %>
<%@ Register TagPrefix="uc" TagName="RelativeHumiditySensor" Src="~/RelativeHumiditySensor.ascx" %>
<%@ Register TagPrefix="uc" TagName="AirQualitySensor" Src="~/AirQualitySensor.ascx" %>
<%@ Register TagPrefix="uc" TagName="CommandModule" Src="~/CommandModule.ascx" %>
<%@ Register TagPrefix="uc" TagName="BinaryInput" Src="~/BinaryInput.ascx" %>
<%@ Register TagPrefix="uc" TagName="SpaceComfortController" Src="~/SpaceComfortController.ascx" %>
<%@ Register TagPrefix="uc" TagName="OccupancyController" Src="~/OccupancyController.ascx" %>
<%@ Register TagPrefix="uc" TagName="HvacActuator" Src="~/HvacActuator.ascx" %>
<%@ Register TagPrefix="uc" TagName="ThermoController" Src="~/ThermoController.ascx" %>
<%@ Register TagPrefix="uc" TagName="DewPointCalculator" Src="~/DewPointCalculator.ascx" %>
<%@ Register TagPrefix="uc" TagName="ScenePanel" Src="~/ScenePanel.ascx" %>
<%@ Register TagPrefix="uc" TagName="ConstantLightController" Src="~/ConstantLightController.ascx" %>
<%@ Register TagPrefix="uc" TagName="GroupController" Src="~/GroupController.ascx" %>
<%@ Register TagPrefix="uc" TagName="LampActuator" Src="~/LampActuator.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110" Src="~/CylenorDL110.ascx" %>
<%@ Register TagPrefix="uc" TagName="CylenorDL110MR" Src="~/CylenorDL110MR.ascx" %>
<asp:Content ID="cMain" ContentPlaceHolderID="MainContent" runat="server">
    <uc:BrowserCapabilities ID="ucBrowserCapabilities" runat="server" Visible="false" />
    <uc:Switch ID="ucSwitch" runat="server" Visible="false" />
    <uc:LightSensor ID="ucLightSensor" runat="server" Visible="false" />
    <uc:TempSensor ID="ucTempSensor" runat="server" Visible="false" />
    <uc:OccupancySensor ID="ucOccupancySensor" runat="server" Visible="false" />
    <uc:RelativeHumiditySensor ID="ucRelativeHumiditySensor" runat="server" Visible="false" />
    <uc:AirQualitySensor ID="ucAirQualitySensor" runat="server" Visible="false" />
    <uc:CommandModule ID="ucCommandModule" runat="server" Visible="false" />
    <uc:BinaryInput ID="ucBinaryInput" runat="server" Visible="false" />
    <uc:SpaceComfortController ID="ucSpaceComfortController" runat="server" Visible="false" />
    <uc:OccupancyController ID="ucOccupancyController" runat="server" Visible="false" />
    <uc:HvacActuator ID="ucHvacActuator" runat="server" Visible="false" />
    <uc:ThermoController ID="ucThermoController" runat="server" Visible="false" />
    <uc:DewPointCalculator ID="ucDewPointCalculator" runat="server" Visible="false" />
    <uc:ScenePanel ID="ucScenePanel" runat="server" Visible="false" />
    <uc:ConstantLightController ID="ucConstantLightController" runat="server" Visible="false" />
    <uc:GroupController ID="ucGroupController" runat="server" Visible="false" />
    <uc:LampActuator ID="ucLampActuator" runat="server" Visible="false" />
    <uc:CylenorDL110 ID="ucCylenorDL110" runat="server" Visible="false" />
    <uc:CylenorDL110MR ID="ucCylenorDL110MR" runat="server" Visible="false" />
</asp:Content>
