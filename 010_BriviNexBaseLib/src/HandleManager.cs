using System;
using System.Collections.Generic;
using JetBrains.Annotations;

namespace BriviNex.BaseLib
{
    /// <summary>
    /// Gives out integer handles for objects, and finds the object by its handle. Handles are never 0, and are
    /// not reused while allocated. Thread-safe.
    /// </summary>
    [CLSCompliant(true)]
    public class HandleManager<T>
    {
        /// <summary>
        /// Initializes the manager so that handles start after 0.
        /// </summary>
        public HandleManager() : this(0)
        {
        }

        /// <summary>
        /// Initializes the manager so that handles start after the offset, which keeps the handles of
        /// separate managers apart.
        /// </summary>
        public HandleManager(int offset)
        {
            _lastHandle = offset;
        }

        /// <summary>
        /// Stores the object under a new handle, and returns the handle.
        /// </summary>
        public int AllocateHandle(T obj)
        {
            lock (_objectDictionary)
            {
                do
                {
                    _lastHandle = unchecked(_lastHandle + 1);
                }
                while (_lastHandle == 0 || _objectDictionary.ContainsKey(_lastHandle));
                _objectDictionary.Add(_lastHandle, obj);
                return _lastHandle;
            }
        }

        /// <summary>
        /// Returns the object stored under the handle.
        /// </summary>
        /// <exception cref="KeyNotFoundException">The handle is not allocated.</exception>
        public T GetObject(int handle)
        {
            lock (_objectDictionary)
                return _objectDictionary[handle];
        }

        /// <summary>
        /// Frees a handle that must be allocated.
        /// </summary>
        /// <exception cref="KeyNotFoundException">The handle is not allocated.</exception>
        public void FreeExistingHandle(int handle)
        {
            lock (_objectDictionary)
            {
                if (!_objectDictionary.Remove(handle))
                    throw new KeyNotFoundException("The handle is not allocated.");
            }
        }

        [NotNull]
        private readonly Dictionary<int, T> _objectDictionary = new Dictionary<int, T>();

        private int _lastHandle;
    } // HandleManager
}
