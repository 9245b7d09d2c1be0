/*
 * Contract with one method, SetAsDefault, that takes and returns nothing.
 */
namespace Engine.Operations.Options
{
    public interface IDefaultOptionSetter
    {
        void SetAsDefault();
    }
}
