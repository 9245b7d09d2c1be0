/*
 * Holds the file panel's appearance settings as one configuration section: colours, dash styles,
 * column header borders, a background image and three fonts. Each setting is a private field with
 * a DefaultValue attribute and a public property whose setter marks the section dirty only on a
 * real change. The background image and the GDI bitmap handle made from it are loaded lazily from
 * the stored path and released together whenever the path changes or a theme is loaded. Fonts are
 * built on demand from stored name, size and style into static caches, and setting a font writes
 * those three values back. LoadTheme copies another instance's stored values in one pass, and Get
 * returns the section registered under GeneralAppearanceID, creating and adding it on first use.
 */
using System; using System.Drawing; using System.ComponentModel; using System.IO;
using Engine; using Engine.Configuration;
using UIControls.Controls;
using System.Drawing.Drawing2D;
using Engine.Plugins;
using SerializableAttribute = Engine.Configuration.SerializableAttribute;

namespace UIControls.FilePanelControl.Settings {

    /// <summary>
    /// The section name given here is the same text held in OwnTypeID.
    /// </summary>
    [ConfigurationSection("FilePanelAppearance", "v0.50")]
    public class FileListViewAppearance : ConfigSectionBase {
        public const string OwnTypeID = "FilePanelAppearance";

        /// <summary>
        /// Id that Get looks up and, when no section has it, uses to create and register a new one,
        /// so callers of Get share the section kept under this id.
        /// </summary>
        public const string GeneralAppearanceID = "FilePanel.GeneralAppearance";

        #region constructors

        /// <summary>
        /// Leaves the section id to the base class; Get uses the id overload instead.
        /// </summary>
        public FileListViewAppearance()
            : base() { }

        public FileListViewAppearance(string id)
            : base(id) { }

        #endregion constructors

        #region serialized configuration

        /// <summary>
        /// Each DefaultValue string gives the field's initial value with alpha first; for example
        /// "RGB(120;0;0;0)" on activeItemBackColor matches Color.FromArgb(120, Color.Black), so the
        /// attribute and the initializer state the same default.
        /// </summary>
        [DefaultValue("RGB(255;0;0;0)")]
        Color textColor = Color.Black;

        /// <summary>
        /// The two main back colours differ by 5 in each channel (163/166/186 and 168/171/191), and
        /// each passive back colour below is 20 lower per channel (143/146/166 and 148/151/171).
        /// </summary>
        [DefaultValue("RGB(255;163;166;186)")]
        Color backColor = Color.FromArgb(163, 166, 186);

        [DefaultValue("RGB(255;168;171;191)")]
        Color backColor2 = Color.FromArgb(168, 171, 191);

        [DefaultValue("RGB(255;40;40;40)")]
        Color passiveTextColor = Color.FromArgb(40, 40, 40);

        [DefaultValue("RGB(255;143;146;166)")]
        Color passiveBackColor = Color.FromArgb(143, 146, 166);

        [DefaultValue("RGB(255;148;151;171)")]
        Color passiveBackColor2 = Color.FromArgb(148, 151, 171);

        [DefaultValue("RGB(255;255;255;0)")]
        Color selectedItemTextColor = Color.Yellow;

        [DefaultValue("RGB(0;0;0;0)")]
        Color selectedItemBackColor = Color.Transparent;

        [DefaultValue("RGB(255;255;200;0)")]
        Color draggedItemTextColor = Color.FromArgb(255, 200, 0);

        [DefaultValue("RGB(0;0;0;0)")]
        Color draggedItemBackColor = Color.Transparent;

        [DefaultValue("RGB(255;0;0;0)")]
        Color dragTargetItemTextColor = Color.Black;

        /// <summary>
        /// Alpha 128 of 255 makes the default drag target fill about half opaque over whatever is
        /// under it.
        /// </summary>
        [DefaultValue("RGB(128;255;255;0)")]
        Color dragTargetItemBackColor = Color.FromArgb(128, 255, 255, 0);

