/*
 * Carries the rules for INode implementations: DeclarationString and Name must be non-null. The
 * three flags IsBranch, IsLeaf and IsRoot are marked Pure but carry no conditions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <exclude/>
    [ContractClassFor(typeof(INode))]
    // ReSharper disable once InconsistentNaming
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class INodeContract : INode
    {
        string INode.DeclarationString
        {
            [global::System.Diagnostics.Contracts.Pure]
            [NotNull]
            [InvalidValue(null, typeof(ArgumentNullException))]
            get
            {
                Contract.Ensures(Contract.Result<string>() != null);
                return default(string);
            }
        }

        /// <summary>
        /// No contract ties IsBranch to IsLeaf, so both flags being true, or both false, does not
        /// fail any check here.
        /// </summary>
        bool INode.IsBranch
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return default(bool); }
        }

        bool INode.IsLeaf
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return default(bool); }
        }

        bool INode.IsRoot
        {
            [global::System.Diagnostics.Contracts.Pure]
            get { return default(bool); }
        }

        string INode.Name
        {
            [global::System.Diagnostics.Contracts.Pure]
            [NotNull]
            [InvalidValue(null, typeof(ArgumentNullException))]
            get
            {
                // The same non-null rule as DeclarationString, checked when the getter returns.
                Contract.Ensures(Contract.Result<string>() != null);
                return default(string);
            }
        }
    }
}
