/*
 * Lets the user pick the application language and the update manner, frequency and channel, and
 * shows the update service's status with a button that moves it one step on. ResetCore loads the
 * current values into the controls. Each user change of a selection runs EvaluateChanged, which
 * sets IsChanged, and ApplyCore writes the choices back to the string resource manager and the
 * ApplicationUpdate config section. Status events from the update service and Translate both
 * redraw the status label and button through SetupUpdateControls, and FormClosed detaches from the
 * service.
 */
using System;
using System.Windows.Forms;
using Engine;
using Engine.ApplicationUpdate;
using Engine.Configuration;
using Resources;
using static Resources.Strings;

namespace UIControls.Configuration
{
  public partial class GeneralConfigPanel : ConfigPanelBase
	{
    #region Fields

    /// <summary>
    /// Set while ResetCore and Translate assign controls in code, so the SelectedIndexChanged
    /// events those assignments raise on the update combos do not run EvaluateChanged; cbLanguage
    /// is wired to SelectionChangeCommitted, which fires only for user picks.
    /// </summary>
    private bool preventChanged = false;

    #endregion
	
    #region Init

    public GeneralConfigPanel()
    {
      InitializeComponent();

      updateService = Services.Get<IUpdateService>();
      updateService.StatusChanged += UpdateService_StatusChanged;

      var configService = Services.Get<IConfigService>();
      // FindSection may give null; EvaluateChanged, ApplyCore and ResetCore then leave the update
      // settings alone.
      updateSection = configService.FindSection<ApplicationUpdateSection>("ApplicationUpdate");
		}

    public GeneralConfigPanel(string id) : this()
    {
      ID = id;
    }

    #endregion

    #region Events

    private void comboBox_SelectionChange(object sender, EventArgs e)
    {
      if (preventChanged)
        return;
      
      EvaluateChanged();
    }

    #endregion

    #region Methods

    /// <summary>
    /// Recomputes IsChanged from scratch by ORing one test per setting, so putting a combo back to
    /// its stored value clears the flag again.
    /// </summary>
    private void EvaluateChanged()
    {
      var changed = false;

      // check if language has changed
      var langWrapper = cbLanguage.SelectedItem as LanguageInfoAppearanceWrapper;

      LanguageInfo info = null;
      if (langWrapper != null)
        info = langWrapper.Info;

      // A different language counts as a change unless no culture ID is set yet and the pick is
      // the default language, the same case ResetCore treats as already selected: an empty current
      // ID with the default language gives false, and an empty ID with any other language gives
      // true.
      if (info != null)
        changed |= ((info.ID != StringResourceManager.CurrentCultureID) && (!String.IsNullOrEmpty(StringResourceManager.CurrentCultureID) || !info.IsDefault));

      if (updateSection != null)
      {
        changed |= (comboUpdateManner.SelectedItem != updateSection.UpdateManner);
        changed |= (comboUpdateFrequency.SelectedItem != updateSection.UpdateFrequency);
        changed |= (comboChannels.SelectedItem != updateSection.ChannelID);
      }

      IsChanged = changed;
    }

    private IUpdateService updateService;
    private ApplicationUpdateSection updateSection;

    #endregion

    #region Overrides

    /// <summary>
    /// Returns false without applying anything, update settings included, when no language is
    /// selected; the culture ID is assigned only when it differs from the current one.
    /// </summary>
    protected override bool ApplyCore()
    {
      // check if language has changed, apply
      var langWrapper = cbLanguage.SelectedItem as LanguageInfoAppearanceWrapper;
      if (langWrapper == null)
        return false;

      if (langWrapper.Info.ID != StringResourceManager.CurrentCultureID)
        StringResourceManager.CurrentCultureID = langWrapper.Info.ID;

      // apply general update settings
      if (updateSection != null)
      {
        updateSection.UpdateManner = comboUpdateManner.SelectedItem;
        updateSection.UpdateFrequency = comboUpdateFrequency.SelectedItem;
        updateSection.ChannelID = comboChannels.SelectedItem;
      }

      return true;
    }

    protected override void ResetCore()
    {
      // Held for the whole refill so the selections made in code below leave IsChanged alone.
      preventChanged = true;

      // fill language list
      var langs = StringResourceManager.GetCultureList();
      LanguageInfoAppearanceWrapper selLang = null;

      cbLanguage.Items.Clear();
      foreach (var info in langs)
      {
        var wrapper = new LanguageInfoAppearanceWrapper(info);
        cbLanguage.Items.Add(wrapper);

        // With no current culture ID the language flagged as default is selected; if several
        // entries match, the last one wins.
        if (info.ID == StringResourceManager.CurrentCultureID || (String.IsNullOrEmpty(StringResourceManager.CurrentCultureID) && info.IsDefault))
          selLang = wrapper;
      }

      // select current language
      if (selLang != null)
        cbLanguage.SelectedItem = selLang;

      // set general update settings
      if (updateSection != null)
      {
        comboUpdateManner.SelectedItem = updateSection.UpdateManner;
        comboUpdateFrequency.SelectedItem = updateSection.UpdateFrequency;
        comboChannels.SelectedItem = updateSection.ChannelID;

        SetupUpdateControls();
      }

      preventChanged = false;
    }

