using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Engine.DataItems;
using Engine.Tasks;
using Engine.Tasks.Problems;

namespace Engine.Operations
{
    /// <summary>
    /// This operation class converts/copies source items to a target folder by using a processor.
    /// </summary>
    public class ConvertOperation : MultiTargetOperationBase
    {
        //------------------------------------------------------------[ Fields ]

        private static Dictionary<string, Type> processors = new Dictionary<string, Type>();
        /// <summary>
        /// This object provides methods to be used by Processor to add progress info to statistics.
        /// </summary>
        public sealed class StatisticsHandler
        {
            private readonly ConvertOperation owner;

            internal StatisticsHandler(ConvertOperation owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// An item counts as done in the operation's list once a finished, successful task
            /// stands for it; without that the operation would hand it to the processor again.
            /// The task carries the item written for it, whose folder is then refreshed.
            /// </summary>
            public void AddToDoneItems(IZenItem item, IZenItem targetItem = null)
            {
                FunctionTask done = new ConvertedItemTask(targetItem);
                ProblemDescription doneProblem;
                done.TryDo(out doneProblem);
                owner.Items.SetItemTask(item, done);
            }
            /// <summary>
            /// Each call overwrites all four reading fields, so a call with no arguments resets
            /// them to null and zeros.
            /// </summary>
            public void SetReadingProgress(string name = null, long sizeFull = 0, long sizeReady = 0, long speed = 0)
            {
                owner.itemReading.Name = name;
                owner.itemReading.SizeFull = sizeFull;
                owner.itemReading.SizeReady = sizeReady;
                owner.itemReading.Speed = speed;
            }
            /// <summary>
            /// Writing sizes are int here, so values above int.MaxValue cannot be passed through
            /// this method.
            /// </summary>
            public void SetWritingProgress(string name = null, int sizeFull = 0, int sizeReady = 0, int speed = 0)
            {
                owner.itemWriting.Name = name;
                owner.itemWriting.SizeFull = sizeFull;
                owner.itemWriting.SizeReady = sizeReady;
                owner.itemWriting.Speed = speed;
            }
        }

        /// <summary>
        /// A finished task standing for a converted item and the item written for it.
        /// </summary>
        private sealed class ConvertedItemTask : FunctionTask, IHasTargetItem
        {
            public ConvertedItemTask(IZenItem targetItem)
                : base((object arg, out ProblemDescription problem) => { problem = null; return true; })
            {
                TargetItem = targetItem;
            }

            public IZenItem TargetItem { get; private set; }
        }

        private string targetFileName = null;
        /// <summary>
        /// Gets the file (name) in the target folder.
        /// </summary>
        public string TargetFileName
        {
            get
            {
                return targetFileName;
            }
            protected set
            {
                if (targetFileName != value)
                {
                    targetFileName = value;
                }
            }
        }

        private string targetFolder = null;
        /// <summary>
        /// Gets the container in which source items will be converted/copied.
        /// </summary>
        public string TargetFolder
        {
            get
            {
                return targetFolder;
            }
            protected set
            {
                if (targetFolder != value)
                {
                    targetFolder = value;
                }
            }
        }

        public string TargetFilePath
        {
            get
            {
                if (string.IsNullOrEmpty(targetFolder) || string.IsNullOrEmpty(targetFileName))
                    return string.Empty;
                return Path.Combine(targetFolder, targetFileName);
            }
            set
            {
                // Setting the same combined path again changes nothing. An empty or null value
                // clears both parts, so the getter then returns an empty string.
                if (TargetFilePath != value)
                {
                    if(string.IsNullOrEmpty(value))
                    {
                        TargetFolder = string.Empty;
                        targetFileName = string.Empty;
                    }
                    else
                    {
                        // For a path like "C:\a\b.txt" this gives folder "C:\a" and file "b.txt".
                        // A path ending in a separator gives an empty file name.
                        TargetFolder = Path.GetDirectoryName(value);
                        targetFileName = Path.GetFileName(value);
                    }
                }
            }
        }

