using System.Drawing;
using System.IO;
using Engine.DataItems;
using Engine.Tasks.Problems;

namespace UIControls
{
    /// <summary>
    /// Ezt az osztály tölti és menti a .BMP képeket.
    /// </summary>
    internal class BMPHandler : ImageHandlerBase
    {
        /// <summary>
        /// Konstruktor...
        /// </summary>
        public BMPHandler() : base("bmp") { }

        #region Implementation

        /// <summary>
        /// Ezt a függvényt akkkor fogják hívogatni, amikor eldöntjük, hogy melyik fájlt melyik modul képes
        /// kezelni.
        /// </summary>
        /// <param name="item">Egy elem.</param>
        /// <returns>Igen / Nem</returns>
        public override bool CanLoadImage(IZenItem item)
        {
            // Items without a path are rejected before the extension test.
            if (item == null || string.IsNullOrEmpty(item.FullPath)) return false;
            // Exact, case-sensitive match against "bmp".
            return item.Extension == DefaultExtension;
        }

        /// <summary>
        /// Régóta várt függvény... Ezt arra használjuk,
        /// hogy betöltsük.
        /// </summary>
        /// <param name="item">Figyelj oda...</param>
        /// <param name="problem">Majd elmondjuk.</param>
        /// <returns>Visszaadjuk neked...</returns>
        public override Image LoadImage(IZenItem item, out Engine.Tasks.Problems.ProblemDescription problem)
        {
            Image image = null;
            problem = null;

            try
            {
                // No null check on item: a null item throws inside the try and is reported through
                // the general catch.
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
                // Image.FromStream throws ArgumentException for data it cannot decode, reported as
                // unsupported.
                problem = new ProblemDescription("EvteVia.OfficialProblemType.ItemNotSupportsThisAction");
                problem.RelatedItem = item;
            }
            catch (System.Exception ex)
            {
                problem = new ExceptionProblemDescription(ex);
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
                // A missing target is reported as a problem instead of an exception.
                problem = new ProblemDescription("EvteVia.OfficialProblemType.UnknownProblem");
                problem.RelatedItem = item;
                return false;
            }

            bool result = false;
            try
            {
                // kimentjük
                using (FileStream fs = System.IO.File.Create(item.FullPath))
                {
                    image.Save(fs, System.Drawing.Imaging.ImageFormat.Bmp);
                }
                result = true;
            }
            catch (System.Exception ex)
            {
                problem = new ExceptionProblemDescription(ex);
                problem.RelatedItem = item;
            }
            // result is true only when saving succeeded; check
            // problem for failure.
            return result;
        }
        #endregion
    }
}
