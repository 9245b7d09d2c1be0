/*
 * Declares a registry of evaluator infos, where one lookup is keyed by the evaluate delegate
 * itself.
 */
using Engine.DataItems;

namespace UIControls.SpecialPanel
{
    public interface IEvaluatorService
    {
        bool Register(EvaluatorInfo item);
        bool Unregister(EvaluatorInfo item);

        EvaluatorInfo GetEvaluatorInfo(CallEvaluateItem evaluateMethod);
        EvaluatorInfo[] GetEvaluators();
    }
}