        [DefaultValue("RGB(255;255;255;0)")]
        Color dragTargetItemBorderColor = Color.Yellow;

        /// <summary>
        /// DashStyle defaults are written as upper-case names, "SOLID" here and "DOT" for the
        /// passive item border.
        /// </summary>
        [DefaultValue("SOLID")]
        DashStyle dragTargetItemBorderStyle = DashStyle.Solid;


        /// <summary>
        /// By default the active item's text uses the same 163/166/186 value as backColor.
        /// </summary>
        [DefaultValue("RGB(255;163;166;186)")]
        Color activeItemTextColor = Color.FromArgb(163, 166, 186);

        [DefaultValue("RGB(120;0;0;0)")]
        Color activeItemBackColor = Color.FromArgb(120, Color.Black);

        [DefaultValue("RGB(255;0;0;0)")]
        Color activeItemBorderColor = Color.Black;

        [DefaultValue("SOLID")]
        DashStyle activeItemBorderStyle = DashStyle.Solid;


        [DefaultValue("RGB(255;40;40;40)")]
        Color passiveItemTextColor = Color.FromArgb(40, 40, 40);

        /// <summary>
        /// Alpha 50 of 255 leaves the passive item fill about one fifth opaque.
        /// </summary>
        [DefaultValue("RGB(50;50;50;50)")]
        Color passiveItemBackColor = Color.FromArgb(50, 50, 50, 50);

        [DefaultValue("RGB(255;50;50;50)")]
        Color passiveItemBorderColor = Color.FromArgb(50, 50, 50);

        [DefaultValue("DOT")]
        DashStyle passiveItemBorderStyle = DashStyle.Dot;


        [DefaultValue("RGB(255;0;0;0)")]
        Color dragHelperBorderColor = Color.Black;
        
        [DefaultValue("RGB(255;0;0;0)")]
        Color dragHelperShadow = Color.Black;

        [DefaultValue("RGB(255;192;192;192)")]
        Color dragHelperBaseColor = Color.FromArgb(192, 192, 192);

        /// <summary>
        /// Null by default; by its Serialize attribute the path is written only when it is not
        /// null.
        /// </summary>
        [SerializableAttribute(SerializableAttribute.Serialize.WhenNotNull)]        
        [SpecialPath("user_backgrounds")]
        [SpecialPath("backgrounds")]
        string backgroundImagePath = null;

        [DefaultValue(BackgroundImageLayoutStyle.ControlFixed)]
        BackgroundImageLayoutStyle backgroundImageLayout =
            BackgroundImageLayoutStyle.ControlFixed;

        /// <summary>
        /// Default reference point is Point.Empty, that is (0,0), matching the "Point(0;0)" default
        /// text.
        /// </summary>
        [DefaultValue("Point(0;0)")]
        Point backgroundImageRefPoint = Point.Empty;

        /// <summary>
        /// Image built at run time from backgroundImagePath and never serialized; this section
        /// disposes it in KillBGImage.
        /// </summary>
        [SerializableAttribute(SerializableAttribute.Serialize.Never)]
        Image backgroundImage = null;

        /// <summary>
        /// GDI bitmap handle created from backgroundImage by BackgroundHImage; IntPtr.Zero means
        /// none has been made yet, and KillBGImage deletes it with WinAPI.DeleteObject.
        /// </summary>
        [SerializableAttribute(SerializableAttribute.Serialize.Never)]
        IntPtr backGroundCache = IntPtr.Zero;
        

        /// <summary>
        /// The item font is kept as name, size and style; ItemFont builds a Font from these three,
        /// and the active item font reuses the name and size with activeItemFontStyle.
        /// </summary>
        [DefaultValue("Microsoft Sans Serif")]
        string itemFontName = "Microsoft Sans Serif";

        [DefaultValue(8.0f)]
        float itemFontSize = 8.0f;

