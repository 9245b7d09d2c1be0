/*
 * Manages one fixed byte array by carving it into locked regions for source items and tracking the
 * gaps as free places. CreateAndLockNewItem cuts a region from a gap and returns it already
 * locked, and RemoveItem gives it back and joins it with neighbouring gaps. Regions can also be
 * queued per task, taken in order with GetFirstBufferItemForTask, and folded into their
 * predecessor by UnlockItem. The array lock guards the item list, free list and occupied count;
 * taskDictSync guards the task queues and is taken first when both are needed.
 */
using System;
using System.Collections.Generic;
using Engine.DataItems;
using Engine.Tasks;

namespace Engine
{
    public class Buffer : IDisposable
    {
        #region declarations
        /// <summary>
        /// One reserved region of the array holding data from SourceItem starting at OffsetInFile.
        /// The locked flag is a claim that AcquireLock grants to one caller at a time.
        /// </summary>
        protected class BufferItem : IBufferItem
        {
            private IZenItem sourceItem;
            private long offsetInFile;
            private long offsetInBuffer;
            private long size;
            private volatile bool locked = false;

            public IZenItem SourceItem
            {
                get
                {
                    return sourceItem;
                }
                set
                {
                    sourceItem = value;
                }
            }

            public long OffsetInFile
            {
                get
                {
                    return offsetInFile;
                }
                set
                {
                    offsetInFile = value;
                }
            }

            public long OffsetInBuffer
            {
                get
                {
                    return offsetInBuffer;
                }
            }

            public long Size
            {
                get
                {
                    return size;
                }
            }

            public bool IsLocked
            {
                get
                {
                    return locked;
                }
            }

            public BufferItem(long offsetInBuffer, long size)
            {
                this.offsetInBuffer = offsetInBuffer;
                this.size = size;
            }

            /// <summary>
            /// Extends this region over nextBuffer when this one is unlocked and both share a
            /// source and follow each other in both array and file. Example: this at array 0, file
            /// 500, size 100, and next at array 100, file 600, give size 200. nextBuffer itself is
            /// left unchanged.
            /// </summary>
            public bool TryMergeBuffer(BufferItem nextBuffer)
            {
                lock (this)
                {
                    if (locked)
                        return false;

                    if (this.sourceItem != nextBuffer.sourceItem)
                        return false;

                    if (this.offsetInBuffer + this.size != nextBuffer.offsetInBuffer)
                        return false;
                    if (this.offsetInFile + this.size != nextBuffer.offsetInFile)
                        return false;

                    size += nextBuffer.size;

                    return true;
                }
            }

            /// <summary>
            /// A test-and-set under the item's own monitor, so only one of two concurrent callers
            /// gets true. A caller that already holds the lock also gets false.
            /// </summary>
            public bool AcquireLock()
            {
                lock (this)
                {
                    if (locked)
                        return false;
                    if (!locked)
                        locked = true;
                    return true;
                }
            }

            public void ReleaseLock()
            {
                locked = false;
            }

            public void Clear()
            {
                size = -1;
                sourceItem = null;

                offsetInBuffer = -1;
                offsetInFile = -1;
                size = -1;
                locked = false;
            }
        }

        /// <summary>
        /// Describes a space between two BufferItems, that could be used
        /// </summary>
        protected class FreePlace
        {
            private long offsetInBuffer;
            private long size;

            public long OffsetInBuffer
            {
                get
                {
                    return offsetInBuffer;
                }
            }

            public long Size
            {
                get
                {
                    return size;
                }
            }

            public FreePlace(long offsetInBuffer, long size)
            {
                this.offsetInBuffer = offsetInBuffer;
                this.size = size;
            }

            /// <summary>
            /// Cuts requestedSize bytes from the front of the gap. Example: a gap at 1000 of size
            /// 500 asked for 200 yields an item at 1000 and leaves a gap at 1200 of size 300. A
            /// request of zero or less, or one larger than the gap, yields false; an exact fit
            /// leaves a size-0 gap.
            /// </summary>
            public bool TrySplitBufferItem(long requestedSize, out BufferItem buffer)
            {
                buffer = null;
                if (requestedSize <= 0 || requestedSize > this.size)
                    return false;

                buffer = new BufferItem(offsetInBuffer, requestedSize);

                offsetInBuffer += requestedSize;
                size -= requestedSize;

                return true;
            }

