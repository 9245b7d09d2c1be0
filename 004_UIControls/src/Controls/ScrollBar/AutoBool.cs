namespace UIControls.Controls.ScrollBar
{
    /// <summary>
    /// No is the default value 0, so uninitialised fields read as No.
    /// </summary>
    public enum AutoBool
    {
        /// <summary>False (sense):</summary>
        No,
        /// <summary>True (sense):</summary>
        Yes,
        /// <summary>Depends on condition (sense):</summary>
        Auto
    }
}
