/*
 * Hosts two Bindings controls in tabs, one for rooms and one for energy-mode schedules, and loads
 * them one after the other. BindData shows both loaders and starts the rooms control. When that
 * control reports LoadCompleted, the schedule control starts, and its own LoadCompleted hides both
 * loaders. OK drops both session caches and raises Close.
 */
using zenneNor.Business;
using System;
using System.Web.UI;

namespace zenneNor
{
  /// <summary>
  /// </summary>
  public partial class BindingsPool : System.Web.UI.UserControl
  {
    #region Events

    public event EventHandler Close;

    #endregion

    #region private Methods

    private void InitLanguage()
    {
      this.t1.HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("183", true), "");
      this.t2.HeaderText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("188", true), "");
      this.bOK.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bOK.ID, true), "");
      // Each child's info label gets its own message, passed in through its InitLanguage.
      this.ucBindingsRooms.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("181", true), ""));
      this.ucBindingsEnergyModeSched.InitLanguage(LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("189", true), ""));
    }

    #endregion

    #region Internal Methods

    internal void BindData()
    {
      this.InitLanguage();
      // Opens on the rooms tab.
      this.tcMain_Bindings.ActiveTab = this.t1;
      this.ucBindingsRooms.ShowAsyncLoader();
      // Both loaders are shown up front because the second control starts loading only after the
      // first has finished.
      this.ucBindingsEnergyModeSched.ShowAsyncLoader();
      this.ucBindingsRooms.BindData(BusinessEnums.LMOType.Room);
    }

    #endregion

    #region Event Handlers

    protected void Page_Load(object sender, EventArgs e)
    {
    }

    protected void bOK_Click(object sender, EventArgs e)
    {
      this.ucBindingsRooms.ClearCache();
      this.ucBindingsEnergyModeSched.ClearCache();
      if (this.Close != null)
      {
        this.Close(this, e);
      }
    }

    protected void ucBindingsRooms_Done(object sender, EventArgs e)
    {
      Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("182", true), ""));
    }

    protected void ucBindingsEnergyModeSched_Done(object sender, EventArgs e)
    {
      Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("187", true), ""));
    }

    protected void ucBindingsRooms_LoadCompleted(object sender, EventArgs e)
    {
      try
      {
        // Starting here keeps the two trees from loading at the same time.
        this.ucBindingsEnergyModeSched.BindData(BusinessEnums.LMOType.EnergyModeSched);
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void ucBindingsEnergyModeSched_LoadCompleted(object sender, EventArgs e)
    {
      // Only the second control's completion hides both loaders.
      this.ucBindingsRooms.HideAsyncLoader();
      this.ucBindingsEnergyModeSched.HideAsyncLoader();
    }

    #endregion
  }
}