        private ConvertOperationProcessorBase processor = null;
        /// <summary>
        /// Gets or sets the converter/copier component that will perform the main copy.
        /// </summary>
        public ConvertOperationProcessorBase Processor
        {
            get
            {
                return processor;
            }
            set
            {
                // The old processor is detached first so that it stops writing progress into this
                // operation's statistics.
                if (processor != null)
                    processor.SetStatisticsHandler(null);
                
                processor = value;
                
                if (processor != null)
                    processor.SetStatisticsHandler(statisticsHandler);
            }
        }

        /// <summary>
        /// A single handler is created per operation and passed to each processor assigned to it.
        /// </summary>
        private readonly StatisticsHandler statisticsHandler;



        //------------------------------------------------------------[ Constructors ]

        public ConvertOperation()
        {
            mode = OperationMode.ReadWrite;

            statisticsHandler = new StatisticsHandler(this);
        }



        //------------------------------------------------------------[ Operation overridables ]

        protected override MultiViewList CreateItemList()
        {
            return new ItemContainerWithTargetItem(this);
        }

        protected override void StartCore()
        {
            //Nothing can be done when there's no processor set.
            if (processor == null)
                return;

            // The answer chosen for existing target items in the start form is given to every such
            // problem, as copy does; answers that need a name of their own are asked per item.
            AnswerAction existingAnswer = Options.Get<ConvertOperationOptions>().ExistingOptions.DefaultAnswer;
            if (existingAnswer != AnswerActions.None && !(existingAnswer is AnswerActionWithData<string>))
                Problems.SetGlobalAnswer(ProblemTypes.ItemAlreadyExists, existingAnswer);

            // If the processor reports that it is not ready, nothing is converted and Finalize is
            // never called.
            if (!processor.Prepare())
            {
                return;
            }

            if (processor.ParallelismType == Parallelism.Sequential)
            {
                StartCoreSequential();
            }
            else
            {
                StartCoreParallel();
            }

            // Finalize runs after both the sequential and the parallel paths, and any exception it
            // throws is swallowed.
            try
            {
                processor.Finalize();
            }
            catch (Exception)
            {
            }
        }
        private void StartCoreSequential()
        {
            // Each loop pass honours pause and cancel before it takes the next item. A cancel
            // returns without setting result.
            bool allConverted = true;
            while (!Items.DefaultEnumeration.IsReady)
            {
                //We may need to wait and do nothing until an Unpause command is got.
                PauseTrap();

                //Cancel if we should.
                if (CheckCancelled())
                    return;

                //Proceed with next item.
                if (!MoveNextItem())
                {
                }
                else
                {
                    IZenItem item = Items.DefaultEnumeration.CurrentItem;
                    State = Problems.HasUnsolvedProblem() ? OperationState.WaitingForUser : OperationState.Working;

                    bool convertResult = false;

                    try
                    {
                        itemReading.Name = item.FullPath;

                        // Exceptions from one item are swallowed so that the remaining items still
                        // get processed.
                        convertResult = processor.Convert(item);
                    }
                    catch (Exception)
                    {
                    }
                    allConverted &= convertResult;
                }
            }

            // A conversion that failed or threw makes the whole operation fail.
            result = allConverted ? OperationResult.Successful : OperationResult.Failed;
        }
        private void StartCoreParallel()
        {
            // In parallel mode the processor gets the whole initial item list at once, so pause
            // and cancel checks here do not apply.
            processor.ConvertAll(Items.InitialItems);

            result = OperationResult.Successful;
        }

