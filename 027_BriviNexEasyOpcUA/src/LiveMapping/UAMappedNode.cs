namespace BriviNex.EasyOpc.UA.LiveMapping
{
	#region Using Directives

	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;

	using BriviNex.BaseLib.LiveMapping;

	using JetBrains.Annotations;

	using BriviNex.BaseLib.Taxonomy;

	#endregion

	/// <summary>
	/// An object that performs data access operations on the target object, typically a control.
	/// </summary>
	[UAType]
	public class UAMappedNode : MappedObject
	{
		#region Public properties

		/// <summary>
		/// Gets an enumeration of data access mappings defined directly on the target object.
		/// </summary>
		/// <value>
		/// The enumeration of data mappings, or <see langword="null"/> (<c>Nothing</c> in Visual Basic), if there are no mappings.
		/// </value>
		[CanBeNull]
		[DefaultValue(null)]
		[Description("An enumeration of OPC-UA data mappings defined directly on the target object.")]
		[SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
		public IEnumerable<UAMapping> DataMappings
		{
			// Computed on every get and never cached; each call builds a new query over whatever
			// Mappings holds at that moment.
			get
			{
				// Null means there are no mappings at all. A Mappings collection holding no
				// UAClientDataMapping yields an empty sequence instead, so callers must handle
				// both cases.
				if (Mappings == null)
					return null;

				// The query is deferred, so entries added to or removed from the same Mappings
				// collection after this getter returns still show when the result is enumerated.
				// Mappings of any other type are skipped.
				return
					(
						from mapping in Mappings
						where mapping is UAClientDataMapping
						select mapping
					).Cast<UAMapping>();
			}
		}

		/// <summary>
		/// Gets or sets the server to be accessed within the live mapping of this instance.
		/// </summary>
		/// <value>
		/// The object describing the endpoint, or <see langword="null"/> (<c>Nothing</c> in Visual Basic), if it is not used.
		/// </value>
		[CanBeNull]
		[DefaultValue(null)]
		[Description("The OPC-UA server involved in the operation.")]
		[MetaMember("EndpointDescriptor")]
		public UAEndpointDescriptor EndpointDescriptor
		{
			// Plain storage with no check; null is accepted and means the endpoint is not used.
			get;
			set;
		}

		/// <summary>
		/// Gets or sets an object containing monitoring parameters, such as the sampling interval, and an optional data change filter.
		/// </summary>
		/// <value>
		/// The monitoring parameters, or <see langword="null"/> (<c>Nothing</c> in Visual Basic), if they are not used.
		/// </value>
		[CanBeNull]
		[DefaultValue(null)]
		[Description("An object containing monitoring parameters, such as the sampling interval, and optional data change filter.")]
		[MetaMember("MonitoringParameters")]
		public UAMonitoringParameters MonitoringParameters
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the descriptor of the OPC-UA node involved in the operation.
		/// </summary>
		/// <value>
		/// The node descriptor, or <see langword="null"/> (<c>Nothing</c> in Visual Basic), if it is not used.
		/// </value>
		[CanBeNull]
		[DefaultValue(null)]
		[Description("The descriptor of the OPC-UA node involved in the operation.")]
		[MetaMember("NodeDescriptor")]
		public UANodeDescriptor NodeDescriptor
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the read parameters of this mapping.
		/// </summary>
		/// <value>
		/// The read parameters, or <see langword="null"/> (<c>Nothing</c> in Visual Basic), if they are not used.
		/// </value>
		[CanBeNull]
		[DefaultValue(null)]
		[Description("The read parameters (such as the maximum age of the value).")]
		[MetaMember("ReadParameters")]
		public UAReadParameters ReadParameters
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets an object containing subscription parameters, such as the publishing interval.
		/// </summary>
		/// <value>
		/// The subscription parameters, or <see langword="null"/> (<c>Nothing</c> in Visual Basic), if they are not used.
		/// </value>
		[CanBeNull]
		[DefaultValue(null)]
		[Description("An object containing subscription parameters, such as the publishing interval.")]
		[MetaMember("SubscriptionParameters")]
		public UASubscriptionParameters SubscriptionParameters
		{
			get;
			set;
		}

		#endregion
	}
}
