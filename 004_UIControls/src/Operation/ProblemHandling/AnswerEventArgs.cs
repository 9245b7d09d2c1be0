using System;
using Engine.Tasks.Problems;

namespace UIControls.Operation.ProblemHandling
{
    /// <summary>
    /// Represents the data of answer event args.
    /// </summary>
    public class AnswerEventArgs : EventArgs
    {
        /// <summary>
        /// Readonly with no setter, so handlers cannot change the chosen action after the event is
        /// raised.
        /// </summary>
        readonly AnswerAction answer;
        /// <summary>
        /// Gets answer action.
        /// </summary>
        public AnswerAction Answer
        {
            get { return answer; }
        }

        /// <summary>
        /// Gets the value of indicates that answers of similar problems are applied.
        /// </summary>
        public bool SetApplyForSimilar
        {
            get { return setApplyForSimilar; }
        }

        /// <summary>
        /// Defaults to false, so the single-argument constructor never asks to apply the answer to
        /// similar problems.
        /// </summary>
        readonly bool setApplyForSimilar = false;        
                
        /// <summary>
        /// Creates a new instance of the <see cref="AnswerEventArgs"/> class.
        /// </summary>
        /// <param name="answer">Selected answered action.</param>
        public AnswerEventArgs(AnswerAction answer)
        {
            this.answer = answer;
        }
        
        /// <summary>
        /// Creates a new instance of the <see cref="AnswerEventArgs"/> class.
        /// </summary>
        /// <param name="answer">Selected answered action.</param>
        /// <param name="setApplyForSimilar">Indicates that answers of similar problems are applied.</param>
        public AnswerEventArgs(AnswerAction answer, bool setApplyForSimilar)
        {
            this.answer = answer;
            // Only this constructor can set the flag; it is fixed once the args exist.
            this.setApplyForSimilar = setApplyForSimilar;
        }
    }
}
