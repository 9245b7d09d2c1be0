/*
 * Declares starting an AnimationBase, stopping it, and asking whether it is animating.
 */
using UIControls.Animation;

namespace UIControls
{
    public interface IAnimationService
    {
        void StartAnimation(AnimationBase animation);
        void StopAnimation(AnimationBase animation);
        bool IsAnimating(AnimationBase animation);
    }
}
