/*
 * Gathers stateless helpers used by the UI controls: turning file sizes, attributes and time spans
 * into display text, mixing and tinting colors, loading and reshaping images, mapping keys to
 * characters, escaping strings and marshaling work onto a control's UI thread. Both file size
 * formatters repeatedly divide by 1024, take the unit suffix from CSizePostFixes by the number of
 * divisions and format each step through GetFileSizeFormat. GetColorForSize likewise feeds its
 * size band into GetCloserColor. LoadImage, AnimateErrorTextbox and SetMainButtonCheckedState
 * fetch engine services through Services.Get, so those services must be registered before the
 * calls. The image loading, overlay, resize and recolor helpers return new bitmaps that the caller
 * owns and must dispose.
 */
namespace UIControls
{
    using System;
    using System.Text;
    using System.Windows.Forms;
    using System.IO;
    using System.Text.RegularExpressions;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using Engine;
    using Engine.DataItems;
    using Engine.Operations;
    using Engine.Tasks;
    using Engine.Tasks.Problems;
    using Engine.DomainSystem;

    /// <summary>
    /// This class is full of useful stuffs.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Fixed-width patterns with the year first, so formatted times sort in time order when
        /// compared as text.
        /// </summary>
        public const string CFileTimeFormat = "yyyy.MM.dd HH:mm";
        public const string CFileTimeFormatWithSec = "yyyy.MM.dd HH:mm::ss";
        /// <summary>
        /// Unit suffixes indexed by how many times a size was divided by 1024: index 0 is plain
        /// bytes with no suffix, 1 is K, and so on up to T.
        /// </summary>
        public static string[] CSizePostFixes = new string[] { "", "K", "M", "G", "T" };

        #region File parameter string conversions

        /// <summary>
        /// Gets the specified file size as string.
        /// </summary>
        public static string GetFileSizeString(long size, int maxdigit)
        {
            // Starts from the plain byte count and divides by 1024 only while the value is both
            // above 1024 and above 10 to the power maxdigit, so the result keeps roughly maxdigit
            // digits. Example: size 5000000 with maxdigit 4 exceeds 10000, so it becomes 4882 with
            // pwr 1; 4882 is not above 10000, giving "4 882K". Integer division truncates, so the
            // shown value always rounds down.
            long tempSize = size;
            int pwr = 0;
            string str = tempSize.ToString(
                GetFileSizeFormat(tempSize));

            // figure out the size
            while (tempSize > 1024 && pwr < CSizePostFixes.Length && tempSize > Math.Pow(10, maxdigit))
            {
                tempSize /= 1024;
                pwr++;

                // convert the size
                str = tempSize.ToString(GetFileSizeFormat(tempSize)) +
                    CSizePostFixes[pwr];
            }

            return str;
        }

        /// <summary>
        /// Gets the specified file size as string.
        /// </summary>
        public static string GetFileSizeString(long size, System.Drawing.Graphics g, Font fontToUse, int maxWidth)
        {
            // Same scaling, but the stop test is the rendered pixel width: after each division by
            // 1024 the text is measured again with TextRenderer. The loop ends once the text fits
            // maxWidth, the value is 1024 or below, or the suffix index reaches the end of the
            // table. If the value stops shrinking while still too wide, the returned text is wider
            // than maxWidth.
            long tempSize = size;
            int pwr = 0;
            string str = tempSize.ToString(
                GetFileSizeFormat(tempSize));

            // get the width of the string
            Size strSize = TextRenderer.MeasureText(g, str, fontToUse);

            // figure out the size
            while (strSize.Width > maxWidth && tempSize > 1024 && pwr < CSizePostFixes.Length)
            {
                tempSize /= 1024;
                pwr++;

                // convert the size
                str = tempSize.ToString(GetFileSizeFormat(tempSize)) +
                    CSizePostFixes[pwr];

                // new size
                strSize = TextRenderer.MeasureText(g, str, fontToUse);
            }

            return str;
        }

