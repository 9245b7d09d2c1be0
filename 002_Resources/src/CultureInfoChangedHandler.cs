namespace Resources
{
    /// <summary>
    /// Handles StringResourceManager.CurrentCultureChanged; receives the culture now in use, or
    /// null when no culture instance exists yet.
    /// </summary>
    public delegate void CultureInfoChangedHandler(System.Globalization.CultureInfo newCultureInfo);
}
