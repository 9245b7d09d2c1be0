/*
 * Declares a store of config panel infos that are added by object, removed by string id and listed
 * as an array, along with a change delegate.
 */
namespace UIControls.Configuration
{
    public interface IConfigPanelService
    {
        bool AddConfigPanelInfo(ConfigPanelInfoBase info);
        bool RemoveConfigPanelInfo(string id);
        void Clear();
        ConfigPanelInfoBase[] GetCurrentPanelInfos();
    }

    public delegate void ConfigPanelInfoChanged(ConfigPanelInfoBase sender, ConfigPanelInfoChangedEventArgs args);
    /// <summary>
    /// Lists what can change on a panel info: its text, its image or its hierarchy.
    /// </summary>
    public enum ConfigPanelInfoChangedType
    {
        TextChanged,
        ImageChanged,
        HierarchyChanged
    }
}
