using System;

namespace UIControls
{
   /// <summary>
   /// Holds picture loaders and their appearances; the first loader that accepts an item is used.
   /// </summary>
   public interface IImageService
   {
      /// <summary>
      /// Add an image handler to the collection
      /// </summary>
      /// <param name="handler">the image handler to add</param>
      bool AddImageHandler(ImageHandlerBase handler);

      /// <summary>
      /// Remove an image handler from the collection
      /// </summary>
      /// <param name="handler">the image handler to remove</param>
      bool RemoveHandler(ImageHandlerBase handler);

      /// <summary>
      /// Clears the image handler collection
      /// </summary>
      void ClearHandlers();

      /// <summary>
      /// Can an image be loaded for a specific item
      /// </summary>
      /// <param name="item">the item to load an image for</param>
      bool CanLoad(Engine.DataItems.IZenItem item);

      /// <summary>
      /// Load the image for a specific item
      /// </summary>
      /// <param name="item">the item to load the image for</param>
      System.Drawing.Image Load(Engine.DataItems.IZenItem item, out Engine.Tasks.Problems.ProblemDescription problem);

      /// <summary>
      /// Retrieve all image handlers
      /// </summary>
      ImageHandlerBase[] GetHandlers();

      /// <summary>
      /// get current used handler for a type
      /// </summary>
      /// <param name="type">the type to look for</param>
      /// <returns>a image handler or null, if no handler is available for this type</returns>
      ImageHandlerBase GetHandlerByType(Type type);

      #region Appearance

      /// <summary>
      /// Register a new appearance for a certain image handler
      /// </summary>
      /// <param name="appearance">the appearance to register</param>
      bool RegisterAppearanceFor(ImageHandlerAppearanceBase appearance);

      /// <summary>
      /// Unregister an appearance for an image handler
      /// </summary>
      /// <param name="handlerType">the image handler type</param>
      /// <returns>true, when the unregistering was successful</returns>
      bool UnregisterAppearance(Type handlerType);

      /// <summary>
      /// Clears the appearance collection
      /// </summary>
      void ClearAppearances();

      /// <summary>
      /// Gets a all registered appearances
      /// </summary>
      /// <returns>an array of all appearances</returns>
      ImageHandlerAppearanceBase[] GetAllAppearance();

      /// <summary>
      /// Returns an appearance for an image handler type
      /// </summary>
      /// <param name="handlerType">the image handler type</param>
      /// <returns>null if not registered, otherwise the appearance</returns>
      ImageHandlerAppearanceBase GetAppearance(Type handlerType);

      /// <summary>
      /// Same as GetAppearance with typeof(T); only an exact handler type key is found.
      /// </summary>
      ImageHandlerAppearanceBase GetAppearanceFor<T>() where T : ImageHandlerBase;

      #endregion
   }
}
