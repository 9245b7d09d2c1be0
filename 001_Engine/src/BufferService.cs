using System;
using System.Collections.Generic;
using Engine.Operations;

namespace Engine
{
    /// <summary>
    /// Gives each operation a single Buffer and keeps a running total of the bytes handed out.
    /// </summary>
    internal class BufferService : IBufferService
    {
        /// <summary>
        /// Once the total reaches 100,000,000 bytes, new buffers are capped at 10,000,000 bytes.
        /// For example, a request for 50,000,000 then gets 10,000,000.
        /// </summary>
        private const long CLargeBufferLimit = 100 * 1000 * 1000;               // if full buffer space is bigger that this -> new requests will get a smaller buffer
        private const long CSmallBufferSize = 10 * 1000 * 1000;

        private Dictionary<OperationBase, Buffer> buffers = new Dictionary<OperationBase,Buffer>();
        private long allBufferSize = 0L;

        internal BufferService()
        { }

        public long AllBufferSize
        {
            get
            {
                return allBufferSize;
            }
        }

        public Buffer GetExistingBuffer(OperationBase operation)
        {
            if (operation == null)
                return null;

            lock (buffers)
            {
                if (buffers.ContainsKey(operation))
                    return buffers[operation];
            }

            return null;
        }

        public Buffer GetBuffer(OperationBase operation, long size)
        {
            Buffer buffer;
            long firstBufferSize;

            if (operation == null)
                return null;

            if (size < 1)
                return null;

            // This first check takes the lock briefly; it is repeated inside the lock
            // before anything is created.
            lock (buffers)
            {
                if (buffers.ContainsKey(operation))
                    return buffers[operation];
            }
            
            // thread safe buffer creation, for the rare case of 2 operations trying to request for the same operation object from different thread
            //  this is extremely rare if not impossible
            lock (buffers)
            {
                if (buffers.ContainsKey(operation))
                    return buffers[operation];

                // The limit is checked before adding, so a single request below it may push the
                // total far past 100,000,000.
                if (allBufferSize < CLargeBufferLimit)
                {
                    buffer = new Buffer(size);
                    allBufferSize += size;
                }
                else
                {
                    firstBufferSize = Math.Min(size, CSmallBufferSize);

                    buffer = new Buffer(firstBufferSize);
                    allBufferSize += firstBufferSize;
                }

                // The caller must check Data.Length, because the buffer may be smaller than the
                // size it asked for.
                buffers.Add(operation, buffer);
                return buffer;
            }
        }

        public bool ReleaseBuffer(OperationBase operation)
        {
            Buffer removableBuffer;

            if (operation == null)
                return false;
            
            lock (buffers)
            {
                // Releasing an operation that has no buffer still counts as success.
                if (!buffers.ContainsKey(operation))
                    return true;

                removableBuffer = buffers[operation];
                buffers.Remove(operation);

                // The actual array length is subtracted, which matches what GetBuffer added even
                // when the buffer was capped.
                allBufferSize -= removableBuffer.Data.Length;
                return true;
            }
        }
    }
}
