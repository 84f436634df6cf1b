/*
 * Guides the user through the director workflow on a single page, with each step shown in its own
 * user control. Each handler hides every panel with HideAll, then shows and binds the next one, so
 * only one step is visible after any event. The header and graphic are shown on the first load and
 * stay visible, because HideAll leaves them alone. Every handler catches its own exceptions and
 * shows the message in an info box, so a failing step keeps the page up.
 */
using System;
using System.Web.UI.WebControls;

using zenneNor.Business;

namespace zenneNor
{
    public class cylenorDL110 : System.Web.UI.Page
    {
        /// <summary>
        /// Shown instead of the workflow when the browser check fails on first load.
        /// </summary>
        protected BrowserCapabilities ucBrowserCapabilities;
        protected System.Web.UI.UpdatePanel upMainContent;
        protected DirectorAppHeader ucDirectorAppHeader;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divGraphic;
        protected DirectorAppStart ucDirectorAppStart;
        protected DirectorAppCreateDatabase ucDirectorAppCreateDatabase;
        protected DirectorAppCreateDevices ucDirectorAppCreateDevices;
        protected DirectorAppViewDevices ucDirectorAppViewDevices;
        protected DirectorAppCommissionDevice ucDirectorAppCommissionDevice;
        protected DirectorAppReplaceDevice ucDirectorAppReplaceDevice;
        protected DirectorAppImportDatabase ucDirectorAppImportDatabase;
        protected DirectorAppRenameDevice ucDirectorAppRenameDevice;
        protected DirectorAppMultipleDevicesAction ucDirectorAppMultipleDevicesAction;
        protected DeviceInformation ucDeviceInformation;

        /// <summary>
        /// Refreshes the texts of the header and of all panels, hidden ones included, so a panel
        /// already shows the current language when it is made visible.
        /// </summary>
        private void InitLanguage()
        {
            this.ucDirectorAppHeader.InitLanguage();

            this.ucDirectorAppStart.InitLanguage();

            this.ucDirectorAppCreateDatabase.InitLanguage();

            this.ucDirectorAppCreateDevices.InitLanguage();

            this.ucDirectorAppViewDevices.InitLanguage();

            this.ucDirectorAppCommissionDevice.InitLanguage();
            this.ucDirectorAppReplaceDevice.InitLanguage();

            this.ucDirectorAppImportDatabase.InitLanguage();

            this.ucDirectorAppRenameDevice.InitLanguage();
            this.ucDirectorAppMultipleDevicesAction.InitLanguage();

            this.ucDeviceInformation.InitLanguage();
        }

        /// <summary>
        /// The header, the graphic and the browser-capabilities control are not touched here.
        /// </summary>
        private void HideAll()
        {
            this.ucDirectorAppStart.Visible = this.ucDirectorAppCreateDatabase.Visible = this.ucDirectorAppCreateDevices.Visible = this.ucDirectorAppViewDevices.Visible = this.ucDirectorAppCommissionDevice.Visible = this.ucDirectorAppReplaceDevice.Visible = this.ucDirectorAppImportDatabase.Visible = this.ucDirectorAppRenameDevice.Visible = this.ucDirectorAppMultipleDevicesAction.Visible = this.ucDeviceInformation.Visible = false;
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on a first, non-postback request and only while the session has not
            // marked plug-in initialisation as done; otherwise nothing happens here.
            if (!Page.IsPostBack && !EnvironmentHelper.Session.CurrentPlugInInitDone) 
            {
                try
                {
                    if (WebUtilities.CheckBrowserCapabilities(Request.Browser))
                    {
                        // Environment setup happens only after the browser passes the check; an
                        // unsupported browser instead gets the capabilities control, bound with
                        // the query string and browser data.
                        EnvironmentHelper.InitDirectorAppEnvironment();
                        
                        this.divGraphic.Visible = this.ucDirectorAppHeader.Visible = this.ucDirectorAppStart.Visible = true;

                        this.InitLanguage();
                    }
                    else
                    {
                        this.ucBrowserCapabilities.Visible = true;
                        this.ucBrowserCapabilities.BindData(Request.QueryString, Request.Browser);
                    }
                }
                catch (Exception ex)
                {
                    Dialog.InfoBox(Page, ex.Message);
                }
            }
        }

