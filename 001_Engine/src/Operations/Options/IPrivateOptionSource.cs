/*
 * Contract returning an instance, either untyped or as a caller-chosen type T.
 */
namespace Engine.Operations.Options
{
    public interface IPrivateOptionSource
    {
        object GetInstance();

        T GetInstance<T>();
    }
}
