/*
 * Code Contracts contract class for BinderBase, whose abstract factory methods must both return
 * non-null results; CreateBindingGroups is also annotated as yielding no null items.
 */
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Properties;

namespace BriviNex.BaseLib.LiveBinding
{
    [ContractClassFor(typeof(BinderBase))]
    internal abstract class BinderBaseContract : BinderBase
    {
        [NotNull, ItemNotNull]
        protected override IEnumerable<AbstractBindingGroup> CreateBindingGroups()
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<AbstractBindingGroup>>();
            // In a ContractClassFor class only the contract calls count; this default return just
            // lets the method compile.
            return default(IEnumerable<AbstractBindingGroup>);
        }

        [NotNull]
        protected override AbstractBindingGroup CreateDefaultBindingGroup()
        {
            ContractUtils.EnsuresNotNullResult<AbstractBindingGroup>();
            return default(AbstractBindingGroup);
        }
    }
}
