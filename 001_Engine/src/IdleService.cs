/*
 * Keeps a list of idle callbacks keyed by ID and runs them round-robin within a budget of about 10
 * ms for each RunIdleCalls call. A pass that runs out of time resumes at the next call on the
 * following pass. Registration, lookup and per-call enabling all use a linear ID search. The
 * service-wide Enabled flag gates running, and Destroy turns it off and empties the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Engine
{
    internal class IdleService : IIdleService, IIdleServiceManager
    {
        /// <summary>
        /// Time budget in milliseconds for one RunIdleCalls pass.
        /// </summary>
        private const int CMaxIterationRunTime = 10;

        private List<IdleCallInfoBase> idleCalls = new List<IdleCallInfoBase>();
        /// <summary>
        /// Index where the next pass starts; it changes only when a pass runs out of time.
        /// </summary>
        private int startIndex = 0;
        private bool enabled = true;

        public IdleService() { }

        public bool RegisterIdleCall(IdleCallInfoBase idleCall)
        {
            if (idleCall == null)
                return false;

            IdleCallInfoBase foundIdleInfo = FindIdleCallByID(idleCall.ID);
            if (foundIdleInfo != null)
                return Object.ReferenceEquals(idleCall, foundIdleInfo);

            idleCalls.Add(idleCall);
            return true;
        }

        public bool UnregisterIdleCall(string idleCallId)
        {
            if (string.IsNullOrEmpty(idleCallId))
                return false;

            IdleCallInfoBase foundIdleInfo = FindIdleCallByID(idleCallId);
            if (foundIdleInfo != null)
                idleCalls.Remove(foundIdleInfo);

            // Returns true even when no call with that ID was registered.
            return true;
        }

        public IdleCallInfoBase GetIdleCallInfo(string idleCallId)
        {
            IdleCallInfoBase foundIdleInfo = FindIdleCallByID(idleCallId);
            return foundIdleInfo != null ? foundIdleInfo : null;
        }

        public bool GetIdleCallEnabled(string idleCallID)
        {
            IdleCallInfoBase foundIdleInfo = FindIdleCallByID(idleCallID);
            return foundIdleInfo != null && foundIdleInfo.Enabled;
        }

        public void SetIdleCallEnabled(string idleCallID, bool enabled)
        {
            IdleCallInfoBase foundIdleInfo = FindIdleCallByID(idleCallID);
            if (foundIdleInfo != null)
                foundIdleInfo.Enabled = enabled;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public void RunIdleCalls()
        {
            if (!Enabled)
                return;
            if (idleCalls.Count == 0)
                return;
            DateTime maxTimeToRun = DateTime.Now.AddMilliseconds(CMaxIterationRunTime);

            int i = startIndex;
            // Calls may have been removed since startIndex was saved, so an index past the end
            // wraps to 0.
            if (i >= idleCalls.Count)
                startIndex = i = 0;

            bool needExit = false;
            while (!needExit)
            {
                // Post-increment then wrap: with 3 calls and startIndex 1, the order is 1, 2, 0,
                // and the pass ends when i is back at 1.
                IdleCallInfoBase idleCall = idleCalls[i++];

                if (i >= idleCalls.Count)
                    i = 0;

                if (idleCall.CanRun())
                    idleCall.Run();

                // Time is checked only after a call has run, so every pass runs at least one call
                // and a slow call can exceed the budget.
                if (i == startIndex)
                    needExit = true;
                else if (DateTime.Now >= maxTimeToRun)
                {
                    startIndex = i;
                    needExit = true;
                }
            }
        }

        public void Destroy()
        {
            Enabled = false;
            idleCalls.Clear();
        }

        private IdleCallInfoBase FindIdleCallByID(string idleCallID)
        {
            // Null or empty IDs never match any call.
            if (string.IsNullOrEmpty(idleCallID))
                return null;

            for (int i = 0; i < idleCalls.Count; i++)
            {
                IdleCallInfoBase idleInfo = idleCalls[i];
                if (idleInfo.ID == idleCallID)
                    return idleInfo;
            }

            return null;
        }
    }
}
