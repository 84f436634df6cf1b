/*
 * Runs a step-by-step calibration wizard for the constant light controller inside the host page.
 * BindData loads a ConstantLightControllerCalibrationBusiness object from the device and stores it
 * in the session. bNext_Click and bBack_Click then move it through its wizard steps, reading and
 * writing its RefValue through the txtHelligkeit box. The final Next saves to the device. Cancel,
 * and the end of a successful save, restore the cached values and raise Close so the host can
 * switch views. The status and loader client IDs passed to BindData are kept in ViewState because
 * the button handlers run on later postbacks.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using zenneNor.Business;

namespace zenneNor
{
  public partial class ConstantLightControllerCalibration : System.Web.UI.UserControl
  {
    public event EventHandler Close;

    /// <summary>
    /// ViewState-backed so the value survives postbacks. Assigning null removes the key, and
    /// reading a missing key returns an empty string, never null. StatusClientID and
    /// AsyncLoaderClientID follow the same pattern.
    /// </summary>
    private string StatusID
    {
      get
      {
        string value = this.ViewState["ConstantLightControllerCalibration_StatusID"] as string;

        if (value == null)
        {
          value = string.Empty;
        }

        return value;
      }
      set
      {
        if (value == null)
        {
          this.ViewState.Remove("ConstantLightControllerCalibration_StatusID");
          return;
        }

        this.ViewState["ConstantLightControllerCalibration_StatusID"] = value;
      }
    }

    private string StatusClientID
    {
      get
      {
        string value = this.ViewState["ConstantLightControllerCalibration_StatusClientID"] as string;

        if (value == null)
        {
          value = string.Empty;
        }

        return value;
      }
      set
      {
        if (value == null)
        {
          this.ViewState.Remove("ConstantLightControllerCalibration_StatusClientID");
          return;
        }

        this.ViewState["ConstantLightControllerCalibration_StatusClientID"] = value;
      }
    }

    private string AsyncLoaderClientID
    {
      get
      {
        string value = this.ViewState["ConstantLightControllerCalibration_AsyncLoaderClientID"] as string;

        if (value == null)
        {
          value = string.Empty;
        }

        return value;
      }
      set
      {
        if (value == null)
        {
          this.ViewState.Remove("ConstantLightControllerCalibration_AsyncLoaderClientID");
          return;
        }

        this.ViewState["ConstantLightControllerCalibration_AsyncLoaderClientID"] = value;
      }
    }

    internal void InitLanguage()
    {
      LanguageManager.InitLanguageOfControl(this.tcMain_ConstantLightControllerCalibration);

      // Two non-breaking spaces are appended after the localized group title.
      this.lGruppeKalibrierung_ConstantLightControllerCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lGruppeKalibrierung_ConstantLightControllerCalibration.ID), ""); this.lGruppeKalibrierung_ConstantLightControllerCalibration.Text += "&nbsp;&nbsp;";

      this.InitInfoLanguage();

      this.lInfo_ConstantLightControllerCalibration3.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "");

      this.lHelligkeit_ConstantLightControllerCalibration.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lHelligkeit_ConstantLightControllerCalibration.ID), "");
      this.lHelligkeitSufix.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("48", true), "");

      this.bCancel.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bCancel.ID, true), "");
      this.bBack.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bBack.ID, true), "");
      this.bNext.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(bNext.ID, true), "");

      this.InitErrorLanguage();

      this.ucCalibrationValue.InitLanguage();
    }

    /// <summary>
    /// Reachable devices get message variant "1". Otherwise variant "0" is used, with the device
    /// name passed as a format argument.
    /// </summary>
    private void InitErrorLanguage()
    {
      if (BusinessUtilities.IsCurrentDeviceReachable(EnvironmentHelper.Session.CurrentBaseTechSession))
      {
        this.lError.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lError.ID), "1");
      }
      else
      {
        this.lError.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lError.ID, false, BusinessUtilities.GetCurrentDeviceName(EnvironmentHelper.Session.CurrentBaseTechSession)), "0");
      }
    }

    /// <summary>
    /// Texts depend on the wizard position stored in the session. With no calibration object, the
    /// first-step texts (h1/b1) are shown.
    /// </summary>
    private void InitInfoLanguage()
    {
      ConstantLightControllerCalibrationBusiness constantLightControllerCalibration = EnvironmentHelper.Session.CurrentCalibrationObject as ConstantLightControllerCalibrationBusiness;

      if (constantLightControllerCalibration != null)
      {
        // The current step and the step count are passed as format arguments of the progress
        // label.
        this.lProgressBarStep.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.lProgressBarStep.ID, true,
                                                                                                  constantLightControllerCalibration.CalibrationWizard.CurrentStep.ToString(),
                                                                                                  constantLightControllerCalibration.CalibrationWizard.StepsCount.ToString()), "");
        if (constantLightControllerCalibration.CalibrationWizard.IsFirstStep)
        {
          this.lInfo_ConstantLightControllerCalibration1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "h1");
          this.lInfo_ConstantLightControllerCalibration2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "b1");
        }
        else if (constantLightControllerCalibration.CalibrationWizard.IsLastStep)
        {
          this.lInfo_ConstantLightControllerCalibration1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "h3");
          this.lInfo_ConstantLightControllerCalibration2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "b3");
        }
        else
        {
          string errorText;

          // Middle steps choose a variant text. The bindings state forces "1" or "2". Otherwise
          // the step decides: step 4 gives "1", step 7 gives "2".
          switch (constantLightControllerCalibration.BindingsState)
          {
            case BusinessEnums.CalibrationBindingsState.OnlyLampValue:
              errorText = "1";
              break;
            case BusinessEnums.CalibrationBindingsState.OnlyWndLampValue:
              errorText = "2";
              break;
            default:
              errorText = constantLightControllerCalibration.CalibrationWizard.CurrentStep < 6 ? "1" : "2";
              break;
          }

          errorText = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration_VarText"), errorText);

          // The variant text and the object's PercentValue are both formatted into the h2 heading.
          this.lInfo_ConstantLightControllerCalibration1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration", false, errorText, constantLightControllerCalibration.PercentValue.ToString()), "h2");
          this.lInfo_ConstantLightControllerCalibration2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "b2");
        }
      }
      else
      {
        this.lInfo_ConstantLightControllerCalibration1.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "h1");
        this.lInfo_ConstantLightControllerCalibration2.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "b1");
      }
    }

    /// <summary>
    /// Called by the host each time the calibration view is selected. The host rolls back and
    /// clears any previous calibration object first, so InitLanguage here normally shows the
    /// first-step texts.
    /// </summary>
    internal void BindData(string statusID, string statusClientID, string asyncLoaderClientID)
    {
      this.StatusID = statusID;
      this.StatusClientID = statusClientID;
      this.AsyncLoaderClientID = asyncLoaderClientID;

      this.InitLanguage();

      bool currentDeviceReachable = BusinessUtilities.IsCurrentDeviceReachable(EnvironmentHelper.Session.CurrentBaseTechSession);
      ConstantLightControllerCalibrationBusiness constantLightControllerCalibration = null;

      if (currentDeviceReachable)
      {
        object currentBaseTechApplication = EnvironmentHelper.Application.CurrentBaseTechApplication;
        object currentBaseTechSession = EnvironmentHelper.Session.CurrentBaseTechSession;

        // Get takes the application and session objects by ref. They are written back afterwards
        // because the call may replace them.
        constantLightControllerCalibration = ConstantLightControllerCalibrationBusiness.Get(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentInitParams, EnvironmentHelper.Application.CurrentPlugInConfigData,
                                               ref currentBaseTechApplication, ref currentBaseTechSession, EnvironmentHelper.Session.LoggedUser);

        // Later postbacks read the wizard from this session slot, not from the control.
        EnvironmentHelper.Session.CurrentCalibrationObject = constantLightControllerCalibration;
        EnvironmentHelper.Application.CurrentBaseTechApplication = currentBaseTechApplication;
        EnvironmentHelper.Session.CurrentBaseTechSession = currentBaseTechSession;

        this.ucCalibrationValue.BindData();
      }

      this.InitErrorLanguage();

      // The || short-circuits, so CalibrationBindingsFound is read only when the device was
      // reachable and the object was loaded.
      this.ShowError(!currentDeviceReachable || !constantLightControllerCalibration.CalibrationBindingsFound);

      this.txtHelligkeit.Text = string.Empty;

      // Resets the layout to the first step: no back button, no input row, no progress bar. This
      // applies even when ShowError has just made bBack visible.
      this.bBack.Visible = this.trHelligkeit.Visible = this.trProgressBar1.Visible = this.trProgressBar2.Visible = false;
    }

    /// <summary>
    /// The error block and the wizard content are opposites. Showing one hides all table rows, the
    /// navigation buttons and the value control.
    /// </summary>
    private void ShowError(bool show)
    {
      WebUtilities.SetVisiblity(this.tblMain.Rows, !show);

      this.bBack.Visible = this.bNext.Visible = this.ucCalibrationValue.Visible = !show;
      this.divError.Visible = show;
    }

    private void GenerateScriptHelligkeit()
    {
      // A value of "0" is shown as an empty box.
      if (this.txtHelligkeit.Text.Equals("0"))
      {
        this.txtHelligkeit.Text = string.Empty;
      }

      WebUtilities.GenerateScriptsTextBox(this.txtHelligkeit, this.Page, true, 1F, 2000F, 1F, true);
    }

    /// <summary>
    /// The text box scripts are registered again on every load, so they are present after each
    /// postback.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
      this.GenerateScriptHelligkeit();
    }

    protected void bNext_Click(object sender, EventArgs e)
    {
      // Hidden before validation, so the value control stays hidden even when the method returns
      // early.
      this.ucCalibrationValue.Visible = false;

      try
      {
        ConstantLightControllerCalibrationBusiness constantLightControllerCalibration = EnvironmentHelper.Session.CurrentCalibrationObject as ConstantLightControllerCalibrationBusiness;

        if (constantLightControllerCalibration != null)
        {
          // Every step after the first needs a value. A blank box shows the b2 hint and leaves the
          // step unchanged.
          if (!constantLightControllerCalibration.CalibrationWizard.IsFirstStep && string.IsNullOrWhiteSpace(this.txtHelligkeit.Text))
          {
            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("lInfo_ConstantLightControllerCalibration"), "b2"));

            return;
          }

          if (!constantLightControllerCalibration.CalibrationWizard.IsLastStep)
          {
            if (!constantLightControllerCalibration.CalibrationWizard.IsFirstStep)
            {
              // Convert.ToInt32 throws on non-numeric text. The catch below then shows the error
              // and the wizard stays on its step.
              constantLightControllerCalibration.RefValue = Convert.ToInt32(this.txtHelligkeit.Text);
            }

            this.bBack.Visible = this.trHelligkeit.Visible = true;

            constantLightControllerCalibration.NextStep(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession);

            if (constantLightControllerCalibration.CalibrationWizard.IsLastStep)
            {
              this.trHelligkeit.Visible = this.trProgressBar1.Visible = this.trProgressBar2.Visible = false;
              // On the last step the button gets its "f" text. Its client click shows the
              // calibrating status through the bottom bar's IDs while the saving postback runs.
              this.bNext.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bNext.ID, true), "f");
              this.bNext.OnClientClick = WebUtilities.GetSetActionStatusMethodWithParams(this.StatusClientID, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.StatusID, true), Enums.ToString(Enums.ActionStatus.Calibrating)), this.AsyncLoaderClientID);
            }
            else
            {
              // The step's RefValue is copied into the box. The script regeneration after it
              // clears a "0".
              this.txtHelligkeit.Text = Convert.ToString(constantLightControllerCalibration.RefValue);

              this.GenerateScriptHelligkeit();

              this.divProgressBar.Style.Add(HtmlTextWriterStyle.Width, constantLightControllerCalibration.CalibrationWizard.CurrentStepAsPercentString);

              this.trProgressBar1.Visible = this.trProgressBar2.Visible = true;
            }

            // Stores the advanced wizard back in the session so the next postback sees the new
            // step.
            EnvironmentHelper.Session.CurrentCalibrationObject = constantLightControllerCalibration;

            this.InitInfoLanguage();
          }
          else
          {
            // A click on the last step saves to the device, confirms, then reuses the cancel path,
            // which calls RestoreCache and raises Close.
            constantLightControllerCalibration.Save(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession);

            Dialog.InfoBox(this.Page, LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey("62", true), ""));

            bCancel_Click(sender, e);
          }
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex);
      }
    }

    protected void bBack_Click(object sender, EventArgs e)
    {
      try
      {
        ConstantLightControllerCalibrationBusiness constantLightControllerCalibration = EnvironmentHelper.Session.CurrentCalibrationObject as ConstantLightControllerCalibrationBusiness;

        if (constantLightControllerCalibration != null)
        {
          // On the first step nothing moves, and only the info texts are refreshed.
          if (!constantLightControllerCalibration.CalibrationWizard.IsFirstStep)
          {
            constantLightControllerCalibration.PreviousStep(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession);

            EnvironmentHelper.Session.CurrentCalibrationObject = constantLightControllerCalibration;

            // Resets the Next button text, undoing the last-step "f" text.
            this.bNext.Text = LanguageManager.ProcessMessage(LanguageKeys.FormatMessageKey(this.bNext.ID, true), "");

            if (constantLightControllerCalibration.CalibrationWizard.IsFirstStep)
            {
              // Back on the first step, the value control is shown again and the input and
              // progress rows are hidden, as after BindData.
              this.bBack.Visible = this.trHelligkeit.Visible = this.trProgressBar1.Visible = this.trProgressBar2.Visible = false;

              this.ucCalibrationValue.Visible = true;
            }
            else
            {
              this.trHelligkeit.Visible = this.trProgressBar1.Visible = this.trProgressBar2.Visible = true;
              this.txtHelligkeit.Text = Convert.ToString(constantLightControllerCalibration.RefValue);

              this.GenerateScriptHelligkeit();

              this.divProgressBar.Style.Add(HtmlTextWriterStyle.Width, constantLightControllerCalibration.CalibrationWizard.CurrentStepAsPercentString);
            }
          }

          this.InitInfoLanguage();
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex);
      }
    }

    protected void bCancel_Click(object sender, EventArgs e)
    {
      try
      {
        ConstantLightControllerCalibrationBusiness constantLightControllerCalibration = EnvironmentHelper.Session.CurrentCalibrationObject as ConstantLightControllerCalibrationBusiness;

        if (constantLightControllerCalibration != null)
        {
          // Errors while restoring are shown, but Close is raised anyway because it sits outside
          // the try. The host always leaves the wizard.
          constantLightControllerCalibration.RestoreCache(EnvironmentHelper.Session.CurrentTechType, EnvironmentHelper.Session.CurrentBaseTechSession);
        }
      }
      catch (Exception ex)
      {
        Dialog.InfoBox(this.Page, ex);
      }

      if (this.Close != null)
      {
        this.Close(this, e);
      }
    }
  }
}
