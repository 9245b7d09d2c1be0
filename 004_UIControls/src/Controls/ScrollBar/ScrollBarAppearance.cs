using System.ComponentModel;
using System.Drawing;

using Engine;
using Engine.Configuration;

namespace UIControls.Controls.ScrollBar {
	/// <summary>
	/// Represents the settings object containing the configuration options for the ScrollBar object.
	/// </summary>
	[ConfigurationSection( OwnTypeID, "v0.50" )]
	public class ScrollBarAppearance: ConfigSectionBase {
		/// <summary>
		/// Initializes a new instance of the ScrollBarAppearance class.
		/// </summary>
		public ScrollBarAppearance() {
			this.ID = OwnTypeID;
		}

		/// <summary>
		/// This ID is used both by the ConfigurationSection attribute and by the lookup in Get.
		/// </summary>
		private const string OwnTypeID = "ScrollBarAppearance";

		/// <summary>
		/// Gets or sets the renderer ID.
		/// </summary>
		public string RendererID {
			get {
				return rendererID;
			}

			set {
				// Strings are compared by value, so assigning an equal string does not mark the
				// section dirty.
				if ( this.rendererID != value ) {
					this.rendererID = value;
					this.SetDirty();
				}
			}
		}
		/// <summary>
		/// The renderer is selected by this string; "Raised3D" is the ID exposed by
		/// Raised3DRenderer.
		/// </summary>
		[DefaultValue( "Default" )]
		private string rendererID = "Default";

		/// <summary>
		/// Gets or sets the color of the bar behind the buttons and the thumb.
		/// </summary>
		public Color BackColor {
			get {
				return backColor;
			}

			set {
				if ( this.backColor != value ) {
					this.backColor = value;
					this.SetDirty();
				}
			}
		}
		/// <summary>
		/// An alpha of 50 makes this white translucent, so the content behind the bar shows
		/// through; the mouse-over variant uses 80, which is less transparent.
		/// </summary>
		[DefaultValue( "RGB(50;255;255;255)" )]
		private Color backColor = Color.FromArgb( 50, 255, 255, 255 );

