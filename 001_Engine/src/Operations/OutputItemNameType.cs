/*
 * Enum a convert processor exposes to tell what output target it needs.
 */
namespace Engine.Operations
{
    public enum OutputItemNameType
    {
        NeedsNothing,
        NeedsFolder,
        NeedsFileFormat,
        NeedsOneFile
    }
}
