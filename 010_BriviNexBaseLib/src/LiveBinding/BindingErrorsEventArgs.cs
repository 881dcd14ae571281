/*
 * Carries the binding exceptions being reported as event data. The constructor takes a snapshot of
 * the given sequence into a collection that callers can read, which a contract invariant requires
 * to be non-null and which designer serialization writes out only when it is non-empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;

using JetBrains.Annotations;

using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.ComponentModel;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.LiveBinding
{
    /// <summary>
    /// Event arguments used when reporting binding errors.
    /// </summary>
    [CLSCompliant(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [ComVisible(false)]
    [SuppressMessage("BriviNex.VSI", "CX5211:DesignableTypeBaseDesignable")] // rare - design class
    [Designable]
    public class BindingErrorsEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BindingErrorsEventArgs" /> class.
        /// </summary>
        public BindingErrorsEventArgs([NotNull] IEnumerable<BindingException> bindingExceptions)
        {
            ContractUtils.RequiresNotNull(bindingExceptions, "bindingExceptions");
            // The sequence is enumerated once into a new List, so later changes to the caller's
            // source do not show up in these arguments. An empty sequence gives an empty
            // collection.
            BindingExceptions = new Collection<BindingException>(new List<BindingException>(bindingExceptions));
        }

        #region Public Properties

        /// <summary>
        /// Gets the binding exceptions being reported.
        /// </summary>
        [Description("The binding exceptions being reported.")]
        [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
        [NotNull]
        public Collection<BindingException> BindingExceptions
        {
            get;
            // Only the constructor assigns the collection, though its items can still be added or
            // removed through the returned Collection.
            private set;
        }

        #endregion

        #region Other

        /// <summary>
        /// Found by name by component-model serialization: the property is written only when it
        /// holds at least one exception.
        /// </summary>
        protected bool ShouldSerializeBindingExceptions()
        {
            return (BindingExceptions.Count != 0);
        }

        #endregion

        #region Invariant

        [UsedImplicitly]
        [ContractInvariantMethod]
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private void ObjectInvariant()
        {
            // Checked by Code Contracts tools; it holds because the constructor always assigns a
            // new collection and no other code sets the property.
            Contract.Invariant(BindingExceptions != null);
        }

        #endregion
    }
}
