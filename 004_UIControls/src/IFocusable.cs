/*
 * A single method that moves focus to the implementer's target.
 */
namespace UIControls
{
    public interface IFocusable
    {
        void FocusTarget();
    }
}
