using System;
using System.Diagnostics.Contracts;
using JB = JetBrains.Annotations;

namespace BriviNex.EasyOpc.DataAccess.Extensions
{
	/// <summary>
	/// A set of extension methods for the <see cref="IEasyDAClient"/> class.
	/// </summary>
	public static partial class EasyDAClientExtension
	{
		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighEU"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighEUPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// Every Contract.Requires with an exception type in this class depends on the Code
			// Contracts binary rewriter. Built without runtime contract checking, such a call ends
			// in an assertion failure instead of throwing ArgumentNullException. ReferenceEquals
			// is used so that an overloaded == on the client or descriptor types cannot change
			// what counts as null. Only a true null reference is refused.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			// The checks run in parameter order, so when several arguments are null the exception
			// names the client first, then the server, then the node. The same order holds in
			// every method below.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// The value is returned as the helper gives it. Nothing here compares HighEU with
			// LowEU, so a server that reports a high bound below the low one is passed through
			// unchanged.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.HighEU);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighEU"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighEUPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			// Only null is refused. Empty or whitespace strings pass these checks and go into the
			// ServerDescriptor unchanged.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// A new ServerDescriptor is built on every call and none is kept between calls. itemId
			// is passed on exactly as given, with no trimming. Because the null checks above run
			// first, a null part is reported under this method's own parameter name.
			return easyDAClient.GetHighEUPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighHighLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighHighLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// These are the same null preconditions as in the HighEU getter. The property ID
			// passed below is the only thing that differs.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// Each alarm limit is read on its own with a separate helper call. Nothing here ties
			// HighHigh, High, Low and LowLow together or checks their order, so values from
			// several calls are not one snapshot.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.HighHighLimit);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighHighLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighHighLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards. All property-specific
			// work stays in the descriptor overload above.
			return easyDAClient.GetHighHighLimitPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighIR"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighIRPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// The instrument range is read as a double, like the engineering-unit range. No
			// conversion or scaling is applied here.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.HighIR);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighIR"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighIRPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// The machine name and server class are combined into one ServerDescriptor in that
			// order. Swapping the two arguments still passes the null checks.
			return easyDAClient.GetHighIRPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// This is a plain double read with the HighLimit ID. Any server-side absence or type
			// mismatch is left to the helper.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.HighLimit);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.HighLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetHighLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// The forwarding pattern is the same as for the other limits. Only null is refused for
			// the three strings.
			return easyDAClient.GetHighLimitPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LimitExceeded"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetLimitExceededPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// The JB.NotNull on this method's return is a promise to static analysis only. Nothing
			// in this method checks the string helper's result for null.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// LimitExceeded is read as a string, not as a flag or number. The caller has to
			// interpret the text the server returns.
			return GetPropertyValueString(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.LimitExceeded);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LimitExceeded"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetLimitExceededPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload keeps the NotNull promise only through the descriptor overload it
			// calls. It adds no check of its own on the result.
			return easyDAClient.GetLimitExceededPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowEU"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowEUPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// LowEU pairs with HighEU. No ordering between the two is enforced, and both are
			// returned without change.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.LowEU);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowEU"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowEUPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// Forwarding is unchanged from the HighEU case.
			return easyDAClient.GetLowEUPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowIR"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowIRPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// LowIR pairs with HighIR, with the same double read and no cross-check between the
			// bounds.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.LowIR);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowIR"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowIRPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards.
			return easyDAClient.GetLowIRPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// LowLimit uses the same double helper as the other limits. Its value is returned
			// without rounding.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.LowLimit);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards.
			return easyDAClient.GetLowLimitPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowLowLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowLowLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// LowLowLimit is one more independent double read. Nothing here checks that it lies at
			// or below LowLimit.
			return GetPropertyValueDouble(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.LowLowLimit);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.LowLowLimit"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static double GetLowLowLimitPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards.
			return easyDAClient.GetLowLowLimitPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.OpenLabel"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetOpenLabelPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// The NotNull return annotation depends on the string helper. As with LimitExceeded,
			// this method adds no check of its own.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// The label text is returned as the server gives it, with no trimming or mapping.
			return GetPropertyValueString(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.OpenLabel);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.OpenLabel"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetOpenLabelPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards.
			return easyDAClient.GetOpenLabelPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.PrimaryAlarmArea"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetPrimaryAlarmAreaPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// The null checks guard only the arguments. The returned area string is taken from the
			// helper as it is.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// The alarm area comes back as a plain string. No parsing into parts is done here.
			return GetPropertyValueString(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.PrimaryAlarmArea);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.PrimaryAlarmArea"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetPrimaryAlarmAreaPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards.
			return easyDAClient.GetPrimaryAlarmAreaPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.Quality"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static DAQuality GetQualityPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// Quality uses the same three null preconditions as the other getters. The conversion
			// step below is the one place in this class where the raw value is changed.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// The property is read as a signed 16-bit value, so it goes through ushort before
			// becoming DAQuality. In the default unchecked context this keeps the bits and changes
			// only how the sign is read: a raw -1 becomes 65535 and -32768 becomes 32768, never a
			// negative quality code.
			return (DAQuality)(ushort)GetPropertyValueInt16(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.Quality);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.Quality"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static DAQuality GetQualityPropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			// The string overload does no conversion of its own. It relies on the descriptor
			// overload for the ushort step.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// The result is whatever the descriptor overload produces, so both overloads return a
			// DAQuality built the same way.
			return easyDAClient.GetQualityPropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.ScanRate"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static float GetScanRatePropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// The scan rate is read as a single-precision value.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// The value stays a float and is never widened to double here. Its precision is
			// whatever the Single helper returns.
			return GetPropertyValueSingle(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.ScanRate);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.ScanRate"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		public static float GetScanRatePropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			// Only null is refused. Argument order is machine name, then server class, then item
			// ID.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards.
			return easyDAClient.GetScanRatePropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.SoundFile"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="serverDescriptor">The <see cref="ServerDescriptor"/> instance identifying the data access server.</param>
		/// <param name="nodeDescriptor">The <see cref="DANodeDescriptor"/> instance identifying the node.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetSoundFilePropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] ServerDescriptor serverDescriptor, [JB.NotNull] DANodeDescriptor nodeDescriptor)
		{
			// The sound file value is returned as text. Nothing here checks that it names an
			// existing file or opens it.
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverDescriptor, null), "serverDescriptor");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(nodeDescriptor, null), "nodeDescriptor");

			// The value is returned as the string helper gives it, with no path handling.
			return GetPropertyValueString(easyDAClient, serverDescriptor, nodeDescriptor, DAPropertyIds.SoundFile);
		}

		/// <summary>
		/// Performs an OPC Data Access operation:
		/// Returns the current value of the <see cref="DAPropertyIds.SoundFile"/> property from the Data Access server.
		/// </summary>
		/// <param name="easyDAClient">This <see cref="IEasyDAClient"/>.</param>
		/// <param name="machineName">The machine name part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="serverClass">The server class part of a <see cref="ServerDescriptor"/> instance.</param>
		/// <param name="itemId">The item ID part of a <see cref="DANodeDescriptor"/> instance.</param>
		/// <returns>
		/// The current value of the property.
		/// </returns>
		[JB.NotNull]
		public static string GetSoundFilePropertyValue([JB.NotNull] this IEasyDAClient easyDAClient, [JB.NotNull] string machineName, [JB.NotNull] string serverClass, [JB.NotNull] string itemId)
		{
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(easyDAClient, null), "easyDAClient");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(machineName, null), "machineName");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(serverClass, null), "serverClass");
			Contract.Requires<ArgumentNullException>(!ReferenceEquals(itemId, null), "itemId");

			// This overload only builds the server descriptor and forwards. The NotNull promise
			// rests on the descriptor overload.
			return easyDAClient.GetSoundFilePropertyValue(new ServerDescriptor(machineName, serverClass), itemId);
		}
	}
}
