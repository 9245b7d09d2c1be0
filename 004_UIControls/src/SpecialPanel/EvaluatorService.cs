/*
 * Keeps a registry of EvaluatorInfo records keyed by their Evaluator, with lookup by key and a
 * copy of all entries.
 */
using System;
using System.Collections.Generic;

namespace UIControls.SpecialPanel
{
    internal class EvaluatorService : IEvaluatorService
    {

        Dictionary<CallEvaluateItem, EvaluatorInfo> evaluators = new Dictionary<CallEvaluateItem, EvaluatorInfo>();

        internal EvaluatorService()
        {

        }
        
        public bool Register(EvaluatorInfo item)
        {
            if (item == null) return false;
            if (item.Evaluator == null) return false;
            // A repeat registration with the same Evaluator keeps the first record and still
            // reports success.
            if (evaluators.ContainsKey(item.Evaluator)) return true;

            evaluators.Add(item.Evaluator, item);
            return true;                
        }

        public bool Unregister(EvaluatorInfo item)
        {
            if (item == null) return false;
            // Returns true for any non-null item, whether or not anything was removed.
            if (item.Evaluator != null && evaluators.ContainsKey(item.Evaluator)) evaluators.Remove(item.Evaluator);
            return true;
        }

        public EvaluatorInfo[] GetEvaluators()
        {
            // Returns a new array, so callers can change it without touching the registry. Order
            // follows the dictionary's enumeration.
            EvaluatorInfo[] retval = new EvaluatorInfo[evaluators.Count];
            evaluators.Values.CopyTo(retval, 0);
            return retval;
        }

        public EvaluatorInfo GetEvaluatorInfo(CallEvaluateItem evaluateMethod)
        {
            if (evaluateMethod == null) return null;
            if (!evaluators.ContainsKey(evaluateMethod)) return null;
            return evaluators[evaluateMethod];
        }
    }
}
