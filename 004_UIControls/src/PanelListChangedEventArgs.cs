using System;
namespace UIControls
{
   /// <summary>
   /// Stellt Daten für Ereignisse in einem Panelereignis bereit.
   /// </summary>
   public class PanelListChangedEventArgs
   {
      #region Instanzvariablen

      /// <summary>
      /// Fields are fixed at construction; -1 and None only apply if never set.
      /// </summary>
      private readonly System.Windows.Forms.Control panel = null;
      private readonly int index = -1;
      private readonly ListChangedType changeType = ListChangedType.None;

      #endregion

      #region Eigenschaften

      /// <summary>
      /// Liefert das betroffene Panel zurück
      /// </summary>
      public System.Windows.Forms.Control Panel
      {
         get { return panel; }
      }

      /// <summary>
      /// Liefert den Index des veränderten Panels zurück
      /// </summary>
      public int Index
      {
         get { return index; }
      }

      /// <summary>
      /// Liefert die Art der Änderung zurück
      /// </summary>
      public ListChangedType ChangeType
      {
         get { return changeType; }
      }

      #endregion

      #region Konstruktoren

      /// <summary>
      /// Erstellt eine neue Instanz der PanelListChangedEventArgs Klasse
      /// </summary>
      /// <param name="panel">das betroffene Panel</param>
      /// <param name="index">der Index des Panels</param>
      /// <param name="changeType">die Art des Vorgangs</param>
      public PanelListChangedEventArgs(System.Windows.Forms.Control panel, int index, ListChangedType changeType)
      {
         this.panel = panel;
         this.index = index;
         this.changeType = changeType;
      }

      #endregion
   }
}
