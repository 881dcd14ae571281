using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;


namespace BriviNex.BaseLib.Persistence
{
    /// <summary>
    /// Specifies what method, if any, will be used for storing an instance 
    /// </summary>
    [ComVisible(false)]
    public enum CloneInstanceMethod
    {
        /// <summary>
        /// Cloning not allowed - save instances directly
        /// </summary>
        None = 0,

        /// <summary>
        /// Use the <see cref="ICloneable"/> method for cloning and serialization.
        /// </summary>
        Cloneable = 1,

        /// <summary>
        /// Use a special constructor for cloning and serialization.
        /// </summary>
        Constructor = 2,

        /// <summary>
        /// Treat object as a structure, just copy its value.
        /// </summary>
        ValueType = 3,
    }

    /// <summary>
    /// Common interface for all instance stores.
    /// </summary>
    /// <unmanaged-prefix>BriviNex_BaseLib_Persistence</unmanaged-prefix>
    [CLSCompliant(true), ComVisible(false)]
    [ContractClass(typeof(IInstanceStoreContract))]
    public interface IInstanceStore
    {
        /// <summary>
        /// Gets the type of the instance stored under the given name.
        /// </summary>
        [CanBeNull]
        Type GetInstanceType([NotNull] string instanceName);

        /// <summary>
        /// Determines whether an instance with the given name exists.
        /// </summary>
        bool InstanceExists([NotNull] string instanceName);

        /// <summary>
        /// Loads the instance stored under the given name.
        /// </summary>
        [CanBeNull]
        object LoadInstance([NotNull] string instanceName);

        /// <summary>
        /// Lists the names of all stored instances.
        /// </summary>
        [NotNull]
        IEnumerable<string> ListInstances();

        /// <summary>
        /// Removes the instance stored under the given name.
        /// </summary>
        void RemoveInstance([NotNull] string instanceName);

        /// <summary>
        /// Saves an instance under the given name.
        /// </summary>
        void SaveInstance([NotNull] string instanceName, [CanBeNull] object instance);
    }
}
