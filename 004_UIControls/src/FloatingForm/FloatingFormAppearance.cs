/*
 * Holds the persisted colours, the caption shadow flag and the caption font for a floating form,
 * grouped as main, minimized, alternative, caption, footer, answer-button and progress-bar
 * settings. Several groups have an inactive variant, and background colours come in pairs numbered
 * 1 and 2. Each setter stores a value only when it differs from the current one and then calls
 * SetDirty, so writing the current value does not mark the section dirty. LoadTheme copies every
 * colour and the shadow flag from another section of this type in one batch. Get returns the
 * section registered under OwnTypeID, creating and registering it when absent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Engine;
using Engine.Configuration;


namespace UIControls.FloatingForm
{
    /// <summary>
    /// The attribute registers the class under the same OwnTypeID string that the constructor
    /// assigns to ID and that Get passes to FindSection; the three stay in step because they share
    /// this one constant.
    /// </summary>
    [ConfigurationSection(OwnTypeID, "v0.50")]
    public class FloatingFormAppearance : ConfigSectionBase
    {
        /// <summary>
        /// Get looks sections up by this key, so a new value no longer finds a section that was
        /// registered under the old key.
        /// </summary>
        internal const string OwnTypeID = "FloatingFormAppearance";


        /// <summary>
        /// Setting ID here means every instance carries the section key before it is added
        /// anywhere, including the unregistered ones Get returns when no config service exists.
        /// </summary>
        public FloatingFormAppearance()
        {
            this.ID = OwnTypeID;
        }


        /// <summary>
        /// Each DefaultValue string lists alpha first, then red, green and blue, separated by
        /// semicolons, and matches the field initializer. Here Color.Black is alpha 255 with 0, 0,
        /// 0, written "RGB(255;0;0;0)". Change both together when changing a default.
        /// </summary>
        [DefaultValue("RGB(255;0;0;0)")]
        private Color mainTextColor = Color.Black;
        public Color MainTextColor
        {
            get { return this.mainTextColor; }
            set
            {
                // System.Drawing.Color equality also compares the named-colour state. Assigning
                // Color.FromArgb(0, 0, 0) over the default Color.Black therefore counts as a
                // change and marks the section dirty, even though the pixels are identical.
                if (this.mainTextColor != value)
                {
                    // The field is updated before SetDirty, so anything run by SetDirty already
                    // sees the new value.
                    this.mainTextColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The inactive text colour defaults to the same black as the active one, so the two look
        /// alike until a theme or a setter changes one of them.
        /// </summary>
        [DefaultValue("RGB(255;0;0;0)")]
        private Color inactiveMainTextColor = Color.Black;
        public Color InactiveMainTextColor
        {
            get { return this.inactiveMainTextColor; }
            set
            {
                if (this.inactiveMainTextColor != value)
                {
                    this.inactiveMainTextColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The active main background pair defaults to grey 178 for the first colour and a lighter
        /// 216 for the second. FromArgb with three arguments supplies the alpha of 255 that the
        /// DefaultValue string shows.
        /// </summary>
        [DefaultValue("RGB(255;178;178;178)")]
        private Color mainBackColor1 = Color.FromArgb(178, 178, 178);
        public Color MainBackColor1
        {
            get { return this.mainBackColor1; }
            set
            {
                if (this.mainBackColor1 != value)
                {
                    this.mainBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The inactive first background defaults to 204, lighter than the active 178. Both second
        /// backgrounds share 216, so by default the inactive pair differs from the active one only
        /// in its first colour.
        /// </summary>
        [DefaultValue("RGB(255;204;204;204)")]
        private Color inactiveMainBackColor1 = Color.FromArgb(204, 204, 204);
        public Color InactiveMainBackColor1
        {
            get { return this.inactiveMainBackColor1; }
            set
            {
                // Same change check as the other setters: repeating the current value leaves the
                // section clean.
                if (this.inactiveMainBackColor1 != value)
                {
                    this.inactiveMainBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;216;216;216)")]
        private Color mainBackColor2 = Color.FromArgb(216, 216, 216);
        public Color MainBackColor2
        {
            get { return this.mainBackColor2; }
            set
            {
                if (this.mainBackColor2 != value)
                {
                    this.mainBackColor2 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;216;216;216)")]
        private Color inactiveMainBackColor2 = Color.FromArgb(216, 216, 216);
        public Color InactiveMainBackColor2
        {
            get { return this.inactiveMainBackColor2; }
            set
            {
                if (this.inactiveMainBackColor2 != value)
                {
                    this.inactiveMainBackColor2 = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// Minimized text defaults to white for both the active and the inactive state, so by
        /// default the two minimized variants differ only in their backgrounds.
        /// </summary>
        [DefaultValue("RGB(255;255;255;255)")]
        private Color minimizedTextColor = Color.White;
        public Color MinimizedTextColor
        {
            get { return this.minimizedTextColor; }
            set
            {
                if (this.minimizedTextColor != value)
                {
                    this.minimizedTextColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;255;255;255)")]
        private Color minimizedInactiveTextColor = Color.White;
        public Color MinimizedInactiveTextColor
        {
            get { return this.minimizedInactiveTextColor; }
            set
            {
                if (this.minimizedInactiveTextColor != value)
                {
                    this.minimizedInactiveTextColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The active minimized first background, 100, is darker than the inactive one, 163.
        /// </summary>
        [DefaultValue("RGB(255;100;100;100)")]
        private Color minimizedBackColor1 = Color.FromArgb(100, 100, 100);
        public Color MinimizedBackColor1
        {
            get { return this.minimizedBackColor1; }
            set
            {
                if (this.minimizedBackColor1 != value)
                {
                    this.minimizedBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;163;163;163)")]
        private Color minimizedInactiveBackColor1 = Color.FromArgb(163, 163, 163);
        public Color MinimizedInactiveBackColor1
        {
            get { return this.minimizedInactiveBackColor1; }
            set
            {
                if (this.minimizedInactiveBackColor1 != value)
                {
                    this.minimizedInactiveBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// MinimizedBackColor2 and MinimizedInactiveBackColor1 both default to 163, 163, 163 but
        /// are separate fields, so setting one leaves the other unchanged.
        /// </summary>
        [DefaultValue("RGB(255;163;163;163)")]
        private Color minimizedBackColor2 = Color.FromArgb(163, 163, 163);
        public Color MinimizedBackColor2
        {
            get { return this.minimizedBackColor2; }
            set
            {
                if (this.minimizedBackColor2 != value)
                {
                    this.minimizedBackColor2 = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The inactive minimized second background, 204, is lighter than the active second
        /// background, 163, following the same lighter-when-inactive pattern as the first pair.
        /// </summary>
        [DefaultValue("RGB(255;204;204;204)")]
        private Color minimizedInactiveBackColor2 = Color.FromArgb(204, 204, 204);
        public Color MinimizedInactiveBackColor2
        {
            get { return this.minimizedInactiveBackColor2; }
            set
            {
                if (this.minimizedInactiveBackColor2 != value)
                {
                    this.minimizedInactiveBackColor2 = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The alternative set uses black text and backgrounds of 255, 250, 205 and 243, 243, 214
        /// for both the active and the inactive state, so by default the alternative look does not
        /// change with activation.
        /// </summary>
        [DefaultValue("RGB(255;0;0;0)")]
        private Color alternativeMainTextColor = Color.Black;
        public Color AlternativeMainTextColor
        {
            get { return this.alternativeMainTextColor; }
            set
            {
                if (this.alternativeMainTextColor != value)
                {
                    this.alternativeMainTextColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;0;0;0)")]
        private Color alternativeInactiveMainTextColor = Color.Black;
        public Color AlternativeInactiveMainTextColor
        {
            get { return this.alternativeInactiveMainTextColor; }
            set
            {
                if (this.alternativeInactiveMainTextColor != value)
                {
                    this.alternativeInactiveMainTextColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;255;250;205)")]
        private Color alternativeMainBackColor1 = Color.FromArgb(255, 250, 205);
        public Color AlternativeMainBackColor1
        {
            get { return this.alternativeMainBackColor1; }
            set
            {
                if (this.alternativeMainBackColor1 != value)
                {
                    this.alternativeMainBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// This initializer spans two lines but holds the same value as the active alternative
        /// first background, in keeping with its DefaultValue string.
        /// </summary>
        [DefaultValue("RGB(255;255;250;205)")]
        private Color alternativeInactiveMainBackColor1 =
            Color.FromArgb(255, 250, 205);
        public Color AlternativeInactiveMainBackColor1
        {
            get { return this.alternativeInactiveMainBackColor1; }
            set
            {
                if (this.alternativeInactiveMainBackColor1 != value)
                {
                    this.alternativeInactiveMainBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;243;243;214)")]
        private Color alternativeMainBackColor2 = Color.FromArgb(243, 243, 214);
        public Color AlternativeMainBackColor2
        {
            get { return this.alternativeMainBackColor2; }
            set
            {
                if (this.alternativeMainBackColor2 != value)
                {
                    this.alternativeMainBackColor2 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;243;243;214)")]
        private Color alternativeInactiveMainBackColor2 =
            Color.FromArgb(243, 243, 214);
        public Color AlternativeInactiveMainBackColor2
        {
            get { return this.alternativeInactiveMainBackColor2; }
            set
            {
                if (this.alternativeInactiveMainBackColor2 != value)
                {
                    this.alternativeInactiveMainBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// Caption text defaults to white when active and to 242, 242, 242 when inactive; caption
        /// backgrounds go from 128 active to a lighter 192 inactive.
        /// </summary>
        [DefaultValue("RGB(255;255;255;255)")]
        private Color captionTextColor = Color.White;
        public Color CaptionTextColor
        {
            get { return this.captionTextColor; }
            set
            {
                if (this.captionTextColor != value)
                {
                    this.captionTextColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;242;242;242)")]
        private Color inactiveCaptionTextColor = Color.FromArgb(242, 242, 242);
        public Color InactiveCaptionTextColor
        {
            get { return this.inactiveCaptionTextColor; }
            set
            {
                if (this.inactiveCaptionTextColor != value)
                {
                    this.inactiveCaptionTextColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;128;128;128)")]
        private Color captionBackColor = Color.FromArgb(128, 128, 128);
        public Color CaptionBackColor
        {
            get { return this.captionBackColor; }
            set
            {
                if (this.captionBackColor != value)
                {
                    this.captionBackColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;192;192;192)")]
        private Color inactiveCaptionBackColor = Color.FromArgb(192, 192, 192);
        public Color InactiveCaptionBackColor
        {
            get { return this.inactiveCaptionBackColor; }
            set
            {
                if (this.inactiveCaptionBackColor != value)
                {
                    this.inactiveCaptionBackColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// This default is a bool rather than a colour string; a setter that flips it false and
        /// back to true marks the section dirty on both writes.
        /// </summary>
        [DefaultValue(true)]
        private bool captionCastShadow = true;
        public bool CaptionCastShadow
        {
            get { return this.captionCastShadow; }
            set
            {
                if (this.captionCastShadow != value)
                {
                    this.captionCastShadow = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The caption font name, size and style have getters only. The CaptionFont setter is the
        /// only code here that changes them, and it keeps all three in line with the font it
        /// installs.
        /// </summary>
        [DefaultValue("Microsoft Sans Serif")]
        private string captionFontName = "Microsoft Sans Serif";
        public string CaptionFontName
        {
            get { return this.captionFontName; }
        }

        /// <summary>
        /// The size default is a float, 8.0, matching the initializer.
        /// </summary>
        [DefaultValue(8.0f)]
        private float captionFontSize = 8.0f;
        public float CaptionFontSize
        {
            get { return this.captionFontSize; }
        }

        /// <summary>
        /// The text "BOLD" stands beside the FontStyle.Bold initializer.
        /// </summary>
        [DefaultValue("BOLD")]
        private FontStyle captionFontStyle = FontStyle.Bold;
        public FontStyle CaptionFontStyle
        {
            get { return this.captionFontStyle; }
        }

        /// <summary>
        /// The cache is static, so one Font object is shared by every FloatingFormAppearance
        /// instance. It is marked Serialize.Never; the three fields above carry its name, size and
        /// style.
        /// </summary>
        [Engine.Configuration.Serializable(Engine.Configuration.SerializableAttribute.Serialize.Never)]
        private static Font captionFontCache = null;
        public Font CaptionFont
        {
            get
            {
                // The font is built lazily on first read, from the fields of whichever instance is
                // read first. Later reads from any instance return that same object until the
                // setter replaces it.
                if (captionFontCache == null)
                    captionFontCache
                        = new Font(this.captionFontName, this.captionFontSize,
                                   this.captionFontStyle);
                return captionFontCache;
            }
            set
            {
                // A null font is ignored, and so is the object already cached. Re-assigning the
                // same font therefore neither marks the section dirty nor passes that font to
                // KillFont.
                if (value != null && !ReferenceEquals(captionFontCache, value))
                {
                    // The old font is held in a local so the cache can point at the new one before
                    // Helper.KillFont receives the old reference. The ref argument acts on this
                    // local only, never on captionFontCache.
                    var discard = captionFontCache;

                    captionFontCache = value;
                    // Name, size and style are copied from the new font so that the stored fields
                    // describe it. For example, a font of size 10 with Italic style leaves
                    // captionFontSize at 10 and captionFontStyle at Italic.
                    this.captionFontName = captionFontCache.FontFamily.Name;
                    this.captionFontSize = captionFontCache.Size;
                    this.captionFontStyle = captionFontCache.Style;
                    this.SetDirty();
                    Helper.KillFont(ref discard);
                }
            }
        }


        /// <summary>
        /// In the footer, only the background has an inactive variant, 192 against 128 active. The
        /// footer text uses the same white in both states.
        /// </summary>
        [DefaultValue("RGB(255;255;255;255)")]
        private Color footerTextColor = Color.White;
        public Color FooterTextColor
        {
            get { return this.footerTextColor; }
            set
            {
                if (this.footerTextColor != value)
                {
                    this.footerTextColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;128;128;128)")]
        private Color footerBackColor = Color.FromArgb(128, 128, 128);
        public Color FooterBackColor
        {
            get { return this.footerBackColor; }
            set
            {
                if (this.footerBackColor != value)
                {
                    this.footerBackColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;192;192;192)")]
        private Color inactiveFooterBackColor = Color.FromArgb(192, 192, 192);
        public Color InactiveFooterBackColor
        {
            get { return this.inactiveFooterBackColor; }
            set
            {
                if (this.inactiveFooterBackColor != value)
                {
                    this.inactiveFooterBackColor = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// Answer-button colours have no inactive variants. The border is the only colour in this
        /// section whose default alpha is below 255: FromArgb(128, 128, 128, 128) gives alpha 128
        /// on grey 128, so the border colour is half transparent.
        /// </summary>
        [DefaultValue("RGB(128;128;128;128)")]
        private Color answerButtonBorderColor = Color.FromArgb(128, 128, 128, 128);
        public Color AnswerButtonBorderColor
        {
            get { return this.answerButtonBorderColor; }
            set
            {
                if (this.answerButtonBorderColor != value)
                {
                    this.answerButtonBorderColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;0;0;0)")]
        private Color answerButtonTextColor = Color.Black;
        public Color AnswerButtonTextColor
        {
            get { return this.answerButtonTextColor; }
            set
            {
                if (this.answerButtonTextColor != value)
                {
                    this.answerButtonTextColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The plain answer-button background pair runs from white to 240, 240, 240.
        /// </summary>
        [DefaultValue("RGB(255;255;255;255)")]
        private Color answerButtonBackColor1 = Color.White;
        public Color AnswerButtonBackColor1
        {
            get { return this.answerButtonBackColor1; }
            set
            {
                if (this.answerButtonBackColor1 != value)
                {
                    this.answerButtonBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;240;240;240)")]
        private Color answerButtonBackColor2 = Color.FromArgb(240, 240, 240);
        public Color AnswerButtonBackColor2
        {
            get { return this.answerButtonBackColor2; }
            set
            {
                if (this.answerButtonBackColor2 != value)
                {
                    this.answerButtonBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// In the MO pair, each channel of colour 2 is 20 lower than in colour 1: 196 to 176, 216
        /// to 196, and 242 to 222.
        /// </summary>
        [DefaultValue("RGB(255;196;216;242)")]
        private Color answerButtonMOBackColor1 = Color.FromArgb(196, 216, 242);
        public Color AnswerButtonMOBackColor1
        {
            get { return this.answerButtonMOBackColor1; }
            set
            {
                if (this.answerButtonMOBackColor1 != value)
                {
                    this.answerButtonMOBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;176;196;222)")]
        private Color answerButtonMOBackColor2 = Color.FromArgb(176, 196, 222);
        public Color AnswerButtonMOBackColor2
        {
            get { return this.answerButtonMOBackColor2; }
            set
            {
                if (this.answerButtonMOBackColor2 != value)
                {
                    this.answerButtonMOBackColor2 = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// The pressed pair runs the other way from the MO pair: 146, 166, 192 rises by 20 per
        /// channel to 166, 186, 212.
        /// </summary>
        [DefaultValue("RGB(255;146;166;192)")]
        private Color answerButtonPressedBackColor1 = Color.FromArgb(146, 166, 192);
        public Color AnswerButtonPressedBackColor1
        {
            get { return this.answerButtonPressedBackColor1; }
            set
            {
                if (this.answerButtonPressedBackColor1 != value)
                {
                    this.answerButtonPressedBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;166;186;212)")]
        private Color answerButtonPressedBackColor2 = Color.FromArgb(166, 186, 212);
        public Color AnswerButtonPressedBackColor2
        {
            get { return this.answerButtonPressedBackColor2; }
            set
            {
                if (this.answerButtonPressedBackColor2 != value)
                {
                    this.answerButtonPressedBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// The ApplyAll pair steps down by 20 per channel, from 213, 252, 213 to 193, 232, 193.
        /// </summary>
        [DefaultValue("RGB(255;213;252;213)")]
        private Color answerButtonApplyAllBackColor1 =
            Color.FromArgb(213, 252, 213);
        public Color AnswerButtonApplyAllBackColor1
        {
            get { return this.answerButtonApplyAllBackColor1; }
            set
            {
                if (this.answerButtonApplyAllBackColor1 != value)
                {
                    this.answerButtonApplyAllBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;193;232;193)")]
        private Color answerButtonApplyAllBackColor2 =
            Color.FromArgb(193, 232, 193);
        public Color AnswerButtonApplyAllBackColor2
        {
            get { return this.answerButtonApplyAllBackColor2; }
            set
            {
                if (this.answerButtonApplyAllBackColor2 != value)
                {
                    this.answerButtonApplyAllBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// The MOApplyAll pair, 133, 220, 156 to 113, 200, 136, again drops by 20 per channel.
        /// </summary>
        [DefaultValue("RGB(255;133;220;156)")]
        private Color answerButtonMOApplyAllBackColor1 =
            Color.FromArgb(133, 220, 156);
        public Color AnswerButtonMOApplyAllBackColor1
        {
            get { return this.answerButtonMOApplyAllBackColor1; }
            set
            {
                if (this.answerButtonMOApplyAllBackColor1 != value)
                {
                    this.answerButtonMOApplyAllBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;113;200;136)")]
        private Color answerButtonMOApplyAllBackColor2 =
            Color.FromArgb(113, 200, 136);
        public Color AnswerButtonMOApplyAllBackColor2
        {
            get { return this.answerButtonMOApplyAllBackColor2; }
            set
            {
                if (this.answerButtonMOApplyAllBackColor2 != value)
                {
                    this.answerButtonMOApplyAllBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// The MOApplyAllMO second colour, 133, 220, 156, equals the MOApplyAll first colour by
        /// default, yet each is its own field.
        /// </summary>
        [DefaultValue("RGB(255;153;240;176)")]
        private Color answerButtonMOApplyAllMOBackColor1 =
            Color.FromArgb(153, 240, 176);
        public Color AnswerButtonMOApplyAllMOBackColor1
        {
            get { return this.answerButtonMOApplyAllMOBackColor1; }
            set
            {
                if (this.answerButtonMOApplyAllMOBackColor1 != value)
                {
                    this.answerButtonMOApplyAllMOBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;133;220;156)")]
        private Color answerButtonMOApplyAllMOBackColor2 =
            Color.FromArgb(133, 220, 156);
        public Color AnswerButtonMOApplyAllMOBackColor2
        {
            get { return this.answerButtonMOApplyAllMOBackColor2; }
            set
            {
                if (this.answerButtonMOApplyAllMOBackColor2 != value)
                {
                    this.answerButtonMOApplyAllMOBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// The MOApplyAllPressed pair holds the two MOApplyAllMO defaults in reverse order: 133,
        /// 220, 156 first, then 153, 240, 176.
        /// </summary>
        [DefaultValue("RGB(255;133;220;156)")]
        private Color answerButtonMOApplyAllPressedBackColor1 =
            Color.FromArgb(133, 220, 156);
        public Color AnswerButtonMOApplyAllPressedBackColor1
        {
            get { return this.answerButtonMOApplyAllPressedBackColor1; }
            set
            {
                if (this.answerButtonMOApplyAllPressedBackColor1 != value)
                {
                    this.answerButtonMOApplyAllPressedBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;153;240;176)")]
        private Color answerButtonMOApplyAllPressedBackColor2 =
            Color.FromArgb(153, 240, 176);
        public Color AnswerButtonMOApplyAllPressedBackColor2
        {
            get { return this.answerButtonMOApplyAllPressedBackColor2; }
            set
            {
                if (this.answerButtonMOApplyAllPressedBackColor2 != value)
                {
                    this.answerButtonMOApplyAllPressedBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// The MOSubItemsMO second colour, 196, 216, 242, defaults to the same value as
        /// AnswerButtonMOBackColor1; changing either one leaves the other as it is.
        /// </summary>
        [DefaultValue("RGB(255;216;236;255)")]
        private Color answerButtonMOSubItemsMOBackColor1 =
            Color.FromArgb(216, 236, 255);
        public Color AnswerButtonMOSubItemsMOBackColor1
        {
            get { return this.answerButtonMOSubItemsMOBackColor1; }
            set
            {
                if (this.answerButtonMOSubItemsMOBackColor1 != value)
                {
                    this.answerButtonMOSubItemsMOBackColor1 = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;196;216;242)")]
        private Color answerButtonMOSubItemsMOBackColor2 =
            Color.FromArgb(196, 216, 242);
        public Color AnswerButtonMOSubItemsMOBackColor2
        {
            get { return this.answerButtonMOSubItemsMOBackColor2; }
            set
            {
                if (this.answerButtonMOSubItemsMOBackColor2 != value)
                {
                    this.answerButtonMOSubItemsMOBackColor2 = value;
                    this.SetDirty();
                }
            }
        }


        /// <summary>
        /// The progress-bar border defaults to grey 100, the background to white and the fore
        /// colour to 65, 105, 225.
        /// </summary>
        [DefaultValue("RGB(255;100;100;100)")]
        private Color progressBarBorderColor = Color.FromArgb(100, 100, 100);
        public Color ProgressBarBorderColor
        {
            get { return this.progressBarBorderColor; }
            set
            {
                if (this.progressBarBorderColor != value)
                {
                    this.progressBarBorderColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;255;255;255)")]
        private Color progressBarBackColor = Color.White;
        public Color ProgressBarBackColor
        {
            get { return this.progressBarBackColor; }
            set
            {
                if (this.progressBarBackColor != value)
                {
                    this.progressBarBackColor = value;
                    this.SetDirty();
                }
            }
        }

        [DefaultValue("RGB(255;65;105;225)")]
        private Color progressBarForeColor = Color.FromArgb(65, 105, 225);
        public Color ProgressBarForeColor
        {
            get { return this.progressBarForeColor; }
            set
            {
                if (this.progressBarForeColor != value)
                {
                    this.progressBarForeColor = value;
                    this.SetDirty();
                }
            }
        }

        /// <summary>
        /// Returns true unconditionally, so this section reports itself able to take theme settings
        /// whatever its current values.
        /// </summary>
        protected override bool CanLoadThemeSectionCore()
        {
            return true;
        }

        /// <summary>
        ///     Loads the settings in "themeSection" into this section
        /// </summary>
        /// <param name="themeSection">The section settings are loaded from</param>
        public override void LoadTheme(
            ConfigSectionBase themeSection)
        {
            // A null section, or one of another type, fails the cast, and the method returns
            // before touching any field or calling SetDirty.
            var themeSect = themeSection as FloatingFormAppearance;

            if (themeSect == null)
                return;

            // Fields are assigned directly rather than through the properties. This skips the
            // per-property comparison and SetDirty calls, and the single SetDirty at the end
            // covers the whole batch.
            this.mainTextColor = themeSect.mainTextColor;
            this.inactiveMainTextColor = themeSect.inactiveMainTextColor;
            this.mainBackColor1 = themeSect.mainBackColor1;
            this.inactiveMainBackColor1 = themeSect.inactiveMainBackColor1;
            this.mainBackColor2 = themeSect.mainBackColor2;
            this.inactiveMainBackColor2 = themeSect.inactiveMainBackColor2;

            this.minimizedTextColor = themeSect.minimizedTextColor;
            this.minimizedInactiveTextColor = themeSect.minimizedInactiveTextColor;
            this.minimizedBackColor1 = themeSect.minimizedBackColor1;
            this.minimizedInactiveBackColor1 = themeSect.minimizedInactiveBackColor1;
            this.minimizedBackColor2 = themeSect.minimizedBackColor2;
            this.minimizedInactiveBackColor2 = themeSect.minimizedInactiveBackColor2;

            this.alternativeMainTextColor = themeSect.alternativeMainTextColor;
            this.alternativeInactiveMainTextColor
                = themeSect.alternativeInactiveMainTextColor;
            this.alternativeMainBackColor1 = themeSect.alternativeMainBackColor1;
            this.alternativeInactiveMainBackColor1
                = themeSect.alternativeInactiveMainBackColor1;
            this.alternativeMainBackColor2 = themeSect.alternativeMainBackColor2;
            this.alternativeInactiveMainBackColor2
                = themeSect.alternativeInactiveMainBackColor2;

            this.captionTextColor = themeSect.captionTextColor;
            this.inactiveCaptionTextColor = themeSect.inactiveCaptionTextColor;
            this.captionBackColor = themeSect.captionBackColor;
            this.inactiveCaptionBackColor = themeSect.inactiveCaptionBackColor;
            // The shadow flag is copied, but the caption font name, size, style and the shared
            // cached font are not, so the caption font keeps its current value after a theme load.
            this.captionCastShadow = themeSect.captionCastShadow;

            this.footerTextColor = themeSect.footerTextColor;
            this.footerBackColor = themeSect.footerBackColor;
            this.inactiveFooterBackColor = themeSect.inactiveFooterBackColor;

            this.answerButtonBorderColor = themeSect.answerButtonBorderColor;
            this.answerButtonTextColor = themeSect.answerButtonTextColor;
            this.answerButtonBackColor1 = themeSect.answerButtonBackColor1;
            this.answerButtonBackColor2 = themeSect.answerButtonBackColor2;
            this.answerButtonMOBackColor1 = themeSect.answerButtonMOBackColor1;
            this.answerButtonMOBackColor2 = themeSect.answerButtonMOBackColor2;
            this.answerButtonPressedBackColor1 = themeSect.answerButtonPressedBackColor1;
            this.answerButtonPressedBackColor2 = themeSect.answerButtonPressedBackColor2;
            this.answerButtonApplyAllBackColor1 = themeSect.answerButtonApplyAllBackColor1;
            this.answerButtonApplyAllBackColor2 = themeSect.answerButtonApplyAllBackColor2;

            // The answer-button colours are copied field by field, so a new answer-button colour
            // needs its own line here, or theme loads will leave it unchanged.
            this.answerButtonMOApplyAllBackColor1 = themeSect.answerButtonMOApplyAllBackColor1;
            this.answerButtonMOApplyAllBackColor2 = themeSect.answerButtonMOApplyAllBackColor2;
            this.answerButtonMOApplyAllMOBackColor1 = themeSect.answerButtonMOApplyAllMOBackColor1;
            this.answerButtonMOApplyAllMOBackColor2 = themeSect.answerButtonMOApplyAllMOBackColor2;
            this.answerButtonMOApplyAllPressedBackColor1
                = themeSect.answerButtonMOApplyAllPressedBackColor1;
            this.answerButtonMOApplyAllPressedBackColor2
                = themeSect.answerButtonMOApplyAllPressedBackColor2;
            this.answerButtonMOSubItemsMOBackColor1
                = themeSect.answerButtonMOSubItemsMOBackColor1;
            this.answerButtonMOSubItemsMOBackColor2
                = themeSect.answerButtonMOSubItemsMOBackColor2;

            // These progress-bar fields are the last group copied; any colour added to this class
            // needs a matching assignment in this method.
            this.progressBarBorderColor = themeSect.progressBarBorderColor;
            this.progressBarBackColor = themeSect.progressBarBackColor;
            this.progressBarForeColor = themeSect.progressBarForeColor;

            //fire config change event if something changed
            this.SetDirty();
        }

        /// <summary>
        /// Returns the shared, registered section when a config service is available, and otherwise
        /// returns a fresh default instance.
        /// </summary>
        public static FloatingFormAppearance Get()
        {
            // With no config service, the method returns a new instance that is registered
            // nowhere, so changes made to it are not seen by a later call.
            var cfgService = Services.Get<IConfigService>();
            if (cfgService == null)
                return new FloatingFormAppearance();

            // The lookup uses OwnTypeID, the same key the constructor writes into ID.
            var result = cfgService.FindSection<FloatingFormAppearance>(OwnTypeID);
            if (result == null)
            {
                result = new FloatingFormAppearance();
                // A missing section is created with its defaults and added to MainSettings before
                // it is returned, so the caller receives the registered instance rather than a
                // detached one.
                cfgService.MainSettings.AddConfigSection(result);
            }

            return result;
        }
    }
}
