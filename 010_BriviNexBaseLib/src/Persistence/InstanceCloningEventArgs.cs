using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;

namespace BriviNex.BaseLib.Persistence
{
    /// <summary>
    /// Provides data for the <see cref="DictionaryInstanceStore.InstanceCloning"/> event.
    /// </summary>
    [ComVisible(false)]
    public class InstanceCloningEventArgs : System.EventArgs
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="InstanceCloningEventArgs"/> class.
        /// </summary>
        /// <param name="method">
        /// <see cref="CloneInstanceMethod"/> used for cloning the instance.
        /// </param>
        /// <param name="instanceType">Instance type.</param>
        public InstanceCloningEventArgs(CloneInstanceMethod method, [NotNull] Type instanceType)
        {
            // Only the type must be non-null. Method is an enum value and is not validated here.
            Contract.Requires(instanceType != null);
            Method = method;
            InstanceType = instanceType;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// The <see cref="CloneInstanceMethod"/> used to clone the instance.
        /// </summary>
        /// <value>
        /// The <see cref="CloneInstanceMethod"/> used to clone the instance.
        /// </value>
        public CloneInstanceMethod Method { get; private set; }

        /// <summary>
        /// The type of the instance being cloned.
        /// </summary>
        /// <value>
        /// The type of the instance being cloned.
        /// </value>
        [NotNull]
        public Type InstanceType { get; private set; }

        #endregion


        #region Class invariant

        /// <summary>
        /// InstanceType has a private setter, so the constructor alone is responsible for keeping
        /// it non-null.
        /// </summary>
        [ContractInvariantMethod, UsedImplicitly]
        private void ObjectInvariant()
        {
            Contract.Invariant(this.InstanceType != null);
        }



        #endregion
    }
}
