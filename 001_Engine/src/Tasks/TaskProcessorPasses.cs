namespace Engine.Tasks
{
    /// <summary>
    /// Three string constants naming the normal, reading and writing passes; each value is a
    /// dotted, qualified name.
    /// </summary>
    public static class TaskProcessorPasses
    {
        public const string NormalPass =
            "Engine.Operations.TaskProcessorPasses.NormalPass";

        public const string ReadingPass =
            "Engine.Operations.TaskProcessorPasses.ReadingPass";

        public const string WritingPass =
            "Engine.Operations.TaskProcessorPasses.WritingPass";
    }
}
