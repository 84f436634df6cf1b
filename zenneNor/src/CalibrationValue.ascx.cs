/*
 * Shows the last calibration value of the current session, and a localised fallback text when none
 * comes back.
 */
using zenneNor.Business;
using System;

namespace zenneNor
{
  /// <summary>
  /// </summary>
  public partial class CalibrationValue : System.Web.UI.UserControl
  {
    #region Internal Methods

    internal void InitLanguage()
    {
      this.lCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lCalibration.ID, true), "");
    }
    internal void BindData()
    {
      this.lCalibrationValue.Text = BusinessUtilities.GetLastCalibrationValue(EnvironmentHelper.Session.CurrentBaseTechSession);
      // A blank or whitespace-only result is replaced by the lCalibration message with argument 0.
      if (string.IsNullOrWhiteSpace(this.lCalibrationValue.Text))
      {
        this.lCalibrationValue.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lCalibration.ID, true), "0");
      }
    }

    #endregion

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    #endregion
  }
}