        /// <summary>
        /// Reports a target item that exists already as a problem of this operation, as copy does,
        /// and waits until the existing-items choice or the user answers it; a cancel gives None.
        /// </summary>
        internal AnswerAction AskExistingTarget(IZenItem sourceItem, IZenItem targetItem)
        {
            ProblemDescription problem = new DataMoveProblemDescription(ProblemTypes.ItemAlreadyExists,
                new CopyTask(sourceItem, targetItem), DataMoveProblemDescription.ErrorInEnum.TargetItem) { RelatedItem = targetItem };
            Problems.AddProblem(problem);
            while (problem.AnswerAction == AnswerActions.None && !CheckCancelled())
                Wait(OperationState.WaitingForUser, 200);
            problem.SetSolved();
            ChangeState(OperationState.Working);
            return problem.AnswerAction;
        }

        #region Register processor

        /// <summary>
        /// Adds a new processor type to be available for using in a copy operation.
        /// </summary>
        public static bool RegisterProcessor<T>() where T : ConvertOperationProcessorBase, new()
        {
            Type t = typeof(T);

            // Registering a type that is already registered counts as success. A type without an
            // ID attribute cannot be registered.
            if (processors.ContainsValue(t))
                return true;

            string ID = GetProcessorID(t);
            if (string.IsNullOrEmpty(ID))
                return false;

            // Two different types with the same ID make Add throw.
            processors.Add(ID, t);

            return true;
        }
        /// <summary>
        /// Removes a processor type to be unavailable for using in a copy operation.
        /// </summary>
        public static bool UnregisterProcessor<T>() where T : ConvertOperationProcessorBase, new()
        {
            Type t = typeof(T);

            string ID = GetProcessorID(t);

            // This removes by ID, so it also drops a different type that was registered under the
            // same ID. It always returns true.
            if (processors.ContainsKey(ID))
                processors.Remove(ID);

            return true;
        }
        /// <summary>
        /// Gets a value indicating whether specified processor type is available for using in a copy operation.
        /// </summary>
        public static bool IsRegistered(Type t)
        {
            string ID = GetProcessorID(t);

            if (string.IsNullOrEmpty(ID))
                return false;
            return processors.ContainsKey(ID);
        }
        /// <summary>
        /// Gets list of processors that has been registered to be available for using in a copy operation.
        /// </summary>
        public static Type[] GetProcessors()
        {
            Type[] types = new Type[processors.Count];
            processors.Values.CopyTo(types, 0);
            return types;
        }

        #endregion

        #region Helper methods

        public static ConvertOperationProcessorBase GetInstanceFor(Type t, ConvertOperation owner)
        {
            if (owner == null)
                return null;

            string ID = GetProcessorID(t);
            if (string.IsNullOrEmpty(ID))
                return null;
            
            // Only registered IDs can be instantiated, and the type needs a public parameterless
            // constructor, or null is returned.
            if (!processors.ContainsKey(ID))
                return null;

            ConstructorInfo cons = t.GetConstructor(Type.EmptyTypes);
            ConvertOperationProcessorBase p = null;
            if(cons != null)
            {
                p = cons.Invoke(null) as ConvertOperationProcessorBase;
                
                if(p!=null)
                    p.Owner = owner;
            }
            return p;
        }

        /// <summary>
        /// The ID comes from the first ConvertOperationProcessorIDAttribute declared on the type
        /// itself, with inherited attributes ignored.
        /// </summary>
        public static string GetProcessorID(Type processorType)
        {
            if (processorType == null)
                return null;

            object[] atts = processorType.GetCustomAttributes(typeof(ConvertOperationProcessorIDAttribute), false);
            if (atts == null || atts.Length < 1)
                return null;

            ConvertOperationProcessorIDAttribute processorAtt = null;
            foreach (object att in atts)
                if (att is ConvertOperationProcessorIDAttribute)
                {
                    processorAtt = att as ConvertOperationProcessorIDAttribute;
                    break;
                }
            if (processorAtt == null)
                return null;
            return processorAtt.ID;
        }
        public static string GetProcessorIDFor<T>()
            where T : ConvertOperationProcessorBase
        {
            return GetProcessorID(typeof(T));
        }

        #endregion
    }
}
