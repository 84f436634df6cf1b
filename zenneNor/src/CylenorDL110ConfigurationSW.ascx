<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="CylenorDL110ConfigurationSW.ascx.cs" Inherits="zenneNor.CylenorDL110ConfigurationSW" %>
<%@ Register TagPrefix="uc" TagName="GraphicsValteVelFunctionsSCC" Src="~/GraphicsValteVelFunctionsSCC.ascx" %>
<%@ Register TagPrefix="uc" TagName="SoftwareConfigurationObject" Src="~/SoftwareConfigurationObject.ascx" %>
<%@ Register TagPrefix="uc" TagName="ValteVelSystem" Src="~/ValteVelSystem.ascx" %>
<div id="mainBodyContent" runat="server">
  <act:TabContainer ID="tcSWMain" runat="server">
    <act:TabPanel ID="tSWPreConfiguration" runat="server" HeaderText="tSWPreConfiguration"><ContentTemplate>
      <uc:ValteVelSystem ID="ucValteVelSystemSCC" runat="server" OnAirQualityUsedChanged="ucValteVelSystemSCC_AirQualityUsedChanged" OnSelectedSystemChanged="ucValteVelSystemSCC_SelectedSystemChanged" />
      <table id="tblSWObjects" runat="server">
        <tr id="trFunctionOccupancyController" runat="server"><td>
          <asp:Label ID="lFunctionOccupancyController" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionOccupancyController" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionDewPointCalculator" runat="server"><td>
          <asp:Label ID="lFunctionDewPointCalculator" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionDewPointCalculator" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionThermoController" runat="server"><td>
          <asp:Label ID="lFunctionThermoController" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionThermoController" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionInputs" runat="server"><td>
          <asp:Label ID="lFunctionInputs" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionOccupancySensor" runat="server"><td>
          <asp:Label ID="lFunctionOccupancySensor" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionOccupancySensor" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionTempSensor0" runat="server"><td>
          <asp:Label ID="lFunctionTempSensor0" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionTempSensor0" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionTempSensor1" runat="server"><td>
          <asp:Label ID="lFunctionTempSensor1" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionTempSensor1" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionAirQualitySensor" runat="server"><td>
          <asp:Label ID="lFunctionAirQualitySensor" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionAirQualitySensor" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionRelativeHumiditySensor" runat="server"><td>
          <asp:Label ID="lFunctionRelativeHumiditySensor" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionRelativeHumiditySensor" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionCommandModule" runat="server"><td>
          <asp:Label ID="lFunctionCommandModule" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionCommandModule" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionBinaryInput0" runat="server"><td>
          <asp:Label ID="lFunctionBinaryInput0" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionBinaryInput0" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionBinaryInput1" runat="server"><td>
          <asp:Label ID="lFunctionBinaryInput1" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionBinaryInput1" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionBinaryInput2" runat="server"><td>
          <asp:Label ID="lFunctionBinaryInput2" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionBinaryInput2" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionBinaryInput3" runat="server"><td>
          <asp:Label ID="lFunctionBinaryInput3" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionBinaryInput3" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionOutputs" runat="server"><td>
          <asp:Label ID="lFunctionOutputs" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator0" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator0" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator0" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator1" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator1" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator1" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator2" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator2" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator2" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator3" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator3" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator3" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator4" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator4" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator4" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator5" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator5" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator5" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator6" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator6" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator6" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionHvacActuator7" runat="server"><td>
          <asp:Label ID="lFunctionHvacActuator7" runat="server" />&nbsp;
          <asp:DropDownList ID="ddlFunctionHvacActuator7" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionBindings" runat="server"><td>
          <asp:Label ID="lDoBindings" runat="server" />&nbsp;
          <asp:CheckBox ID="cbDoBindings" runat="server" />&nbsp;
</td></tr>
        <tr id="trFunctionBindingsDelete" runat="server"><td>
          <asp:Button ID="bDeleteBindings" runat="server" Text="bDeleteBindings" OnClick="bDeleteBindings_Click" />&nbsp;
          <uc:GraphicsValteVelFunctionsSCC ID="ucGraphicsValteVelFunctionsSCC" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="tSWSensors" runat="server" HeaderText="tSWSensors"><ContentTemplate>
      <table>
        <tr id="trLightSensor" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucLightSensor" runat="server" />
</td></tr>
        <tr id="trOccupancySensor" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucOccupancySensor" runat="server" />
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
        <tr id="trRelativeHumiditySensor" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucRelativeHumiditySensor" runat="server" />
</td></tr>
        <tr id="trCommandModule" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucCommandModule" runat="server" />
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
        <tr id="trScenePanel" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucScenePanel" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="tSWControllers" runat="server" HeaderText="tSWControllers"><ContentTemplate>
      <table>
        <tr id="trOccupancyController" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucOccupancyController" runat="server" />
</td></tr>
        <tr id="trDewPointCalculator" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucDewPointCalculator" runat="server" />
</td></tr>
        <tr id="trSpaceComfortController" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucSpaceComfortController" runat="server" />
</td></tr>
        <tr id="trThermoController" runat="server"><td>
          <uc:SoftwareConfigurationObject ID="ucThermoController" runat="server" />
</td></tr>
</table>
</ContentTemplate></act:TabPanel>
    <act:TabPanel ID="tSWActuators" runat="server" HeaderText="tSWActuators"><ContentTemplate>
      <table>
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
