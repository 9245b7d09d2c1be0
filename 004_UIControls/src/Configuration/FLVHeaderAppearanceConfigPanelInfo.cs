using static Resources.Strings;

namespace UIControls.Configuration {
    /// <summary>
    /// Contains a specified <see cref="ConfigPanelInfoBase"/> class, which associated to FileListView header
    /// configuration controls.
    /// Only one instance of this class is allowed.
    /// </summary>
    public class FLVHeaderAppearanceConfigPanelInfo : ConfigPanelInfoBase {
        /// <summary>
        /// Defines the unique id for this configuration panel. There can be only one panel with this id!
        /// </summary>
        private const string PanelID = "FileListViewHeaderAppearance";

        /// <summary>
        /// Initializes a new instance of the <see cref="FLVHeaderAppearanceConfigPanelInfo"/> class.
        /// </summary>
        public FLVHeaderAppearanceConfigPanelInfo() : base(PanelID) {
            // Places this panel under the list panel appearance node in the configuration tree.
            ParentID = "ListPanelAppearance";
        }

        /// <summary>
        /// Overrides.
        /// Returns a newly constructed <see cref="FLVHeaderAppearanceConfigPanel"/> object.
        /// </summary>
        /// <returns>The <see cref="FLVHeaderAppearanceConfigPanel"/> object.</returns>
        public override ConfigPanelBase CreatePanel() {
            // The same id is passed to the panel so it and its info share one identity.
            return new FLVHeaderAppearanceConfigPanel(PanelID);
        }
        /// <summary>
        /// Overrides.
        /// Retranslates the object.
        /// </summary>
        public override void Translate() {
            base.Translate();
            // The base translation runs first and the panel text is then set from the current
            // language strings.
            Text = FileListViewHeaderAppearanceConfiguration.PanelText;
        }
    }
}
