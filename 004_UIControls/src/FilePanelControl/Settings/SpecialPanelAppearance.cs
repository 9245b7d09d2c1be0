using System.ComponentModel;
using System.Drawing;

using Engine;
using Engine.Configuration;

namespace UIControls.FilePanelControl.Settings {
	/// <summary>
	/// Represents the settings object containing configuration options for the special panel appearance.
	/// </summary>
	[ConfigurationSection( SpecialPanelAppearance.OwnTypeID, "v0.50" )]
	public class SpecialPanelAppearance: ConfigSectionBase {
		internal const string OwnTypeID = "SpecialPanelAppearance";
		/// <summary>
		/// Initializes a new instance of the SpecialPanelAppearance class.
		/// </summary>
		public SpecialPanelAppearance() {
			// The ID must equal the name used in the ConfigurationSection attribute so that
			// FindSection locates this section.
			this.ID = SpecialPanelAppearance.OwnTypeID;
		}

		/// <summary>
		/// Gets or sets the background color of the special panel.
		/// </summary>
		public Color BackColor {
			get {
				return backColor;
			}
			set {
				// The section is marked dirty only when the value really changes.
				if ( this.backColor != value ) {
					this.backColor = value;
					this.SetDirty();
				}
			}
		}
		/// <summary>
		/// The default string lists alpha first: "RGB(255;240;240;240)" is the opaque colour that
		/// FromArgb(240, 240, 240) produces.
		/// </summary>
		[DefaultValue( "RGB(255;240;240;240)" )]
		private Color backColor = Color.FromArgb( 240, 240, 240 );