    /// <summary>
    /// Re-reads each label from GlobalConfiguration and lets the two custom combos translate their
    /// items, with preventChanged set so selection events raised meanwhile are ignored.
    /// </summary>
    public override void Translate()
    {
      base.Translate();

      preventChanged = true;

      groupLineApplicationLanguage.Text = GlobalConfiguration.ApplicationLanguage;
      lLanguageLabel.Text = GlobalConfiguration.Language;

      groupLineApplicationUpdate.Text = GlobalConfiguration.ApplicationUpdate;

      labelUpdateManner.Text = GlobalConfiguration.UpdateManner;
      comboUpdateManner.Translate();

      labelUpdateFrequency.Text = GlobalConfiguration.UpdateFrequency;
      comboUpdateFrequency.Translate();

      labelUpdateStatusLabel.Text = GlobalConfiguration.UpdateStatusLabel;

      labelUpdateChannel.Text = GlobalConfiguration.UpdateChannelLabel;

      SetupUpdateControls();

      preventChanged = false;
    }

    /// <summary>
    /// Detaches from the update service so its status events stop reaching this panel, then runs
    /// the channel combo's Cleanup.
    /// </summary>
    public override void FormClosed()
    {
      base.FormClosed();

      updateService.StatusChanged -= UpdateService_StatusChanged;
      updateService = null;

      comboChannels.Cleanup();
    }

    #endregion

    #region private Methods

    private void UpdateService_StatusChanged(object sender, UpdateStatusChangedEventArgs e)
    {
      SetupUpdateControls();
    }

    private void SetupUpdateControls()
    {
      // Called off the control's thread, the method runs itself again on the UI thread through a
      // blocking Invoke, where the else branch does the work.
      if (InvokeRequired)
      {
        MethodInvoker method = null;
        if (method == null)
          method = new MethodInvoker(() => { SetupUpdateControls(); });
        
        Invoke(method);
      }
      else
      {
        // These defaults cover NoNewVersion and any unlisted status. Checking and Downloading
        // disable the button, HasNewVersion and Downloaded change its caption to the next step,
        // and Error formats the service's message into the label.
        var statusText = GlobalConfiguration.StatusLabel_NoNewVersion;
        var enabled = true;
        var btnText = GlobalConfiguration.UpdateButton_CheckNow;

        switch (updateService.Status)
        {
          case UpdateStatus.None:
            statusText = GlobalConfiguration.StatusLabel_NotYet;
            break;
          case UpdateStatus.NoNewVersion:
            break;
          case UpdateStatus.Checking:
            statusText = GlobalConfiguration.StatusLabel_Checking;
            enabled = false;
            break;
          case UpdateStatus.HasNewVersion:
            statusText = GlobalConfiguration.StatusLabel_NewVersionFound;
            btnText = GlobalConfiguration.UpdateButton_DownloadNow;
            break;
          case UpdateStatus.Downloading:
            statusText = GlobalConfiguration.StatusLabel_Downloading;
            btnText = GlobalConfiguration.UpdateButton_DownloadNow;
            enabled = false;
            break;
          case UpdateStatus.Downloaded:
            statusText = GlobalConfiguration.StatusLabel_Downloaded;
            btnText = GlobalConfiguration.UpdateButton_InstallNow;
            break;
          case UpdateStatus.Error:
            statusText = string.Format(GlobalConfiguration.ErrorFormat, updateService.StatusMessage);
            break;
        }

        labelUpdateStatus.Text = statusText;
        btnDoUpdate.Enabled = enabled;
        btnDoUpdate.Text = btnText;
      }
    }

    /// <summary>
    /// Performs the action SetupUpdateControls advertises for each status: a check for None,
    /// NoNewVersion and Error, a download for HasNewVersion, an install once Downloaded, and
    /// nothing while checking or downloading.
    /// </summary>
    private void btnDoUpdate_Click(object sender, EventArgs e)
    {
      var updateService = Services.Get<IUpdateService>();
      switch (updateService.Status)
      {
        case UpdateStatus.None:
        case UpdateStatus.NoNewVersion:
        case UpdateStatus.Error:
          updateService.CheckNewVersionAvailable();
          break;
        case UpdateStatus.Checking:
        case UpdateStatus.Downloading:
          break;
        case UpdateStatus.HasNewVersion:
          updateService.DownloadNewVersion();
          break;
        case UpdateStatus.Downloaded:
          updateService.StartInstallation();
          break;
      }
    }
    #endregion
    
    /// <summary>
    /// Items of cbLanguage, displayed through ToString: a NativeCaption of "Deutsch" with an
    /// InvariantCaption of "German" shows as "Deutsch (German)".
    /// </summary>
    private class LanguageInfoAppearanceWrapper
    {
      private readonly LanguageInfo info;
      public LanguageInfo Info
      {
        get { return info; }
      }
      
      public LanguageInfoAppearanceWrapper(LanguageInfo info)
      {
        this.info = info;
      }
      
      public override string ToString()
      {
        return string.Format("{0} ({1})", info.NativeCaption, info.InvariantCaption);
      }
    }
  }
}
