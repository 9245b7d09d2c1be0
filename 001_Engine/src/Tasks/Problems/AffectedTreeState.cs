namespace Engine.Tasks.Problems
{
    /// <summary>
    /// Child states and parent states form separate groups after None.
    /// </summary>
    public enum AffectedTreeState
    {
        /// <summary>
        /// Keep this state if problem does not affects the tree.
        /// </summary>
        None,

        ChildIgnored,
        ChildWaitingAnswer,
        ChildNotRun,

        ParentIgnored,
        ParentWaitingAnswer,
    }
}