        [DefaultValue("REGULAR")]
        FontStyle itemFontStyle = FontStyle.Regular;

        [DefaultValue("REGULAR")]
        FontStyle activeItemFontStyle = FontStyle.Regular;


        [DefaultValue("Microsoft Sans Serif")]
        string headerFontName = "Microsoft Sans Serif";

        [DefaultValue(8.0f)]
        float headerFontSize = 8.0f;

        [DefaultValue("REGULAR")]
        FontStyle headerFontStyle = FontStyle.Regular;

        [DefaultValue("RGB(255;240;240;240)")]
        Color headerbackColor = Color.FromArgb(240, 240, 240);

        [DefaultValue("RGB(255;0;0;0)")]
        Color columnTextColor = Color.Black;

        [DefaultValue("RGB(255;240;240;240)")]
        Color columnBackColor = Color.FromArgb(240, 240, 240);

        [DefaultValue("RGB(255;240;240;240)")]
        Color columnBorderColor = Color.FromArgb(240, 240, 240);

        [DefaultValue("Raised3D")]
        ColumnHeaderBorderStyle columnBorderStyle = ColumnHeaderBorderStyle.Raised3D;

        [DefaultValue("All")]
        BorderSides columnBorderSides = BorderSides.All;

        #endregion serialized configuration

        #region public properties

        /// <summary>
        /// Setters in this region assign and call SetDirty only when the new value differs, so
        /// assigning the current value again leaves the section's dirty state untouched.
        /// </summary>
        public Color TextColor {
            get {
                return textColor;
            }
            set {
                if (textColor != value) {
                    textColor = value;
                    SetDirty();
                }
            }
        }

        public Color BackColor {
            get {
                return backColor;
            }
            set {
                if (backColor != value) {
                    backColor = value;
                    SetDirty();
                }
            }
        }

        public Color BackColor2 {
            get {
                return backColor2;
            }
            set {
                if (backColor2 != value) {
                    backColor2 = value;
                    SetDirty();
                }
            }
        }

        public Color PassiveTextColor {
            get {
                return passiveTextColor;
            }
            set {
                if (passiveTextColor != value) {
                    passiveTextColor = value;
                    SetDirty();
                }
            }
        }

        public Color PassiveBackColor {
            get {
                return passiveBackColor;
            }
            set {
                if (passiveBackColor != value) {
                    passiveBackColor = value;
                    SetDirty();
                }
            }
        }

        public Color PassiveBackColor2 {
            get {
                return passiveBackColor2;
            }
            set {
                if (passiveBackColor2 != value) {
                    passiveBackColor2 = value;
                    SetDirty();
                }
            }
        }


        public Color SelectedItemTextColor {
            get {
                return selectedItemTextColor;
            }
            set {
                if (selectedItemTextColor != value) {
                    selectedItemTextColor = value;
                    SetDirty();
                }
            }
        }

        public Color SelectedItemBackColor {
            get {
                return selectedItemBackColor;
            }
            set {
                if (selectedItemBackColor != value) {
                    selectedItemBackColor = value;
                    SetDirty();
                }
            }
        }


        public Color DraggedItemTextColor {
            get {
                return draggedItemTextColor;
            }
            set {
                if (draggedItemTextColor != value) {
                    draggedItemTextColor = value;
                    SetDirty();
                }
            }
        }

        public Color DraggedItemBackColor {
            get {
                return draggedItemBackColor;
            }
            set {
                if (draggedItemBackColor != value) {
                    draggedItemBackColor = value;
                    SetDirty();
                }
            }
        }

        public Color DragTargetItemTextColor {
            get {
                return dragTargetItemTextColor;
            }
            set {
                if (dragTargetItemTextColor != value) {
                    dragTargetItemTextColor = value;
                    SetDirty();
                }
            }
        }

        public Color DragTargetItemBackColor {
            get {
                return dragTargetItemBackColor;
            }
            set {
                if (dragTargetItemBackColor != value) {
                    dragTargetItemBackColor = value;
                    SetDirty();
                }
            }
        }

