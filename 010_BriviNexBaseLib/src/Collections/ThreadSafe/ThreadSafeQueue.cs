using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Collections.ThreadSafe
{
    /// <summary>
    /// A first-in first-out queue of bounded capacity whose members may be called from several threads at once.
    /// </summary>
    [CLSCompliant(true)]
    public class ThreadSafeQueue<T>
    {
        /// <summary>
        /// Initializes an empty queue that holds at most the given number of items.
        /// </summary>
        public ThreadSafeQueue(int boundedCapacity)
        {
            if (boundedCapacity <= 0)
                throw new ArgumentOutOfRangeException(nameof(boundedCapacity));
            BoundedCapacity = boundedCapacity;
        }

        /// <summary>The largest number of items the queue holds.</summary>
        public int BoundedCapacity { get; private set; }

        /// <summary>The number of items in the queue.</summary>
        public int Count
        {
            get { lock (_queue) return _queue.Count; }
        }

        /// <summary>
        /// Adds an item to the end of the queue; when the queue is full, the oldest item is dropped to make room.
        /// </summary>
        /// <returns>true if an item was dropped (the queue overflowed).</returns>
        public bool LossyEnqueue(T item)
        {
            lock (_queue)
            {
                bool overflow = _queue.Count >= BoundedCapacity;
                if (overflow)
                    _queue.Dequeue();
                _queue.Enqueue(item);
                return overflow;
            }
        }

        /// <summary>
        /// Removes and returns the item at the beginning of the queue, if there is one.
        /// </summary>
        public bool TryDequeue([CanBeNull] out T item)
        {
            lock (_queue)
            {
                if (_queue.Count == 0)
                {
                    item = default(T);
                    return false;
                }
                item = _queue.Dequeue();
                return true;
            }
        }

        /// <summary>
        /// Removes all items.
        /// </summary>
        public void Clear()
        {
            lock (_queue)
                _queue.Clear();
        }

        [NotNull]
        private readonly Queue<T> _queue = new Queue<T>();
    } // ThreadSafeQueue
}
