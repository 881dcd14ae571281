using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Collections.Specialized;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.Persistence
{
    /// <summary>
    /// Basic implementation of <see cref="IInstanceStore"/>. 
    /// Stores named instance objects in a dictionary.  
    /// </summary>
    [ComVisible(false), TesterAttribute("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
    public partial class DictionaryInstanceStore : IInstanceStore
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="DictionaryInstanceStore"/> class.
        /// </summary>
        public DictionaryInstanceStore()
        {
        }

        #endregion
        

        #region Public methods

        /// <summary>
        /// Gets the instance type of specific instance.
        /// </summary>
        /// <param name="instanceName">Name of the instance. Must not be an empty string.</param>
        /// <returns>
        /// The instance type of specific instance,
        /// or a null reference if no instance of such name exists in the instance store.
        /// </returns>
        /// <exception cref="BriviNex.BaseLib.OperationFailedException">
        /// Any operation failed exception that occurred.</exception>
        public System.Type GetInstanceType(string instanceName)
        {
            // GetInstance returns the stored object without cloning it, so getting the type here
            // causes no clone and raises no InstanceCloning event.
            object instance = GetInstance(instanceName);
            
            // Null is returned both when the name is absent and when a null instance was saved, so
            // the two cases cannot be told apart here.
            if (instance != null) return instance.GetType();
            return null;
        }

        /// <summary>
        /// Determines whether the instance store contains an instance of specific name.
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        /// <returns>
        /// True if and only if the instance store contains an instance of specific name.
        /// </returns>
        public bool InstanceExists(string instanceName)
        {
            // A name saved with a null instance still counts as existing, because only the key is
            // tested.
            return _instanceDictionary.ContainsKey(instanceName);
        }

        #endregion


        #region Private fields

        /// <summary>
        /// Instances are stored as clones, so later changes to the caller's object do not affect
        /// the stored copy.
        /// </summary>
        [NotNull]
        private readonly StringObjectDictionary _instanceDictionary = new StringObjectDictionary();

        #endregion

        #region Public events

        /// <summary>
        /// Represents the method that will handle
        /// the <see cref="InstanceCloning"/> event. 
        /// </summary>
        [field: NonSerialized]
        // ReSharper disable once EventNeverSubscribedTo.Global
        public event System.EventHandler<InstanceCloningEventArgs> InstanceCloning;

        #endregion


        #region IInstanceStore Members

        /// <summary>
        /// Loads the instance of a specific name.
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        /// <returns>
        /// The instance of a specific name.
        /// </returns>
        public object LoadInstance(string instanceName)
        {
            // A clone is returned, so the caller cannot change the stored copy through the loaded
            // object.
            return CloneInstance(GetInstance(instanceName));
        }

        /// <summary>
        /// Gets an enumerable list of all the instance names.
        /// </summary>
        /// <returns>An enumerable list of all the instance names.</returns>
        public IEnumerable<string> ListInstances()
        {
            // This is a live view of the keys. Saving or removing an entry while enumerating it
            // can make the enumeration fail.
            return _instanceDictionary.Keys;
        }

        /// <summary>
        /// Removes the instance of a specific name.
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        public void RemoveInstance(string instanceName)
        {
            // RemoveExisting is used here, so removing a name that is not stored depends on that
            // helper's behaviour. DeferredInstanceInjector checks InstanceExists first.
            _instanceDictionary.RemoveExisting(instanceName);
        }

        /// <summary>
        /// Saves the instance of a specific name.
        /// </summary>
        /// <param name="instanceName">The instance name.</param>
        /// <param name="instance">The instance.</param>
        public void SaveInstance(string instanceName, object instance)
        {
            // The instance is cloned on save as well as on load, so neither side shares references
            // with the store. Saving under an existing name overwrites it.
            _instanceDictionary[instanceName] = CloneInstance(instance);
        }

        #endregion
        

        #region Protected methods

        /// <summary>
        /// Raises the <see cref="InstanceCloning" /> event.
        /// </summary>
        /// <param name="eventArgs">
        /// An <see cref="InstanceCloningEventArgs"/> object
        /// that contains the event data.
        /// </param>
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        protected void RaiseInstanceCloning([NotNull] InstanceCloningEventArgs eventArgs)
        {
            // Handlers receive the clone method and the type before cloning, so eventArgs must be
            // non-null.
            Contract.Requires(eventArgs != null);
            var handler = InstanceCloning;
            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion


        #region Private methods

        /// <summary>
        /// Gets the instance of specific instance name.
        /// </summary>
        /// <param name="instanceName">Name of the instance. Must not be an empty string.</param>
        /// <returns>
        /// The instance of specific instance,
        /// or a null reference if no instance of such name exists in the instance store.
        /// </returns>
        [CanBeNull]
        private object GetInstance([NotNull] string instanceName)
        {
            Contract.Requires(instanceName != null);
            // The first part is always true once the preceding non-null requirement holds. The
            // rule that matters is that the empty string is rejected, with an ArgumentException.
            Contract.Requires<ArgumentException>(instanceName == null || !string.IsNullOrEmpty(instanceName));
            object instance;
            _instanceDictionary.TryGetValue(instanceName, out instance);
            return instance;
        }


        #endregion
    }
}
