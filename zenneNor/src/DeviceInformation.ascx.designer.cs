namespace zenneNor
{
    public partial class DeviceInformation
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl mainBodyContent;
        protected global::AjaxControlToolkit.TabContainer tcMain_DeviceInformation;
        protected global::AjaxControlToolkit.TabPanel t1;
        protected global::System.Web.UI.WebControls.Label lGruppeUntersystemPfad;
        protected global::System.Web.UI.WebControls.TextBox txtUntersystemPfad;
        protected global::System.Web.UI.WebControls.Label lGruppeKanal;
        protected global::System.Web.UI.WebControls.TextBox txtKanal;
        protected global::System.Web.UI.WebControls.Label lGruppeGeraetevorlage;
        protected global::System.Web.UI.WebControls.Label lGeraetevorlageName;
        protected global::System.Web.UI.WebControls.TextBox txtGeraetevorlageName;
        protected global::System.Web.UI.WebControls.Label lProgramID;
        protected global::System.Web.UI.WebControls.TextBox txtProgramID;
        protected global::AjaxControlToolkit.MaskedEditExtender meeProgramID;
        protected global::System.Web.UI.WebControls.Label lGruppeIdentifikation;
        protected global::System.Web.UI.WebControls.Label lNeuronID;
        protected global::System.Web.UI.WebControls.TextBox txtNeuronID;
        protected global::AjaxControlToolkit.MaskedEditExtender meeNeuronID;
        protected global::System.Web.UI.WebControls.Label lDomainID;
        protected global::System.Web.UI.WebControls.TextBox txtDomainID;
        protected global::System.Web.UI.WebControls.Label lSubnetNodeID;
        protected global::System.Web.UI.WebControls.TextBox txtSubnetNodeID;
        protected global::System.Web.UI.WebControls.Label lGruppeStatus;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divStatus;
        protected global::System.Web.UI.WebControls.TextBox txtStatus;
        protected global::System.Web.UI.WebControls.Label lGruppeVersion;
        protected global::System.Web.UI.WebControls.Label lFirmwareVersion;
        protected global::System.Web.UI.WebControls.TextBox txtFirmwareVersion;
        protected global::System.Web.UI.WebControls.Label lHardwareVersion;
        protected global::System.Web.UI.WebControls.TextBox txtHardwareVersion;
        protected global::System.Web.UI.WebControls.Label lSoftwareVersion;
        protected global::System.Web.UI.WebControls.TextBox txtSoftwareVersion;
        protected global::System.Web.UI.WebControls.Button bOK;
    }
}
