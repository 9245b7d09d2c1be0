namespace Engine.ApplicationUpdate.WebAccess {
    /// <summary>
    /// Class used for instancing <c>IWebContact</c>
    /// </summary>
    internal class WebContactFactory : ServiceFactory<IWebContact> {
        protected override object GetServiceInstanceCore() {
            // Each call creates a new WebContact. It keeps no instance state, so any instance
            // behaves the same.
            return new WebContact();
        }
    }
}