        public Color DragTargetItemBorderColor {
            get {
                return dragTargetItemBorderColor;
            }
            set {
                if (dragTargetItemBorderColor != value) {
                    dragTargetItemBorderColor = value;
                    SetDirty();
                }
            }
        }

        public DashStyle DragTargetItemBorderStyle {
            get {
                return dragTargetItemBorderStyle;
            }
            set {
                if (dragTargetItemBorderStyle != value) {
                    dragTargetItemBorderStyle = value;
                    SetDirty();
                }
            }
        }


        public Color ActiveItemTextColor {
            get {
                return activeItemTextColor;
            }
            set {
                if (activeItemTextColor != value) {
                    activeItemTextColor = value;
                    SetDirty();
                }
            }
        }

        public Color ActiveItemBackColor {
            get {
                return activeItemBackColor;
            }
            set {
                if (activeItemBackColor != value) {
                    activeItemBackColor = value;
                    SetDirty();
                }
            }
        }

        public Color ActiveItemBorderColor {
            get {
                return activeItemBorderColor;
            }
            set {
                if (activeItemBorderColor != value) {
                    activeItemBorderColor = value;
                    SetDirty();
                }
            }
        }

        public DashStyle ActiveItemBorderStyle {
            get {
                return activeItemBorderStyle;
            }
            set {
                if (activeItemBorderStyle != value) {
                    activeItemBorderStyle = value;
                    SetDirty();
                }
            }
        }


        public Color PassiveItemTextColor {
            get {
                return passiveItemTextColor;
            }
            set {
                if (passiveItemTextColor != value) {
                    passiveItemTextColor = value;
                    SetDirty();
                }
            }
        }

        public Color PassiveItemBackColor {
            get {
                return passiveItemBackColor;
            }
            set {
                if (passiveItemBackColor != value) {
                    passiveItemBackColor = value;
                    SetDirty();
                }
            }
        }

        public Color PassiveItemBorderColor {
            get {
                return passiveItemBorderColor;
            }
            set {
                if (passiveItemBorderColor != value) {
                    passiveItemBorderColor = value;
                    SetDirty();
                }
            }
        }

        public DashStyle PassiveItemBorderStyle {
            get {
                return passiveItemBorderStyle;
            }
            set {
                if (passiveItemBorderStyle != value) {
                    passiveItemBorderStyle = value;
                    SetDirty();
                }
            }
        }


        public Color DragHelperBorderColor {
            get {
                return dragHelperBorderColor;
            }
            set {
                if (dragHelperBorderColor != value) {
                    dragHelperBorderColor = value;
                    SetDirty();
                }
            }
        }
        public Color DragHelperShadow {
            get {
                return dragHelperShadow;
            }
            set {
                if (dragHelperShadow != value) {
                    dragHelperShadow = value;
                    SetDirty();
                }
            }
        }
        public Color DragHelperBaseColor {
            get {
                return dragHelperBaseColor;
            }
            set {
                if (dragHelperBaseColor != value) {
                    dragHelperBaseColor = value;
                    SetDirty();
                }
            }
        }


        /// <summary>
        /// A different path drops the loaded image and its handle through KillBGImage, so the next
        /// read of BackgroundImage loads from the new path; assigning the same path keeps both
        /// caches.
        /// </summary>
        public string BackgroundImagePath {
            get {
                return backgroundImagePath;
            }
            set {
                if (backgroundImagePath != value) {
                    backgroundImagePath = value;
                    KillBGImage();
                    SetDirty();
                }
            }
        }

        public BackgroundImageLayoutStyle BackgroundImageLayout {
            get {
                return backgroundImageLayout;
            }
            set {
                if (backgroundImageLayout != value) {
                    backgroundImageLayout = value;
                    SetDirty();
                }
            }
        }

