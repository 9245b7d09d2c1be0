/*
 * Event data telling which kind of change happened to a config panel info; the change type is set
 * once, at construction.
 */
namespace UIControls.Configuration
{
    public class ConfigPanelInfoChangedEventArgs
    {
        private readonly ConfigPanelInfoChangedType changeType;

        public ConfigPanelInfoChangedType ChangeType
        {
            get { return changeType; }
        }

        public ConfigPanelInfoChangedEventArgs(ConfigPanelInfoChangedType changeType)
        {
            this.changeType = changeType;
        }
    }
}
