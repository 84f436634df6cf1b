/*
 * Bottom bar with OK, Cancel and Apply buttons, a status label and the current mode. A server
 * click raises Action with the matching BottomBarAction; OK and Apply check the save right again
 * and show a message when it is missing. Client clicks run a script that writes a status text into
 * the label, and that script is rebuilt on every load. Button visibility follows the user's save
 * right, and the enabled state follows UpdateSavePermission.
 */
using zenneNor.Business;
using System;
using System.Web.UI;

namespace zenneNor
{
  /// <summary>
  /// </summary>
  public partial class BottomActionBar : System.Web.UI.UserControl
  {
    #region Events

    public event BottomBarEventHandler Action;

    #endregion

    #region Internal Methods

    internal void InitLanguage()
    {
      this.bOK.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bOK.ID, true), "");
      this.bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bCancel.ID, true), "");
      this.bApply.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bApply.ID, true), "");
      // The label starts with the Ready text before the client scripts are wired.
      this.SetActionStatus(Enums.ActionStatus.Ready);
      this.SetActionStatus();
    }

    internal void BindData()
    {
      this.InitLanguage();
      this.HideButtons();
    }

    #endregion

    #region private Methods

    /// <summary>
    /// OK and Apply are shown only to users allowed to save; Cancel is left as it is.
    /// </summary>
    private void HideButtons()
    {
      bool blnIsSavingAllowed = EnvironmentHelper.Session.LoggedUser.IsActionAllowed(BusinessEnums.MainMenuAction.Save);
      this.bApply.Visible = this.bOK.Visible = blnIsSavingAllowed;
    }

    /// <summary>
    /// true hides all three buttons; false restores OK and Apply from the save right and always
    /// shows Cancel.
    /// </summary>
    internal void HideButtons(bool hide)
    {
      if (hide)
      {
        this.bApply.Visible = this.bCancel.Visible = this.bOK.Visible = false;
      }
      else
      {
        this.HideButtons();
        this.bCancel.Visible = true;
      }
    }

    private void SetActionStatus(Enums.ActionStatus status)
    {
      // The status name is passed as the message's argument.
      this.lStatus.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lStatus.ID, true), Enums.ToString(status));
    }

    /// <summary>
    /// Each script gets the label's client ID, its status text and the loader div's client ID:
    /// Writing for OK and Apply, Disconnecting for Cancel.
    /// </summary>
    private void SetActionStatus()
    {
      this.bOK.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.lStatus.ClientID,
                                                   LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lStatus.ID, true),
                                                                                  Enums.ToString(Enums.ActionStatus.Writing)), this.divAsyncLoader.ClientID);
      this.bCancel.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.lStatus.ClientID,
                                                   LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lStatus.ID, true),
                                                                                  Enums.ToString(Enums.ActionStatus.Disconnecting)), this.divAsyncLoader.ClientID);
      this.bApply.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.lStatus.ClientID,
                                                   LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lStatus.ID, true),
                                                                                  Enums.ToString(Enums.ActionStatus.Writing)), this.divAsyncLoader.ClientID);
    }

    #endregion

    #region internal Properties

    /// <summary>
    /// Give callers the label's and loader's IDs without exposing the controls themselves.
    /// </summary>
    internal string ActionStatusID
    {
      get { return this.lStatus.ID; }
    }

    internal string ActionStatusClientID
    {
      get { return this.lStatus.ClientID; }
    }

    internal string ActionAsyncLoaderClientID
    {
      get { return this.divAsyncLoader.ClientID; }
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// Saving is allowed outside secure mode, or when no discrepancy state exists; otherwise it is
    /// blocked only by state Canceled. For example, SecureMode true with Canceled gives false, and
    /// SecureMode false gives true whatever the state.
    /// </summary>
    internal void UpdateSavePermission()
    {
      bool blnAllowSaving = EnvironmentHelper.Application.CurrentPlugInConfigData.SecureMode ? EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState == null ? true : 
        !EnvironmentHelper.Session.CurrentEntitiesDiscrepanciesState.State.Equals(BusinessEnums.DiscrepanciesState.Canceled) : true;
      this.bApply.Enabled = this.bOK.Enabled = blnAllowSaving;
    }

    private void SetMode()
    {
      BusinessEnums.Mode mode = BusinessUtilities.GetCurrentMode(EnvironmentHelper.Session.CurrentBaseTechSession);
      // Undefined leaves the label empty instead of showing the enum name.
      this.lMode.Text = mode.Equals(BusinessEnums.Mode.Undefined) ? string.Empty : mode.ToString();
    }

    #endregion

    #region Event Handlers

    /// <summary>
    /// Runs on postbacks too, so the scripts and mode text are refreshed on each request; errors go
    /// to a message box.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      try
      {
        this.SetActionStatus();
        this.SetMode();
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    protected void bOK_Click(object sender, EventArgs e)
    {
      try
      {
        // The right is checked again on the server even though the button is hidden without it;
        // key 41 is shown otherwise.
        if (EnvironmentHelper.Session.LoggedUser.IsActionAllowed(BusinessEnums.MainMenuAction.Save))
        {
          if (this.Action != null)
          {
            this.Action(this, new BottomBarEventArgs(BusinessEnums.BottomBarAction.OK));
          }
        }
        else
        {
          Dialog.InfoBox(this.Page, LanguageKeys.FormatMessageKey("41", true));
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    /// <summary>
    /// Cancel needs no permission check.
    /// </summary>
    protected void bCancel_Click(object sender, EventArgs e)
    {
      if (this.Action != null)
      {
        this.Action(this, new BottomBarEventArgs(BusinessEnums.BottomBarAction.Cancel));
      }
    }

    protected void bApply_Click(object sender, EventArgs e)
    {
      try
      {
        if (EnvironmentHelper.Session.LoggedUser.IsActionAllowed(BusinessEnums.MainMenuAction.Save))
        {
          if (this.Action != null)
          {
            this.Action(this, new BottomBarEventArgs(BusinessEnums.BottomBarAction.Apply));
          }
        }
        else
        {
          Dialog.InfoBox(this.Page, LanguageKeys.FormatMessageKey("41", true));
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex.Message);
      }
    }

    #endregion
  }
}
