/*
 * Lets an object be handed a DrawImageAnimation and answer with a bool.
 */
namespace UIControls.Animation
{
    public interface IAnimationTarget
    {
        bool InvalidateForAnimation(DrawImageAnimation animation);
    }
}
