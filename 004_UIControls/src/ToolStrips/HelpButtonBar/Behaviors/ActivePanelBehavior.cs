using System;
using System.Windows.Forms;
using Engine;

namespace UIControls.ToolStrips.HelpButtonBar.Behaviors
{
    /// <summary>
    /// Az alkalmazásban aktívként jelölt panel típusától
    /// függő állapotot adja vissza.
    /// </summary>
    public class ActivePanelBehavior : HelpButtonBehavior
    {
        private readonly Type panelType;

        #region Properties
        
        /// <summary>
        /// <inheritdoc cref="HelpButtonBehavior.IsVisible"/>
        /// </summary>
        /// <remarks>
        /// A beállított típussal példányosított panel aktivitástól függ.
        /// Igen, ha a beállított típussal azonos típusú az aktív panel.
        /// Nem, ha a beillesztett panel még nincs aktiválva.
        /// </remarks>
        public override bool IsVisible
        {
            get
            {
                // Queried on every read, so the result follows the panel that is active at that
                // moment.
                IPanelService panelService = Services.Get<IPanelService>();
                
                // nincs aktív sem, nem foglalkozunk
                if (panelService.ActivePanel == null) return base.IsVisible;
                
                // megvizsgáljuk, hogy az aktív a mi panelünk-e?
                if (panelType.IsAssignableFrom(panelService.ActivePanel.GetType())) return true;

                // akkor inkább nem:
                return base.IsVisible;
            }
        }
        #endregion
        
        #region CTOR
        /// <summary>
        /// Ez a konstruktor tárolja el a típust példányosító paramétert.
        /// </summary>
        /// <param name="panelType">
        /// Panel típusa az <b>typeof</b> operátorral lekérdezve.
        /// </param>
        public ActivePanelBehavior(Type panelType)
        {
            // A null type is not checked here; IsVisible would throw once any panel is active.
            this.panelType = panelType;
        }
        #endregion
    }
}
