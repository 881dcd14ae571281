/*
 * Exposes the OPC UA stack's node identifiers for the default XML encodings of call,
 * monitoring-filter, monitored-item and subscription-creation structures as static read-only
 * properties of the partial UAObjectIds class. Each getter takes the matching NodeId from
 * Opc.Ua.ObjectIds and wraps it in a new UANodeId, so callers use this library's identifier type
 * instead of the stack's. The properties share no state and can be read in any order, since every
 * read builds its wrapper from the same constant. The SuppressMessage attributes only silence
 * code-analysis naming and APTCA rules that the underscore-style names, copied from the stack,
 * would otherwise trigger.
 */
using System.Diagnostics.CodeAnalysis;
using Opc.Ua;
using JetBrains.Annotations;

using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// Well known object identifiers.
	/// </summary>
	public static partial class UAObjectIds
	{
		/// <summary>
		/// The identifier for the <see cref="CallResponse_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId CallResponse_Encoding_DefaultXml
		{
			// The value is computed on each access instead of being stored in a field, so nothing
			// is cached between reads and every caller gets its own wrapper around the stack
			// constant.
			get
			{
				// The NotNull annotation holds because the result comes straight from a
				// constructor call, which cannot yield null. The argument is the stack's NodeId
				// whose name matches this property's name exactly.
				return new UANodeId(Opc.Ua.ObjectIds.CallResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="MonitoringFilter_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId MonitoringFilter_Encoding_DefaultXml
		{
			// Like every getter here, this one has no parameters, branches or side effects;
			// reading it twice gives two wrappers built from the same stack identifier.
			get
			{
				// In OPC UA, one data type's XML and binary encodings have different node
				// identifiers. Code that checks an encoded body's type id against this value only
				// matches the XML form, not the binary one.
				return new UANodeId(Opc.Ua.ObjectIds.MonitoringFilter_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="DataChangeFilter_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId DataChangeFilter_Encoding_DefaultXml
		{
			// The read-only getter has no backing field and no setter, so the identifier cannot be
			// reassigned through this class.
			get
			{
				// The same construction pattern as the other filter encodings. Only the stack
				// member name differs, and it is spelled exactly like the property.
				return new UANodeId(Opc.Ua.ObjectIds.DataChangeFilter_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="EventFilter_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId EventFilter_Encoding_DefaultXml
		{
			// Computed on demand, so reading it costs one UANodeId construction each time. A
			// caller that reads it in a loop can keep the result in a local variable instead.
			get
			{
				// Wraps the stack's NodeId for the event filter XML encoding. Because a new
				// wrapper is built here, the caller never gets the stack's NodeId object itself,
				// only a UANodeId made from it.
				return new UANodeId(Opc.Ua.ObjectIds.EventFilter_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="AggregateConfiguration_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId AggregateConfiguration_Encoding_DefaultXml
		{
			// No validation runs here: the stack constant is always defined, so the getter cannot
			// fail because of its input.
			get
			{
				// Wraps the stack's aggregate configuration XML encoding identifier. The property
				// name and the stack member name must stay identical so that readers can match the
				// two without a lookup table.
				return new UANodeId(Opc.Ua.ObjectIds.AggregateConfiguration_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="AggregateFilter_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId AggregateFilter_Encoding_DefaultXml
		{
			// Nothing is cached, consistent with every other property in this file.
			get
			{
				// Builds a new UANodeId from the stack's aggregate filter XML encoding identifier
				// and returns it.
				return new UANodeId(Opc.Ua.ObjectIds.AggregateFilter_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="MonitoringFilterResult_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId MonitoringFilterResult_Encoding_DefaultXml
		{
			// The filter-result properties that follow have the same shape as the filter
			// properties above them, each paired by name with its stack counterpart.
			get
			{
				// Wraps the stack identifier for the monitoring filter result XML encoding. The
				// result is never null, as the NotNull attribute on the property declares.
				return new UANodeId(Opc.Ua.ObjectIds.MonitoringFilterResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="EventFilterResult_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId EventFilterResult_Encoding_DefaultXml
		{
			get
			{
				// Wraps the stack identifier for the event filter result XML encoding. A consumer
				// comparing type ids should compare identifier values, because each read here
				// returns a newly constructed wrapper.
				return new UANodeId(Opc.Ua.ObjectIds.EventFilterResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="AggregateFilterResult_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId AggregateFilterResult_Encoding_DefaultXml
		{
			get
			{
				// Wraps the stack identifier for the aggregate filter result XML encoding; the
				// construction is the same as for the other result properties.
				return new UANodeId(Opc.Ua.ObjectIds.AggregateFilterResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="MonitoringParameters_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId MonitoringParameters_Encoding_DefaultXml
		{
			get
			{
				// Wraps the stack identifier for the monitoring parameters XML encoding. No state
				// from earlier reads or other properties affects the value.
				return new UANodeId(Opc.Ua.ObjectIds.MonitoringParameters_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="MonitoredItemCreateRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId MonitoredItemCreateRequest_Encoding_DefaultXml
		{
			get
			{
				// The monitored-item create request and result identifiers are two separate stack
				// constants, so they need two properties; this one wraps the request encoding.
				return new UANodeId(Opc.Ua.ObjectIds.MonitoredItemCreateRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="MonitoredItemCreateResult_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId MonitoredItemCreateResult_Encoding_DefaultXml
		{
			get
			{
				// Wraps the stack identifier for the monitored-item create result XML encoding,
				// which is distinct from the request encoding wrapped just above.
				return new UANodeId(Opc.Ua.ObjectIds.MonitoredItemCreateResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="CreateMonitoredItemsRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId CreateMonitoredItemsRequest_Encoding_DefaultXml
		{
			get
			{
				// The service-level request and response pairs start here. Each pair maps to two
				// different stack constants, and this property wraps the request side of creating
				// monitored items.
				return new UANodeId(Opc.Ua.ObjectIds.CreateMonitoredItemsRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="CreateMonitoredItemsResponse_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId CreateMonitoredItemsResponse_Encoding_DefaultXml
		{
			get
			{
				// Wraps the response side of the create-monitored-items pair, built the same way
				// as its request counterpart.
				return new UANodeId(Opc.Ua.ObjectIds.CreateMonitoredItemsResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="MonitoredItemModifyRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId MonitoredItemModifyRequest_Encoding_DefaultXml
		{
			get
			{
				// Wraps the stack identifier for the monitored-item modify request XML encoding,
				// the per-item counterpart of the service request wrapped further down.
				return new UANodeId(Opc.Ua.ObjectIds.MonitoredItemModifyRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="MonitoredItemModifyResult_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId MonitoredItemModifyResult_Encoding_DefaultXml
		{
			get
			{
				// Wraps the stack identifier for the monitored-item modify result XML encoding.
				return new UANodeId(Opc.Ua.ObjectIds.MonitoredItemModifyResult_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="ModifyMonitoredItemsRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId ModifyMonitoredItemsRequest_Encoding_DefaultXml
		{
			get
			{
				// Wraps the request side of the modify-monitored-items pair, using the stack
				// constant with the same name.
				return new UANodeId(Opc.Ua.ObjectIds.ModifyMonitoredItemsRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="ModifyMonitoredItemsResponse_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId ModifyMonitoredItemsResponse_Encoding_DefaultXml
		{
			get
			{
				// Wraps the response side of the modify-monitored-items pair; a new wrapper is
				// produced on every read.
				return new UANodeId(Opc.Ua.ObjectIds.ModifyMonitoredItemsResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="SetMonitoringModeRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId SetMonitoringModeRequest_Encoding_DefaultXml
		{
			get
			{
				// Wraps the request side of the set-monitoring-mode pair, taken from the stack
				// constant with the matching name.
				return new UANodeId(Opc.Ua.ObjectIds.SetMonitoringModeRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="SetMonitoringModeResponse_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId SetMonitoringModeResponse_Encoding_DefaultXml
		{
			get
			{
				// Wraps the response side of the set-monitoring-mode pair.
				return new UANodeId(Opc.Ua.ObjectIds.SetMonitoringModeResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="SetTriggeringRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId SetTriggeringRequest_Encoding_DefaultXml
		{
			get
			{
				// Wraps the request side of the set-triggering pair. As with every property here,
				// the stack supplies the identifier value and this class only adapts its type.
				return new UANodeId(Opc.Ua.ObjectIds.SetTriggeringRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="SetTriggeringResponse_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId SetTriggeringResponse_Encoding_DefaultXml
		{
			get
			{
				// Wraps the response side of the set-triggering pair.
				return new UANodeId(Opc.Ua.ObjectIds.SetTriggeringResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="DeleteMonitoredItemsRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId DeleteMonitoredItemsRequest_Encoding_DefaultXml
		{
			get
			{
				// Wraps the request side of the delete-monitored-items pair, built from the stack
				// constant with the identical name.
				return new UANodeId(Opc.Ua.ObjectIds.DeleteMonitoredItemsRequest_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="DeleteMonitoredItemsResponse_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId DeleteMonitoredItemsResponse_Encoding_DefaultXml
		{
			get
			{
				// Wraps the response side of the delete-monitored-items pair.
				return new UANodeId(Opc.Ua.ObjectIds.DeleteMonitoredItemsResponse_Encoding_DefaultXml);
			}
		}

		/// <summary>
		/// The identifier for the <see cref="CreateSubscriptionRequest_Encoding_DefaultXml"/> encoding.
		/// </summary>
		[NotNull, SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly"),
		 SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores"),
		 SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms"),
		 SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static UANodeId CreateSubscriptionRequest_Encoding_DefaultXml
		{
			get
			{
				// Wraps the stack identifier for the create-subscription request XML encoding. A
				// property added after this one should copy the same pattern: a new UANodeId built
				// from the stack member whose name matches the property name.
				return new UANodeId(Opc.Ua.ObjectIds.CreateSubscriptionRequest_Encoding_DefaultXml);
			}
		}
	}
}
