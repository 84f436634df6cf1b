/*
 * User control that uploads an XML parameter file and raises Import with the parsed elements, or
 * raises Cancel. When GetImportedParams reports an entire-device file, the flow stops at a
 * confirmation table. The elements are parked in session state, and only the confirm button raises
 * Import, together with the name checkbox, before clearing them. bImport_Click must therefore run
 * before bImportEntireDevice_Click in the same session.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using Business = zenneNor.Business;

namespace zenneNor
{
    public partial class ImportFile : System.Web.UI.UserControl
    {
        #region Control-Events

        /// <summary>
        /// Raised with the parsed elements, the entire-device flag and the checkbox state. The
        /// checkbox state is false for an ordinary file.
        /// </summary>
        public event Business.ImportEventHandler Import;
        public event EventHandler Cancel;

        #endregion
        #region Logic

        private void InitLanguage()
        {
            // Texts come from numbered message keys or from control IDs. Both cancel buttons share
            // the Cancel text.
            t1.HeaderText = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("17", true));
            lAsyncImporter.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(lAsyncImporter.ID, true)); 

            bImport.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(bImport.ID, true));
            bCancel.Text = bCancelImportEntireDevice.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey(bCancel.ID, true));

            bImportEntireDevice.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("bOK", true));
            lGruppeImportEntireDevice.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("159", true));
            lImportEntireDevice.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("157", true));
            cbImportNameLMOs.Text = LanguageManager.ProcessMessage(zenneNor.Business.LanguageKeys.FormatMessageKey("160", true));
        }

        internal void BindData()
        {
            InitLanguage();
        }

        /// <summary>
        /// The confirmation table and the ordinary Import and Cancel buttons are never visible
        /// together.
        /// </summary>
        private void SwitchViewImportEntireDevice(bool show)
        {
            this.tblImportEntireDevice.Visible = show;
            this.bImport.Visible = this.bCancel.Visible = !show;
        }
        #endregion
        #region Web-Events

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Added only on the first request, because control attributes persist through view
                // state. The confirm button then shows the async loader panel on the client before
                // it posts back.
                bImportEntireDevice.Attributes.Add("onclick", WebUtilities.GetShowAsyncLoaderMethodWithParams(divAsyncImporter.ClientID));
            }
        }

        protected void bImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the file extension is checked, ignoring case, so "Params.XML" passes. A
                // missing file or any other name shows message 21.
                if (fuImport.HasFile && fuImport.FileName.ToLower().EndsWith(".xml"))
                {
                    bool importEntireDevice;
                    IEnumerable<System.Xml.Linq.XElement> importedParams = XmlUtilities.GetImportedParams(fuImport.PostedFile, out importEntireDevice);
                    if (importEntireDevice)
                    {
                        // Kept in session until the confirm button's later postback, which reads
                        // it back.
                        EnvironmentHelper.Session.CurrentImportParams = importedParams;
                        SwitchViewImportEntireDevice(true);
                    }
                    else
                        if (Import != null)
                            Import(this, new Business.ImportEventArgs(importedParams, importEntireDevice, false));
                }
                else
                {
                    Dialog.InfoBox(Page, zenneNor.Business.LanguageKeys.FormatMessageKey("21", true));
                }
            }
            catch (Exception ex)
            {
                // Parsing errors appear as a message box instead of escaping the handler.
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void bCancel_Click(object sender, EventArgs e)
        {
            if (Cancel != null)
                Cancel(this, e);
        }

        protected void bImportEntireDevice_Click(object sender, EventArgs e)
        {
            SwitchViewImportEntireDevice(false);
            if (Import != null)
                Import(this, new Business.ImportEventArgs(EnvironmentHelper.Session.CurrentImportParams, true, this.cbImportNameLMOs.Checked));
            // Cleared after Import is raised, so a later confirm without a new upload passes null.
            EnvironmentHelper.Session.CurrentImportParams = null;
        }

        protected void bCancelImportEntireDevice_Click(object sender, EventArgs e)
        {
            SwitchViewImportEntireDevice(false);
        }

        #endregion
    }
}