		/// <summary>
		/// Gets or sets the mouse over color of the bar behind the buttons and the thumb.
		/// </summary>
		public Color BackColorMO {
			get {
				return backColorMO;
			}

			set {
				if ( this.backColorMO != value ) {
					this.backColorMO = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(80;255;255;255)" )]
		private Color backColorMO = Color.FromArgb( 80, 255, 255, 255 );

		/// <summary>
		/// Gets or sets whether the side buttons of the scroll bar should be displayed.
		/// </summary>
		public AutoBool DisplaySideButtons {
			get {
				return displaySideButtons;
			}

			set {
				if ( this.displaySideButtons != value ) {
					this.displaySideButtons = value;
					this.SetDirty();
				}
			}
		}
		/// <summary>
		/// Auto is the third state of AutoBool, which is neither forced on nor forced off.
		/// </summary>
		[DefaultValue( "Auto" )]
		private AutoBool displaySideButtons = AutoBool.Auto;

		/// <summary>
		/// Gets or sets the color of the side buttons of the scroll bar.
		/// </summary>
		public Color SideButtonForeColor {
			get {
				return sideButtonForeColor;
			}

			set {
				if ( this.sideButtonForeColor != value ) {
					this.sideButtonForeColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;100;100;100)" )]
		private Color sideButtonForeColor = Color.FromArgb( 100, 100, 100 );

		/// <summary>
		/// Gets or sets the mouse-over color of the side buttons of the scroll bar.
		/// </summary>
		public Color SideButtonMOForeColor {
			get {
				return sideButtonMOForeColor;
			}

			set {
				if ( this.sideButtonMOForeColor != value ) {
					this.sideButtonMOForeColor = value;
					this.SetDirty();
				}
			}
		}
		/// <summary>
		/// The three-argument FromArgb gives alpha 255, matching the first field of the default
		/// string.
		/// </summary>
		[DefaultValue( "RGB(255;100;0;0)" )]
		private Color sideButtonMOForeColor = Color.FromArgb( 100, 0, 0 );

		/// <summary>
		/// Gets or sets the background color of the side buttons of the scroll bar.
		/// </summary>
		public Color SideButtonBackColor {
			get {
				return sideButtonBackColor;
			}

			set {
				if ( this.sideButtonBackColor != value ) {
					this.sideButtonBackColor = value;
					this.SetDirty();
				}
			}
		}
		/// <summary>
		/// The side button and thumb backgrounds go from alpha 100 to 180 on mouse-over, so they
		/// become more opaque when hovered.
		/// </summary>
		[DefaultValue( "RGB(100;255;255;255)" )]
		private Color sideButtonBackColor = Color.FromArgb( 100, 255, 255, 255 );

		/// <summary>
		/// Gets or sets the mouse-over background color of the side buttons of the scroll bar.
		/// </summary>
		public Color SideButtonMOBackColor {
			get {
				return sideButtonMOBackColor;
			}

			set {
				if ( this.sideButtonMOBackColor != value ) {
					this.sideButtonMOBackColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(180;255;255;255)" )]
		private Color sideButtonMOBackColor = Color.FromArgb( 180, 255, 255, 255 );

		/// <summary>
		/// Gets or sets the border color of the side buttons of the scroll bar.
		/// </summary>
		public Color SideButtonBorderColor {
			get {
				return sideButtonBorderColor;
			}

			set {
				if ( this.sideButtonBorderColor != value ) {
					this.sideButtonBorderColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;100;100;100)" )]
		private Color sideButtonBorderColor = Color.FromArgb( 100, 100, 100 );

		/// <summary>
		/// Gets or sets the mouse-over border color of the side buttons of the scroll bar.
		/// </summary>
		public Color SideButtonMOBorderColor {
			get {
				return sideButtonMOBorderColor;
			}

			set {
				if ( this.sideButtonMOBorderColor != value ) {
					this.sideButtonMOBorderColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;100;100;100)" )]
		private Color sideButtonMOBorderColor = Color.FromArgb( 100, 100, 100 );

		/// <summary>
		/// Gets or sets the background color of the thumb of the scroll bar.
		/// </summary>
		public Color SliderBackColor {
			get {
				return sliderBackColor;
			}

			set {
				if ( this.sliderBackColor != value ) {
					this.sliderBackColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(100;255;255;255)" )]
		private Color sliderBackColor = Color.FromArgb( 100, 255, 255, 255 );

		/// <summary>
		/// Gets or sets the mouse-over background color of the thumb of the scroll bar.
		/// </summary>
		public Color SliderMOBackColor {
			get {
				return sliderMOBackColor;
			}

			set {
				if ( this.sliderMOBackColor != value ) {
					this.sliderMOBackColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(180;255;255;255)" )]
		private Color sliderMOBackColor = Color.FromArgb( 180, 255, 255, 255 );

		/// <summary>
		/// Gets or sets the border color of the thumb of the scroll bar.
		/// </summary>
		public Color SliderBorderColor {
			get {
				return sliderBorderColor;
			}

			set {
				if ( this.sliderBorderColor != value ) {
					this.sliderBorderColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;100;100;100)" )]
		private Color sliderBorderColor = Color.FromArgb( 100, 100, 100 );

		/// <summary>
		/// Gets or sets the mouse-over border color of the thumb of the scroll bar.
		/// </summary>
		public Color SliderMOBorderColor {
			get {
				return sliderMOBorderColor;
			}

			set {
				if ( this.sliderMOBorderColor != value ) {
					this.sliderMOBorderColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;100;100;100)" )]
		private Color sliderMOBorderColor = Color.FromArgb( 100, 100, 100 );

		/// <summary>
		/// Gets or sets the color of the "evaluated problems" markers in the scrollbar.
		/// </summary>
		public Color EvaluatedMarkColor {
			get {
				return evaluatedMarkColor;
			}

			set {
				if ( this.evaluatedMarkColor != value ) {
					this.evaluatedMarkColor = value;
					this.SetDirty();
				}
			}
		}
		/// <summary>
		/// Alpha is given explicitly here; both marker colours are fully opaque.
		/// </summary>
		[DefaultValue( "RGB(255;90;140;255)" )]
		private Color evaluatedMarkColor = Color.FromArgb( 255, 90, 140, 255 );

		/// <summary>
		/// Gets or sets the color of the "problematic rows" markers in the scrollbar.
		/// </summary>
		public Color ProblematicMarkColor {
			get {
				return problematicMarkColor;
			}

			set {
				if ( this.problematicMarkColor != value ) {
					this.problematicMarkColor = value;
					this.SetDirty();
				}
			}
		}
		[DefaultValue( "RGB(255;255;30;30)" )]
		private Color problematicMarkColor = Color.FromArgb( 255, 255, 30, 30 );

		/// <summary>
		/// Overrides the CanLoadThemeSection method of the ThemeSettings class.
		/// </summary>
		/// <returns>Determines whether this section can be loaded out of a theme section.</returns>
		protected override bool CanLoadThemeSectionCore() {
			// Scroll bar appearance can always be taken from a theme.
			return true;
		}

		/// <summary>
		/// Loads settings out of a theme section.
		/// </summary>
		/// <param name="themeSection">The section to take the values out of.</param>
		public override void LoadTheme( ConfigSectionBase themeSection ) {
			// A section of another type is ignored. Fields are copied directly, bypassing the
			// setters, and the section is marked dirty once at the end.
			ScrollBarAppearance fs = themeSection as ScrollBarAppearance;
			if ( fs == null )
				return;

			//native values
			this.rendererID = fs.rendererID;
			this.backColor = fs.backColor;
			this.backColorMO = fs.backColorMO;
			this.displaySideButtons = fs.displaySideButtons;
			this.sideButtonForeColor = fs.sideButtonForeColor;
			this.sideButtonMOForeColor = fs.sideButtonMOForeColor;
			this.sideButtonBackColor = fs.sideButtonBackColor;
			this.sideButtonMOBackColor = fs.sideButtonMOBackColor;
			this.sideButtonBorderColor = fs.sideButtonBorderColor;
			this.sideButtonMOBorderColor = fs.sideButtonMOBorderColor;
			// The thumb colours are copied in a different order from their declarations; the order
			// does not matter because each field is assigned independently.
			this.sliderBorderColor = fs.sliderBorderColor;
			this.sliderMOBorderColor = fs.sliderMOBorderColor;
			this.sliderBackColor = fs.sliderBackColor;
			this.sliderMOBackColor = fs.sliderMOBackColor;
			this.evaluatedMarkColor = fs.evaluatedMarkColor;
			this.problematicMarkColor = fs.problematicMarkColor;

			//cache
			this.SetDirty();
		}

		/// <summary>
		/// Gets the settings object containing configuration of the ScrollBar object.
		/// </summary>
		/// <returns>The settings object containing configuration of the ScrollBar object.</returns>
		public static ScrollBarAppearance Get() {
			IConfigService cs = Services.Get<IConfigService>();
			// When the section is missing, it is created with defaults and registered in the main
			// settings, so the call never yields null while the config service exists.
			ScrollBarAppearance fsa = cs.FindSection<ScrollBarAppearance>( OwnTypeID );
			if ( fsa == null ) {
				fsa = new ScrollBarAppearance();
				cs.MainSettings.AddConfigSection( fsa );
			}
			return fsa;
		}

	} //ScrollBarAppearance
}
