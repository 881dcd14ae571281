/*
 * Declares the Code Contracts for IObjectFactoryService: CreateObject requires a non-null type,
 * and both members promise non-null results.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Connectivity.Point
{

[ContractClassFor(typeof(IObjectFactoryService))]
internal abstract class ObjectFactoryServiceContract : IObjectFactoryService
{
    public IEnumerable<Type> Types
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<IEnumerable<Type>>();

            // The returned null is never used; only the contract calls above matter.
            return null;
        }
    }

    public object CreateObject(Type type)
    {
        ContractUtils.RequiresNotNull(type, "type");
        ContractUtils.EnsuresNotNullResult<object>();

        return null;
    }
}

}
