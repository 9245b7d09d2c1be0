/*
 * Gives the BMP image handler its appearance entry, with no image and a display text that is
 * refreshed from the translated string resources.
 */
using Engine;

using Resources;

namespace UIControls
{
	class BmpHandlerAppearance : ImageHandlerAppearanceBase
	{
		public BmpHandlerAppearance() : base(typeof(BMPHandler))
		{
			image = null;
		}

		#region ITranslatable Members

		public override void Translate()
		{
			base.Translate();
			text = Strings.ImageHandlerAppearance.BmpHandlerText;
		}

		#endregion
	}
}
