using System.Linq;

namespace UIControls.Animation
{
    /// <summary>
    /// Endless_ members never finish on their own and need an explicit stop. End_ members return to
    /// the starting point and stop.
    /// </summary>
    public enum AnimationType
    {
        /// <summary>
        // (from the starting point) ping-pongs back and forth between the starting point and the end point or value.
        // This means that the animation first animates from the starting point up to the ending point, then
        // animates in reverse from the ending point back to the starting point, and then animates forward, and so on.
        // </summary>
        Endless_BackAndForth,

        /// <summary>
        // Goes back to the starting point and restarts from there with no hops.
        // </summary>
        Endless_Restarting,

        /// <summary>
        // Goes back to the starting point and stops (works in itself, other is going on).
        // </summary>
        End_FireEvent,

        /// <summary>
        // Goes back to the starting point and stops.
        // </summary>
        End_Noevent
    }
}
