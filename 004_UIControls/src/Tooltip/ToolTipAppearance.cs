/*
 * Configuration section for tooltip colors, arrow settings and fonts. Every color, flag and size
 * setter marks the section dirty only when the value differs. Fonts are stored as name, size and
 * style and turned into Font objects lazily through two static caches that all instances share.
 * Setting the normal font or link style, or loading a theme, passes the affected caches to
 * Helper.KillFont so the next read rebuilds them. Get returns the registered section, creating and
 * adding a default one when none exists.
 */
using System;
using System.Drawing;
using System.Linq;
using Engine;
using Engine.Configuration;

namespace UIControls.Tooltip
{
	/// <summary>
	/// Tooltip appearance configuration section
	/// </summary>
	[ConfigurationSectionAttribute("ToolTipAppearance", "v0.50")]
	public class ToolTipAppearance : ConfigSectionBase
	{
		#region Constants

		/// <summary>
		/// Section ID set in the constructor and used by Get to find the section.
		/// </summary>
		internal const String OwnTypeID = "ToolTipAppearance";
		
		#endregion Constants

		#region Member fields

		/// <summary>
		/// Default strings list alpha first, then red, green and blue, matching the initializers:
		/// 255;234;234;234 is the opaque color (234,234,234).
		/// </summary>
		[System.ComponentModel.DefaultValue("RGB(255;234;234;234)")]
		private Color backColor1 = Color.FromArgb(234, 234, 234);

		[System.ComponentModel.DefaultValue("RGB(255;160;160;160)")]
		private Color backColor2 = Color.FromArgb(160, 160, 160);

		[System.ComponentModel.DefaultValue("RGB(255;0;0;0)")]
		private Color borderColor = Color.Black;

		[System.ComponentModel.DefaultValue(true)]
		private bool hasFormArrow = true;

		[System.ComponentModel.DefaultValue("5")]
		private int formArrowSize = 5;

		[System.ComponentModel.DefaultValue("RGB(255;0;0;0)")]
		private Color normalTextColor = Color.Black;

		[System.ComponentModel.DefaultValue("RGB(255;0;0;0)")]
		private Color separatorColor = Color.Black;

		[System.ComponentModel.DefaultValue("RGB(255;0;0;255)")]
		private Color linkTextColor = Color.Blue;

		[System.ComponentModel.DefaultValue("RGB(255;255;0;0)")]
		private Color linkMOTextColor = Color.Red;

		[System.ComponentModel.DefaultValue("Microsoft Sans Serif")]
		private String normalFontName = "Microsoft Sans Serif";

		[System.ComponentModel.DefaultValue(8.0f)]
		private Single normalFontSize = 8.0f;

		[System.ComponentModel.DefaultValue("REGULAR")]
		private FontStyle normalFontStyle = FontStyle.Regular;

		[System.ComponentModel.DefaultValue("Bold+Underline")]
		private FontStyle linkFontStyle = FontStyle.Bold | FontStyle.Underline;
		
		#endregion Member fields

		#region Constructor
		
		public ToolTipAppearance()
		{
			ID = OwnTypeID;
		}

		#endregion Constructor
		
		#region Public properties

		public Color BackColor1
		{
			get
			{
				return backColor1;
			}
			set
			{
				if (backColor1 != value)
				{
					backColor1 = value;
					SetDirty();
				}
			}
		}
		
		public Color BackColor2
		{
			get
			{
				return backColor2;
			}
			set
			{
				if (backColor2 != value)
				{
					backColor2 = value;
					SetDirty();
				}
			}
		}

		public Color BorderColor
		{
			get
			{
				return borderColor;
			}
			set
			{
				if (borderColor != value)
				{
					borderColor = value;
					SetDirty();
				}
			}
		}

		public Boolean HasFormArrow
		{
			get
			{
				return hasFormArrow;
			}
			set
			{
				if (hasFormArrow != value)
				{
					hasFormArrow = value;
					SetDirty();
				}
			}
		}
	
		public Int32 FormArrowSize
		{
			get
			{
				return formArrowSize;
			}
			set
			{
				if (formArrowSize != value)
				{
					formArrowSize = value;
					SetDirty();
				}
			}
		}

		public Color NormalTextColor
		{
			get
			{
				return normalTextColor;
			}
			set
			{
				if (normalTextColor != value)
				{
					normalTextColor = value;
					SetDirty();
				}
			}
		}
		
		public Color SeparatorColor
		{
			get
			{
				return separatorColor;
			}
			set
			{
				if (separatorColor != value)
				{
					separatorColor = value;
					SetDirty();
				}
			}
		}
		
		public Color LinkTextColor
		{
			get
			{
				return linkTextColor;
			}
			set
			{
				if (linkTextColor != value)
				{
					linkTextColor = value;
					SetDirty();
				}
			}
		}

