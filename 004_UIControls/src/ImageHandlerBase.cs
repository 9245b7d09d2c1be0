using System.Drawing;
using System.Drawing.Imaging;
using Engine.DataItems;
using Engine.Tasks.Problems;

namespace UIControls
{
    /// <summary>
    /// Handlers compare by DefaultExtension, so sorting a list of them orders it alphabetically by
    /// extension.
    /// </summary>
    public abstract class ImageHandlerBase : System.IComparable
    {
        /// <summary>
        /// Both flags default to false; only the three-argument constructor can set them.
        /// </summary>
        private readonly bool hasLayers = false;
        private readonly bool hasQuality = false;

        private readonly string defaultExtension;

        #region Properties
        /// <summary>
        /// Az elem tipikus, pont nélküli fájlkiterjesztése.
        /// </summary>
        public string DefaultExtension
        {
            get { return defaultExtension; }
        }

        public bool HasLayers
        {
            get { return hasLayers; }
        }

        public bool HasQuality
        {
            get { return hasQuality; }
        }
        #endregion

        #region CTOR
        /// <summary>
        /// Az alapértelmezett fájlkiterjesztést adjuk meg.
        /// </summary>
        /// <param name="defaultExtension">Alap fájlkiterjesztés.</param>
        protected ImageHandlerBase(string defaultExtension)
        {
            // The extension is compared verbatim by handlers, so it should be given without a dot
            // and in the case items report.
            this.defaultExtension = defaultExtension;
        }

        /// <summary>
        /// Parameteres CTOR, amely megadja, hogy van e rétegessége, 
        /// és paraméterezési lehetősége a képalapú műveleteknek.
        /// </summary>
        /// <param name="defaultExtension">Alap fájlkiterjesztés</param>
        /// <param name="hasQuality">Van e tömörítési/ minőségi paraméter?</param>
        /// <param name="hasLayers">Van e rétegezés?</param>
        protected ImageHandlerBase(string defaultExtension, bool hasQuality, bool hasLayers)
        {
            this.defaultExtension = defaultExtension;
            this.hasLayers = hasLayers;
            this.hasQuality = hasQuality;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Ezt képes e kezelni? A beolvasáshoz.
        /// </summary>
        /// <param name="item">Egy elem</param>
        /// <returns>Igen / Nem</returns>
        public virtual bool CanLoadImage(IZenItem item) { return false; }

        /// <summary>
        /// Tölti az itemből a képet, amennyiben nincs vele probléma.
        /// </summary>
        /// <param name="item">Képelem</param>
        /// <param name="problem">A felmerült probléma leírása</param>
        /// <returns>Siker esetén egy kép, ellenkező esetben null.</returns>
        public virtual Image LoadImage(IZenItem item, out ProblemDescription problem)
        {
            // The base handler loads nothing and reports no problem; callers see null image with
            // null problem.
            problem = null;
            return null;
        }

        /// <summary>
        /// Ezt művelett e kezelni mint fájlt, ahova menteni kéne? Ha nem elem paraméterrel akar menteni, és csak ez akadályozza,
        /// ezt képezzük hozzá...
        /// </summary>
        /// <param name="item">a cél</param>
        /// <param name="image">a kép</param>
        /// <returns>Segíteni tudunk.</returns>
        public virtual bool CanSaveImage(IZenItem item, Image image)
        {
            // The base check only requires non-null arguments; the base SaveImage still returns
            // false.
            return item != null && image != null;
        }

        /// <summary>
        /// Eltárolja a képet.
        /// </summary>
        /// <param name="item">Egy elem.</param>
        /// <param name="image">Egy kép.</param>
        /// <param name="options">Opciók.</param>
        /// <param name="problem">Riport</param>
        /// <returns>Igaz vagy hamis, ezzel vissza kéne térnie.</returns>
        public virtual bool SaveImage(IZenItem item, Image image, SaveHandlerOptionsBase options, out ProblemDescription problem)
        {
            problem = null;
            return false;
        }
        #endregion

        #region IComparable Members

        public int CompareTo(object obj)
        {
            // The same instance compares equal before any extension check.
            if (ReferenceEquals(this, obj)) return 0;

            ImageHandlerBase other = obj as ImageHandlerBase;
            // Any non-handler, including null, sorts before this handler.
            if (other == null) return 1;

            // Plain string CompareTo is culture-sensitive; a null DefaultExtension here would
            // throw.
            return DefaultExtension.CompareTo(other.DefaultExtension);
        }

        #endregion
    }
}