		/// <summary>
		/// Gets or sets the main text color of the special panel.
		/// </summary>
		public Color TextColor {
			get {
				return textColor;
			}
			set {
				if ( this.textColor != value ) {
					this.textColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;0;0;0)" )]
		private Color textColor = Color.Black;

		/// <summary>
		/// Gets or sets the border (hightlight) color of the special panel.
		/// </summary>
		public Color BorderColor {
			get {
				return borderColor;
			}
			set {
				if ( this.borderColor != value ) {
					this.borderColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;100;100;100)" )]
		private Color borderColor = Color.FromArgb( 100, 100, 100 );

		/// <summary>
		/// Gets or sets the text color of the panel tabs.
		/// </summary>
		public Color TabTextColor {
			get {
				return tabTextColor;
			}
			set {
				if ( this.tabTextColor != value ) {
					this.tabTextColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;240;240;240)" )]
		private Color tabTextColor = Color.FromArgb( 240, 240, 240 );

		/// <summary>
		/// Gets or sets the background color of the panel tabs.
		/// </summary>
		public Color TabBackColor {
			get {
				return tabBackColor;
			}
			set {
				if ( this.tabBackColor != value ) {
					this.tabBackColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;100;100;100)" )]
		private Color tabBackColor = Color.FromArgb( 100, 100, 100 );

		/// <summary>
		/// Gets or sets the mouse-over text color of the panel tabs.
		/// </summary>
		public Color TabMouseOverTextColor {
			get {
				return tabMouseOverTextColor;
			}
			set {
				if ( this.tabMouseOverTextColor != value ) {
					this.tabMouseOverTextColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;0;0;0)" )]
		private Color tabMouseOverTextColor = Color.Black;

		/// <summary>
		/// Gets or sets the mouse-over background color of the panel tabs.
		/// </summary>
		public Color TabMouseOverBackColor {
			get {
				return tabMouseOverBackColor;
			}
			set {
				if ( this.tabMouseOverBackColor != value ) {
					this.tabMouseOverBackColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;194;224;255)" )]
		private Color tabMouseOverBackColor = Color.FromArgb( 194, 224, 255 );

		/// <summary>
		/// Gets the name of the family of the small font.
		/// </summary>
		public string SmallFontName {
			// The font name, size and style have only getters; they change through the SmallFont
			// setter or through LoadTheme.
			get { return this.smallFontName; }
		}

		[DefaultValue( "Microsoft Sans Serif" )]
		private string smallFontName = "Microsoft Sans Serif";

		/// <summary>
		/// Gets the size of the small font.
		/// </summary>
		public float SmallFontSize {
			get { return this.smallFontSize; }
		}

		[DefaultValue( 6f )]
		private float smallFontSize = 6;

		/// <summary>
		/// Gets the style of the small font.
		/// </summary>
		public FontStyle SmallFontStyle {
			get { return this.smallFontStyle; }
		}

		[DefaultValue( "REGULAR" )]
		private FontStyle smallFontStyle = FontStyle.Regular;

		/// <summary>
		/// Gets or sets the small font.
		/// </summary>
		public Font SmallFont {
			get {
				// The font is built lazily from the stored name, size and style; after LoadTheme
				// discards it, the next read rebuilds it from the theme values.
				if ( smallFontCache == null ) {
					smallFontCache = new Font( this.smallFontName, this.smallFontSize, this.smallFontStyle );
				}
				return smallFontCache;
			}

			set {
				// Null is ignored, and so is the font already cached; the reference check also
				// keeps the setter from disposing the font it has just been given.
				if ( value != null && !object.ReferenceEquals( smallFontCache, value ) ) {
					// The old font is held aside and released only after the new one and its name,
					// size and style fields are in place.
					Font f = smallFontCache;

					smallFontCache = value;
					this.smallFontName = smallFontCache.FontFamily.Name;
					this.smallFontSize = smallFontCache.Size;
					this.smallFontStyle = smallFontCache.Style;

					this.SetDirty();
					// The previous font is released here because it is no longer reachable through
					// the cache.
					Helper.KillFont( ref f );
				}
			}
		}

		/// <summary>
		/// The cached font is static, so every instance of this section shares one Font object; it
		/// is kept out of serialization and only name, size and style are stored.
		/// </summary>
		[Engine.Configuration.Serializable( Engine.Configuration.SerializableAttribute.Serialize.Never )]
		private static Font smallFontCache = null;

		/// <summary>
		/// Gets or sets the color of the title(s) in the details section of the panel.
		/// </summary>
		public Color DetailsTitleColor {
			get {
				return detailsTitleColor;
			}
			set {
				if ( this.detailsTitleColor != value ) {
					this.detailsTitleColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;0;0;0)" )]
		private Color detailsTitleColor = Color.Black;

		/// <summary>
		/// Gets or sets the details name color of the special panel.
		/// </summary>
		public Color DetailsNameColor {
			get {
				return detailsNameColor;
			}
			set {
				if ( this.detailsNameColor != value ) {
					this.detailsNameColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;90;103;121)" )]
		private Color detailsNameColor = Color.FromArgb( 90, 103, 121 );

		/// <summary>
		/// Gets or sets the details value color of the special panel.
		/// </summary>
		public Color DetailsValueColor {
			get {
				return detailsValueColor;
			}
			set {
				if ( this.detailsValueColor != value ) {
					this.detailsValueColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;30;57;91)" )]
		private Color detailsValueColor = Color.FromArgb( 30, 57, 91 );

		/// <summary>
		/// Gets or sets a value indicating whether the panel should use its own background in case when there's a background image.
		/// </summary>
		public bool UsePanelBackgroundImage {
			get {
				return usePanelBackgroundImage;
			}
			set {
				if ( this.usePanelBackgroundImage != value ) {
					this.usePanelBackgroundImage = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( false )]
		private bool usePanelBackgroundImage = false;

		/// <summary>
		/// Overrides the CanLoadThemeSection method of the ThemeSettings class.
		/// </summary>
		/// <returns>Determines whether this section can be loaded out of a theme section.</returns>
		protected override bool CanLoadThemeSectionCore() {
			// This section always accepts values from a theme section.
			return true;
		}

		/// <summary>
		/// Loads settings out of a theme section.
		/// </summary>
		/// <param name="themeSection">The section to take the values out of.</param>
		public override void LoadTheme( ConfigSectionBase themeSection ) {
			// A section of another type is ignored and the current values stay. Fields are
			// assigned directly rather than through the setters, so a single SetDirty call at the
			// end marks the section instead of one per value.
			SpecialPanelAppearance fs = themeSection as SpecialPanelAppearance;
			if ( fs == null )
				return;

			//native values
			this.backColor = fs.backColor;
			this.textColor = fs.textColor;
			this.borderColor = fs.borderColor;
			this.tabTextColor = fs.tabTextColor;
			this.tabBackColor = fs.tabBackColor;
			this.tabMouseOverTextColor = fs.tabMouseOverTextColor;
			this.tabMouseOverBackColor = fs.tabMouseOverBackColor;
			this.smallFontName = fs.smallFontName;
			this.smallFontSize = fs.smallFontSize;
			this.smallFontStyle = fs.smallFontStyle;
			// The cached font is discarded so that the next SmallFont read uses the font fields
			// just copied from the theme.
			Helper.KillFont( ref smallFontCache );
			this.usePanelBackgroundImage = fs.usePanelBackgroundImage;
			this.detailsTitleColor = fs.detailsTitleColor;
			this.detailsNameColor = fs.detailsNameColor;
			this.detailsValueColor = fs.detailsValueColor;

			//cache
			this.SetDirty();
		}

		/// <summary>
		/// Gets the global settings instance of the SpecialPanelAppearance class.
		/// </summary>
		/// <returns>Returns the global settings instance of the SpecialPanelAppearance class.</returns>
		public static SpecialPanelAppearance Get() {
			IConfigService cs = Services.Get<IConfigService>();
			// When the section is missing, a new one with default values is created and
			// registered, so later calls find the same instance.
			SpecialPanelAppearance fsa = cs.FindSection<SpecialPanelAppearance>( OwnTypeID );
			if ( fsa == null ) {
				fsa = new SpecialPanelAppearance();
				cs.MainSettings.AddConfigSection( fsa );
			}
			return fsa;
		}
	} //class SpecialPanelAppearance

} //namespace UIControls.FilePanelControl.Settings
