using System;

using Engine.DataItems;
using Engine.Tasks;

using SReg = System.Text.RegularExpressions;

namespace Engine.Operations.Convert
{
    /// <summary>
    /// DontUseGrouping is 0, so grouping is off unless it is set.
    /// </summary>
    public enum GroupHandling
    {
        DontUseGrouping,
        GroupByFolder,
        GroupByFirstLetter,
        GroupBySize,
        GroupByDate
    }
}

namespace Engine.Operations
{
    public enum ConvertOperationProcessorChangeType
    {
        Unknown,
        DefaultFilenameChanged,
        DefaultExtensionChanged,
        OutputNameTypeChanged,
        ParallelismTypeChanged,
        CurrentTargetChanged,
    }
    /// <summary>
    /// The handler receives the processor itself, and the change type in its arguments tells which
    /// setting changed.
    /// </summary>
    public delegate void ConvertOperationProcessorChanged(
        ConvertOperationProcessorBase sender, ConvertOperationProcessorChangedEventArgs args);
}
