/*
 * Declares the single rule for INodeBackEnd implementations: Name never returns null. Dispose
 * stays abstract and carries no contract.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.Contracts;

using JetBrains.Annotations;

using BriviNex.BaseLib.Testing;

namespace BriviNex.BaseLib.ObjectSpace
{
    /// <exclude/>
    [ContractClassFor(typeof(INodeBackEnd))]
    // ReSharper disable once InconsistentNaming
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class INodeBackEndContract : INodeBackEnd
    {
        string INodeBackEnd.Name
        {
            [global::System.Diagnostics.Contracts.Pure]
            [NotNull]
            [InvalidValue(null, typeof(ArgumentNullException))]
            get
            {
                // Applied to every implementation's Name getter at exit, so callers may use the
                // name without a null check.
                Contract.Ensures(Contract.Result<string>() != null);
                return default(string);
            }
        }

        public abstract void Dispose();
    }
}
