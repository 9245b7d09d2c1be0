/*
 * Keeps an ordered list of image handlers and a map from handler type to appearance. CanLoad and
 * Load skip items without a full path; otherwise they ask the handlers in registration order and
 * use the first that reports it can load the item. An appearance can be registered only while a
 * handler matching its HandlerType is in the list. Removing or clearing handlers leaves existing
 * appearances in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Engine;

namespace UIControls
{
   internal class ImageService : IImageService
   {
      #region Properties

      private List<ImageHandlerBase> handlers = new List<ImageHandlerBase>();
      private Dictionary<Type, ImageHandlerAppearanceBase> appearances = new Dictionary<Type, ImageHandlerAppearanceBase>();

      #endregion

      internal ImageService()
      {
      }

      #region Methods

      public bool AddImageHandler(ImageHandlerBase handler)
      {
         if (handler == null)
            return false;

         // A handler already in the list is reported as added without being inserted twice.
         if (handlers.Contains(handler))
            return true;

         handlers.Add(handler);
         return true;
      }

      public bool RemoveHandler(ImageHandlerBase handler)
      {
         if (handler == null)
            return false;

         // Removing a handler that is not present still returns true; only null gives false.
         if (handlers.Contains(handler))
            handlers.Remove(handler);

         return true;
      }

      public void ClearHandlers()
      {
         handlers.Clear();
      }

      public bool CanLoad(Engine.DataItems.IZenItem item)
      {
         if (item == null)
            return false;

         if (string.IsNullOrEmpty(item.FullPath))
            return false;

         foreach (ImageHandlerBase handler in handlers)
         {
            if (handler.CanLoadImage(item))
               return true;
         }
         return false;
      }

      public System.Drawing.Image Load(Engine.DataItems.IZenItem item, out Engine.Tasks.Problems.ProblemDescription problem)
      {
         problem = null;

         if (item == null)
            return null;

         if (string.IsNullOrEmpty(item.FullPath))
            return null;

         foreach (ImageHandlerBase handler in handlers)
         {
            // The first capable handler's result is returned even if it is null, and later
            // handlers are not tried.
            if (handler.CanLoadImage(item))
               return handler.LoadImage(item, out problem);
         }
         return null;
      }

      public ImageHandlerBase[] GetHandlers()
      {
         // Returns a new array, so changing it does not alter the registered handlers.
         return handlers.ToArray();
      }

      public ImageHandlerBase GetHandlerByType(Type type)
      {
         if (type == null)
            return null;

         // Get first that is exactly the same
         foreach (ImageHandlerBase b in handlers)
         {
            ImageHandlerBase current = b;
            if (current.GetType() == type)
               return current;
         }

         // Get first compatible
         foreach (ImageHandlerBase b in handlers)
         {
            ImageHandlerBase current = b;
            if (type.IsAssignableFrom(current.GetType()))
               return current;
         }

         return null;
      }

      #region Appearance

      public bool RegisterAppearanceFor(ImageHandlerAppearanceBase appearance)
      {
         if (appearance == null)
            return false;

         // An existing appearance for a type is never replaced; the call returns true only when
         // the same instance is passed again.
         if (appearances.ContainsKey(appearance.HandlerType))
            return object.ReferenceEquals(appearances[appearance.HandlerType], appearance);

         // Uses GetHandlerByType, so a base handler type is accepted when any derived handler is
         // registered.
         if (GetHandlerByType(appearance.HandlerType) == null)
            return false;

         appearances.Add(appearance.HandlerType, appearance);
         return true;
      }

      public bool UnregisterAppearance(Type handlerType)
      {
         if (handlerType == null)
            return false;

         if (appearances.ContainsKey(handlerType))
            appearances.Remove(handlerType);

         return true;
      }

      public void ClearAppearances()
      {
         appearances.Clear();
      }

      public ImageHandlerAppearanceBase GetAppearance(Type handlerType)
      {
         if (handlerType == null)
            return null;

         if (appearances.ContainsKey(handlerType))
            return appearances[handlerType];

         return null;
      }

      public ImageHandlerAppearanceBase GetAppearanceFor<T>() where T : ImageHandlerBase
      {
         return GetAppearance(typeof(T));
      }

      public ImageHandlerAppearanceBase[] GetAllAppearance()
      {
         var result = new ImageHandlerAppearanceBase[appearances.Count];
         appearances.Values.CopyTo(result, 0);
         return result;
      }

      #endregion

      #endregion
   }
}