		public Color LinkMOTextColor
		{
			get
			{
				return linkMOTextColor;
			}
			set
			{
				if (linkMOTextColor != value)
				{
					linkMOTextColor = value;
					SetDirty();
				}
			}
		}
		
		/// <summary>
		/// Name, size and style have getters only; they change through the NormalFont setter or
		/// LoadTheme.
		/// </summary>
		public String NormalFontName
		{
			get
			{
				return normalFontName;
			}
		}
		
		public Single NormalFontSize
		{
			get
			{
				return normalFontSize;
			}
		}

		public FontStyle NormalFontStyle
		{
			get
			{
				return normalFontStyle;
			}
		}
		
		public Font NormalFont
		{
			get
			{
				// The cache is static and shared by all instances. It is built from this
				// instance's fields on first read and reused until a setter or LoadTheme clears
				// it.
				if (normalFontCache == null)
					normalFontCache = new Font(normalFontName, normalFontSize, normalFontStyle);
				return normalFontCache;
			}
			set
			{
				// Null or the already cached object is ignored. The passed font itself becomes the
				// cache, and its family, size and style become the stored values. The old cache
				// and the link cache go to Helper.KillFont, since the link font is built from the
				// normal name and size.
				if (value != null && !ReferenceEquals(normalFontCache, value))
				{
					Font killableFont = normalFontCache;
					normalFontCache = value;

					normalFontName = normalFontCache.FontFamily.Name;
					normalFontSize = normalFontCache.Size;
					normalFontStyle = normalFontCache.Style;
					SetDirty();

					// Invalidate also link font
					Helper.KillFont(ref killableFont);
					Helper.KillFont(ref linkFontCache);
				}
			}
		}
		
		public FontStyle LinkFontStyle
		{
			get
			{
				return linkFontStyle;
			}
		}
		
		public Font LinkFont
		{
			get
			{
				// Equal styles reuse the normal font. Otherwise a separate font with the normal
				// name and size but the link style is cached; the defaults, Regular versus Bold
				// and Underline, take this path.
				if (linkFontStyle == normalFontStyle)
					return NormalFont;
				else
				{
					if (linkFontCache == null)
						linkFontCache = new Font(normalFontName, normalFontSize, linkFontStyle);
					return linkFontCache;
				}
			}
			set
			{
				// Null is ignored. The passed font is never stored, so the caller keeps ownership
				// of it.
				if (value == null)
					return;
				
				// Only style is usable in this configuration
				if (linkFontStyle != value.Style)
				{
					linkFontStyle = value.Style;
					
					if (linkFontCache != null)
						Helper.KillFont(ref linkFontCache);
					
					SetDirty();
				}
			}
		}
		
		#endregion Public properties

		#region Overridden methods

		protected override bool CanLoadThemeSectionCore()
		{
			// Themes only can contain these configurations
			return true;
		}

		public override void LoadTheme(ConfigSectionBase themeSection)
		{
			// A section of another type is ignored.
			ToolTipAppearance source = themeSection as ToolTipAppearance;

			if (source == null)
				return;

			// Load configuration from the theme
			backColor1 = source.backColor1;
			backColor2 = source.backColor2;
			borderColor = source.borderColor;
			normalTextColor = source.normalTextColor;
			separatorColor = source.separatorColor;
			linkTextColor = source.linkTextColor;
			linkMOTextColor = source.linkMOTextColor;

			normalFontName = source.normalFontName;
			normalFontSize = source.normalFontSize;
			normalFontStyle = source.normalFontStyle;
			linkFontStyle = source.linkFontStyle;

			// Invalidate fonts
			Helper.KillFont(ref normalFontCache);
			Helper.KillFont(ref linkFontCache);

			// Mark configuration section as dirty
			SetDirty();
		}
		
		#endregion Overridden methods

		#region Public methods

		public static ToolTipAppearance Get()
		{
			IConfigService configService = Services.Get<IConfigService>();
			// Looks the section up by OwnTypeID. A default-valued section is added to the main
			// settings when none is found, so later calls return that same section.
			ToolTipAppearance searchLog = configService.FindSection<ToolTipAppearance>(ToolTipAppearance.OwnTypeID);

			if (searchLog == null)
			{
				// Create section if doesn't exist
				searchLog = new ToolTipAppearance();
				configService.MainSettings.AddConfigSection(searchLog);
			}

			return searchLog;
		}

		#endregion Public methods
		
		#region Static fields

		/// <summary>
		/// Never serialized, and static, so one cached font serves every instance.
		/// </summary>
		[Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.Never)]
		private static Font normalFontCache = null;

		[Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.Never)]
		private static Font linkFontCache = null;
		#endregion Static fields
	}
}
