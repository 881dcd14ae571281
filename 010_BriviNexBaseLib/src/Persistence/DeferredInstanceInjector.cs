using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Persistence
{
    /// <summary>
    /// Allows to inject (add) a set of instances to an instance store, the instances
    /// being instantiated only when necessary.
    /// </summary>
    [ComVisible(false)]
    public partial class DeferredInstanceInjector : IInstanceStore
    {
        #region Private methods

        /// <summary>
        /// The store delegates to BaseInstanceStore and to the dictionary without null checks, so
        /// both must always be set.
        /// </summary>
        [UsedImplicitly]
        [ContractInvariantMethod]
        private void ObjectInvariant()
        {
            // The dictionary is created at field initialisation and is readonly, so it is non-null
            // for the whole lifetime of the object.
            Contract.Invariant(_deferredInstanceDictionary != null);
            Contract.Invariant(BaseInstanceStore != null);
        }

        #endregion


        #region Private types

        /// <summary>
        /// This holds the type and the factory of an instance that has not yet been created. The
        /// object is only produced when the creator is called.
        /// </summary>
        private class DeferredInstance
        {
            /// <summary>
            /// Both arguments are required, because the invariant below demands that Type and
            /// Creator are always set.
            /// </summary>
            public DeferredInstance([NotNull] Type type, [NotNull] Func<object> creator)
            {
                Contract.Requires(type != null);
                Contract.Requires(creator != null);
                Type = type;
                Creator = creator;
            }

            /// <summary>
            /// This delegate is called at most when the instance is needed. Its result type should
            /// match Type.
            /// </summary>
            [NotNull]
            public Func<object> Creator { get; private set; }

            [NotNull]
            public Type Type { get; private set; }

            /// <summary>
            /// Creator and Type have private setters, so only this class can break the invariant.
            /// </summary>
            [UsedImplicitly]
            [ContractInvariantMethod]
            private void ObjectInvariant()
            {
                Contract.Invariant(Creator != null);
                Contract.Invariant(Type != null);
            }
        }

        #endregion


        /// <summary>
        /// The key is the instance name. A deferred entry hides no stored entry, because
        /// InstanceExists checks this dictionary first and then the base store.
        /// </summary>
        [NotNull]
        private readonly Dictionary<string, DeferredInstance> _deferredInstanceDictionary = new Dictionary<string, DeferredInstance>();


        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DeferredInstanceInjector"/> class.
        /// </summary>
        /// <param name="baseInstanceStore">Base instance store delegated to by this instance store.</param>
        public DeferredInstanceInjector([NotNull] IInstanceStore baseInstanceStore)
        {
            // A null store is rejected here, which keeps the class invariant.
            Contract.Requires(baseInstanceStore != null);

            this.BaseInstanceStore = baseInstanceStore;
        }

        #endregion


        #region Public properties

        /// <summary>
        /// Gets the base instance store object.
        /// </summary>
        /// <value>The base instance store object.</value>
        [NotNull]
        public IInstanceStore BaseInstanceStore { get; private set; }

        #endregion


        #region Public methods

        /// <summary>
        /// Adds a deferred instance.
        /// </summary>
        /// <param name="name">The instance name.</param>
        /// <param name="type">The instance type.</param>
        /// <param name="creator">Instance creator delegate.</param>
        public void AddDeferredInstance([NotNull] string name, [NotNull] Type type, [NotNull] Func<object> creator)
        {
            // Null arguments are rejected. What happens when the name is already in the dictionary
            // or in the base store is not handled in these contracts.
            Contract.Requires(name != null);
            Contract.Requires(type != null);
            Contract.Requires(creator != null);

            _deferredInstanceDictionary.Add(name, new DeferredInstance(type, creator));
        }

        #endregion


        #region IInstanceStore Members

        /// <summary>
        /// Determines whether the instance store contains an instance of specific name.
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        /// <returns>
        /// True if and only if the instance store contains an instance of specific name.
        /// </returns>
        public bool InstanceExists(string instanceName)
        {
            // A name counts as existing while it is only deferred, even if the base store has
            // never seen it.
            if (_deferredInstanceDictionary.ContainsKey(instanceName)) return true;
            return BaseInstanceStore.InstanceExists(instanceName);
        }

        /// <summary>
        /// Gets an enumerable list of all the instance names.
        /// </summary>
        /// <returns>An enumerable list of all the instance names.</returns>
        public IEnumerable<string> ListInstances()
        {
            // Union removes duplicates, so a name that is both deferred and stored in the base
            // store is listed only once. Deferred names come first in the result.
            return _deferredInstanceDictionary.Keys.Union(BaseInstanceStore.ListInstances());
        }

        /// <summary>
        /// Removes the instance of a specific name.
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        public void RemoveInstance(string instanceName)
        {
            // Removing the deferred entry first ensures the name does not appear to exist again
            // after this method returns. Remove on a missing key is harmless.
            _deferredInstanceDictionary.Remove(instanceName);

            // The existence check is done first so that a name that was only deferred does not ask
            // the base store to remove something it does not hold.
            if (BaseInstanceStore.InstanceExists(instanceName))
            {
                BaseInstanceStore.RemoveInstance(instanceName);
            }
        }

        /// <summary>
        /// Saves the instance of a specific name.
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        /// <param name="instance">The instance.</param>
        public void SaveInstance(string instanceName, object instance)
        {
            // The deferred entry is dropped before the save, so the saved value wins from then on
            // and the creator is never called for this name.
            _deferredInstanceDictionary.Remove(instanceName);
            BaseInstanceStore.SaveInstance(instanceName, instance);
        }

        #endregion
    }
}
