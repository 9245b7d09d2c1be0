using System;
using System.Collections.Generic;

namespace UIControls.ToolStrips.MainButtonBar
{
    /// <summary>
    /// Az <see cref="IMainButtonService"/> interészfészt implementáló osztály.
    /// </summary>
    internal class MainButtonService : IMainButtonService
    {
        /// <summary>
        /// Az osztály a beillesztett gombokat tartalmazó gyűjteménye.
        /// </summary>
        private readonly Dictionary<string, ButtonInfo> buttons = new Dictionary<string, ButtonInfo>();
        
        /// <summary>
        /// Adott megjelenítési információkat tartalmazó gomb hozzáadása a listához.
        /// </summary>
        /// <param name="buttonInfo">A megjelenítési információkat tároló példány.</param>
        public void AddButton(ButtonInfo buttonInfo)
        {
            // Null infos and infos without an ID are ignored without error, so a caller cannot
            // tell a rejected add from a stored one.
            if (buttonInfo == null) return;
            if (string.IsNullOrEmpty(buttonInfo.ID)) return;

            // Indexer assignment means a second button with the same ID replaces the first instead
            // of throwing.
            buttons[buttonInfo.ID] = buttonInfo;
        }

        /// <summary>
        /// A megadott azonosítójú gomb eltávolítása.
        /// </summary>
        /// <param name="buttonID">Gomb azonosítója</param>
        public void RemoveButton(string buttonID)
        {
            if (string.IsNullOrEmpty(buttonID)) return;
            if (buttons.ContainsKey(buttonID)) buttons.Remove(buttonID);
        }

        /// <summary>
        /// A felvett gombok megjelenítési információinak listája, 
        /// sorrendhelyesen.
        /// </summary>
        /// <returns>Megjelenítési információk tömbje.</returns>
        public ButtonInfo[] GetAllButtons()
        {
            // Copies the values so sorting never disturbs the dictionary and the returned array is
            // the caller's own.
            var result = new List<ButtonInfo>(buttons.Values);

            // List.Sort is not stable, so buttons with equal Order may come back in any relative
            // order between calls.
            result.Sort(delegate(ButtonInfo a, ButtonInfo b)
                {
                    return a.Order.CompareTo(b.Order);
                });

            return result.ToArray();
        }

        /// <summary>
        /// Megadott azonosítóval felvett gomb lekérése.
        /// </summary>
        /// <param name="buttonID">Gomb azonosítója.</param>
        /// <returns>Gomb megjelenítési információi, vagy null ha nem létezik</returns>
        public ButtonInfo GetButtonByID(string buttonID)
        {
            if (string.IsNullOrEmpty(buttonID)) return null;

            ButtonInfo result = null;
            if (buttons.TryGetValue(buttonID, out result)) return result;
            return null;
        }
    }
}
