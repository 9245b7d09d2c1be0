/*
 * Abstract base for configuration UI state: it holds a single page-changed flag that starts false,
 * which anyone can read but only derived classes can set.
 */
namespace UIControls.Configuration
{
  public abstract class ConfigUIContext
  {
    #region Public CTor
    public ConfigUIContext()
    {
    }
    #endregion

    #region Public

    public bool HasChangedPage
    {
      get
      {
        return this.hasChangedPage;
      }
      protected set
      {
        this.hasChangedPage = value;
      }
    }

    #endregion

    #region Private Fields
    private bool hasChangedPage = false;
    #endregion
  }
}
