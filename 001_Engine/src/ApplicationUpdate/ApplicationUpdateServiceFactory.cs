namespace Engine.ApplicationUpdate
{
    /// <summary>
    /// Factory used to create instance of <see cref="IUpdateService"/>.
    /// </summary>
    class ApplicationUpdateServiceFactory : ServiceFactory<IUpdateService>
    {
        #region - Base Members -

        // One service for the program, so the idle check, the settings page and the install window share its status.
        private UpdateService instance;

        protected override object GetServiceInstanceCore()
        {
            if (instance != null)
                return instance;
            UpdateService result = instance = new UpdateService();

            // associate the service with idle task
            IIdleService idleService = Services.Get<IIdleService>();
            // Hands the new service to the update-check idle task; if no such task is registered,
            // the service is still returned, just not linked.
            UpdateIdleCallInfo callInfo = idleService.GetIdleCallInfo("ApplicationUpdateCheck") as UpdateIdleCallInfo;
            if (callInfo != null)
                callInfo.SetService(result);

            return result;
        }

        #endregion
    }
}
