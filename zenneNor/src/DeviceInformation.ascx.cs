/*
 * Shows device details for the current session and raises Close when OK is clicked. InitLanguage
 * sets the captions, and BindData loads a DeviceInfo and fills the text boxes. A blank status or
 * version is replaced with a language text, and the status box gets a CSS class that depends on
 * the status. The parameterless BindData works on the session's base tech session and stores back
 * whatever object DeviceInfo.Get leaves in the ref parameter.
 */
using zenneNor.Business;

using System;
using System.Web.UI.HtmlControls;

namespace zenneNor
{
    public partial class DeviceInformation : System.Web.UI.UserControl
    {
        #region Events

        public event EventHandler Close;

        #endregion

        internal void InitLanguage()
        {
            t1.HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("3", true), string.Empty);
            lGruppeUntersystemPfad.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("4", true), string.Empty);
            // Group captions end in two HTML non-breaking spaces, which keep a gap after the
            // heading text.
            lGruppeUntersystemPfad.Text += "&nbsp;&nbsp;";
            lGruppeKanal.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("5", true), string.Empty);
            lGruppeKanal.Text += "&nbsp;&nbsp;";
            lGruppeGeraetevorlage.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("6", true), string.Empty);
            lGruppeGeraetevorlage.Text += "&nbsp;&nbsp;";
            lGeraetevorlageName.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("7", true), string.Empty);
            lProgramID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("8", true), string.Empty);
            lGruppeIdentifikation.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("9", true), string.Empty);
            lGruppeIdentifikation.Text += "&nbsp;&nbsp;";
            lNeuronID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("10", true), string.Empty);
            lDomainID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("11", true), string.Empty);
            lSubnetNodeID.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("12", true), string.Empty);
            lGruppeStatus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("13", true), string.Empty);
            lGruppeStatus.Text += "&nbsp;&nbsp;";
            bOK.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bOK.ID, true), string.Empty);
        }
        internal void BindData()
        {
            // A property cannot be passed by ref, so the session value is copied to a local first
            // and written back afterwards. That way, a replacement object set by DeviceInfo.Get is
            // kept in session.
            object baseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;
            BindData(ref baseTechSession, EnvironmentHelper.Session.CurrentFilter);
            EnvironmentHelper.Session.CurrentBaseTechSession = baseTechSession;
        }
        /// <summary>
        /// Captions are set on every bind, so this overload can be used without a prior
        /// InitLanguage call.
        /// </summary>
        internal void BindData(ref object baseTechSession, string filter)
        {
            InitLanguage();
            // Beschriftung zuweisen
            DeviceInfo deviceInfo = DeviceInfo.Get(EnvironmentHelper.Session.CurrentTechType, ref baseTechSession, filter, true,
                EnvironmentHelper.Application.CurrentPlugInResourceFileScopes, EnvironmentHelper.Application.CurrentConfigDevicesFile);

            txtUntersystemPfad.Text = deviceInfo.UntersystemPfad;
            txtKanal.Text = deviceInfo.Kanal;
            txtGeraetevorlageName.Text = deviceInfo.GeraetevorlageName;
            txtProgramID.Text = deviceInfo.ProgramID;
            txtNeuronID.Text = deviceInfo.NeuronID;
            txtDomainID.Text = deviceInfo.DomainID;
            txtSubnetNodeID.Text = deviceInfo.SubnetNodeID;
            // A blank or whitespace-only status selects message 14 and the "notAccessible" class;
            // any other value selects message 15 and the "accessible" class. The status text
            // itself is never displayed.
            if (string.IsNullOrWhiteSpace(deviceInfo.Status))
            {
                txtStatus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("14", true), string.Empty);
                divStatus.Attributes["class"] = "nowrap notAccessible";
            }
            else
            {
                txtStatus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("15", true), string.Empty);
                divStatus.Attributes["class"] = "nowrap accessible";
            }
            // Each blank version number is replaced by message 26; the same check is repeated for
            // firmware, hardware and software.
            txtFirmwareVersion.Text = (string.IsNullOrWhiteSpace(deviceInfo.FirmwareVersion) ? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26", true), string.Empty) : deviceInfo.FirmwareVersion);
            txtHardwareVersion.Text = (string.IsNullOrWhiteSpace(deviceInfo.HardwareVersion) ? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26", true), string.Empty) : deviceInfo.HardwareVersion);
            txtSoftwareVersion.Text = (string.IsNullOrWhiteSpace(deviceInfo.SoftwareVersion) ? LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("26", true), string.Empty) : deviceInfo.SoftwareVersion);
        }
        #region Events handling ------------------------------------------------
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void bOK_Click(object sender, EventArgs e)
        {
            // Raised only if a handler is attached; otherwise clicking OK does nothing.
            if (Close != null)
            {
                Close(this, e);
            }
        }
        #endregion
    }
}
