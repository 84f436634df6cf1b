/*
 * Shown when the browser check fails: BindData first initialises the plug-in environment from the
 * given parameters, then fills both labels with localised text, the second one ending with the
 * browser name and version.
 */
using zenneNor.Business;
using System;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;

namespace zenneNor
{
  /// <summary>
  /// </summary>
  public partial class BrowserCapabilities : System.Web.UI.UserControl
  {
    #region Internal methods

    internal void BindData(NameValueCollection initParams, HttpBrowserCapabilities browser)
    {
      EnvironmentHelper.InitPlugInEnvironment(initParams);

      this.lGruppeBrowserCapabilitiesInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lGruppeBrowserCapabilitiesInfo.ID, true), "");
      // The same key is used with arguments 1 and 2 for the two lines, joined by a new line.
      this.lBrowserCapabilitiesInfo.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lBrowserCapabilitiesInfo.ID, true), "1") + System.Environment.NewLine +
                                           LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lBrowserCapabilitiesInfo.ID, true), "2") + " " + browser.Browser + " " + browser.Version;
    }

    #endregion

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    #endregion
  }
}
