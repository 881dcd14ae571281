using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.ComponentModel
{
    /// <summary>
    /// Provides shared objects by selector: requests with equal selectors get the same object, which is created
    /// on the first request and disposed (when disposable) once every request has been released.
    /// </summary>
    /// <typeparam name="TObject">The type of the objects provided.</typeparam>
    /// <typeparam name="TSelector">The type of the selectors.</typeparam>
    [CLSCompliant(true), ComVisible(false)]
    public abstract class ObjectProvider<TObject, TSelector>
        where TObject : class
    {
        [NotNull]
        private readonly Dictionary<TSelector, TObject> _objectDictionary = new Dictionary<TSelector, TObject>();

        [NotNull]
        private readonly Dictionary<TObject, int> _requestCountDictionary = new Dictionary<TObject, int>();

        [NotNull]
        private readonly Dictionary<TObject, TSelector> _selectorDictionary = new Dictionary<TObject, TSelector>();

        [NotNull]
        private readonly object _synchronize = new object();

        /// <summary>
        /// Requests the object for the specified selector.
        /// </summary>
        /// <returns>The shared object for the selector.</returns>
        [NotNull]
        public TObject RequestObject([NotNull] TSelector selector)
        {
            if (selector == null)
                throw new ArgumentNullException("selector");
            lock (_synchronize)
            {
                TObject obj;
                if (_objectDictionary.TryGetValue(selector, out obj))
                {
                    _requestCountDictionary[obj]++;
                    return obj;
                }
                obj = CreateObject(selector);
                _objectDictionary.Add(selector, obj);
                _selectorDictionary.Add(obj, selector);
                _requestCountDictionary.Add(obj, 1);
                return obj;
            }
        }

        /// <summary>
        /// Releases an object obtained from <see cref="RequestObject"/>.
        /// </summary>
        public void ReleaseObject([NotNull] TObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            lock (_synchronize)
            {
                int requestCount;
                if (!_requestCountDictionary.TryGetValue(obj, out requestCount))
                    throw new ArgumentException("The object was not provided by this provider, or has already been released.", "obj");
                if (requestCount > 1)
                {
                    _requestCountDictionary[obj] = requestCount - 1;
                    return;
                }
                _requestCountDictionary.Remove(obj);
                _objectDictionary.Remove(_selectorDictionary[obj]);
                _selectorDictionary.Remove(obj);
            }
            var disposable = obj as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

        /// <summary>
        /// Creates the object for the specified selector.
        /// </summary>
        [NotNull]
        protected abstract TObject CreateObject([NotNull] TSelector selector);
    } // ObjectProvider
}
