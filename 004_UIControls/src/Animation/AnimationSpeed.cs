namespace UIControls.Animation
{
    /// <summary>
    /// Positive values divide a base of 30 updates per second: Normal = 6 gives 30 / 6 = 5.
    /// Negative values are modes, not divisors, so check them before dividing.
    /// </summary>
    public enum AnimationSpeed
    {
        /// <summary>Negative speed: animation is paused.</summary>
        Paused = -2,
        
        /// <summary>Negative speed: animation will run as quick as possible (due to the limitations it may run less frequent than the fastest speed).</summary>
        Extreme = -1,
        
        /// <summary>Positive speed: animation will be updated 30 times per second (since a normal monitor can show 60 frames per seconds).</summary>
        Fastest = 1,

        /// <summary>Positive speed: animation will be updated 15 times per second.</summary>
        Fast = 2,

        /// <summary>Positive speed: animation will be updated 7,5 times per second.</summary>
        AboveNormal = 4,

        /// <summary>Positive speed: animation will be updated 5 times per second.</summary>
        Normal = 6,

        /// <summary>Positive speed: animation will be updated 3,75 times per second (30 frames per seconds / 8).</summary>
        BelowNormal = 8,

        /// <summary>Positive speed: animation will be updated 3 times per second.</summary>
        Slow = 10,

        /// <summary>Positive speed: animation will be updated 1,5 times per second.</summary>
        Slowest = 20,

        /// <summary>Positive speed: animation will be updated 0,6 times per second.</summary>
        Snail = 50
    }
}
