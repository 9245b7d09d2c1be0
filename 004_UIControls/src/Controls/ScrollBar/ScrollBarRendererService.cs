/*
 * Keeps a registry of scroll bar renderers in one dictionary keyed by each renderer's ID.
 * Registration, removal and lookup ignore null or empty input instead of throwing, and
 * GetRenderers returns a snapshot array.
 */
using System;
using System.Collections.Generic;

namespace UIControls.Controls.ScrollBar
{
    internal class ScrollBarRendererService : IScrollBarRendererService
    {
        #region Public Methods

        public void RegisterRenderer(IScrollBarRenderer renderer)
        {
            if (renderer == null)
                return;

            // Dictionary.Add throws ArgumentException when another renderer already uses this ID,
            // and ArgumentNullException when the ID is null.
            renderers.Add(renderer.ID, renderer);
        }

        public void UnregisterRenderer(string rendererID)
        {
            if (string.IsNullOrEmpty(rendererID))
                return;

            if (renderers.ContainsKey(rendererID))
                renderers.Remove(rendererID);
        }

        public IScrollBarRenderer[] GetRenderers()
        {
            IScrollBarRenderer[] all = new IScrollBarRenderer[renderers.Count];
            renderers.Values.CopyTo(all, 0);

            return all;
        }

        public IScrollBarRenderer Get(string rendererID)
        {
            if (string.IsNullOrEmpty(rendererID))
                return null;

            IScrollBarRenderer foundOne = null;
            // TryGetValue leaves foundOne null for an unknown ID, so callers receive null and no
            // exception.
            renderers.TryGetValue(rendererID, out foundOne);

            return foundOne;
        }

        #endregion Public Methods

        #region Private Fields

        private Dictionary<string, IScrollBarRenderer> renderers = new Dictionary<string, IScrollBarRenderer>();

        #endregion Private Fields
    }
}