            /// <summary>
            /// Only absorbs a gap that starts exactly where this one ends, so callers try both
            /// directions.
            /// </summary>
            public bool TryMergeFreePlaces(FreePlace nextFreePlace)
            {
                if (this.offsetInBuffer + this.size == nextFreePlace.offsetInBuffer)
                {
                    size += nextFreePlace.size;
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region properties
        public byte[] Data
        {
            get
            {
                return dataBuffer;
            }
        }

        public long OccupiedSpace
        {
            get
            {
                return occupiedSpace;
            }
        }

        /// <summary>
        /// The total of unreserved bytes, which may be split over several gaps, so a smaller
        /// request can still fail.
        /// </summary>
        public long FreeSpace
        {
            get
            {
                return dataBuffer.Length - occupiedSpace;
            }
        }
        #endregion

        #region private members
        /// <summary>
        /// A request larger than this is refused when the chosen gap is smaller than this.
        /// </summary>
        private const long CMinimumItemSize = 16384;

        private byte[] dataBuffer;
        private List<BufferItem> bufferItems;
        private List<FreePlace> freePlaces;
        private long occupiedSpace = 0;

        /// <summary>
        /// Per-task queues in registration order. This stays null until the first
        /// RegisterBufferItem call, and the readers check for that before locking.
        /// </summary>
        private volatile Dictionary<TaskBase, List<BufferItem>> taskRelation;
        private object taskDictSync = new object();
        #endregion

        internal Buffer(long size)
        {
            dataBuffer = new byte[size];
            bufferItems = new List<BufferItem>();
            freePlaces = new List<FreePlace>();

            freePlaces.Add(new FreePlace(0, size));
        }

        /// <summary>
        /// Because the minimum equals size, only a gap of at least size bytes is chosen, so the
        /// item always gets the full size.
        /// </summary>
        public IBufferItem CreateAndLockNewItem(IZenItem sourceItem, long size)
        {
            return CreateAndLockNewItem(sourceItem, size, size);
        }

        /// <summary>
        /// The item can be smaller than size, so callers must read its Size. Example: asking for
        /// 65536 bytes with a minimum of 8192 when the best gap is 40960 gives a 40960-byte item. A
        /// best gap of 20000, which is under half of 65536, gives null.
        /// </summary>
        public IBufferItem CreateAndLockNewItem(IZenItem sourceItem, long size, long minimumSize)
        {
            long freeSpaceInBytes;
            FreePlace freePlace;

            BufferItem buffer;

            if (size < 1)
                return null;

            if (minimumSize > size)
                minimumSize = size;

            lock (dataBuffer)
            {
                // A quick rejection: if all gaps together fall short of the minimum, no single gap
                // can reach it.
                freeSpaceInBytes = FreeSpace;
                if (freeSpaceInBytes < minimumSize)
                    return null;
                
                freePlace = FindPlaceBySize(size, minimumSize);
                if (freePlace == null)
                    return null;

                // bugreport 8.17: File Copy can take longer if the buffer free spaces are fragmented
                //  so it might worth it to divide the big remaining item.
                if (freePlace.Size < size /2)
                    return null;

                if (size > CMinimumItemSize && freePlace.Size < CMinimumItemSize)
                    return null;

                size = size > freePlace.Size ? freePlace.Size : size;
                if (!freePlace.TrySplitBufferItem(size, out buffer))
                    return null;

                // size is smaller or equal than the requested
                if (freePlace.Size <= 0)
                    freePlaces.Remove(freePlace);

                // setting source item immediately to avoid CG
                buffer.SourceItem = sourceItem;

                // this new buffer item is destined for a task
                buffer.AcquireLock();

                // Counts the clipped size, which matches what RemoveItem subtracts later.
                occupiedSpace += size;

                bufferItems.Add(buffer);
                return buffer;
            }
        }

        /// <summary>
        /// Returns false only for an object that is not a BufferItem; an item that is no longer
        /// listed counts as already removed. The list check is repeated inside the lock because
        /// another thread may remove the item in between. The lock flag is not checked.
        /// </summary>
        public bool RemoveItem(IBufferItem item, TaskBase task = null)
        {
            BufferItem buffer = item as BufferItem;
            List<BufferItem> bufferItemList;

            if (buffer == null)
                return false;
            if (!bufferItems.Contains(buffer))
                return true;

            lock (dataBuffer)
            {
                if (!bufferItems.Contains(buffer))
                    return true;

                bufferItems.Remove(buffer);

                occupiedSpace -= buffer.Size;

                ConsumeFreePlace(buffer);
            }

            // if there were registered TaskBuffer-Relation, we must delete that, assuming that the buffers must be removed
            if (task != null && taskRelation != null)
            {
                // The item is dropped from a task queue only when its task is passed in.
                lock (taskDictSync)
                {
                    bufferItemList = null;
                    if (taskRelation.TryGetValue(task, out bufferItemList))
                        bufferItemList.Remove(buffer);
                }
            }

            return true;
        }

        public bool LockItem(IBufferItem item)
        {
            BufferItem buffer = item as BufferItem;
            if (buffer != null)
                return buffer.AcquireLock();

            return false;
        }

        /// <summary>
        /// With ownerFinished and an owner task, the item is joined into the item registered just before it for
        /// that task and is then dropped, without going back to the free list. Otherwise its lock
        /// is simply released.
        /// </summary>
        public void UnlockItem(IBufferItem item, bool ownerFinished = false, TaskBase owner = null)
        {
            BufferItem buffer = item as BufferItem;
            List<BufferItem> bufferItemList;
            int preBufferIndex;
            BufferItem preBuffer;

            if (buffer != null)
            {
                if (ownerFinished && owner != null)
                {
                    lock (taskDictSync)
                    {
                        bufferItemList = null;
                        // This runs without a null check, so ownerFinished with an owner assumes
                        // RegisterBufferItem has been called before.
                        if (taskRelation.TryGetValue(owner, out bufferItemList))
                        {
                            // The predecessor is the entry just before this item in the owner's
                            // queue. An item at the head, or one not in the queue (IndexOf gives
                            // -1), has none and is simply unlocked.
                            preBufferIndex = bufferItemList.IndexOf(buffer) - 1;
                            if (preBufferIndex >= 0)
                            {
                                preBuffer = bufferItemList[preBufferIndex];
                                // The merge fails if the predecessor is locked or not contiguous.
                                // On success the region belongs to the predecessor, so
                                // occupiedSpace is unchanged and this item's flag stays set.
                                if (preBuffer.TryMergeBuffer(buffer))
                                {
                                    // the pre buffer was merged, so we delete the current one because it is obsolate
                                    lock (dataBuffer)
                                    {
                                        if (bufferItems.Contains(buffer))
                                            bufferItems.Remove(buffer);
                                    }
                                    bufferItemList.Remove(buffer);

                                    return;
                                }
                            }
                        }
                    }
                }

                // no merge and lock disposal, unlock normally
                buffer.ReleaseLock();
            }
        }
        #region private methods
        /// <summary>
        /// Uses best fit with a fallback: it takes the smallest gap of at least size, and only if
        /// none exists the largest gap of at least minimumSize. Example: gaps 10, 50, 30 with size
        /// 25 and minimum 5 pick 10, then 50, then 30. Returns null if every gap is below
        /// minimumSize.
        /// </summary>
        private FreePlace FindPlaceBySize(long size, long minimumSize)
        {
            FreePlace goodFreePlace = null;

            for (int i = 0; i < freePlaces.Count; ++i)
            {
                FreePlace row = freePlaces[i];

                if (row.Size < size)
                {
                    if (row.Size < minimumSize)
                        continue;

                    if (goodFreePlace == null || row.Size > goodFreePlace.Size)
                    {
                        goodFreePlace = row;
                        continue;
                    }

                    continue;
                }

                if (goodFreePlace == null || goodFreePlace.Size < size || row.Size < goodFreePlace.Size)
                {
                    goodFreePlace = row;
                    continue;
                }
            }

            return goodFreePlace;
        }

        /// <summary>
        /// Rescans from the start after each join so the freed region can absorb neighbours on both
        /// sides. Example: with gaps [0,100) and [200,300), freeing [100,200) first gives [0,200),
        /// which is taken out of the list, then [0,300), which is added once at the end.
        /// </summary>
        private void ConsumeFreePlace(BufferItem item)
        {
            int i = 0;
            FreePlace newFreePlace = new FreePlace(item.OffsetInBuffer, item.Size);
            while (i < freePlaces.Count)
            {
                FreePlace row = freePlaces[i++];

                // try to merge
                if (object.ReferenceEquals(row, newFreePlace))
                    continue;

                if (row.TryMergeFreePlaces(newFreePlace))
                {
                    newFreePlace = row;

                    // newFreePlace was modified, so we have to go through the list again
                    i = 0;

                    if (freePlaces.Contains(row))
                        freePlaces.Remove(row);
                }
                else if (newFreePlace.TryMergeFreePlaces(row))
                {
                    // newFreePlace was modified, so we have to go through the list again
                    i = 0;
                    freePlaces.Remove(row);
                }
            }

            if (!freePlaces.Contains(newFreePlace))
                freePlaces.Add(newFreePlace);
        }

        public void Dispose()
        {
            dataBuffer = null;
            if (bufferItems != null)
            {
                bufferItems.Clear();
                bufferItems = null;
            }
            if (freePlaces != null)
            {
                freePlaces.Clear();
                freePlaces = null;
            }
        }

        #endregion

        #region TaskRelations
        /// <summary>
        /// Creates the dictionary and queue on first use. Registration order decides what
        /// GetFirstBufferItemForTask returns and what UnlockItem merges into; registering an item
        /// twice lists it twice.
        /// </summary>
        public void RegisterBufferItem(TaskBase task, IBufferItem item)
        {
            BufferItem buffer = item as BufferItem;

            if (task != null && buffer != null)
            {
                lock (taskDictSync)
                {
                    if (taskRelation == null)
                        taskRelation = new Dictionary<TaskBase, List<BufferItem>>();
                }
                lock (taskDictSync)
                {
                    List<BufferItem> bufferItemsList = null;
                    if (!taskRelation.TryGetValue(task, out bufferItemsList))
                    {
                        bufferItemsList = new List<BufferItem>();
                        taskRelation.Add(task, bufferItemsList);
                    }

                    bufferItemsList.Add(buffer);
                }
            }
        }

        /// <summary>
        /// Hands out the head of the queue only if it can be locked, and removes it from the queue
        /// so it is handed out once; it stays reserved until RemoveItem is called. A locked head
        /// gives null without looking further.
        /// </summary>
        public IBufferItem GetFirstBufferItemForTask(TaskBase task)
        {
            List<BufferItem> bufferItemsList;
            BufferItem item;

            if (taskRelation == null)
                return null;

            lock (taskDictSync)
            {
                bufferItemsList = null;
                if (taskRelation.TryGetValue(task, out bufferItemsList))
                {
                    if (bufferItemsList.Count > 0)
                    {
                        item = bufferItemsList[0];
                        if (item.AcquireLock())
                        {
                            bufferItemsList.RemoveAt(0);
                            return item;
                        }
                    }
                }
            }

            return null;
        }

        public bool HasBufferItemForTask(TaskBase task)
        {
            if (taskRelation == null)
                return false;

            lock (taskDictSync)
                return taskRelation.ContainsKey(task) ? taskRelation[task].Count > 0 : false;
        }

        /// <summary>
        /// All or nothing: an unknown task, or any locked queued item, gives false and frees
        /// nothing. If nothing was ever registered, it returns true.
        /// </summary>
        public bool RemoveItemsForTask(TaskBase task)
        {
            List<BufferItem> bufferItemsList;
            int i;

            if (taskRelation == null)
                return true;

            lock (taskDictSync)
            {
                bufferItemsList = null;
                if (!taskRelation.TryGetValue(task, out bufferItemsList))
                    return false;

                for (i = 0; i < bufferItemsList.Count; ++i)
                {
                    if (bufferItemsList[i].IsLocked)
                        return false;
                }

                for (i = 0; i < bufferItemsList.Count; ++i)
                {
                    // RemoveItem is called without a task, so it leaves this list alone while it
                    // is being walked. The lock order, taskDictSync then the array lock, matches
                    // UnlockItem.
                    RemoveItem(bufferItemsList[i]);
                }

                bufferItemsList.Clear();
                taskRelation.Remove(task);
            }

            return true;
        }

        #endregion
    }
}
