namespace BriviNex.EasyOpc.UA.DataAccess.Extensions
{
	#region Using directives

	using System;
	using System.Diagnostics.CodeAnalysis;

	using BriviNex.EasyOpc.UA.Modelling;

	using JetBrains.Annotations;

	#endregion

	/// <summary>
	/// Provides extension methods on <see cref="UAModelClient"/> type.
	/// </summary>
	public static class UAModelClientExtension
	{
		#region '*AnalogItemNode' extension methods

		/// <summary>
		/// Creates a typed AnalogItemNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Descriptor of the OPC Data Access item that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static UAAnalogItemNode<TValue, TValue> GetAnalogItemNode<TValue>([NotNull] this UAModelClient
			modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// This overload fixes the attribute type to TValue, so the Attribute of the read
			// parameters is typed the same as the value. The contract calls must stay at the start
			// of the body, ahead of any other statement, as Code Contracts requires.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			// The descriptor checks run after the model client check, so a missing client is
			// reported first.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// A non-null descriptor can still be a null descriptor, with IsNull true; that case
			// fails with ArgumentException. The leading null test keeps this check from
			// dereferencing a null reference and leaves that case to the check above.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// Promises callers a non-null result. The type argument must name the exact return
			// type and change along with it.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UAAnalogItemNode<TValue, TValue>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract

			return default;
		}

		/// <summary>
		/// Creates a typed AnalogItemNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Descriptor of the OPC Data Access item that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <typeparam name="TAttribute">
		/// Type of ReadParameters' Attribute property of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static UAAnalogItemNode<TValue, TAttribute> GetAnalogItemNode<TValue, TAttribute>(
			[NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// Here TAttribute is free, so the Attribute of the read parameters can be typed apart
			// from the value. The same contract block applies as in the single-type overload.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// Null references are left to the check above; only a non-null descriptor whose IsNull
			// is true is rejected here, with ArgumentException.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// The type argument must stay identical to the declared return type, both generic
			// parameters included.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UAAnalogItemNode<TValue, TAttribute>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract

			return default;
		}

		#endregion

		#region '*DataItemNode' extension methods

		/// <summary>
		/// Creates a typed DataItemNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Node descriptor of the node that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull]
		public static UADataItemNode<TValue, TValue> GetDataItemNode<TValue>([NotNull] this UAModelClient
			modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// The attribute type is fixed to TValue in this overload. The contract calls must
			// remain the first statements of the body.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// An empty descriptor that is not a null reference is turned away here. The null guard
			// in front keeps this test from throwing on a null reference.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// Non-null postcondition; keep the type argument in step with the return type.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UADataItemNode<TValue, TValue>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract
			
			return default;
		}

		/// <summary>
		/// Creates a typed DataItemNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Descriptor of the OPC Data Access item that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <typeparam name="TAttribute">
		/// Type of <see cref="UAReadParameters.Attribute"/> property of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[NotNull]
		public static UADataItemNode<TValue, TAttribute> GetDataItemNode<TValue, TAttribute>(
			[NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// TValue and TAttribute are chosen independently in this overload.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// A null descriptor reference passes this test and is caught by the check above; a
			// descriptor whose IsNull is true fails here.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// Must name the same closed generic type that the method returns.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UADataItemNode<TValue, TAttribute>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract
			
			return default;
		}

		#endregion

		#region '*DiscreteItemNode' extension methods

		/// <summary>
		/// Creates a typed DiscreteItemNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Descriptor of the OPC Data Access item that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static UADiscreteItemNode<TValue, TValue> GetDiscreteItemNode<TValue>([NotNull] this UAModelClient
			modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// This overload uses TValue for the attribute type as well. The contracts must stay
			// ahead of any other code in the body.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// Rejects a descriptor object whose IsNull is true. The null reference case is skipped
			// here so that only the check above reports it.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// Non-null postcondition tied to the exact return type.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UADiscreteItemNode<TValue, TValue>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract
			
			return default;
		}

		/// <summary>
		/// Creates a typed DiscreteItemNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Descriptor of the OPC Data Access item that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <typeparam name="TAttribute">
		/// Type of <see cref="UAReadParameters.Attribute"/> property of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public static UADiscreteItemNode<TValue, TAttribute> GetDiscreteItemNode<TValue, TAttribute>(
			[NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// Separate type parameters for value and attribute.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// The null test in front stops this check from dereferencing a null descriptor. A
			// non-null descriptor with IsNull true fails with ArgumentException.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// Keep this type argument equal to the declared return type.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UADiscreteItemNode<TValue, TAttribute>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract
			
			return default;
		}

		#endregion

		#region '*MultiStateDiscreteNode' extension methods

		/// <summary>
		/// Creates a typed MultiStateDiscreteNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Descriptor of the OPC Data Access item that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiState")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
		public static UAMultiStateDiscreteNode<TValue, TValue> GetMultiStateDiscreteNode<TValue>([NotNull] this UAModelClient
			modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// This overload uses TValue as the attribute type too. The contract block must come
			// first in the body.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// Only a non-null descriptor whose IsNull is true fails here. A null reference is left
			// to the check above.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// The non-null result promise must name the same type as the signature.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UAMultiStateDiscreteNode<TValue, TValue>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract

			return default;
		}

		/// <summary>
		/// Creates a typed MultiStateDiscreteNode object for the specified node.
		/// </summary>
		/// <param name="modelClient">
		/// Object to be extended.
		/// </param>
		/// <param name="endpointDescriptor">
		/// The OPC-UA server to be accessed within the model.
		/// </param>
		/// <param name="nodeDescriptor">
		/// Descriptor of the OPC Data Access item that represents this typed node.
		/// </param>
		/// <typeparam name="TValue">
		/// Type of value of this typed node.
		/// </typeparam>
		/// <typeparam name="TAttribute">
		/// Type of ReadParameters' Attribute property of this typed node.
		/// </typeparam>
		/// <returns>
		/// Specialized OPC-UA .NET node object.
		/// </returns>
		[NotNull]
		[SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "MultiState")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Multi")]
		public static UAMultiStateDiscreteNode<TValue, TAttribute> GetMultiStateDiscreteNode<TValue, TAttribute>(
			[NotNull] this UAModelClient modelClient, [NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Contract

			// ReSharper disable InvocationIsSkipped
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(modelClient, "modelClient");
			// Value and attribute types are given separately here.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(endpointDescriptor, "endpointDescriptor");
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(nodeDescriptor, "nodeDescriptor");
			// The null guard keeps this check from throwing on a null reference; a descriptor
			// whose IsNull is true is rejected.
			System.Diagnostics.Contracts.Contract.Requires<ArgumentException>((nodeDescriptor == null) || !nodeDescriptor.IsNull, "Node descriptor is a null descriptor.");
			// Type argument must match the return type exactly.
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<UAMultiStateDiscreteNode<TValue, TAttribute>>();
			// ReSharper restore InvocationIsSkipped

			#endregion // Contract

			return default;
		}

		#endregion
	}
}
