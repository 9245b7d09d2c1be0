/*
 * Gives plugin entry points a fixed public surface whose Initialize, InitializePluginConfig,
 * InitializeUI, CanClose and Destroy calls each forward to a protected Core hook. Subclasses must
 * supply the three initialization hooks; closing is allowed and destruction does nothing unless
 * overridden.
 */
namespace Engine.Plugins
{
    public abstract class PluginEntryPointBase : IHasSetPlugin
    {
        private Plugin plugin;

        protected abstract void InitializeCore();
        protected abstract void InitializePluginConfigCore();
        protected abstract void InitializeUICore();

        public PluginEntryPointBase()
        {
        }

        public void Initialize()
        {
            InitializeCore();
        }

        public void InitializePluginConfig()
        {
            InitializePluginConfigCore();
        }

        public void InitializeUI()
        {
            InitializeUICore();
        }

        public bool CanClose()
        {
            return CanCloseCore();
        }

        protected virtual bool CanCloseCore()
        {
            return true;
        }

        public void Destroy()
        {
            DestroyCore();
        }

        protected virtual void DestroyCore()
        {
        }

        #region IHasSetPlugin Members

        /// <summary>
        /// Explicit implementation, so the owning plugin can be set only through an IHasSetPlugin
        /// reference; Plugin returns null until then.
        /// </summary>
        void IHasSetPlugin.SetPlugin(Plugin plugin)
        {
            this.plugin = plugin;
        }

        #endregion
        public Plugin Plugin
        {
            get
            {
                return plugin;
            }
        }

    }
}