        public Point BackgroundImageRefPoint {
            get {
                return backgroundImageRefPoint;
            }
            set {
                if (backgroundImageRefPoint != value) {
                    backgroundImageRefPoint = value;
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Loads on first read. While the result stays null, because the path is null or empty or
        /// loading gave nothing, every read calls RefreshBackgroundImage again.
        /// </summary>
        public Image BackgroundImage {
            get {
                if (backgroundImage == null)
                    RefreshBackgroundImage();
                return backgroundImage;
            }
        }

        /// <summary>
        /// Converts the background image to a GDI bitmap handle once and caches it. If there is no
        /// image or it is not a Bitmap, IntPtr.Zero is returned and the conversion is tried again
        /// on the next read. The handle stays with this section and is deleted in KillBGImage.
        /// </summary>
        public IntPtr BackgroundHImage {
            get {
                if (backGroundCache == IntPtr.Zero) {
                    Bitmap b = BackgroundImage as Bitmap;
                    if (b != null)
                        backGroundCache = b.GetHbitmap();
                }
                return backGroundCache;
            }
        }

        /// <summary>
        /// Releases both run-time caches together so a handle never outlives the image it was made
        /// from; each field is checked and reset, so repeated calls do nothing more.
        /// </summary>
        private void KillBGImage() {
            if (backgroundImage != null) {
                backgroundImage.Dispose();
                backgroundImage = null;
            }
            if (backGroundCache != IntPtr.Zero) {
                WinAPI.DeleteObject(backGroundCache);
                backGroundCache = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Clears the old image and handle first, so an empty path leaves both null instead of
        /// keeping the previous picture.
        /// </summary>
        private void RefreshBackgroundImage() {
            KillBGImage();
            if (!string.IsNullOrEmpty(backgroundImagePath))
                backgroundImage = Helper.LoadImage(backgroundImagePath);
        }

        /// <summary>
        /// These caches are static, so one Font of each kind is shared by every instance of this
        /// class, while the name, size and style fields belong to each instance.
        /// </summary>
        [SerializableAttribute(SerializableAttribute.Serialize.Never)]
        static Font itemFontCache = null;
        [SerializableAttribute(SerializableAttribute.Serialize.Never)]
        static Font activeItemFontCache = null;
        [SerializableAttribute(SerializableAttribute.Serialize.Never)]
        static Font headerFontCache = null;


        /// <summary>
        /// Read-only; item font name, size and style change only through the ItemFont setter or
        /// LoadTheme.
        /// </summary>
        public string ItemFontName {
            get {
                return itemFontName;
            }
        }

        public float ItemFontSize {
            get {
                return itemFontSize;
            }
        }

        public FontStyle ItemFontStyle {
            get {
                return itemFontStyle;
            }
        }

        public FontStyle ActiveItemFontStyle {
            get {
                return activeItemFontStyle;
            }
        }

        /// <summary>
        /// Built on first read from the stored fields; with the defaults this is Microsoft Sans
        /// Serif, 8 points, Regular.
        /// </summary>
        public Font ItemFont {
            get {
                if (itemFontCache == null)
                    itemFontCache = new Font(itemFontName, itemFontSize, itemFontStyle);
                return itemFontCache;
            }
            // Null and the object already cached are ignored. The new font becomes the cache and
            // its family name, size and style are copied into the fields before SetDirty. The
            // previous font is handed to Helper.KillFont only after the swap, and the active item
            // cache is released too because it was built from the old name and size.
            set {
                if (value != null && !object.ReferenceEquals(itemFontCache, value)) {
                    Font k = itemFontCache;
                    itemFontCache = value;
                    itemFontName = itemFontCache.FontFamily.Name;
                    itemFontSize = itemFontCache.Size;
                    itemFontStyle = itemFontCache.Style;
                    SetDirty();
                    Helper.KillFont(ref k);
                    Helper.KillFont(ref activeItemFontCache);
                }
            }
        }

        /// <summary>
        /// When both styles are equal, the item font object itself is returned and no second Font
        /// is made. For example, with item style Regular and active style Bold, a separate 8 point
        /// Bold font is built and cached here.
        /// </summary>
        public Font ActiveItemFont {
            get {
                if (activeItemFontStyle == itemFontStyle)
                    return ItemFont;

                if (activeItemFontCache == null)
                    activeItemFontCache = new Font(itemFontName, itemFontSize, activeItemFontStyle);
                return activeItemFontCache;
            }
            // Only the Style of the given font is taken; its name and size are ignored, so the
            // active font always follows the item font's name and size. A null value changes
            // nothing.
            set {
                if (value == null)
                    return;
                // A changed style releases the old active cache so the getter rebuilds it with the
                // new style.
                if (activeItemFontStyle != value.Style) {
                    activeItemFontStyle = value.Style;
                    if (activeItemFontCache != null)
                        Helper.KillFont(ref activeItemFontCache);
                    SetDirty();
                }
            }
        }

        public string HeaderFontName {
            get {
                return headerFontName;
            }
        }

        public float HeaderFontSize {
            get {
                return headerFontSize;
            }
        }

        public FontStyle HeaderFontStyle {
            get {
                return headerFontStyle;
            }
        }

        /// <summary>
        /// Built lazily from the header name, size and style, like ItemFont; no other cache depends
        /// on it.
        /// </summary>
        public Font HeaderFont {
            get {
                if (headerFontCache == null)
                    headerFontCache = new Font(headerFontName, headerFontSize, headerFontStyle);
                return headerFontCache;
            }
            set {
                // Same steps as the ItemFont setter: ignore null or the cached object, copy family
                // name, size and style into the fields, mark dirty, then release the previous
                // font.
                if (value != null && !object.ReferenceEquals(headerFontCache, value)) {
                    Font k = headerFontCache;
                    headerFontCache = value;
                    headerFontName = headerFontCache.FontFamily.Name;
                    headerFontSize = headerFontCache.Size;
                    headerFontStyle = headerFontCache.Style;
                    SetDirty();
                    Helper.KillFont(ref k);
                }
            }
        }

        /// <summary>
        /// Backed by the field headerbackColor.
        /// </summary>
        public Color HeaderBackColor {
            get {
                return headerbackColor;
            }
            set {
                if (headerbackColor != value) {
                    headerbackColor = value;
                    SetDirty();
                }
            }
        }

        public Color ColumnTextColor {
            get {
                return columnTextColor;
            }
            set {
                if (columnTextColor != value) {
                    columnTextColor = value;
                    SetDirty();
                }
            }
        }

        public Color ColumnBackColor {
            get {
                return columnBackColor;
            }
            set {
                if (columnBackColor != value) {
                    columnBackColor = value;
                    SetDirty();
                }
            }
        }

        public Color ColumnBorderColor {
            get {
                return columnBorderColor;
            }
            set {
                if (columnBorderColor != value) {
                    columnBorderColor = value;
                    SetDirty();
                }
            }
        }

        /// <summary>
        /// Border style and the sides in ColumnBorderSides are stored separately; each setter marks
        /// the section dirty only on change.
        /// </summary>
        public ColumnHeaderBorderStyle ColumnBorderStyle {
            get {
                return columnBorderStyle;
            }
            set {
                if (columnBorderStyle != value) {
                    columnBorderStyle = value;
                    SetDirty();
                }
            }
        }

        public BorderSides ColumnBorderSides {
            get {
                return columnBorderSides;
            }
            set {
                if (columnBorderSides != value) {
                    columnBorderSides = value;
                    SetDirty();
                }
            }
        }

        #endregion public properties

        #region ConfigSectionBase implementation

        /// <summary>
        /// Returning true allows themes to be applied to this section through LoadTheme.
        /// </summary>
        protected override bool CanLoadThemeSectionCore() {
            return true;
        }
        /// <summary>
        /// A theme section of any other type is ignored without change. Values are copied straight
        /// into the fields rather than through the properties, so SetDirty runs once at the end
        /// instead of once per changed value.
        /// </summary>
        public override void LoadTheme(ConfigSectionBase themeSection) {
            FileListViewAppearance s = themeSection as FileListViewAppearance;
            if (s == null)
                return;

            textColor = s.textColor;
            backColor = s.backColor;
            backColor2 = s.backColor2;
            passiveTextColor = s.passiveTextColor;
            passiveBackColor = s.passiveBackColor;
            passiveBackColor2 = s.passiveBackColor2;
            selectedItemTextColor = s.selectedItemTextColor;
            selectedItemBackColor = s.selectedItemBackColor;
            draggedItemTextColor = s.draggedItemTextColor;
            draggedItemBackColor = s.draggedItemBackColor;
            dragTargetItemTextColor = s.dragTargetItemTextColor;
            dragTargetItemBackColor = s.dragTargetItemBackColor;
            dragTargetItemBorderColor = s.dragTargetItemBorderColor;
            dragTargetItemBorderStyle = s.dragTargetItemBorderStyle;
            activeItemTextColor = s.activeItemTextColor;
            activeItemBackColor = s.activeItemBackColor;
            activeItemBorderColor = s.activeItemBorderColor;
            activeItemBorderStyle = s.activeItemBorderStyle;
            passiveItemTextColor = s.passiveItemTextColor;
            passiveItemBackColor = s.passiveItemBackColor;
            passiveItemBorderColor = s.passiveItemBorderColor;
            passiveItemBorderStyle = s.passiveItemBorderStyle;
            backgroundImagePath = s.backgroundImagePath;
            backgroundImageLayout = s.backgroundImageLayout;
            // Called after the new path is in place, so the next BackgroundImage read loads the
            // theme's image rather than keeping the old one.
            KillBGImage();
            itemFontName = s.itemFontName;
            itemFontSize = s.itemFontSize;
            itemFontStyle = s.itemFontStyle;
            activeItemFontStyle = s.activeItemFontStyle;
            // The item and active font caches are released because their name, size or style may
            // have changed; as the caches are static, other instances also rebuild on their next
            // read.
            Helper.KillFont(ref itemFontCache);
            Helper.KillFont(ref activeItemFontCache);
            headerFontName = s.headerFontName;
            headerFontSize = s.headerFontSize;
            headerFontStyle = s.headerFontStyle;
            // The header cache is released for the same reason once the header name, size and
            // style are copied.
            Helper.KillFont(ref headerFontCache); 
            headerbackColor = s.headerbackColor;
            columnBackColor = s.columnBackColor;
            columnTextColor = s.columnTextColor;
            columnBorderColor = s.columnBorderColor;
            columnBorderStyle = s.columnBorderStyle;
            columnBorderSides = s.columnBorderSides;
            dragHelperBaseColor = s.dragHelperBaseColor;
            dragHelperBorderColor = s.dragHelperBorderColor;
            dragHelperShadow = s.dragHelperShadow;

            // Marks the section changed even when the theme held the same values as before.
            SetDirty();
        }

        #endregion ConfigSectionBase implementation

        #region static methods

        /// <summary>
        /// Fetches the configuration service and looks up the section with GeneralAppearanceID. If
        /// none exists, a new one with that id is created and added to MainSettings, so it is
        /// registered for later lookups; otherwise the found section is returned as is.
        /// </summary>
        public static FileListViewAppearance Get() {
            IConfigService cfg = Services.Get<IConfigService>();
            FileListViewAppearance ret = cfg.FindSection<FileListViewAppearance>(GeneralAppearanceID);
            if (ret == null) {
                ret = new FileListViewAppearance(GeneralAppearanceID);
                cfg.MainSettings.AddConfigSection(ret);
            }
            return ret;
        }

        #endregion static methods

    }
}
