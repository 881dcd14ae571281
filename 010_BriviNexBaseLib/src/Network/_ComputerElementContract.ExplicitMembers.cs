/*
 * Declares the Code Contracts rules for every _ComputerElement implementation; the contracts
 * rewriter copies the checks written in these explicit members into each implementing class. Only
 * MachineName's getter carries a rule; the other members impose nothing.
 */
using System;
using System.ComponentModel;

using JetBrains.Annotations;
using System.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Network
{
    /// <exclude/>
    [ContractClassFor(typeof(_ComputerElement))]
    // ReSharper disable once InconsistentNaming
    [Browsable(false)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public abstract class _ComputerElementContract : _ComputerElement
    {
        string _ComputerElement.DisplayString
        {
            [Description(@"The display string for the current object.")]
            [CanBeNull]
            [global::System.Diagnostics.Contracts.Pure]
            get { return default(string); }
        }

        string _ComputerElement.MachineName
        {
            [Description(@"The name of the computer.")]
            [NotNull]
            [global::System.Diagnostics.Contracts.Pure]
            get
            {
                // Postcondition on each implementation's getter: reading MachineName must yield a
                // non-null string, even right after null was assigned through the setter.
                Contract.Ensures(Contract.Result<string>() != null);
                return default(string);
            }
            // The setter states no precondition, so null is an allowed value to assign.
            [param: CanBeNull]
            set { }
        }

        bool _ComputerElement.IsLocal
        {
            [Description(@"Determines whether the machine name is empty.")]
            [global::System.Diagnostics.Contracts.Pure]
            get { return default(bool); }
        }

        Type _ComputerElement.GetType()
        {
            return default(Type);
        }
    }
}
