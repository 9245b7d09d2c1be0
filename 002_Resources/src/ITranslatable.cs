namespace Resources
{
    /// <summary>
    /// Something that shows texts from the string resources and sets them again when the language
    /// changes.
    /// </summary>
    public interface ITranslatable
    {
        /// <summary>
        /// Reads every shown text from the current language again.
        /// </summary>
        void Translate();
    }
}
