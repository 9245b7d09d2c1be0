using System;

namespace UIControls
{
   /// <summary>
   /// Stellt Daten für Ereignisse in einem Fensterereignis bereit.
   /// </summary>
   public class WindowChangedEventArgs : EventArgs
   {
      #region Instanzvariablen

      /// <summary>
      /// Defaults to opened; the constructor always sets it.
      /// </summary>
      private bool isOpened = true;
      private readonly System.Windows.Forms.Form form;

      #endregion

      #region Eigenschaften

      /// <summary>
      /// Liefert zurück, ob das Fenster geöffnet wurde
      /// </summary>
      public bool IsOpened
      {
         get { return isOpened; }
      }

      /// <summary>
      /// Liefert das geöffnete/geschlossene Fenster zurück
      /// </summary>
      public System.Windows.Forms.Form Form
      {
         get { return form; }
      }

      #endregion

      #region Konstruktoren

      /// <summary>
      /// Erstellt eine neue Instanz der WindowChangedEventArgs Klasse
      /// </summary>
      /// <param name="form">das geöffnete/geschlossene Fenster</param>
      /// <param name="isOpened">true, when the form has been opened</param>
      public WindowChangedEventArgs(System.Windows.Forms.Form form, bool isOpened)
      {
         this.isOpened = isOpened;
         this.form = form;
      }

      #endregion
   }
}
