/*
 * Code Contracts contract class for UADiscreteItemNode. Its postcondition that CurrentState is
 * non-null is inherited by every override, and the default(String) return only satisfies the
 * compiler.
 */
namespace BriviNex.EasyOpc.UA.DataAccess
{
#region Using directives

using System;
using System.Diagnostics.Contracts;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

#endregion


    [ContractClassFor(typeof(UADiscreteItemNode<,>))]
    abstract class UADiscreteItemNodeContract<TValue, TAttribute> : UADiscreteItemNode<TValue, TAttribute>
    {
        #region CurrentState

        [NotNull]
        public override String CurrentState
        {
            get
            {
                ContractUtils.EnsuresNotNullResult<String>();

                return default(String);
            }
        }

        #endregion
    }
}
