/*
 * Maps an OPC-UA node, given by an endpoint descriptor and a node descriptor, to the .NET type
 * used to represent it. The constructor registers a fixed set of node classes in a dictionary,
 * keyed by the type definition IDs read from each class's UATypeDefinitionIdAttribute. A lookup
 * asks the model provider for the node's type definition ID and finds the registered class for it.
 * If that class is an open generic, the lookup asks the provider again for the data type ID and
 * value rank to build the type arguments. Each provider failure, and each missing mapping, is
 * raised as a UAModellingException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using JetBrains.Annotations;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Reflection;
using BriviNex.BaseLib.Reflection.Extensions;
using BriviNex.EasyOpc.UA.AddressSpace;
using BriviNex.EasyOpc.UA.DataAccess;

namespace BriviNex.EasyOpc.UA.Modelling
{
	/// <summary>
	/// Represents a model that defines the appropriate .NET type to be used
	/// for a variable based on its type definition, data type, and value rank.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[Designable]
	public class UAModel
	{
		#region Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="modelProvider">The model provider to be used with the model.</param>
		public UAModel([NotNull] IUAModelProvider modelProvider)
		{
			#region Require

			// Checked before anything else so the model never holds a null provider, which every
			// lookup calls into.
			if (modelProvider == null)
				throw new ArgumentNullException("modelProvider");

			#endregion

			ModelProvider = modelProvider;

			// Each class listed here must carry at least one UATypeDefinitionIdAttribute, or the
			// constructor throws. All but the last are open generics with two type parameters,
			// which GetNodeType closes later; UATwoStateDiscreteNode is registered as a closed
			// type and is returned unchanged.
			DefineNodeType(typeof(UABaseDataVariableNode<,>));
			DefineNodeType(typeof(UABaseVariableNode<,>));
			DefineNodeType(typeof(UAPropertyNode<,>));
			DefineNodeType(typeof(UAAnalogItemNode<,>));
			DefineNodeType(typeof(UADataItemNode<,>));
			DefineNodeType(typeof(UADiscreteItemNode<,>));
			DefineNodeType(typeof(UAMultiStateDiscreteNode<,>));
			DefineNodeType(typeof(UATwoStateDiscreteNode));
		}

		#endregion

		#region Private Methods

		private void DefineNodeType([NotNull] Type nodeType)
		{
			// Only attributes declared directly on the type are read (inherit is false), so a
			// derived node class does not pick up the type definition IDs of its base class.
			var uaTypeDefinitionIdAttributes = nodeType.GetCustomAttributesNotNull<UATypeDefinitionIdAttribute>(false).ToList();
			// The missing-attribute check runs before the abstract test below, so even an abstract
			// type passed here must be attributed.
			if (!uaTypeDefinitionIdAttributes.Any())
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
					Resource1.UAModel_DefineNodeType_UATypeDefinitionIdAttributeMissing, nodeType));
			}

			// A class with several attributes is registered under each of their IDs, so several
			// type definitions can map to the same node class.
			foreach (var uaTypeDefinitionIdAttribute in uaTypeDefinitionIdAttributes)
			{
				// The attribute's ExpandedText is parsed into the UANodeId that becomes the
				// dictionary key.
				var typeDefinitionId = new UANodeId(uaTypeDefinitionIdAttribute.ExpandedText);
				if (!nodeType.IsAbstract)  // Abstract generic classes are used as base classes, but not directly.
					DefineNodeType(typeDefinitionId, nodeType);
			}
		}

		private void DefineNodeType([NotNull] UANodeId typeDefinitionId, [NotNull] Type nodeType)
		{
			_nodeTypeDictionary.AddNew(typeDefinitionId, nodeType);
		}

		private bool FindNodeType([NotNull] UANodeId typeDefinitionId, [CanBeNull] out Type nodeType)
		{
			// An exact match on the type definition ID is tried first.
			if (_nodeTypeDictionary.TryGetValue(typeDefinitionId, out nodeType))
				return true;

			// Go one level up in the Type hierarchy
			UANodeId baseTypeDefinitionId = GetBaseTypeDefinitionId(typeDefinitionId);

			// When a base type definition ID is available, the lookup recurses on it, so the
			// search moves up one level per call; a null base ends the search with false.
			return (baseTypeDefinitionId != null) &&
				FindNodeType(baseTypeDefinitionId, out nodeType);
		}

		[CanBeNull]
		[SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic")]
		private UANodeId GetBaseTypeDefinitionId([NotNull] UANodeId typeDefinitionId)
		{
			return null;
		}

		[NotNull]
		private UANodeId GetNodeDataTypeId(
			[NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			Exception exception;
			UANodeId nodeDataTypeId;
			// The provider reports two kinds of failure: a false return means it has no knowledge
			// of the node, and a true return with a non-null exception means the lookup failed.
			// False is checked first, so any exception returned alongside false is not attached.
			if (!ModelProvider.GetDataTypeId(endpointDescriptor, nodeDescriptor, out nodeDataTypeId, out exception))
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model provider has no knowledge about the data type for node \"{0}\" on endpoint \"{1}\".",
					nodeDescriptor, endpointDescriptor));
			}
			// The provider's exception is kept as the inner exception of the modelling exception.
			if (exception != null)
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model provider encountered a failure when obtaining the data type for node \"{0}\" on endpoint \"{1}\". The inner exception contains details about the problem.",
					nodeDescriptor, endpointDescriptor),
					exception);
			}
			return nodeDataTypeId;
		}

		[NotNull]
		private Type GetNodeType([NotNull] UANodeId typeDefinitionId,
			[NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			Type nodeType;
			// No match, even after moving up the type hierarchy, ends in an exception rather than
			// a null type.
			if (!FindNodeType(typeDefinitionId, out nodeType))
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model could not find a node type for type definition ID \"{0}\".",
				  typeDefinitionId));
			}

			// For generic types, obtain the type argument
			if (nodeType.IsGenericTypeDefinition)
			{
				// The provider is queried only for generic node classes, so a closed class such as
				// UATwoStateDiscreteNode needs no data type or value rank from the provider.
				Type nodeTypeArgument = GetNodeTypeArgument(endpointDescriptor, nodeDescriptor);
				// The closed type gets two arguments: the type that Cls.GetClsType returns for the
				// value type, and the value type itself.
				Type dotNetT = Cls.GetClsType(nodeTypeArgument);
				Type briviNexT = nodeTypeArgument;

				// Make the generic type
				nodeType = nodeType.MakeGenericType(dotNetT, briviNexT);
			}

			return nodeType;
		}

		[NotNull]
		private Type GetNodeTypeArgument(
			[NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			// Data type
			var nodeDataTypeId = GetNodeDataTypeId(endpointDescriptor, nodeDescriptor);
			// A data type ID that the static UADataType lookup does not know ends in a
			// UAModellingException instead of a null type.
			Type dataType = GetDataType(nodeDataTypeId);

			// Value rank
			int valueRank = GetNodeValueRank(endpointDescriptor, nodeDescriptor);

			// UADataType.GetValueType combines the data type with the value rank into the single
			// value type used for the generic arguments.
			return UADataType.GetValueType(dataType, valueRank);
		}

		[NotNull]
		private static Type GetDataType([NotNull] UANodeId dataTypeId)
		{
			Type dataType;
			if (!UADataType.FindDataType(dataTypeId, out dataType))
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model could not find a data type for data type ID {0}.",
				  dataTypeId));
			}
			return dataType;
		}

		private int GetNodeValueRank(
			[NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			Exception exception;
			int valueRank;
			// Same two-step check as for the data type ID: a false return is reported first, then
			// an exception returned with true.
			if (!ModelProvider.GetValueRank(endpointDescriptor, nodeDescriptor, out valueRank, out exception))
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model provider has no knowledge about the value rank for node \"{0}\" on endpoint \"{1}\".",
					nodeDescriptor, endpointDescriptor));
			}
			if (exception != null)
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model provider encountered a failure when obtaining the value rank for node \"{0}\" on endpoint \"{1}\". The inner exception contains details about the problem.",
					nodeDescriptor, endpointDescriptor),
					exception);
			}
			return valueRank;
		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Filled only from the constructor, which makes it read-only after construction. Values
		/// are either open generic or closed node classes.
		/// </summary>
		[NotNull]
		private readonly Dictionary<UANodeId, Type> _nodeTypeDictionary = new Dictionary<UANodeId, Type>();

		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the model provider.
		/// </summary>
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable",
			Justification = @"This is an extension methods host: ""The ExtensionsAmbientDesignerMetadata was misdefined.""")]
		[SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport",
			Justification = "No point; no known standard default, and cannot store this.")]
		[Description("The model provider that is used with the model.")]
		[NotNull]
		public IUAModelProvider ModelProvider { get; private set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the node type for the specified node descriptor.
		/// </summary>
		/// <param name="endpointDescriptor">The endpoint descriptor of the node.</param>
		/// <param name="nodeDescriptor">The node descriptor of the node.</param>
		/// <returns>The type of the node.</returns>
		[NotNull]
		public Type GetNodeType(
			[NotNull] UAEndpointDescriptor endpointDescriptor, [NotNull] UANodeDescriptor nodeDescriptor)
		{
			#region Require

			if (endpointDescriptor == null)
				throw new ArgumentNullException("endpointDescriptor");
			if (nodeDescriptor == null)
				throw new ArgumentNullException("nodeDescriptor");
			// A descriptor that exists but is flagged as a null descriptor is rejected here,
			// before any provider call.
			if (nodeDescriptor.IsNull)
				throw new ArgumentException("Node descriptor is a null descriptor.", "nodeDescriptor");

			#endregion

			// Get the type definition id of the node
			UANodeId typeDefinitionId;
			Exception exception;
			// Same two-step failure check as for data type and value rank; on success, the private
			// overload resolves the ID to a node class.
			if (!ModelProvider.GetTypeDefinitionId(endpointDescriptor, nodeDescriptor, out typeDefinitionId, out exception))
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model provider has no knowledge about the type definition for node \"{0}\" on endpoint \"{1}\".",
					nodeDescriptor, endpointDescriptor));
			}
			if (exception != null)
			{
				throw new UAModellingException(string.Format(CultureInfo.CurrentCulture,
				  "The OPC-UA model provider encountered a failure when obtaining the type definition for node \"{0}\" on endpoint \"{1}\". The inner exception contains details about the problem.",
					nodeDescriptor, endpointDescriptor),
					exception);
			}

			// Obtain information about the target node
			return GetNodeType(typeDefinitionId, endpointDescriptor, nodeDescriptor);
		}

		#endregion
	}
}
