/*
 * Holds the main form's appearance settings as a configuration section: window bounds for each
 * screen layout, two drives tool strip flags and four colours. The window bounds live in a
 * dictionary keyed by the combined extent of all screens, so each monitor arrangement remembers
 * its own placement. That dictionary is kept out of serialization and is saved through
 * MainFormBoundsSubstitute, an array whose elements FormBoundsForResolutionSerializer turns into
 * text. Setters call SetDirty only when the value really changes. Get returns the registered
 * section, creating and adding one when none exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Engine;
using Engine.Configuration;

using SerializableAttribute = Engine.Configuration.SerializableAttribute;
using Serialize = Engine.Configuration.SerializableAttribute.Serialize;

namespace UIControls.Configuration
{
	/// <summary>
	/// Внешний вид главной формы
	/// </summary>
	[ConfigurationSection(OwnTypeID, "v0.50")]
	public class MainFormAppearance : ConfigSectionBase
	{
		#region FormBounds
		/// <summary>
		/// Контейнер, содержащий размеры формы для какого-либо разрешения экрана
		/// </summary>
		internal class FormBoundsForResolution
		{
			/// <summary>
			/// The screen extent this entry belongs to. It equals the dictionary key the entry is
			/// stored under.
			/// </summary>
			private readonly Size resolution;
			private readonly Rectangle bounds;

			public Size Resolution
			{
				get { return resolution; }
			}
			public Rectangle Bounds
			{
				get { return bounds; }
			}
			public FormBoundsForResolution(Size resolution, Rectangle bounds)
			{
				this.resolution = resolution;
				this.bounds = bounds;
			}
		}
		/// <summary>
		/// Сериализатор для конкретного разрешения 
		/// </summary>
		internal class FormBoundsForResolutionSerializer : SimpleTypeSerializer
		{
			/// <summary>
			/// For a 1920x1080 layout with bounds (100, 50, 1000, 650), Serialize produces
			/// ResBounds(1920x1080:100;50;1000;650).
			/// </summary>
			private const string CStartNode = "ResBounds(";
			private const string CEndNode = ")";

			public FormBoundsForResolutionSerializer()
				: base(typeof(FormBoundsForResolution))
			{
			}
			public override bool Serialize(object data, out string value)
			{
				// For null or any other type, the result is false and value is an empty string.
				value = string.Empty;
				if (data == null)
					return false;
				if (data is FormBoundsForResolution)
				{
					FormBoundsForResolution dd = (FormBoundsForResolution)data;
					Size sz = dd.Resolution;
					Rectangle rc = dd.Bounds;
					value = string.Format("{0}{1}x{2}:{3};{4};{5};{6}{7}", 
						CStartNode, 
						sz.Width,
						sz.Height,
						rc.X, rc.Y, rc.Width, rc.Height,
						CEndNode);
					return true;
				}
				else
					return false;
			}
			public override bool Deserialize(string data, out object value)
			{
				value = null;
				if (string.IsNullOrEmpty(data))
					return false;
				string val = data.Trim();
				if (!CanDeserialize(val))
					return false;
				val = GetDataPart(val, CStartNode.Length, CEndNode.Length);
				// The inner text, such as 1920x1080:100;50;1000;650, must split on x, colon and
				// semicolon into exactly six parts. A negative coordinate like -8 survives,
				// because the minus sign is not a separator.
				string[] parts = val.Split(new char[] { 'x', ':', ';' });
				if (parts.Length != 6)
					return false;

				// Convert.ToInt32 throws on text that is not a number or is out of Int32 range.
				// Any such exception is turned into a false result.
				try
				{
					value = new FormBoundsForResolution(
						new Size(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1])),
						new Rectangle(Convert.ToInt32(parts[2]), Convert.ToInt32(parts[3]), Convert.ToInt32(parts[4]), Convert.ToInt32(parts[5])));
					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}

			/// <summary>
			/// Both the prefix and the suffix are matched without regard to case.
			/// </summary>
			protected override bool CanDeserializeCore(string data)
			{
				return data.StartsWith(CStartNode, StringComparison.InvariantCultureIgnoreCase) 
					&& data.EndsWith(CEndNode, StringComparison.InvariantCultureIgnoreCase);
			}
		}
		#endregion
		public const string OwnTypeID = "MainFormAppearance";

		/// <summary>
		/// Excluded from direct serialization. It is persisted through MainFormBoundsSubstitute
		/// under the name MainFormBounds.
		/// </summary>
		[Serializable(SerializableType = Serialize.Never)]
		private Dictionary<Size, FormBoundsForResolution> mainFormBounds = new Dictionary<Size, FormBoundsForResolution>();

		[DefaultValue(true)]
		private bool drivesToolStripVisible = true;
		[DefaultValue(true)]
		private bool drivesToolStripForPanels = true;
		[DefaultValue("RGB(255;240;240;240)")]
		private Color backColor = Color.FromArgb(240, 240, 240);
		[DefaultValue("RGB(255;0;0;0)")]
		private Color textColor = Color.Black;
		[DefaultValue("RGB(255;240;240;240)")]
		private Color statusBarBackColor = Color.FromArgb(240, 240, 240);
		[DefaultValue("RGB(255;0;0;0)")]
		private Color statusBarTextColor = Color.Black;

		#region Properties
		public MainFormAppearance():base()
		{
			// The ID matches the key that Get searches for.
			ID = OwnTypeID;
		}
		/// <summary>
		/// Bounds of Main form
		/// </summary>
		[Serializable(Serialize.Never)]
		public Rectangle MainFormBounds
		{
			// Returns the stored bounds for the current screen layout when they pass IsBoundValid.
			// Invalid stored bounds are removed, so they are not saved again, and the centred
			// default is returned. The removal does not call SetDirty.
			get
			{
				Size size = GetScreenSize();
				if (mainFormBounds.ContainsKey(size))
				{
					Rectangle resultRect = mainFormBounds[size].Bounds;
					if (IsBoundValid(resultRect))
						return resultRect;
					mainFormBounds.Remove(size);
				}

				return GetDefaultBounds();
			}
			// Storing bounds equal to the saved ones returns early, so the section is not marked
			// dirty. Otherwise the entry for the current layout is replaced.
			set
			{
				Size size = GetScreenSize();
				if (mainFormBounds.ContainsKey(size))
				{
					Rectangle resultRect = mainFormBounds[size].Bounds;
					if (resultRect == value)
						return;
				}
				mainFormBounds[size] = new FormBoundsForResolution(size, value);
				SetDirty();
			}
		}
		/// <summary>
		/// Takes the largest Right and largest Bottom over all screens. Two 1920x1080 screens side
		/// by side give 3840x1080. A screen placed left of or above the primary, with negative
		/// coordinates, does not enlarge the result.
		/// </summary>
		private Size GetScreenSize()
		{
			int dx = 0, dy = 0;
			for (int i = 0; i < Screen.AllScreens.Length; i++)
			{
				Screen scr = Screen.AllScreens[i];
				int dxScr = scr.Bounds.Right;
				int dyScr = scr.Bounds.Bottom;
				if (dx < dxScr)
					dx = dxScr;
				if (dy < dyScr)
					dy = dyScr;
			}
			return new Size(dx, dy);
		}
		/// <summary>
		/// Caps the size at 1000x650 and centres it in the primary working area. A 1920x1040 area
		/// at (0,0) gives (460, 195, 1000, 650). A smaller area is used whole.
		/// </summary>
		private Rectangle GetDefaultBounds()
		{
			Rectangle rect = Screen.PrimaryScreen.WorkingArea;

			int x = rect.X;
			int y = rect.Y;
			int dx = rect.Width;
			int dy = rect.Height;
			if (dx > 1000)
				dx = 1000;
			if (dy > 650)
				dy = 650;
			x = x + rect.Width / 2 - dx / 2;
			y = y + rect.Height / 2 - dy / 2;

			return new Rectangle(x, y, dx, dy);
		}
		private bool IsBoundValid(Rectangle rect)
		{
			// Bounds are rejected when the right edge is under 50, the top is above -20, or the
			// height is under 30 or width under 50. For example, (-980, 0, 1000, 600) has a right
			// edge of 20 and is rejected.
			if ((rect.X + rect.Width) < 50 || (rect.Y) < -20 || (rect.Height) < 30 || (rect.Width) < 50)
			{
				return false;
			}
			return true;
		}

		[Serializable(Name = "MainFormBounds")]
		FormBoundsForResolution[] MainFormBoundsSubstitute
		{
			// Copies the dictionary values into a new array for the serializer.
			get
			{
				FormBoundsForResolution[] values = new FormBoundsForResolution[mainFormBounds.Count];
				mainFormBounds.Values.CopyTo(values, 0);
				return values;
			}
			set
			{
				// Rebuilds the dictionary from the loaded array, keyed by each item's Resolution.
				// Dictionary.Add throws if two items share a resolution.
				mainFormBounds.Clear();
				if (value == null || value.Length < 1)
					return;
				for(int i = 0 ; i < value.Length ; i++)
				{
					FormBoundsForResolution item = value[i];
					mainFormBounds.Add(item.Resolution, item);
				}
			}
		}
		public bool DrivesToolStripVisible
		{
			get { return drivesToolStripVisible;}
			set
			{
				if (drivesToolStripVisible != value)
				{
					drivesToolStripVisible = value;
					SetDirty();
				}
			}
		}
		public bool DrivesToolStripForPanels
		{
			get { return drivesToolStripForPanels; }
			set
			{
				if (drivesToolStripForPanels != value)
				{
					drivesToolStripForPanels = value;
					SetDirty();
				}
			}
		}
		#region Colors
		public Color BackColor
		{
			get { return backColor; }
			set
			{
				if (backColor != value)
				{
					backColor = value;
					SetDirty();
				}
			}
		}
		public Color TextColor
		{
			get { return textColor; }
			set
			{
				if (textColor != value)
				{
					textColor = value;
					SetDirty();
				}
			}
		}
		public Color StatusBarBackColor
		{
			get { return statusBarBackColor; }
			set
			{
				if (statusBarBackColor != value)
				{
					statusBarBackColor = value;
					SetDirty();
				}
			}
		}
		public Color StatusBarTextColor
		{
			get { return statusBarTextColor; }
			set
			{
				if (statusBarTextColor != value)
				{
					statusBarTextColor = value;
					SetDirty();
				}
			}
		}
		#endregion Colors
		#endregion Properties

		#region from base class extension
		protected override bool CanLoadThemeSectionCore()
		{
			return true;
		}
		/// <summary>
		/// Only the four colours are taken from a theme section of the same type. They are written
		/// to the fields directly, bypassing the property setters and SetDirty. A section of
		/// another type is ignored.
		/// </summary>
		public override void LoadTheme(ConfigSectionBase themeSection)
		{
			MainFormAppearance section = themeSection as MainFormAppearance;
			if (section == null)
				return;
			backColor = section.backColor;
			textColor = section.textColor;
			statusBarBackColor = section.statusBarBackColor;
			statusBarTextColor = section.statusBarTextColor;
		}
		#endregion from base class extension

		/// <summary>
		/// Looks up the section by OwnTypeID. If it is absent, a new one is created and added to
		/// the main settings before it is returned.
		/// </summary>
		public static MainFormAppearance Get()
		{
			IConfigService cs = Services.Get<IConfigService>();
			MainFormAppearance section = cs.FindSection<MainFormAppearance>(OwnTypeID);
			if (section == null)
			{
				section = new MainFormAppearance();
				cs.MainSettings.AddConfigSection(section);
			}
			return section;
		}
	}
}
