/*
 * Declares an internal registry of image handlers that load images for data items, plus handler
 * appearances keyed by handler type. Load returns an Image and passes a ProblemDescription back
 * through an out parameter.
 */
using System;
using Engine.DataItems;
using System.Drawing;
using Engine.Tasks.Problems;

namespace UIControls
{
    internal interface IImageService
    {
        bool AddImageHandler(ImageHandlerBase handler);
        bool RemoveHandler(ImageHandlerBase handler);
        void ClearHandlers();

        /// <summary>
        /// Lets a caller test an item before it calls Load.
        /// </summary>
        bool CanLoad(IZenItem item);
        System.Drawing.Image Load(IZenItem item, out ProblemDescription problem);
        ImageHandlerBase GetHandlerByType(Type type);
        ImageHandlerBase[] GetHandlers();

        bool RegisterAppearanceFor(ImageHandlerAppearanceBase appearance);
        bool UnregisterAppearance(Type handlerType);
        void ClearAppearances();
        ImageHandlerAppearanceBase GetAppearance(Type handlerType);
        /// <summary>
        /// The generic form of the Type-based appearance lookup, limited to ImageHandlerBase types.
        /// </summary>
        ImageHandlerAppearanceBase GetAppearanceFor<T>() where T : ImageHandlerBase;
        ImageHandlerAppearanceBase[] GetAllAppearance();
    }
}
