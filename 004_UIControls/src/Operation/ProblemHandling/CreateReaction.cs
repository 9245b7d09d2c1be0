/*
 * Chooses the answer buttons offered for problems raised by a CreateTask, by matching the
 * problem's type string. Three known types get their own lists. A null problem and any other type
 * fall back to the base class.
 */
using System.Collections.Generic;
using Engine.Tasks.Problems;
using Engine.Tasks;

namespace UIControls.Operation.ProblemHandling
{
    class CreateReaction : ReActionInfoSource<CreateTask>
    {
        #region Method implementations

        public override IList<ReActionButtonInfo> GetPossibleAnswers(ProblemDescription problem)
        {
            // The null check comes before ProblemType is read.
            if (problem == null) return base.GetPossibleAnswers(problem);

            switch (problem.ProblemType)
            {
                case "EvteVia.OfficialProblemType.BadNameGiven":
                    // Each case builds a new array, so every call returns its own list.
                    return new ReActionButtonInfo[]{
                            DefaultReActionButtonInfos.Retry,
                            DefaultReActionButtonInfos.Ignore,
                            DefaultReActionButtonInfos.UseNewName};
                                    
                case "EvteVia.OfficialProblemType.ItemAlreadyExists":
                    return new ReActionButtonInfo[]{
                            DefaultReActionButtonInfos.Retry,
                            DefaultReActionButtonInfos.Ignore,
                            DefaultReActionButtonInfos.RenameTarget,
                            DefaultReActionButtonInfos.UseNewName};

                // Forcing the action with admin rights is offered only for the permission problem.
                case "EvteVia.OfficialProblemType.NoPermissionToCreate":
                    return new ReActionButtonInfo[]{
                            DefaultReActionButtonInfos.Retry,
                            DefaultReActionButtonInfos.Ignore,
                            DefaultReActionButtonInfos.ForceActionAdmin};
            }

            return base.GetPossibleAnswers(problem);
        }

        #endregion
    }
}