        /// <summary>
        /// Gets the specialized number formatter for a file size.
        /// </summary>
        public static string GetFileSizeFormat(long size)
        {
            // Builds a custom numeric format with one "### " group prepended per thousand, so
            // digits are grouped by literal spaces whatever the culture's group separator is.
            // Example: 1234567 passes 1000 and 1000000 but not 1000000000, giving "### ### ##0",
            // which prints 1 234 567. Values under 1000 keep "##0", so zero still prints as 0.
            string result = "##0";
            long pwr = 1000;

            while (size >= pwr)
            {
                result = "### " + result;
                pwr *= 1000;
            }

            return result;
        }

        /// <summary>
        /// Gets the attribute string.
        /// </summary>
        public static string GetFileAttributeString(FileAttributes attributes)
        {
            // Builds a fixed six-character string, one position per flag in the order archive,
            // read-only, hidden, system, compressed, encrypted, with the letter when the flag is
            // set and '-' otherwise. Example: a hidden read-only file without other flags gives
            // "-rh---".
            string str = string.Empty;
            str += (attributes & FileAttributes.Archive) == FileAttributes.Archive ? 'a' : '-';
            str += (attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly ? 'r' : '-';
            str += (attributes & FileAttributes.Hidden) == FileAttributes.Hidden ? 'h' : '-';
            str += (attributes & FileAttributes.System) == FileAttributes.System ? 's' : '-';
            str += (attributes & FileAttributes.Compressed) == FileAttributes.Compressed ? 'c' : '-';
            str += (attributes & FileAttributes.Encrypted) == FileAttributes.Encrypted ? 'e' : '-';
            return str;
        }

        /// <summary>
        /// Gets formatted timespan string.
        /// </summary>
        public static string GetFormattedTimeSpan(TimeSpan ts)
        {
            // MaxValue and MinValue act as markers for an unknown and a zero time. A span of a day
            // or more drops minutes and seconds, so 1 day 3 hours 20 minutes gives "1d 3h", while
            // 3 hours 5 minutes 9 seconds gives "03:05:09".
            if (ts == TimeSpan.MaxValue)
                return "??:??:??";
            else if (ts == TimeSpan.MinValue)
                return "00:00:00";
            else if (ts.Days > 0)
                return string.Format("{0}d {1}h", ts.Days, ts.Hours);
            else
                return string.Format("{0:00}:{1:00}:{2:00}", ts.Hours, ts.Minutes, ts.Seconds);
        }

        /// <summary>
        /// Gets the colors for a length.
        /// </summary>
        public static Color GetColorForSize(long size, Color sizeColorSmall, Color sizeColorLarge)
        {
            // Picks a band from 0 to 4 by how many powers of 1024 the size exceeds, then blends
            // the two colors by band/4. Example: 5000000 bytes is above 1024 and above 1048576 but
            // not above 1073741824, so band 2 and ratio 0.5, halfway between the small and large
            // colors. Sizes up to 1024 give the small color itself.
            long maxSize = 1024;
            int colorBand = 0;
            while (size > maxSize && colorBand < 4)
            {
                colorBand++;

                maxSize *= 1024;
            }

            // Band divided by 4.0 is at most 1.0; the value passes through
            // Engine.Helper.LimitValue before reaching GetCloserColor, which throws outside 0 to
            // 1.
            double colorRatio = Engine.Helper.LimitValue(1.0, colorBand / 4.0, 0.0);

            return Helper.GetCloserColor(sizeColorSmall, sizeColorLarge, colorRatio);
        }
        #endregion

        #region Font operations

        /// <summary>
        /// Gets a font with a specified height.
        /// </summary>
        /// <param name="fontfamily">Font family for measuring.</param>
        /// <param name="realHeight">The measured height.</param>
        /// <returns>The size the font is closest to the one specified.</returns>
        public static Font GetSizedFont(FontFamily fontfamily, int realHeight)
        {
            // Searches upward in steps of 0.1 point from 0.1, measuring the digit "0" each time,
            // and returns the first font whose measured height reaches realHeight. Every smaller
            // font is disposed on the way, and the caller owns the returned one. A realHeight at
            // or below the first measurement returns the 0.1 point font at once.
            float currentSize = 0.1f;
            float animSpeed = 0.1f;
            Font retval = new Font(fontfamily, 0.1f);
            Size result = TextRenderer.MeasureText("0", retval);
            while (result.Height < realHeight)
            {
                retval.Dispose();
                currentSize += animSpeed;
                retval = new Font(fontfamily, currentSize);
                result = TextRenderer.MeasureText("0", retval);
            }

            return retval;
        }

        #endregion

        #region Image queries

        /// <summary>
        /// Retrieves a state image for the operation.
        /// </summary>
        public static System.Drawing.Image GetStateImageForOperation(OperationBase operation)
        {
            // Maps an operation to a 20-pixel status icon: none before it starts, a pause icon
            // while paused, a result-specific sign once finished, and in any other state a sign
            // only while an unsolved problem exists.
            if (operation == null) return null;

            switch (operation.State)
            {
                case OperationState.NotStarted:
                    return null;

                case OperationState.Paused:
                    return Resources.Images.Pause_20;

                case OperationState.Finished:
                    // Results are tested in turn; Failed and Error share the error sign, and any
                    // other result yields no image.
                    if (operation.Result == OperationResult.Successful)
                        return Resources.Images.SignSuccess_20;

                    if (operation.Result == OperationResult.Canceled)
                        return Resources.Images.SignCancel_20;

                    if (operation.Result == OperationResult.Warning)
                        return Resources.Images.SignWarning_20;

                    if (operation.Result == OperationResult.Question)
                        return Resources.Images.SignQuestion_20;

                    if (operation.Result == OperationResult.Failed || operation.Result == OperationResult.Error)
                        return Resources.Images.SignError_20;

                    return null;

                default:
                    // An operation waiting for the user gets the question sign, any other state
                    // with an unsolved problem gets the warning sign.
                    if (operation.Problems.HasUnsolvedProblem())
                    {
                        if (operation.State == OperationState.WaitingForUser)
                            return Resources.Images.SignQuestion_20;
                        else
                            return Resources.Images.SignWarning_20;
                    }
                    else
                        return null;
            }
        }

        #endregion

        #region Color mixing functions

        /// <summary>
        /// Creates a darker version of color.
        /// </summary>
        /// <param name="color">Color to darken.</param>
        /// <param name="darkerValue">How much darker the color should be.</param>
        /// <returns>New, darker color.</returns>
        public static Color GetDarkerColor(Color color, int darkerValue)
        {
            // Amounts outside 0 to 255 throw ArgumentOutOfRangeException and zero returns the
            // color unchanged. Otherwise the same amount is subtracted from red, green and blue,
            // clamping at 0 and keeping alpha: (200, 100, 30) darkened by 50 gives (150, 50, 0).
            if (darkerValue < 0 || darkerValue > 0xFF)
                throw new ArgumentOutOfRangeException("lightValue", "The value must be between 0 and 255.");

            if (darkerValue == 0)
                return color;

            return Color.FromArgb(
                color.A,
                Math.Max(0, color.R - darkerValue),
                Math.Max(0, color.G - darkerValue),
                Math.Max(0, color.B - darkerValue));

        }

        /// <summary>
        /// Creates a lighter version of color.
        /// </summary>
        /// <param name="color">Color to lighten.</param>
        /// <param name="lightValue">How much lighter the color should be.</param>
        /// <returns>New, lighter color.</returns>
        public static Color GetLighterColor(Color color, int lightValue)
        {
            // Adds the amount to each color channel, clamping at 255 and keeping alpha: (200, 100,
            // 30) lightened by 80 gives (255, 180, 110).
            if (lightValue < 0 || lightValue > 0xFF)
                throw new ArgumentOutOfRangeException("lightValue", "The value must be between 0 and 255.");

            if (lightValue == 0)
                return color;

            return Color.FromArgb(
                color.A,
                Math.Min(0xFF, color.R + lightValue),
                Math.Min(0xFF, color.G + lightValue),
                Math.Min(0xFF, color.B + lightValue));
        }

        /// <summary>
        /// Gets the color that is closest to color c2 on color c1.
        /// </summary>
        public static Color GetCloserColor(Color c1, Color c2, double closeTo)
        {
            // Interpolates each of the four channels linearly from c1 at closeTo 0 toward c2 at
            // closeTo 1, truncating the step toward zero. Example: red 0 toward 255 at 0.5 adds
            // (int)127.5, giving 127; at 1.0 the result equals c2.
            if (closeTo < 0 || closeTo > 1.0)
                throw new ArgumentOutOfRangeException("closeTo", "The closeTo must be between 0.0 and 1.0.");

            int a = c1.A;
            int r = c1.R;
            int g = c1.G;
            int b = c1.B;

            return Color.FromArgb(
                a + (int)((c2.A - a) * closeTo),
                r + (int)((c2.R - r) * closeTo),
                g + (int)((c2.G - g) * closeTo),
                b + (int)((c2.B - b) * closeTo));
        }
        #endregion

        #region Image loading

        /// <summary>
        /// Loads the specified image.
        /// </summary>
        /// <param name="filePath">Path to the image.</param>
        public static System.Drawing.Image LoadImage(string filePath)
        {
            // create an image
            IDomainService domainService = Services.Get<IDomainService>();
            // The domain service turns the path into an engine item; only items that can hand out
            // a read stream are loadable, any other yields null.
            IStreamSource source = domainService.Convert(filePath) as IStreamSource;
            if (source == null) return null;

            ProblemDescription readingProblem = null;
            // A null stream is the only failure signal checked here; the returned problem
            // description is not inspected.
            Stream stream = source.GetReadDataStream(out readingProblem, null);

            if (stream == null)
                return null;

            Image loadedImage = null;
            Image tempImage = null;
            try
            {
                // to avoid locking the resource
                tempImage = System.Drawing.Image.FromStream(stream);
                // GDI+ needs the source stream to stay open for the life of an image created from
                // it, so the pixels are copied into a separate Bitmap; that lets the temporary
                // image and the stream be released in finally while the copy stays usable. Any
                // decoding exception returns null, and finally still cleans up.
                loadedImage = new Bitmap(tempImage);
            }
            catch (Exception) { return null; }
            finally
            {
                // release resources
                if (tempImage != null)
                {
                    tempImage.Dispose();
                    tempImage = null;
                }

                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
            }

            return loadedImage;
        }

        #endregion

        /// <summary>
        /// Creates an overlay image that has the 'overlay' image laid out on top of the baseImage.
        /// </summary>
        public static System.Drawing.Image CreateOverlayImage(System.Drawing.Image baseImage, System.Drawing.Image overlay)
        {
            // Works on a new bitmap copy of baseImage, which itself is never modified. With no
            // overlay the plain copy is still returned, so any non-null result belongs to the
            // caller.
            if (baseImage == null) return null;
            
            Bitmap retval = new Bitmap(baseImage);

            if (overlay == null) return retval;

            using (Graphics g = Graphics.FromImage(retval))
            {
                // Drawing at a point does not stretch the overlay to fit; parts beyond the base's
                // bounds are clipped.
                g.DrawImage(overlay, 0, 0);
            }

            return retval;
        }

        /// <summary>
        /// Resizes the image very fast, by use of simple operations.
        /// </summary>
        public static System.Drawing.Image ResizeImageFast(System.Drawing.Image baseImage, Size newSize)
        {
            // A negative width or height means derive that side from the aspect ratio, and both
            // negative gives null. Example: a 200 by 100 image with new size (50, -1) gets height
            // 50 / 200 * 100 = 25. Only negative values are derived; zero is passed to the Bitmap
            // constructor as it is.
            if (baseImage == null) return null;

            int newWidth = newSize.Width;
            int newHeight = newSize.Height;

            // strange values
            if (newWidth < 0 && newHeight < 0) return null;

            // correct one value
            if (newWidth > 0 && newHeight < 0)
                newHeight = (int)((double)newWidth / (double)baseImage.Width * (double)baseImage.Height);

            if (newWidth < 0 && newHeight > 0)
                newWidth = (int)((double)newHeight / (double)baseImage.Height * (double)baseImage.Width);

            Bitmap retval = new Bitmap(newWidth, newHeight);
            using (Graphics g = Graphics.FromImage(retval))
            {
                // HighSpeed smoothing and Low interpolation trade quality for speed during the
                // stretch.
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;

                // draw the reconstructed image
                g.DrawImage(baseImage, 0, 0, newWidth, newHeight);
            }

            return retval;
        }

        /// <summary>
        /// Changes the color of the image using a color matrix.
        /// </summary>
        public static Image RecolorImage(Image baseImage, Color newColor)
        {
            // The color matrix zeroes every red, green and blue contribution, keeps alpha and adds
            // newColor as a constant offset, so each pixel becomes newColor at its original
            // transparency and a shape's silhouette is filled with one color. Example: with (255,
            // 0, 0), opaque pixels turn fully red and transparent ones stay transparent.
            if (baseImage == null) return null;

            int newWidth = baseImage.Width;
            int newHeight = baseImage.Height;

            // create recoloring image
            float r = (float)newColor.R / 255.0F;
            float g = (float)newColor.G / 255.0F;
            float b = (float)newColor.B / 255.0F;
            Bitmap result = new Bitmap(newWidth, newHeight);
            // ColorMatrix rows are red, green, blue, alpha and the translation row, and its
            // components run from 0 to 1, hence the division by 255 above.
            float[][] recolorMatrix =
				{
					new float[] {0, 0, 0, 0, 0},
					new float[] {0, 0, 0, 0, 0},
					new float[] {0, 0, 0, 0, 0},
					new float[] {0, 0, 0, 1, 0},
					new float[] {r, g, b, 0, 1}
				};

            ColorMatrix matrix = new ColorMatrix(recolorMatrix);
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorMatrix(new ColorMatrix(recolorMatrix));
            using (Graphics gr = Graphics.FromImage(result))
            {
                gr.DrawImage(baseImage, new Rectangle(0, 0, newWidth, newHeight), 0, 0, newWidth, newHeight,
                    GraphicsUnit.Pixel, imageAttributes);
            }

            return result;
        }

        #region: Problems

        /// <summary>
        /// problem must not be null. Four known problem-type identifiers map to fixed English
        /// messages; any other type falls back to the wrapped exception's message when it is
        /// non-empty, trimmed and placed on a second line after a CRLF, and to a bare "Unknown
        /// problem." otherwise.
        /// </summary>
        internal static string GetProblemStringFromProblem(ProblemDescription problem)
        {
            string temp = problem.ProblemType;
            switch (temp)
            {
                case "EvteVia.OfficialProblemType.ItemAlreadyExists":
                    return "File already exists.";

                case "EvteVia.OfficialProblemType.ItemReadOnly":
                    return "File is readonly.";

                case "EvteVia.OfficialProblemType.NoPermissionToDelete":
                    return "You do not have permission to delete the file.";

                case "EvteVia.OfficialProblemType.NoPermissionToListContainer":
                    return "You do not have permission to list the folder.";
            }

            if (problem is ExceptionProblemDescription)
            {
                ExceptionProblemDescription exProblem = (ExceptionProblemDescription)problem;

                if (exProblem.Exception != null && !string.IsNullOrEmpty(exProblem.Exception.Message))
                    return string.Format("Unknown problem.\r\nMessage: {0}", exProblem.Exception.Message.Trim());
            }

            return "Unknown problem.";
        }

        #endregion

        #region Keyboard

        /// <summary>
        /// Only the ten digit characters map to keys; letters and every other character, including
        /// the char.MinValue and char.MaxValue sentinels, give Keys.None. This is narrower than
        /// ConvertKeysToString, which also maps letters and space.
        /// </summary>
        public static Keys ConvertCharToKeys(char ch)
        {
            if (ch == char.MaxValue || ch == char.MinValue)
                return Keys.None;

            switch (ch)
            {
                case '1': return Keys.D1;
                case '2': return Keys.D2;
                case '3': return Keys.D3;
                case '4': return Keys.D4;
                case '5': return Keys.D5;
                case '6': return Keys.D6;
                case '7': return Keys.D7;
                case '8': return Keys.D8;
                case '9': return Keys.D9;
                case '0': return Keys.D0;
            }

            return Keys.None;
        }

        /// <summary>
        /// Maps digit, letter and space keys to their characters, letters in uppercase;
        /// char.MinValue signals no mapping. A key combined with modifier flags, such as Keys.A
        /// with Keys.Shift, matches no case and also returns char.MinValue.
        /// </summary>
        public static char ConvertKeysToString(Keys key)
        {
            if (key == Keys.None)
                return char.MinValue;

            switch (key)
            {
                case Keys.D1: return '1';
                case Keys.D2: return '2';
                case Keys.D3: return '3';
                case Keys.D4: return '4';
                case Keys.D5: return '5';
                case Keys.D6: return '6';
                case Keys.D7: return '7';
                case Keys.D8: return '8';
                case Keys.D9: return '9';
                case Keys.D0: return '0';
                case Keys.Q: return 'Q';
                case Keys.W: return 'W';
                case Keys.E: return 'E';
                case Keys.R: return 'R';
                case Keys.T: return 'T';
                case Keys.Y: return 'Y';
                case Keys.U: return 'U';
                case Keys.I: return 'I';
                case Keys.O: return 'O';
                case Keys.P: return 'P';
                case Keys.A: return 'A';
                case Keys.S: return 'S';
                case Keys.D: return 'D';
                case Keys.F: return 'F';
                case Keys.G: return 'G';
                case Keys.H: return 'H';
                case Keys.J: return 'J';
                case Keys.K: return 'K';
                case Keys.L: return 'L';
                case Keys.Z: return 'Z';
                case Keys.X: return 'X';
                case Keys.C: return 'C';
                case Keys.V: return 'V';
                case Keys.B: return 'B';
                case Keys.N: return 'N';
                case Keys.M: return 'M';
                case Keys.Space: return ' ';
            }

            return char.MinValue;
        }

        #endregion


        /// <summary>
        /// Gets the owner form.
        /// </summary>
        public static Form GetOwnerForm(Control control)
        {
            // Walks the Parent chain starting from the control's parent, so a control that is
            // itself a Form is not returned; the first Form ancestor is the result, or null when
            // the chain ends without one or control is null.
            Control current = control;
            while (current != null)
            {
                current = current.Parent;

                if (current is Form) return (Form)current;
            }

            return null;
        }

        #region String Escape

        /// <summary>
        /// Replaces each bell, backspace, form feed, newline, carriage return, tab, vertical tab,
        /// double quote, single quote and backslash with a backslash followed by its letter or by
        /// the character itself. Example: a"b followed by a newline becomes a\"b\n. Null or empty
        /// input is returned unchanged.
        /// </summary>
        public static string EscapeString(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;

            // Inside a regex character class \b means backspace rather than a word boundary, so
            // backspace characters are matched here.
            string retval = Regex.Replace(str, "[\\a\\b\\f\\n\\r\\t\\v\\\\\"\\\\'\\\\\\\\]", (m) =>
                {
                    string match = m.ToString();
                    switch (match)
                    {
                        case "\a": return "\\a";
                        case "\b": return "\\b";
                        case "\f": return "\\f";
                        case "\n": return "\\n";
                        case "\r": return "\\r";
                        case "\t": return "\\t";
                        case "\v": return "\\v";

                        case "\"": return "\\\"";
                        case "'": return "\\'";
                        case "\\": return "\\\\";

                        // default return the match
                        default: return match;
                    };
                });

            return retval;
        }

        /// <summary>
        /// Reverses EscapeString: a backslash followed by one of a, b, f, n, t, r, v, quote,
        /// apostrophe or backslash becomes the single character. Matches are found left to right
        /// without overlap, so an escaped backslash is consumed first: the three characters \\n
        /// give a backslash then n, not a newline. Other backslash sequences stay as they are.
        /// </summary>
        public static string UnescapeString(string str)
        {
            if (string.IsNullOrEmpty(str)) return str;

            string retval = Regex.Replace(str, "\\\\[abfntrv\\\"\\'\\\\]", (m) =>
            {
                string match = m.ToString();
                switch (match)
                {
                    case "\\a": return "\a";
                    case "\\b": return "\b";
                    case "\\f": return "\f";
                    case "\\n": return "\n";
                    case "\\r": return "\r";
                    case "\\t": return "\t";
                    case "\\v": return "\v";

                    case "\\'": return "'";
                    case "\\\"": return "\"";
                    case "\\\\": return "\\";

                    // default return the match
                    default: return match;
                };
            });

            return retval;
        }
        #endregion

        #region: Animations

        public static void AnimateErrorTextbox(TextBox textBox)
        {
            // Hands a background color animation built from the text box with red and white to the
            // animation service to start; the service must be registered.
            IAnimationService animationService = Services.Get<IAnimationService>();
            Animation.BackgroundColorAnimation colorAnimation =
                new Animation.BackgroundColorAnimation(textBox, Color.Red, Color.White);

            animationService.StartAnimation(colorAnimation);
        }

        #endregion

        #region: Point calculation

        /// <summary>
        /// Calculates the point on screen (thread-safe).
        /// </summary>
        public static Point PointToScreen(Control control, Point point)
        {
            // check is we're in a invoke reuqireed
            if (control.InvokeRequired)
            {
                // thread-save obtaining of the location
                Point result = Point.Empty;
                // Control.Invoke blocks until the UI thread has run the delegate, so the captured
                // local is assigned before it is returned.
                control.Invoke(new MethodInvoker(() =>
                    {
                        result = control.PointToScreen(point);
                    }));

                return result;
            }

            return control.PointToScreen(point);
        }

        #endregion

        #region Font stuffs

        /// <summary>
        /// Kills the font safely.
        /// </summary>
        public static void KillFont(ref Font font)
        {
            // Taking the font by ref lets the caller's own field be set to null after disposal, so
            // repeated calls on the same field do nothing.
            if (font != null)
            {
                font.Dispose();
                font = null;
            }
        }

        #endregion

        #region Invalidate Control

        public static void SafeInvalidate(Control control)
        {
            // Null is ignored; from another thread the invalidation is marshaled synchronously
            // with Invoke, so the caller waits until the UI thread has run it.
            if (control == null) return;

            // check it
            if (control.InvokeRequired)
            {
                // invoke invalidation
                control.Invoke(new MethodInvoker(() =>
                    {
                        control.Invalidate();
                    }));
            }
            else
            {
                control.Invalidate();
            }
        }

        /// <summary>
        /// Under Mono, a tool strip keeps the keyboard after its drop-down closes (Close, or Escape),
        /// so that no key reaches the main window; its non-public Dismiss lets the keyboard go.
        /// Returns false elsewhere, where nothing is done.
        /// </summary>
        internal static bool DismissUnderMono(ToolStrip strip)
        {
            // Dismiss is matched as a non-public instance method of ToolStrip taking no
            // parameters, and is invoked with a null argument list only when both it and the
            // Mono.Runtime type are found.
            System.Reflection.MethodInfo dismiss = typeof(ToolStrip).GetMethod("Dismiss",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, Type.EmptyTypes, null);
            if (dismiss == null || Type.GetType("Mono.Runtime") == null) return false;
            dismiss.Invoke(strip, null);
            return true;
        }

        #endregion

        /// <summary>
        /// Sets the tool strip's check state by id.
        /// </summary>
        public static void SetMainButtonCheckedState(string mainButtonID, bool check)
        {
            // Looks the button up by ID through the main button service; an unknown ID or a button
            // of another type leaves everything unchanged.
            ToolStrips.MainButtonBar.IMainButtonService buttonService = Services.Get<ToolStrips.MainButtonBar.IMainButtonService>();

            ToolStrips.MainButtonBar.ButtonInfoButton button =
                buttonService.GetButtonByID(mainButtonID) as ToolStrips.MainButtonBar.ButtonInfoButton;

            if (button != null)
                button.Checked = check;
        }
    }
}
