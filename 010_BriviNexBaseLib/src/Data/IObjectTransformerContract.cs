using System;
using System.Diagnostics.Contracts;
using System.Diagnostics.CodeAnalysis;

using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Data
{
	/// <summary>
	/// Contains Code Contracts for <see cref="IObjectTransformer"/>.
	/// </summary>
	/// <dink:ContractClassFor Type="IObjectTransformer" />
	[ContractClassFor(typeof(IObjectTransformer))]
	internal abstract class IObjectTransformerContract : IObjectTransformer
	{
		/// <summary/>
		/// <dink:IntroduceContractCheckForArgumentOf MethodName="TransformBackObject" ArgumentName="obj" />
		/// <dink:CheckArgumentResult MethodName="TransformBackObject" />
		public object TransformBackObject(object obj)
		{
			// Contract body only: the checks state that obj must be non-null and the result must
			// be non-null, and the returned null is never the real result.
			ContractUtils.RequiresNotNull(obj, nameof(obj));
			ContractUtils.EnsuresNotNullResult<object>();
			return null;
		}

		/// <summary/>
		/// <dink:IntroduceContractCheckForArgumentOf MethodName="TransformObject" ArgumentName="obj" />
		/// <dink:CheckArgumentResult MethodName="TransformObject" />
		public object TransformObject(object obj)
		{
			ContractUtils.RequiresNotNull(obj, nameof(obj));
			ContractUtils.EnsuresNotNullResult<object>();
			return null;
		}

		/// <summary/>
		/// <dink:IntroduceContractCheckForArgumentOf MethodName="TransformBackType" ArgumentName="type" />
		/// <dink:CheckArgumentResult MethodName="TransformBackType" />
		public Type TransformBackType(Type type)
		{
			// Same contract as the object transforms, applied to Type: a non-null type in, a
			// non-null type out.
			ContractUtils.RequiresNotNull(type, nameof(type));
			ContractUtils.EnsuresNotNullResult<Type>();
			return null;
		}

		/// <summary/>
		/// <dink:IntroduceContractCheckForArgumentOf MethodName="TransformType" ArgumentName="type" />
		/// <dink:CheckArgumentResult MethodName="TransformType" />
		public Type TransformType(Type type)
		{
			ContractUtils.RequiresNotNull(type, nameof(type));
			ContractUtils.EnsuresNotNullResult<Type>();
			return null;
		}
	}
}
