using System.Windows.Forms;
using Engine;
using Engine.DataItems;
using Engine.DomainSystem;

namespace UIControls.ToolStrips.HelpButtonBar
{
    /// <summary>
    /// Egy beillesztett gomb disabled, enabled, illetve checked állapotait
    /// és állapotváltozásait befolyásoló elemek csoportosítása.
    /// </summary>
    public sealed class HelpButtonContext
    {
        private readonly Control activePanel;
        private readonly IZenItem activePanelFolder;
        private readonly IZenItem activeItem;

        #region Properties

        /// <summary>
        /// Az alkalmazásban aktívként jelölt <see cref="Control"/>típusú panel.
        /// </summary>
        public Control ActivePanel
        {
            get { return activePanel; }
        }
        
        /// <summary>
        /// Amennyiben az <see cref="ActivePanel"/> megvalósítja
        /// az <see cref="IFolderView"/> interészt, ez a példány
        /// megadja aktuális mappájat.
        /// </summary>
        public IZenItem ActivePanelFolder
        {
            get { return activePanelFolder; }
        }
        
        /// <summary>
        /// Amennyiben az <see cref="ActivePanel"/> megvalósítja
        /// az <see cref="IFolderViewWithActiveItem"/> interészt, ez a példány
        /// megadja az aktuálisan kijelölt elem objektumtípusú példányát.
        /// </summary>
        public IZenItem ActiveItem
        {
            get { return activeItem; }
        }

        #endregion

        #region CTOR

        /// <summary>
        /// Ez a konstruktor lekérdezi az aktuális állapotot, majd
        /// tárolja azt.
        /// </summary>
        public HelpButtonContext()
        {
            // The context is a snapshot taken at construction; later panel or folder changes are
            // not reflected.
            IPanelService panelService = Services.Get<IPanelService>();

            // aktív panel lekérése
            this.activePanel = panelService.ActivePanel;

            IDomainService domainService = Services.Get<IDomainService>();

            // ha akt.panel IFolderView, akkor annak aktmappája:
            IFolderView folderView = this.activePanel as IFolderView;
            // Stays null when the active panel is not an IFolderView, including when there is no
            // active panel at all.
            if (folderView != null) activePanelFolder = domainService.Convert(folderView.CurrentFolder);

            // ha akt.panel IFolderViewWithActiveItem, akkor annak aktelemei:
            IFolderViewWithActiveItem folderViewWF = this.activePanel as IFolderViewWithActiveItem;
            // Independent of the folder check, so ActiveItem can be set while ActivePanelFolder is
            // null and vice versa.
            if (folderViewWF != null) activeItem = folderViewWF.ActiveItem;
        }
        
        #endregion
    }
}
