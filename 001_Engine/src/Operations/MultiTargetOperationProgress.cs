using System;



namespace Engine.Operations
{
    /// <summary>
    /// Verwaltet ein Fortschrittsobjekt, welches mehrere Vorgänge zu einem einzigen zusammenfasst, für die Platzverlaufsanzeige
    /// </summary>
    /// <remarks>
    /// Achtung, diese Version eignet sich NICHT FÜR MEHRPROZESSORSYSTEME !<br/>
    /// </remarks>
    public class MultiTargetOperationProgress : MultiItemOperationProgress, IMultiTargetOperationProgress, IMultiTargetOperationProgressConsumable
    {
        /// <summary>
        /// readSize and writtenSize are plain fields with no locking, so updates from several
        /// threads can be lost; callers must keep all updates on one thread.
        /// </summary>
        protected long readSize = 0L;
        protected long writtenSize = 0L;

        /// <summary>
        /// Initialisiert ein neues <see cref="MultiTargetOperationProgress" />-Objekt.
        /// </summary>
        public MultiTargetOperationProgress(MultiViewList items)
            : base(items)
        {
        }

        /// <summary>ReadSize: Number of bytes read in all processes.</summary>
        public long ReadSize
        {
            get
            {
                return readSize;
            }
        }

        /// <summary>WrittenSize: Number of bytes written in all processes.</summary>
        public long WrittenSize
        {
            get
            {
                return writtenSize;
            }
        }

        /// <summary>RemainingReadSize: Number of bytes still to be read in all processes.</summary>
        public long RemainingReadSize
        {
            get
            {
                // FullSize comes from the base class; this goes negative if more bytes are read
                // than FullSize counts.
                return FullSize - readSize;
            }
        }

        /// <summary>RemainingWriteSize: Number of bytes still to be written in all processes.</summary>
        public long RemainingWriteSize
        {
            get
            {
                return FullSize - writtenSize;
            }
        }

        /// <summary>PercentRead: Percent of the whole bytes to read (FullSize) already read in all processes.</summary>
        public int PercentRead
        {
            get
            {
                // A FullSize of zero yields 0 percent instead of dividing by zero, so an empty
                // item list reports no progress.
                if (FullSize == 0)
                    return 0;
                else
                    return (int)(readSize * 100d / FullSize);
            }
        }

        /// <summary>PercentWritten: Percent of the whole bytes to write (FullSize) already written in all processes.</summary>
        public int PercentWritten
        {
            get
            {
                if (FullSize == 0)
                    return 0;
                else
                    return (int)(writtenSize * 100d / FullSize);
            }
        }

        /// <summary>
        /// Kopiert die relevanten Daten von einem anderen Fortschrittsobjekt in dieses.
        /// </summary>
        public void CopyFrom(IMultiTargetOperationProgressConsumable sourceProgress)
        {
            // CopyFrom overwrites both counters, while ConsumeFrom adds to them; calling
            // ConsumeFrom twice with the same source counts its bytes twice.
            readSize = sourceProgress.ReadSize;
            writtenSize = sourceProgress.WrittenSize;
        }

        /// <summary>
        /// Übernimmt die relevanten Daten von einem anderen Fortschrittsobjekt.
        /// </summary>
        public void ConsumeFrom(IMultiTargetOperationProgressConsumable sourceProgress)
        {
            // Totals from several sub-operations accumulate here; the values are summed, not
            // clamped against FullSize.
            readSize += sourceProgress.ReadSize;
            writtenSize += sourceProgress.WrittenSize;
        }
    }

    /// <summary>
    /// Implementierung zum Konsumieren von Daten aus einem MutiTargetOperationProgress-Objekt
    /// </summary>
    public class MultiTargetOperationProgressConsumable : IMultiTargetOperationProgressConsumable
    {
        /// <summary>
        /// Plain settable holder so a worker can report counts that are later merged through
        /// CopyFrom or ConsumeFrom.
        /// </summary>
        private long readSize;
        private long writtenSize;

        #region IMultiTagetOperationProgressConsumable Members

        public long ReadSize
        {
            get { return readSize; }
            set { readSize = value; }
        }

        public long WrittenSize
        {
            get { return writtenSize; }
            set { writtenSize = value; }
        }

        #endregion
    }
}
