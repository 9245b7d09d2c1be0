using System.Drawing.Imaging;

namespace UIControls
{
    /// <summary>
    /// Base class to define a save options for a specific type of data.
    /// </summary>
    public abstract class SaveHandlerOptionsBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SaveHandlerOptionsBase" /> class.
        /// </summary>
        protected SaveHandlerOptionsBase()
        {
        }
    }

    /// <summary>
    /// Options to save jpg images.
    /// </summary>
    public class JpgSaveHandlerOptions : SaveHandlerOptionsBase
    {
        /// <summary>
        /// Gets the quality of the exported jpg image.
        /// </summary>
        public long Quality
        {
            get { return quality; }
        }
        /// <summary>
        /// The quality defaults to 90, has no setter and is not changed anywhere here, so every
        /// instance reports 90.
        /// </summary>
        private long quality = 90;

        /// <summary>
        /// Initializes a new instance of the <see cref="JpgSaveHandlerOptions"/> class.
        /// </summary>
        public JpgSaveHandlerOptions()
        {
        }
    }


}
