/*
 * A control that takes problem info, raises Answered, exposes its AnswerAction and can be reset.
 */
using System;

using Engine.Tasks.Problems;

namespace UIControls.Operation.ProblemHandling
{
    public interface IAnswerSourceControl
    {
        AnswerAction Answer { get; }
        event EventHandler<AnswerEventArgs> Answered;
        void SetInfo(ReActionButtonInfo info, ProblemDescription problem);
        void Reset();
    }
}
