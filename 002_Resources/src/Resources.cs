/*
 * Holds fixed data for one language: an identifier, a file path, native and invariant captions,
 * and a flag marking the default language.
 */
namespace Resources
{
    public class LanguageInfo
    {
        /// <summary>
        /// Stays false when the four-argument constructor is used; only the five-argument overload
        /// sets it.
        /// </summary>
        private readonly bool isDefault = false;

        public string ID { get { return id; } }
        public string FilePath { get { return filePath; } }
        public string NativeCaption { get { return nativeCaption; } }
        public string InvariantCaption { get { return invariantCaption; } }
        public bool IsDefault { get { return isDefault; } }

        public LanguageInfo(string id, string filePath, string nativeCaption, string invariantCaption)
        {
            this.id = id;
            this.filePath = filePath;

            this.nativeCaption = nativeCaption;
            this.invariantCaption = invariantCaption;
        }

        /// <summary>
        /// Runs the four-argument constructor first, then sets the default flag, which readonly
        /// permits inside a constructor.
        /// </summary>
        public LanguageInfo(string id, string filePath, string nativeCaption, string invariantCaption, bool isDefault)
            : this(id, filePath, nativeCaption, invariantCaption)
        {
            this.isDefault = isDefault;
        }

        private readonly string id;
        private readonly string filePath;

        private readonly string nativeCaption;
        private readonly string invariantCaption;
    }

}
