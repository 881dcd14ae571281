#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Persistence
{
    /// <summary>
    /// Base interface for an instance store.
    /// An instance store is capable of storing named instance objects.
    /// </summary>
    // The interface IInstanceStore itself is declared in IInstanceStore.cs.

    /// <summary>
    /// Contract class for <see cref="IInstanceStore"/>.
    /// </summary>
    [ContractClassFor(typeof(IInstanceStore))]
    internal abstract partial class IInstanceStoreContract : IInstanceStore
    {
        #region IInstanceStore Members

        public Type GetInstanceType(string instanceName)
        {
            Contract.Requires(instanceName != null, "instanceName");
            // Every implementation inherits these contracts: a null name fails the first
            // requirement, and an empty name throws ArgumentException.
            Contract.Requires<ArgumentException>(instanceName == null || !string.IsNullOrEmpty(instanceName), "Name of an instance (in an instance store) must not be empty.");
            return default(Type);
        }

        public bool InstanceExists(string instanceName)
        {
            Contract.Requires(instanceName != null, "instanceName");
            // The name rules are the same for every member, so any name that can be saved can also
            // be queried and removed.
            Contract.Requires<ArgumentException>(instanceName == null || !string.IsNullOrEmpty(instanceName), "Name of an instance (in an instance store) must not be empty.");
            return default(bool);
        }

        public object LoadInstance(string instanceName)
        {
            Contract.Requires(instanceName != null, "instanceName");
            Contract.Requires<ArgumentException>(instanceName == null || !string.IsNullOrEmpty(instanceName), "Name of an instance (in an instance store) must not be empty.");
            return default(object);
        }

        /// <summary>
        /// No rule is given for a missing name, so each implementation decides whether removing an
        /// absent name throws.
        /// </summary>
        public void RemoveInstance(string instanceName)
        {
            Contract.Requires(instanceName != null, "instanceName");
            Contract.Requires<ArgumentException>(instanceName == null || !string.IsNullOrEmpty(instanceName), "Name of an instance (in an instance store) must not be empty.");
        }

        /// <summary>
        /// Only the name is checked. A null instance is allowed by the interface.
        /// </summary>
        public void SaveInstance(string instanceName, object instance)
        {
            Contract.Requires(instanceName != null, "instanceName");
            Contract.Requires<ArgumentException>(instanceName == null || !string.IsNullOrEmpty(instanceName), "Name of an instance (in an instance store) must not be empty.");
        }

        #endregion
    }
}
