/*
 * A delegate and a set of change kinds for updates to a convert process UI info, such as its text
 * or its image.
 */
namespace UIControls.Operation
{
    public delegate void ConvertProcessUIInfoChanged(ConvertProcessUIInfoBase sender, ConvertProcessUIInfoChangedEventArgs args);
    public enum ConvertProcessUIInfoChangeType
    {
        Unknown,
        TextChanged,
        ImageChanged
    }
}