        /// <summary>
        /// Reapplies the texts on all controls when the header reports a new language.
        /// </summary>
        protected void ucDirectorAppHeader_LanguageChanged(object sender, EventArgs e)
        {
            try
            {
                this.InitLanguage();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Binds the database panel with an empty value for a new database, while OpenDatabase
        /// below binds it with the value from the start panel's event.
        /// </summary>
        protected void ucDirectorAppStart_CreateDatabase(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppCreateDatabase.BindData(string.Empty);
                this.ucDirectorAppCreateDatabase.Visible = true;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        protected void ucDirectorAppStart_OpenDatabase(object sender, GenericEventArgs e)
        {
            try
            {
                this.HideAll();

                //Open Database
                this.ucDirectorAppCreateDatabase.BindData(e.Value);
                this.ucDirectorAppCreateDatabase.Visible = true;
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
        /// <summary>
        /// Unlike most handlers, this one makes the import panel visible before calling BindData.
        /// </summary>
        protected void ucDirectorAppStart_ImportDatabase(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppImportDatabase.Visible = true;
                this.ucDirectorAppImportDatabase.BindData();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Returns to the start panel with BindData(true); the import cancel handler below uses
        /// BindData(false) instead.
        /// </summary>
        protected void ucDirectorAppCreate_Cancel(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppStart.Visible = true;
                this.ucDirectorAppStart.BindData(true);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// An empty or whitespace value leads to device creation; any other value goes straight to
        /// the device list, bound with true.
        /// </summary>
        protected void ucDirectorAppCreateDatabase_Next(Object sender, GenericEventArgs e)
        {
            try
            {
                this.HideAll();

                if (string.IsNullOrWhiteSpace(e.Value))
                {
                    this.ucDirectorAppCreateDevices.Visible = true;
                    this.ucDirectorAppCreateDevices.BindData();
                }
                else
                {
                    this.ucDirectorAppViewDevices.Visible = true;
                    this.ucDirectorAppViewDevices.BindData(true);
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// The commission, replace, rename and multiple-device actions each swap in their panel and
        /// bind it without arguments.
        /// </summary>
        protected void ucDirectorAppViewDevices_CommissionDevice(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppCommissionDevice.Visible = true;
                this.ucDirectorAppCommissionDevice.BindData();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucDirectorAppViewDevices_ReplaceDevice(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppReplaceDevice.Visible = true;
                this.ucDirectorAppReplaceDevice.BindData();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucDirectorAppViewDevices_RenameDevice(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppRenameDevice.Visible = true;
                this.ucDirectorAppRenameDevice.BindData(); 
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Shows device details bound to the business object's BaseLNSSessionDeviceInfo and a fixed
        /// hex identifier, while the session plug-in type is switched to cylenorDL110.
        /// </summary>
        protected void ucDirectorAppViewDevices_DeviceInformation(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDeviceInformation.Visible = true;

                // The previous plug-in type is kept and restored in the finally block, so it comes
                // back even when BindData throws.
                BusinessEnums.PlugInType pre = EnvironmentHelper.Session.CurrentPlugInType;
                EnvironmentHelper.Session.CurrentPlugInType = BusinessEnums.PlugInType.cylenorDL110;

                // If the current business object is not a BaseLNSDatabase, the cast yields null
                // and the property access throws, which the outer catch shows as a message.
                object session = (EnvironmentHelper.Session.CurrentBusinessObject as BaseLNSDatabase).BaseLNSSessionDeviceInfo;

                try
                {
                    this.ucDeviceInformation.BindData(ref session, "8000E655008A0403");
                }
                finally
                {
                    EnvironmentHelper.Session.CurrentPlugInType = pre;
                }
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucDirectorAppViewDevices_MultipleDevicesAction(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppMultipleDevicesAction.Visible = true;
                this.ucDirectorAppMultipleDevicesAction.BindData();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// e.Value is parsed with Convert.ToBoolean: true or false in any letter case works, null
        /// gives false, and any other text throws a FormatException that ends up in the info box.
        /// </summary>
        protected void ucDirectorAppViewDevices_Show(object sender, GenericEventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppViewDevices.Visible = true;
                this.ucDirectorAppViewDevices.BindData(Convert.ToBoolean(e.Value));
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// Closing the details returns to the device list, bound with false.
        /// </summary>
        protected void ucDeviceInformation_Close(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppViewDevices.Visible = true;
                this.ucDirectorAppViewDevices.BindData(false);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        protected void ucDirectorAppImportDatabase_Cancel(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppStart.Visible = true;
                this.ucDirectorAppStart.BindData(false);
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }

        /// <summary>
        /// A finished import returns to the start panel and calls CompleteImport on it instead of
        /// BindData.
        /// </summary>
        protected void ucDirectorAppImportDatabase_ImportDone(object sender, EventArgs e)
        {
            try
            {
                this.HideAll();

                this.ucDirectorAppStart.Visible = true;
                this.ucDirectorAppStart.CompleteImport();
            }
            catch (Exception ex)
            {
                Dialog.InfoBox(Page, ex.Message);
            }
        }
    }
}
