/*
 * Holds the display data for an image handler: its Type, fixed at construction, plus a text and an
 * image that subclasses fill in through the protected fields.
 */
using System;
using System.Drawing;
using Resources;

namespace UIControls {
	public abstract class ImageHandlerAppearanceBase : ITranslatable {
		
		private readonly Type handlerType;
		public Type HandlerType {
			get {
				return handlerType;
			}
		}
		
		protected string text;
		public virtual string Text {
			get {
				return text;
			}
		}
		
		protected Image image;
		public virtual Image Image {
			get {
				return image;
			}
		}
		
		protected ImageHandlerAppearanceBase(Type handlerType) {
			this.handlerType = handlerType;
		}
		
		/// <summary>
		/// Empty here; a subclass that overrides it can reset the protected text and image fields.
		/// </summary>
		public virtual void Translate() { }
		
	}
}
