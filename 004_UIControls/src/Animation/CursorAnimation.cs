
/*
 * Animates the mouse cursor by stepping through an array of cursors, one per tick. Each TickCore
 * call shows the cursor at the current index, then SetNextIndex moves the index in the current
 * Direction. At either end of the array, the AnimationType decides what happens: the index wraps
 * around, bounces back with the direction flipped, or the animation is stopped through service,
 * with the end event fired first for End_FireEvent. Reset only rewinds the index to zero and
 * leaves Direction as it is.
 */
using System.Windows.Forms;

namespace UIControls.Animation
{
    public sealed class CursorAnimation : AnimationBase
    {
        #region Member
        private readonly Cursor[] cursorList;
        private int cursorIndex = 0;
        #endregion

        #region Constructor
        public CursorAnimation(Cursor[] cursorList)
        {
            this.cursorList = cursorList;
        }
        #endregion

        #region Private methods
        private void SetNextIndex ()
        {
            if (Direction == AnimationDirection.Up)
                cursorIndex++;
            else
                cursorIndex--;

            switch (AnimationType)
            {
                case AnimationType.Endless_Restarting:
                    // Wraps at both ends: with 4 cursors, moving up from 3 gives 0, and moving
                    // down from 0 gives 3.
                    if (cursorIndex >= cursorList.Length)
                        cursorIndex = 0;
                    else
                        if (cursorIndex < 0)
                            cursorIndex = cursorList.Length - 1;
                    break;
                case AnimationType.Endless_BackAndForth:
                    if (cursorIndex >= cursorList.Length)
                    {
                        // Bounces back: with 4 cursors, index 4 becomes 2 and the direction turns
                        // Down, so the last cursor is not shown twice in a row. The bounce relies
                        // on there being at least two cursors.
                        cursorIndex = cursorList.Length - 2;
                        Direction = AnimationDirection.Down;
                    }
                    else
                        if (cursorIndex < 0)
                        {
                            cursorIndex = 1;
                            Direction = AnimationDirection.Up;
                        }
                    break;
                case AnimationType.End_FireEvent:
                case AnimationType.End_Noevent:
                    // Going past either end stops the animation, and the index is left outside the
                    // array.
                    if (cursorIndex < 0 || cursorIndex >= cursorList.Length)
                    {
                        if (AnimationType == AnimationType.End_FireEvent)
                            FireEndEvent();
                        service.StopAnimation(this);
                    }
                    break;
            }
        }
        #endregion

        protected override void TickCore()
        {
            // Shows the cursor before advancing, so with the initial index 0 the first tick
            // displays cursorList[0].
            Cursor.Current = cursorList[cursorIndex];
            SetNextIndex();
        }

        public void Reset()
        {
            cursorIndex = 0;
        }
    }
}
