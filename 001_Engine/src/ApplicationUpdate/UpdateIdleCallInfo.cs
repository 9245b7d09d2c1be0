/*
 * Decides when the automatic background check for application updates is due, and starts it.
 * CanRunCore reads the cached ApplicationUpdate config section and refuses when the section is
 * missing or set to DontCheck. Otherwise it compares LastRun with a one-minute delay before the
 * first check, or with the configured frequency afterwards. RunCore fetches the update service
 * when none is cached and calls CheckNewVersionAvailable. The StatusChanged handler, attached
 * through SetService, moves LastRun forward when a check starts and drops the cached service after
 * a finished one.
 */
using System;
namespace Engine.ApplicationUpdate
{
    #region Using Directives

    using Engine.Configuration;

    #endregion

    /// <summary>
    /// Info für IdleCall für automatische Update.
    /// </summary>
    internal class UpdateIdleCallInfo : IdleCallInfoBase
    {
        #region Con-/Destructors

        public UpdateIdleCallInfo()
            : base(CID)
        {
        }

        #endregion

        #region Members

        protected override bool CanRunCore()
        {
            // Config holen und bei Bedarf im Cache halten
            this.Initialize();

            // Prüfen ob Konfig gefunden wurde und Update deaktivert ist
            // Verhindert dass eindeutige User-Entscheidungen (Update laden) ignoriert werden und auch dann Hintergrund-Update aufgerufen wird
            if (this.configSection == null || this.configSection.UpdateManner == UpdateManner.DontCheck)
                return false;

            // Prüfen ob ein weiterer Update-Lauf erfolgen soll
            var updateForCheck = false;
            var now = DateTime.Now;

            // Before the first observed check, a run is due one minute after LastRun; e.g. LastRun
            // 10:00 makes it due from just after 10:01.
            if (this.isFirst)
                updateForCheck = (this.LastRun.AddMinutes(1) < now);
            else
            {
                var timeSpan = this.GetTimeSpanForUpdate();
                // TimeSpan.MaxValue means no periodic check, and testing it first with && keeps
                // LastRun + MaxValue, which would overflow DateTime and throw, from being
                // evaluated. Example: OnceADay with LastRun 08:00 is due after 08:00 the next day.
                updateForCheck = timeSpan != TimeSpan.MaxValue && ((this.LastRun + timeSpan) < now);
            }

            return updateForCheck;
        }

        protected override void RunCore()
        {
            // Config holen und bei Bedarf im Cache halten
            this.Initialize();

            // Service holen und bei Bedarf im Cache halten
            if (this.serviceCache == null)
                this.serviceCache = Services.Get<IUpdateService>();

            // Background im Hintergrund ausführen
            this.serviceCache.CheckNewVersionAvailable();
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// This class sets LastRun and isFirst only here, when the service enters Checking; without
        /// SetService attaching this handler they keep their starting values.
        /// </summary>
        private void UpdateService_StatusChanged(object sender, UpdateStatusChangedEventArgs e)
        {
            var service = sender as IUpdateService;
            if (service == null)
                return;

            switch (service.Status)
            {
                case UpdateStatus.None:
                case UpdateStatus.Downloading:
                    break;

                case UpdateStatus.Checking:
                    this.LastRun = DateTime.Now;
                    this.isFirst = false;
                    break;

                case UpdateStatus.NoNewVersion:
                case UpdateStatus.HasNewVersion:
                case UpdateStatus.Downloaded:
                case UpdateStatus.Error:
                    // After a finished check the cached service is dropped only once it reports
                    // ready, so the next RunCore fetches it again from Services.
                    if (service.IsReady)
                    {
                        this.serviceCache = null;
                    }
                    break;
            }
        }

        #endregion

        #region Helper

        /// <summary>
        /// Maps the configured frequency to an interval. OnlyApplicationStartup and any unlisted
        /// value give TimeSpan.MaxValue, which CanRunCore treats as never due after the first
        /// check.
        /// </summary>
        private TimeSpan GetTimeSpanForUpdate()
        {
            if (this.configSection == null)
                return TimeSpan.MaxValue;

            switch (this.configSection.UpdateFrequency)
            {
                case UpdateFrequency.Every6Hours:
                    return TimeSpan.FromHours(6);
                case UpdateFrequency.EveryHour:
                    return TimeSpan.FromHours(1);
                case UpdateFrequency.OnceADay:
                    return TimeSpan.FromDays(1);
                case UpdateFrequency.OnceAWeek:
                    return TimeSpan.FromDays(7);
                case UpdateFrequency.OnlyApplicationStartup:
                    return TimeSpan.MaxValue;
            }

            return TimeSpan.MaxValue;
        }

        /// <summary>
        /// Looks the section up once and keeps it; if the lookup yields null, it is retried on
        /// every later call.
        /// </summary>
        private void Initialize()
        {
            // Config holen und im Cache halten
            if (this.configSection == null)
            {
                IConfigService config = Services.Get<IConfigService>();
                this.configSection = config.FindSection<ApplicationUpdateSection>("ApplicationUpdate");
            }
        }

        /// <summary>
        /// Must be called for the status handler to be attached; nothing here detaches it again.
        /// </summary>
        public void SetService(IUpdateService service)
        {
            service.StatusChanged += this.UpdateService_StatusChanged;
        }

        #endregion

        #region Fields

        internal const string CID = "ApplicationUpdateCheck";

        private IUpdateService serviceCache;

        private ApplicationUpdateSection configSection;

        private bool isFirst = true;

        #endregion
    }
}
