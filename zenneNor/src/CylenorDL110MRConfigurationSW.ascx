<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CylenorDL110MRConfigurationSW.ascx.cs" Inherits="zenneNor.CylenorDL110MRConfigurationSW" %>
<%@ Register TagPrefix="uc" TagName="SoftwareConfigurationObject" Src="~/SoftwareConfigurationObject.ascx" %>
<div id="mainBodyContent" runat="server">
  <act:TabContainer ID="tcSWMain" runat="server">
    <act:TabPanel ID="tSWSensors" runat="server" HeaderText="tSWSensors"><ContentTemplate>
      <table runat="server">
        <tr id="trLightSensor1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucLightSensor1" runat="server" />
</td></tr>
        <tr id="trLightSensor2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucLightSensor2" runat="server" />
</td></tr>
        <tr id="trOccupancySensor1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucOccupancySensor1" runat="server" />
</td></tr>
        <tr id="trOccupancySensor2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucOccupancySensor2" runat="server" />
</td></tr>
        <tr id="trTempSensor1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucTempSensor1" runat="server" />
</td></tr>
        <tr id="trTempSensor2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucTempSensor2" runat="server" />
</td></tr>
        <tr id="trAirQualitySensor" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucAirQualitySensor" runat="server" />
</td></tr>
        <tr id="trRelativeHumiditySensor1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucRelativeHumiditySensor1" runat="server" />
</td></tr>
        <tr id="trRelativeHumiditySensor2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucRelativeHumiditySensor2" runat="server" />
</td></tr>
        <tr id="trCommandModule1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucCommandModule1" runat="server" />
</td></tr>
        <tr id="trCommandModule2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucCommandModule2" runat="server" />
</td></tr>
        <tr id="trBinaryInput1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucBinaryInput1" runat="server" />
</td></tr>
        <tr id="trBinaryInput2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucBinaryInput2" runat="server" />
</td></tr>
        <tr id="trBinaryInput3" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucBinaryInput3" runat="server" />
</td></tr>
        <tr id="trBinaryInput4" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucBinaryInput4" runat="server" />
</td></tr>
        <tr id="trSwitch1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch1" runat="server" />
</td></tr>
        <tr id="trSwitch2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch2" runat="server" />
</td></tr>
        <tr id="trSwitch3" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch3" runat="server" />
</td></tr>
        <tr id="trSwitch4" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch4" runat="server" />
</td></tr>
        <tr id="trSwitch5" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch5" runat="server" />
</td></tr>
        <tr id="trSwitch6" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch6" runat="server" />
</td></tr>
        <tr id="trSwitch7" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch7" runat="server" />
</td></tr>
        <tr id="trSwitch8" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch8" runat="server" />
</td></tr>
        <tr id="trSwitch9" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch9" runat="server" />
</td></tr>
        <tr id="trSwitch10" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch10" runat="server" />
</td></tr>
        <tr id="trSwitch11" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch11" runat="server" />
</td></tr>
        <tr id="trSwitch12" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch12" runat="server" />
</td></tr>
        <tr id="trSwitch13" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch13" runat="server" />
</td></tr>
        <tr id="trSwitch14" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch14" runat="server" />
</td></tr>
        <tr id="trSwitch15" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch15" runat="server" />
</td></tr>
        <tr id="trSwitch16" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSwitch16" runat="server" />
</td></tr>
        <tr id="trScenePanel1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucScenePanel1" runat="server" />
</td></tr>
        <tr id="trScenePanel2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucScenePanel2" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="tSWControllers" runat="server" HeaderText="tSWControllers"><ContentTemplate>
      <table runat="server">
        <tr id="trOccupancyController1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucOccupancyController1" runat="server" />
</td></tr>
        <tr id="trOccupancyController2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucOccupancyController2" runat="server" />
</td></tr>
        <tr id="trConstantLightController1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucConstantLightController1" runat="server" />
</td></tr>
        <tr id="trConstantLightController2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucConstantLightController2" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="tSWActuators" runat="server" HeaderText="tSWActuators"><ContentTemplate>
      <table runat="server">
        <tr id="trHvacActuator1" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator1" runat="server" />
</td></tr>
        <tr id="trHvacActuator2" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator2" runat="server" />
</td></tr>
        <tr id="trHvacActuator3" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator3" runat="server" />
</td></tr>
        <tr id="trHvacActuator4" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator4" runat="server" />
</td></tr>
        <tr id="trHvacActuator5" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator5" runat="server" />
</td></tr>
        <tr id="trHvacActuator6" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator6" runat="server" />
</td></tr>
        <tr id="trHvacActuator7" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator7" runat="server" />
</td></tr>
        <tr id="trHvacActuator8" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucHvacActuator8" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
</act:TabContainer>
</div>
