using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Engine.DataItems;
using Engine.Tasks.Problems;

namespace UIControls
{
    /// <summary>
    /// Ezt az osztály tölti és menti a .JPG képeket.
    /// </summary>
    internal class JPGHandler : ImageHandlerBase
    {
        /// <summary>
        /// Filled lazily by Encoder and kept for the lifetime of the handler.
        /// </summary>
        private ImageCodecInfo cachedJpegEncoder = null;

        /// <summary>
        /// Konstruktor...
        /// </summary>
        public JPGHandler() : base("jpg", true, false) { }

        #region Implementation

        /// <summary>
        /// Ezt a függvényt akkkor fogják hívogatni, amikor eldöntjük, hogy melyik fájlt melyik modul képes
        /// kezelni.
        /// </summary>
        /// <param name="item">Egy elem.</param>
        /// <returns>Igen / Nem</returns>
        public override bool CanLoadImage(IZenItem item)
        {
            if (item == null || string.IsNullOrEmpty(item.FullPath)) return false;
            // Exact, case-sensitive match against "jpg"; other JPEG extensions are not accepted.
            return item.Extension == DefaultExtension;
        }

        /// <summary>
        /// Régóta várt függvény... Ezt arra használjuk,
        /// hogy betöltsük.
        /// </summary>
        /// <param name="item">Figyelj oda...</param>
        /// <param name="problem">Majd elmondjuk.</param>
        /// <returns>Visszaadjuk neked...</returns>
        public override Image LoadImage(IZenItem item, out ProblemDescription problem)
        {
            Image image = null;
            problem = null;

            try
            {
                using (Stream input = File.Open(item.FullPath, FileMode.Open, FileAccess.Read))
                {
                    // The clone detaches the image from the stream, which is closed when the using
                    // block ends; the image read from the stream is released with it.
                    using (Image original = Image.FromStream(input))
                        image = (Image)original.Clone();
                }
            }
            catch (System.UnauthorizedAccessException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.NoPermissionToRead");
                problem.RelatedItem = item;
            }
            catch (FileNotFoundException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemNotExists");
                problem.RelatedItem = item;
            }
            catch (PathTooLongException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.BadNameGiven");
                problem.RelatedItem = item;
            }
            catch (IOException)
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.UnableToOpenForRead");
                problem.RelatedItem = item;
            }
            catch (System.ArgumentException)
            {
                problem = new Engine.Tasks.Problems.ProblemDescription("EvteVia.OfficialProblemType.ItemNotSupportsThisAction");
                problem.RelatedItem = item;
            }
            catch (System.Exception ex)
            {
                problem = new Engine.Tasks.Problems.ExceptionProblemDescription(ex);
                problem.RelatedItem = item;
            }

            return image;
        }

        /// <summary>
        /// Mentés:
        /// </summary>
        /// <param name="item">Ide.</param>
        /// <param name="image">A képet.</param>
        /// <param name="options">De megkaptuk opcióznán.</param>
        /// <param name="problem">El ne felejtsd jelezni, ha gáz van...</param>
        /// <returns></returns>
        public override bool SaveImage(IZenItem item, Image image, SaveHandlerOptionsBase options, out ProblemDescription problem)
        {
            problem = null;

            if (item == null || string.IsNullOrEmpty(item.FullPath))
            {
                problem = new ProblemDescription("EvteVia.OfficialProblemType.UnknownProblem");
                problem.RelatedItem = item;
                return false;
            }

            bool result = false;
            try
            {
                #region Paraméterezendő rész...

                // most nincs a rendszerben, így valami alapból volt az enom.:
                long iOutputQualityLevel = 50;

                // elkérjük azt az encodert amellyel kódolni fogunk...
                ImageCodecInfo jpegCodec = this.Encoder;

                // gennerálunk egy paraméterezési listát, hogy mivel mit csináljunk
                EncoderParameters encoderParams = new EncoderParameters(1);

                // minőségi paraméter
                EncoderParameter qualityParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, iOutputQualityLevel);
                // One slot was allocated, so index 0 is the only valid position.
                encoderParams.Param[0] = qualityParam;

                #endregion

                // kimentjük
                using (FileStream fs = System.IO.File.Create(item.FullPath))
                {
                    image.Save(fs, jpegCodec, encoderParams);
                }
                result = true;
            }
            catch (Exception ex)
            {
                problem = new ExceptionProblemDescription(ex);
                problem.RelatedItem = item;
            }
            // result is true only when saving succeeded; check
            // problem for failure.
            return result;
        }
        #endregion

        /// <summary>
        /// Gyorsítótár...
        /// </summary>
        private ImageCodecInfo Encoder
        {
            get
            {
                // a JPEG kodek megkeresése, egyszer
                if (cachedJpegEncoder == null)
                {
                    // Searches the decoder list, not the encoder list; the matched codec is then
                    // passed to Save.
                    ImageCodecInfo[] alleEncoders = ImageCodecInfo.GetImageDecoders();
                    foreach (ImageCodecInfo ici in alleEncoders)
                    {
                        if (ici.FormatID == ImageFormat.Jpeg.Guid)
                        {
                            cachedJpegEncoder = ici;
                            break;
                        }
                    }
                }
                // Returns null if no JPEG codec is found, and the search repeats on every call in
                // that case.
                return cachedJpegEncoder;
            }
        }
    }
}
