using System;

namespace UIControls
{
   /// <summary>
   /// Stellt Daten für Ereignisse in einem Swapereignis bereit.
   /// </summary>
   public class PanelSwapEventArgs : PanelListChangedEventArgs
   {
      #region Instanzvariablen

      /// <summary>
      /// The first panel and its old index are held by the base, with the change type fixed to
      /// PanelSwapped.
      /// </summary>
      private readonly System.Windows.Forms.Control panel2 = null;
      private readonly int oldIndex2 = -1;

      #endregion

      #region Eigenschaften

      /// <summary>
      /// Liefert das betroffene Panel2 zurück
      /// </summary>
      public System.Windows.Forms.Control Panel2
      {
         get { return panel2; }
      }

      /// <summary>
      /// Liefert den Index des veränderten Panels2 zurück
      /// </summary>
      public int OldIndex2
      {
         get { return oldIndex2; }
      }

      #endregion

      #region Konstruktoren

      /// <summary>
      /// Erstellt eine neue Instanz der PanelSwapEventArgs Klasse
      /// </summary>
      /// <param name="panel1">das betroffene Panel</param>
      /// <param name="oldIndex1">der Index des Panels1</param>
      /// <param name="panel2">das andere betroffene Panel</param>
      /// <param name="oldIndex2">der Index des Panels2</param>
      public PanelSwapEventArgs(System.Windows.Forms.Control panel1, int oldIndex1, System.Windows.Forms.Control panel2, int oldIndex2)
         : base(panel1, oldIndex1, ListChangedType.PanelSwapped)
      {
         this.panel2 = panel2;
         this.oldIndex2 = oldIndex2;
      }

      #endregion
   }
}
