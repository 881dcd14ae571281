using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Security;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Algorithms;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Networking;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.UA.Engine;
using BriviNex.EasyOpc.UA.Toolkit.Diagnostics;
using Opc.Ua;
using Opc.Ua.Client;
using BriviNex.BaseLib.Collections.Generic;
using BriviNex.BaseLib.Diagnostics;
using BriviNex.EasyOpc.UA.Sdk.Extensions;
using BriviNex.EasyOpc.UA.Sdk.Shims;
using BriviNex.EasyOpc.UA.Sdk.Utilities;

namespace BriviNex.EasyOpc.UA.Toolkit
{
	/// <summary>
	/// Client utilities.
	/// </summary>
	[SecurityCritical]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	internal static class ClientUtils
	{
		/// <summary>
		/// Result of the <see cref="SelectEndpoint(string,ApplicationConfiguration,EndpointDescriptionChecks,HashSet{MessageSecurityMode},bool,Sign,bool,int)"/> method.
		/// </summary>
		public class SelectEndpointResult
		{
			/// <summary>
			/// Exception that was encountered (<c>null</c> in case of no error).
			/// </summary>
			[CanBeNull]
			public Exception Exception { get; set; }

			/// <summary>
			/// Endpoint description collection obtained from the server (<c>null</c> in case of error or if not retrieved).
			/// </summary>
			[CanBeNull]
			public EndpointDescriptionCollection SdkEndpointDescriptionCollection { get; set; }

			/// <summary>
			/// Endpoint description that was selected (<c>null</c> in case of error).
			/// </summary>
			[CanBeNull]
			public EndpointDescription SdkEndpointDescription { get; set; }

			/// <summary>
			/// Human-readable report on the candidate selection process.
			/// </summary>
			[CanBeNull]
			public string Report { get; set; }
		}


		/// <summary>
		/// Added to an endpoint's security level when its mode matches the security preference. It
		/// must stay larger than any possible SecurityLevel (a byte, at most 255), so that the
		/// preference dominates the ranking and the report split in
		/// SdkEndpointDescriptionPreference stays readable.
		/// </summary>
		private const int SecurityPreferenceBias = 1000;


		#region Private methods

		/// <summary>
		/// Checks the reference description for allowed content.
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <param name="browseDescription">The browse description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescription(
			[NotNull] ReferenceDescription referenceDescription, [NotNull] BrowseDescription browseDescription)
		{
			// Each field is checked only when the ResultMask requested it, because the server may
			// leave unrequested fields empty. NodeId is checked unconditionally since it is always
			// returned.
			if ((browseDescription.ResultMask & (uint)BrowseResultMask.ReferenceTypeId) != 0 &&
				!CheckReferenceDescriptionReferenceTypeId(referenceDescription, browseDescription))
				return false;

			if ((browseDescription.ResultMask & (uint)BrowseResultMask.IsForward) != 0 &&
				!CheckReferenceDescriptionIsForward(referenceDescription, browseDescription))
				return false;

			if (!CheckReferenceDescriptionNodeId(referenceDescription))
				return false;

			if ((browseDescription.ResultMask & (uint)BrowseResultMask.BrowseName) != 0 &&
				!CheckReferenceDescriptionBrowseName(referenceDescription))
				return false;

			if ((browseDescription.ResultMask & (uint)BrowseResultMask.DisplayName) != 0 &&
				!CheckReferenceDescriptionDisplayName(referenceDescription))
				return false;

			if ((browseDescription.ResultMask & (uint)BrowseResultMask.NodeClass) != 0 &&
				!CheckReferenceDescriptionNodeClass(referenceDescription, browseDescription))
				return false;

			if ((browseDescription.ResultMask & (uint)BrowseResultMask.TypeDefinition) != 0 &&
				!CheckReferenceDescriptionTypeDefinition(referenceDescription, browseDescription))
				return false;

			return true;
		}


		/// <summary>
		/// Checks whether the reference description result contains valid type definition.
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <param name="browseDescription">The browse description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescriptionTypeDefinition(
			[NotNull] ReferenceDescription referenceDescription, [NotNull] BrowseDescription browseDescription)
		{
			ExpandedNodeId typeDefinition = referenceDescription.TypeDefinition;

			uint effectiveNodeClassMask = GetEffectiveNodeClassMask(browseDescription.NodeClassMask);
			// A type definition is expected when the effective node class mask admits only Object
			// and/or Variable classes, or when node classes were returned and this reference
			// targets an Object or Variable. Example: mask 0 becomes all bits, so the first test
			// fails and the decision rests on the returned NodeClass. A Method reference carrying
			// a type definition is then rejected.
			bool isRequestedTypeDefinition =
				(effectiveNodeClassMask & ~(uint)(NodeClass.Object | NodeClass.Variable)) == 0 ||
				(browseDescription.ResultMask & (uint)BrowseResultMask.NodeClass) != 0 &&
				((int)referenceDescription.NodeClass & (int)(NodeClass.Object | NodeClass.Variable)) != 0;

			// Only an unexpected, non-null type definition fails the check. An expected one may
			// still be absent.
			if (!isRequestedTypeDefinition)
				if (typeDefinition != null && typeDefinition.IsNull == false)
					return false; // We have a type definition even though we did not request it.

			return true;
		}

		/// <summary>
		/// Checks whether the reference description result contains valid reference type ID.
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <param name="browseDescription">The browse description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescriptionReferenceTypeId(
			[NotNull] ReferenceDescription referenceDescription, [NotNull] BrowseDescription browseDescription)
			{
			NodeId referenceTypeId = referenceDescription.ReferenceTypeId;
			// A null or null-node reference type is rejected before comparing, so a missing value
			// never matches.
			if (referenceTypeId == null || referenceTypeId.IsNullNodeId)
				return false;
			// With IncludeSubtypes the server may return subtypes of the requested reference type.
			// Equality can only be demanded when subtypes were excluded.
			if (!browseDescription.IncludeSubtypes)
				if (referenceTypeId != browseDescription.ReferenceTypeId)
					return false;

			return true;
		}


		/// <summary>
		/// Checks whether the reference description is forward in the direction given by the browse description.
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <param name="browseDescription">The browse description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescriptionIsForward(
			[NotNull] ReferenceDescription referenceDescription, [NotNull] BrowseDescription browseDescription)
		{
			// Both, and any unlisted direction value, accept either orientation.
			switch (browseDescription.BrowseDirection)
			{
				case BrowseDirection.Inverse:
					if (referenceDescription.IsForward)
						return false;
					break;

				case BrowseDirection.Forward:
					if (!referenceDescription.IsForward)
						return false;
					break;

				case BrowseDirection.Both:
					break;
			}

			return true;
		}

		/// <summary>
		/// Checks whether the reference description result contains valid node ID (pointing to the local server).
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescriptionNodeId([NotNull] ReferenceDescription referenceDescription)
		{
			if (referenceDescription.NodeId == null || referenceDescription.NodeId.IsNull)
				return false;

			// Any nonzero ServerIndex refers to another server, and such references are discarded.
			if (referenceDescription.NodeId.ServerIndex != 0)
				return false; // Only local server is supported

			return true;
		}

		/// <summary>
		/// Checks whether the reference description result contains valid browse name.
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescriptionBrowseName([NotNull] ReferenceDescription referenceDescription)
		{
			QualifiedName browseName = referenceDescription.BrowseName;
			if (browseName == null || String.IsNullOrEmpty(browseName.Name))
				return false;

			return true;
		}

		/// <summary>
		/// Checks whether the reference description result contains valid display name.
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescriptionDisplayName([NotNull] ReferenceDescription referenceDescription)
		{
			LocalizedText localizedText = referenceDescription.DisplayName;
			if (localizedText == null)
				return false;

			string displayName = localizedText.Text;

			if (String.IsNullOrEmpty(displayName))
				return false;

			// Apply a limit to the size of the DisplayName.
			// Prevents crashing the client by receiving a very large string.
			const int DisplayNameMaximumLength = 1000;
			// An overlong display name is truncated in place to 1000 characters rather than
			// rejected. This mutates the ReferenceDescription object the server response
			// contained.
			if (displayName.Length > DisplayNameMaximumLength)
				referenceDescription.DisplayName = displayName.Left(DisplayNameMaximumLength);

			return true;
		}

		/// <summary>
		/// Checks whether the reference description result contains valid node class.
		/// </summary>
		/// <param name="referenceDescription">The reference description.</param>
		/// <param name="browseDescription">The browse description.</param>
		/// <returns><c>true</c> if OK; <c>false</c> otherwise.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckReferenceDescriptionNodeClass(
			[NotNull] ReferenceDescription referenceDescription, [NotNull] BrowseDescription browseDescription)
		{
			// Unspecified is rejected explicitly before the general validity test.
			if (referenceDescription.NodeClass == NodeClass.Unspecified)
				return false;

			if (!NodeClassUtilities.IsValid(referenceDescription.NodeClass))
				return false;

			uint effectiveNodeClassMask = GetEffectiveNodeClassMask(browseDescription.NodeClassMask);
			// Rejects any node class bit the request did not ask for. Example: a mask of Object
			// only (1) makes a returned Variable (2) fail, because 2 & ~1 is nonzero.
			if (((uint)referenceDescription.NodeClass & ~effectiveNodeClassMask) != 0)
				return false;

			return true;
		}

		/// <summary>
		/// Gets effective node class mask for a given node class mask.
		/// </summary>
		/// <param name="nodeClassMask">Node class mask.</param>
		/// <returns>Resulting effective node class mask.</returns>
		/// <remarks>
		/// According to the specification, 0 means all node classes. There should be no problem mapping it
		/// to a suitable nonzero node class mask.
		/// </remarks>
		private static uint GetEffectiveNodeClassMask(uint nodeClassMask)
		{
			// Maps the "all classes" mask 0 to all bits set, so that the bitwise tests elsewhere
			// need no special case for zero.
			return nodeClassMask != 0 ? nodeClassMask : uint.MaxValue;
		}

		#endregion

		/// <summary>
		/// Browses for the tree structure of the server.
		/// </summary>
		/// <param name="session">OPC UA session.</param>
		/// <param name="nodesToBrowse">Collection of <c>BrowseDescription</c> objects. Each <c>BrowseDescription</c>
		/// object specifies a node to be browsed.</param>
		/// <param name="checkBrowseResults">If set to <c>true</c>, result statuses of the underlying Browse operation
		/// are checked before browsing continues. In most cases, the statuses should generally be checked.</param>
		/// <param name="sanitizeReferenceDescriptions">If set to <c>true</c>, the reference description entries returned
		/// by the Browse operation are checked for allowed content, and those that do not pass the check are removed.</param>
		/// <param name="referenceDescriptionDictionary">When successful, the result of the Browse call.</param>
		/// <returns><c>null</c> if successful; otherwise the exception that was encountered.</returns>
		[CanBeNull]
		public static Exception Browse(
			[NotNull] Session session, [NotNull] BrowseDescriptionCollection nodesToBrowse,
			bool checkBrowseResults, bool sanitizeReferenceDescriptions,
			[CanBeNull] out Dictionary<BrowseDescription, ReferenceDescriptionCollection> referenceDescriptionDictionary)
		{
			return Browse(session, null, nodesToBrowse,
					checkBrowseResults, sanitizeReferenceDescriptions, out referenceDescriptionDictionary);
		}

		/// <summary>
		/// Browses for the tree structure of the server.
		/// </summary>
		/// <param name="session">OPC UA session.</param>
		/// <param name="view">View to browse (or <c>null</c> to browse the entire address space).</param>
		/// <param name="nodesToBrowse">Collection of <c>BrowseDescription</c> objects. Each <c>BrowseDescription</c>
		/// object specifies a node to be browsed.</param>
		/// <param name="checkBrowseResults">If set to <c>true</c>, result statuses of the underlying Browse operation
		/// are checked before browsing continues. In most cases, the statuses should generally be checked.</param>
		/// <param name="sanitizeReferenceDescriptions">If set to <c>true</c>, the reference description entries returned
		/// by the Browse operation are checked for allowed content, and those that do not pass the check are removed.</param>
		/// <param name="referenceDescriptionDictionary">When successful, the result of the Browse call.</param>
		/// <returns><c>null</c> if successful; otherwise the exception that was encountered.</returns>
		[CanBeNull]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		public static Exception Browse(
			[NotNull] Session session, [CanBeNull] ViewDescription view, [NotNull] BrowseDescriptionCollection nodesToBrowse,
			bool checkBrowseResults, bool sanitizeReferenceDescriptions,
			[CanBeNull] out Dictionary<BrowseDescription, ReferenceDescriptionCollection> referenceDescriptionDictionary)
		{
			return BrowseAll(session, view, nodesToBrowse, 0,
					checkBrowseResults, sanitizeReferenceDescriptions, out referenceDescriptionDictionary);
		}

		/// <summary>
		/// Browses for the tree structure of the server.
		/// </summary>
		/// <param name="session">OPC UA session.</param>
		/// <param name="view">View to browse (or <c>null</c> to browse the entire address space).</param>
		/// <param name="nodesToBrowse">Collection of <c>BrowseDescription</c> objects. Each <c>BrowseDescription</c>
		/// object specifies a node to be browsed.</param>
		/// <param name="requestedMaxReferencesPerNode">Requested maximum browse result elements per node.</param>
		/// <param name="checkBrowseResults">If set to <c>true</c>, result statuses of the underlying Browse operation
		/// are checked before browsing continues. In most cases, the statuses should generally be checked.</param>
		/// <param name="sanitizeReferenceDescriptions">If set to <c>true</c>, the reference description entries returned
		/// by the Browse operation are checked for allowed content, and those that do not pass the check are removed.</param>
		/// <param name="referenceDescriptionDictionary">When successful, the result of the Browse call.</param>
		/// <returns><c>null</c> if successful; otherwise the exception that was encountered.</returns>
		[CanBeNull]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static Exception BrowseAll(
			[NotNull] Session session, [CanBeNull] ViewDescription view, [NotNull] BrowseDescriptionCollection nodesToBrowse,
			uint requestedMaxReferencesPerNode,
			bool checkBrowseResults, bool sanitizeReferenceDescriptions,
			[CanBeNull] out Dictionary<BrowseDescription, ReferenceDescriptionCollection> referenceDescriptionDictionary)
{
			referenceDescriptionDictionary = null;


			Dictionary<BrowseDescription, ReferenceDescriptionCollection> dictionary =
				new Dictionary<BrowseDescription, ReferenceDescriptionCollection>();

			// Each pass browses the pending nodes, drains and releases their continuation points,
			// then resends only those that failed with BadNoContinuationPoints. The loop ends when
			// no such failures remain.
			while (nodesToBrowse.Count > 0)
			{
				BrowseDescriptionCollection failedOperations = new BrowseDescriptionCollection();
				// A separate local holds the collection for the lambda, so the callback sees the
				// collection of this pass even though nodesToBrowse is reassigned later in the
				// loop.
				BrowseDescriptionCollection originalNodesToBrowse = nodesToBrowse;
				BrowseResultCollection results = null;
				DiagnosticInfoCollection diagnosticInfos;
				Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Service, "Session.Browse",
						$"Count = {nodesToBrowse.Count}",
						() =>
						{
							session.Browse(null, view, requestedMaxReferencesPerNode, originalNodesToBrowse,
									out results, out diagnosticInfos);
							// Validation ensures results has one entry per request. The loop below
							// indexes results and nodesToBrowse in parallel by ix.
							ClientBaseShim.ValidateResponse(results, originalNodesToBrowse);
							ClientBaseShim.ValidateDiagnosticInfos(diagnosticInfos, originalNodesToBrowse);
						});
				if (exception != null)
					return exception;

				BrowseDescriptionCollection nextNodesToBrowse = new BrowseDescriptionCollection();
				ByteStringCollection continuationPoints = new ByteStringCollection();

				for (int ix = 0; ix < nodesToBrowse.Count; ix++)
				{
					BrowseResult browseResult = results[ix];
					BrowseDescription browseDescription = nodesToBrowse[ix];

					// Check for error.
					if (StatusCode.IsBad(browseResult.StatusCode))
					{
						// This error indicates that the server does not have enough simultaneously active 
						// continuation points. This request will need to be resent after the other operations
						// have been completed and their continuation points released.
						if (browseResult.StatusCode == StatusCodes.BadNoContinuationPoints)
						{
							failedOperations.Add(browseDescription);
							continue;
						}

						// Keep track of the error.
						if (checkBrowseResults)
							return new ServiceResultException(browseResult.StatusCode);

						continue;
					}

					// Check if all references have been fetched.
					ReferenceDescriptionCollection references = browseResult.References;

					// Nodes with no references get no dictionary entry. Callers must treat a
					// missing key as "no references" rather than expect an empty collection.
					if (references.Count == 0)
						continue;

					// Add references to dictionary, and possibly continuation point to be processed.
					ReferenceDescriptionCollection fechedReferences = references;
					if (sanitizeReferenceDescriptions)
						fechedReferences = SanitizeReferenceDescriptions(fechedReferences, browseDescription);
					// Only a node with at least one reference left after sanitizing gets an entry.
					// Only such nodes have a continuation point followed, because BrowseNextLoop
					// appends to the existing entry for the node.
					if (fechedReferences.Count != 0)
					{
						// Adding the same BrowseDescription key twice throws, so each browse
						// description must occur only once across passes.
						dictionary.Add(browseDescription, fechedReferences);
						if (browseResult.ContinuationPoint != null)
						{
							nextNodesToBrowse.Add(browseDescription);
							continuationPoints.Add(browseResult.ContinuationPoint);
						}
					}
				}

				// Continuation points from this pass are followed and then released before the
				// retry pass. Releasing them is what frees server capacity for the operations in
				// failedOperations.
				exception = BrowseNextLoopAndRelease(session, nextNodesToBrowse, continuationPoints,
						dictionary, checkBrowseResults, sanitizeReferenceDescriptions);
				if (exception != null)
					return exception;

				// If all operations failed for lack of continuation points, retrying would not help; otherwise,
				// the failed operations are resent, now that the other continuation points have been released.
				if (failedOperations.Count == nodesToBrowse.Count)
				{
					if (checkBrowseResults && failedOperations.Count != 0)
						return new ServiceResultException(StatusCodes.BadNoContinuationPoints);
					break;
				}

				// Only the operations rejected with BadNoContinuationPoints are resent. Operations
				// that failed with other bad statuses (when checkBrowseResults is false) are
				// dropped.
				nodesToBrowse = failedOperations;
			}

			referenceDescriptionDictionary = dictionary;
			return null;
		}


		/// <summary>
		/// Executes a <c>BrowseNext</c> loop, processing all the references for nodes in a dictionary.
		/// </summary>
		/// <param name="session">OPC UA session.</param>
		/// <param name="continuationOperations">Collection of <c>BrowseDescription</c> objects. Each <c>BrowseDescription</c>
		/// object corresponds to a continuation point in the <paramref name="continuationPoints"/> collection, at the same index.</param>
		/// <param name="continuationPoints">Continuation points (should be at least one in the collection).</param>
		/// <param name="referenceDescriptionDictionary">The dictionary to process.
		/// Keys are <c>BrowseDescription</c> objects, and the values are <c>ReferenceDescriptionCollection</c>
		/// objects containing the references fetched so far.</param>
		/// <param name="checkBrowseResults">If set to <c>true</c>, result statuses of the underlying BrowseNext operation
		/// are checked before browsing continues. In most cases, the statuses should generally be checked.</param>
		/// <param name="sanitizeReferenceDescriptions">If set to <c>true</c>, the reference description entries returned
		/// by the Browse operation are checked for allowed content, and those that do not pass the check are removed.</param>
		/// <param name="allContinuationPoints">The collection to which all used continuation points are added.</param>
		/// <returns><c>null</c> if successful; otherwise the exception that was encountered.</returns>
		/// <remarks>
		/// This method ends either when a <c>BrowseNext</c> finishes without returning a continuation point, or when
		/// an exception occurs.
		/// </remarks>
		[CanBeNull]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static Exception BrowseNextLoop(
				[NotNull] Session session,
				[NotNull] BrowseDescriptionCollection continuationOperations,
				[NotNull] ByteStringCollection continuationPoints,
				[NotNull] IDictionary<BrowseDescription, ReferenceDescriptionCollection> referenceDescriptionDictionary,
				[NotNull] ISet<byte[]> allContinuationPoints,
				bool checkBrowseResults, bool sanitizeReferenceDescriptions)
		{
			// Each round sends all outstanding continuation points in one BrowseNext. The round
			// builds the next set from the results and stops when a round yields no new
			// continuation point.
			while (continuationPoints.Count > 0)
			{
				// Keep track of all used continuation points
				foreach (byte[] continuationPoint in continuationPoints)
					allContinuationPoints.Add(continuationPoint);

				ByteStringCollection continuationPointCollection = continuationPoints;
				BrowseResultCollection results = null;
				DiagnosticInfoCollection diagnosticInfos;
				Exception exception = UAEngineBase.PerformSdkAction(UASdkCallType.Service, "Session.BrowseNext",
						$"Count = {continuationPoints.Count}",
						() =>
						{
							// The false argument asks for the next batch of references; it does
							// not release the points.
							session.BrowseNext(null, false, continuationPointCollection, out results, out diagnosticInfos);
							ClientBaseShim.ValidateResponse(results, continuationPointCollection);
							ClientBaseShim.ValidateDiagnosticInfos(diagnosticInfos, continuationPointCollection);
						});
				if (exception != null)
					return exception;

				BrowseDescriptionCollection nextContinuationOperations = new BrowseDescriptionCollection();
				ByteStringCollection nextContinuationPoints = new ByteStringCollection();

				for (int ix = 0; ix < continuationPoints.Count; ix++)
				{
					// Get the response.
					BrowseResult browseResult = results[ix];

					// Check for error.
					if (StatusCode.IsBad(browseResult.StatusCode))
					{
						// Keep track of the error.
						if (checkBrowseResults)
							return new ServiceResultException(browseResult.StatusCode);

						continue;
					}

					// Check if all references have been fetched.
					var references = browseResult.References;
					if (references.Count == 0)
						continue;
					// continuationOperations and continuationPoints are parallel collections.
					// Index ix maps each result back to the browse description that produced its
					// continuation point.
					var continuationOperation = continuationOperations[ix];

					// Add references to dictionary, and possibly continuation point to be processed.
					ReferenceDescriptionCollection fetchedReferences = references;
					if (sanitizeReferenceDescriptions)
						fetchedReferences = SanitizeReferenceDescriptions(fetchedReferences, continuationOperation);
					if (fetchedReferences.Count != 0)
					{
						// The indexer requires an existing entry. The initial Browse adds one for
						// every node whose continuation point is followed, so this lookup relies
						// on that invariant.
						ReferenceDescriptionCollection prevFetchedReferences =
								referenceDescriptionDictionary[continuationOperation];
						prevFetchedReferences.AddRange(fetchedReferences);
						if (browseResult.ContinuationPoint != null)
						{
							nextContinuationOperations.Add(continuationOperation);
							nextContinuationPoints.Add(browseResult.ContinuationPoint);
						}
					}
				}
				continuationOperations = nextContinuationOperations;
				continuationPoints = nextContinuationPoints;
			}

			return null;
		}

		/// <summary>
		/// Executes a <c>BrowseNext</c> loop, processing all the references for nodes in a dictionary, and releases continuation points afterwards.
		/// </summary>
		/// <param name="session">OPC UA session.</param>
		/// <param name="continuationOperations">Collection of <c>BrowseDescription</c> objects. Each <c>BrowseDescription</c>
		/// object corresponds to a continuation point in the <paramref name="continuationPoints"/> collection, at the same index.</param>
		/// <param name="continuationPoints">Continuation points (should be at least one in the collection).</param>
		/// <param name="referenceDescriptionDictionary">The dictionary to process.
		/// Keys are <c>BrowseDescription</c> objects, and the values are <c>ReferenceDescriptionCollection</c>
		/// objects containing the references fetched so far.</param>
		/// <param name="checkBrowseResults">If set to <c>true</c>, result statuses of the underlying BrowseNext operation
		/// are checked before browsing continues. In most cases, the statuses should generally be checked.</param>
		/// <param name="sanitizeReferenceDescriptions">If set to <c>true</c>, the reference description entries returned
		/// by the Browse operation are checked for allowed content, and those that do not pass the check are removed.</param>
		/// <returns><c>null</c> if successful; otherwise the exception that was encountered.</returns>
		/// <remarks>
		/// This method ends either when a <c>BrowseNext</c> finishes without returning a continuation point, or when
		/// an exception occurs.
		/// </remarks>
		[CanBeNull]
		private static Exception BrowseNextLoopAndRelease(
				[NotNull] Session session,
				[NotNull] BrowseDescriptionCollection continuationOperations,
				[NotNull] ByteStringCollection continuationPoints,
				[NotNull] IDictionary<BrowseDescription, ReferenceDescriptionCollection> referenceDescriptionDictionary,
				bool checkBrowseResults, bool sanitizeReferenceDescriptions)
		{
			// Keep track of all continuation points, to release those remaining unreleased in the end.
			HashSet<byte[]> allContinuationPoints = new HashSet<byte[]>(ArrayEqualityComparer<byte>.Instance);

			Exception exception = BrowseNextLoop(session, continuationOperations, continuationPoints,
					referenceDescriptionDictionary, allContinuationPoints,
					checkBrowseResults, sanitizeReferenceDescriptions);

			// Release runs whether the loop succeeded or failed, so points held on the server are
			// freed even when an exception is returned.
			ReleaseContinuationPoints(session, allContinuationPoints);

			return exception;
		}

		/// <summary>
		/// Releases a collection of continuation points.
		/// </summary>
		/// <param name="session">OPC UA session.</param>
		/// <param name="continuationPoints">Collection of continuation points to release.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static void ReleaseContinuationPoints([NotNull] Session session,
				[NotNull] ICollection<byte[]> continuationPoints)
		{
			// Skipping an empty set avoids a needless BrowseNext service call.
			if (continuationPoints.Count == 0)
				return;

			ByteStringCollection continuationPointCollection = new ByteStringCollection(continuationPoints);
			try
			{
				BrowseResultCollection results;
				DiagnosticInfoCollection diagnosticInfos;
				// The true argument releases the points instead of continuing them. Any failure is
				// swallowed, because a release problem must not replace the result of the browse
				// itself.
				session.BrowseNext(null, true, continuationPointCollection, out results, out diagnosticInfos);
				ClientBaseShim.ValidateResponse(results, continuationPointCollection);
				ClientBaseShim.ValidateDiagnosticInfos(diagnosticInfos, continuationPointCollection);
			}
			catch (Exception)
			{
				// Nothing to do here.
			}
		}

		/// <summary>
		/// Returns the sanitized reference descriptions. This method can remove some or all of the reference descriptions, if deemed unsuitable for any reason.
		/// </summary>
		/// <param name="references">Original reference descriptions.</param>
		/// <param name="browseDescription">Corresponding browse description.</param>
		/// <returns>Collection containing the sanitized reference descriptions.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		private static ReferenceDescriptionCollection SanitizeReferenceDescriptions(
			[NotNull] ReferenceDescriptionCollection references, [NotNull] BrowseDescription browseDescription)
		{
			// Returns a new collection, leaving the input untouched. The result may be empty, and
			// callers treat an empty result like a node without references.
			ReferenceDescriptionCollection result = new ReferenceDescriptionCollection();
			foreach (ReferenceDescription reference in references)
			{
				if (CheckReferenceDescription(reference, browseDescription))
					result.Add(reference);
			}
			return result;
		}

		/// <summary>
		/// Checks the <c>endpointUrl</c> item in an <c>EndpointDescription</c> object obtained from the discovery service.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckEndpointUrl(
				[CanBeNull] String endpointUrl, [CanBeNull] System.Security.Cryptography.X509Certificates.X509Certificate2 x509Certificate2,
				[NotNull] string discoveryEndpoint, int index,
				bool checkHostWithCertificate, bool urlMatchStrict,
				[CanBeNull] out String reason)
		{
			reason = null;
			bool result = true;

			if (endpointUrl == null)
			{
				UAEngineEventSource.Log.EndpointDescriptionEndpointUrlNull(discoveryEndpoint, index);
				reason = reason ?? "EndpointUrlNull";
				result = false;
				return result;
			}
			if (endpointUrl.IsEmpty())
			{
				UAEngineEventSource.Log.EndpointDescriptionEndpointUrlEmpty(discoveryEndpoint, index);
				reason = reason ?? "EndpointUrlEmpty";
				result = false;
				return result;
			}
			// The host is matched against the certificate only when that was requested and a
			// certificate was parsed. Otherwise a non-empty URL is accepted without being parsed.
			if (checkHostWithCertificate && x509Certificate2 != null)
			{
				Uri endpointUri;
				if (!Uri.TryCreate(endpointUrl, UriKind.Absolute, out endpointUri))
				{
					UAEngineEventSource.Log.EndpointDescriptionEndpointUrlInvalid(discoveryEndpoint, index, endpointUrl);
					reason = reason ?? "EndpointUrlInvalid";
					result = false;
					return result;
				}

				if (!CertificateUtilities.UriMatchCertificate(endpointUri, x509Certificate2, urlMatchStrict))
				{
					string domainList = "";
					// The domain list is gathered only for the log entry. If it cannot be
					// obtained, the entry shows an empty list.
					if (CertificateUtilities.GetDomainListFromCertificate(x509Certificate2, out IList<string> domainNames))
						domainList = String.Join(", ", domainNames);
					string thisComputerName = HostNameUtilities.LocalDnsHostName;
					UAEngineEventSource.Log.EndpointDescriptionEndpointUrlHostNotInCertificate(discoveryEndpoint, index, endpointUrl,
							endpointUri.DnsSafeHost, domainList, thisComputerName);
					reason = reason ?? "EndpointUrlHostNotInCertificate";
					result = false;
					return result;
				}
			}

			return result;
		}

		/// <summary>
		/// Checks the <c>ApplicationDescription</c> object obtained from the discovery service.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckSdkApplicationDescription(
				[CanBeNull] ApplicationDescription sdkApplicationDescription,
				[NotNull] string discoveryEndpoint, int index,
				bool checkDiscoveryUrls,
				[CanBeNull] out string reason)
		{
			reason = null;
			bool result = true;

			// A null or empty application description stops further checks at once, since the
			// remaining ones would dereference it.
			if (sdkApplicationDescription == null || sdkApplicationDescription.IsEmpty())
			{
				UAEngineEventSource.Log.EndpointDescriptionServerNullOrEmpty(discoveryEndpoint, index);
				reason = reason ?? "ServerNullOrEmpty";
				result = false;
				return result;
			}
			// From here on, failures are recorded but checking continues, so every problem with
			// the server description gets logged.
			if (String.IsNullOrEmpty(sdkApplicationDescription.ApplicationUri))
			{
				UAEngineEventSource.Log.EndpointDescriptionApplicationUriNullOrEmpty(discoveryEndpoint, index);
				reason = reason ?? "ApplicationUriNullOrEmpty";
				result = false;
				// just continue
			}
			if (checkDiscoveryUrls)
			{
				StringCollection discoveryUrls = sdkApplicationDescription.DiscoveryUrls;
				if (discoveryUrls == null)
				{
					UAEngineEventSource.Log.EndpointDescriptionDiscoveryUrlsNull(discoveryEndpoint, index);
					reason = reason ?? "DiscoveryUrlsNull";
					result = false;
					// just continue
				}
				else if (discoveryUrls.Count == 0)
				{
					UAEngineEventSource.Log.EndpointDescriptionDiscoveryUrlsEmpty(discoveryEndpoint, index);
					reason = reason ?? "DiscoveryUrlsEmpty";
					result = false;
					// just continue
				}
			}
			// An endpoint advertised by a client-type application is not a usable server.
			if (sdkApplicationDescription.ApplicationType == ApplicationType.Client)
			{
				UAEngineEventSource.Log.EndpointDescriptionApplicationTypeClient(discoveryEndpoint, index);
				reason = reason ?? "ApplicationTypeClient";
				result = false;
				// just continue
			}

			return result;
		}

		/// <summary>
		/// Checks the <c>EndpointDescription</c> object obtained from the discovery service.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static bool CheckSdkEndpointDescription(
				[NotNull] EndpointDescription endpointDescription,
				[NotNull] string discoveryEndpoint, int index,
				EndpointDescriptionChecks checks,
				[CanBeNull] out string reason)
		{
			// Each check keeps the first failure reason through "reason ?? ...". Later failures
			// are still logged but do not overwrite it, so the report names the earliest problem.
			reason = null;
			bool result = true;

			// With no checks requested, every endpoint passes validation unconditionally.
			if (checks == EndpointDescriptionChecks.None)
				return result;

			System.Security.Cryptography.X509Certificates.X509Certificate2 x509Certificate2 = null;
			// We use a separate "if" over each check, instead of using a single "if", to ensure
			// that the other checks always get invoked.
			if ((checks & EndpointDescriptionChecks.ServerCertificate) != 0 || (checks & EndpointDescriptionChecks.EndpointUrl) != 0 && (checks & EndpointDescriptionChecks.HostMatchCertificate) != 0)
			{
				if (!CheckServerCertificate(endpointDescription.ServerCertificate, discoveryEndpoint, index,
						out x509Certificate2, out string x509CertificateReason))
				{
					reason = reason ?? x509CertificateReason;
					result = false;
					// just continue
				}
			}

			if ((checks & EndpointDescriptionChecks.EndpointUrl) != 0)
			{
				if (!CheckEndpointUrl(endpointDescription.EndpointUrl, x509Certificate2, discoveryEndpoint, index,
						(checks & EndpointDescriptionChecks.HostMatchCertificate) != 0,
						(checks & EndpointDescriptionChecks.StrictUrlMatch) != 0,
						out string endpointUrlReason))
				{
					reason = reason ?? endpointUrlReason;
					result = false;
					// just continue
				}
			}

			if ((checks & EndpointDescriptionChecks.ServerApplication) != 0)
			{
				if (!CheckSdkApplicationDescription(endpointDescription.Server, discoveryEndpoint, index,
						(checks & EndpointDescriptionChecks.ValidDiscoveryUrls) != 0,
						out string serverReason))
				{
					reason = reason ?? serverReason;
					result = false;
					// just continue
				}
			}

			if ((checks & EndpointDescriptionChecks.SecurityMode) != 0)
			{
				if (endpointDescription.SecurityMode == MessageSecurityMode.Invalid)
				{
					UAEngineEventSource.Log.EndpointDescriptionSecurityModeInvalid(discoveryEndpoint, index);
					reason = reason ?? "SecurityModeInvalid";
					result = false;
					// just continue
				}
			}

			if ((checks & EndpointDescriptionChecks.SecurityPolicyUri) != 0)
			{
				if (!CheckSecurityPolicyUri(endpointDescription.SecurityPolicyUri, discoveryEndpoint, index,
						out string reasonSecurityPolicyUri))
				{
					reason = reason ?? reasonSecurityPolicyUri;
					result = false;
					// just continue
				}
			}

			if ((checks & EndpointDescriptionChecks.UserIdentityTokens) != 0)
			{
				if (!CheckSdkUserIdentityTokens(endpointDescription.UserIdentityTokens, discoveryEndpoint, index,
						out string reasonUserIdentityTokens))
				{
					reason = reason ?? reasonUserIdentityTokens;
					result = false;
					// just continue
				}
			}
			
			if ((checks & EndpointDescriptionChecks.TransportProfileUri) != 0)
			{
				if (!CheckTransportProfileUri(endpointDescription.TransportProfileUri, discoveryEndpoint, index,
						out string reasonTransportProfileUri))
				{
					reason = reason ?? reasonTransportProfileUri;
					result = false;
					// just continue
				}
			}

			return result;
		}

		/// <summary>
		/// Checks an SDK user identity token array obtain from the discovery service.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool CheckSdkUserIdentityTokens(
			[CanBeNull] IList<UserTokenPolicy> userIdentityTokens,
			[NotNull] string discoveryEndpoint, int index,
			[CanBeNull] out string reason)
		{
			reason = null;
			bool result = true;

			if (userIdentityTokens != null)
			{
				for (int i = 0; i < userIdentityTokens.Count; i++)
				{
					UserTokenPolicy tokenPolicy = userIdentityTokens[i];
					if (tokenPolicy != null)
					{
						// Only IssuedToken policies must name their token type. Null entries and
						// other token types are skipped.
						if (tokenPolicy.TokenType == UserTokenType.IssuedToken)
						{
							if (String.IsNullOrEmpty(tokenPolicy.IssuedTokenType))
							{
								UAEngineEventSource.Log.EndpointDescriptionIssuedTokenTypeEmpty(discoveryEndpoint, index, i);
								reason = reason ?? "IssuedTokenTypeEmpty";
								result = false;
								// just continue
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Checks the <c>securityPolicyUri</c> item in an <c>EndpointDescription</c> object obtained from the discovery service.
		/// </summary>
		private static bool CheckSecurityPolicyUri(
			[CanBeNull] string securityPolicyUri,
			[NotNull] string discoveryEndpoint, int index,
			[CanBeNull] out string reason)
		{
			reason = null;
			bool result = true;

			// Empty and malformed URIs are logged separately. The empty test comes first so the
			// validity test never sees an empty string.
			if (String.IsNullOrEmpty(securityPolicyUri))
			{
				UAEngineEventSource.Log.EndpointDescriptionSecurityPolicyUriEmpty(discoveryEndpoint, index);
				reason = reason ?? "SecurityPolicyUriEmpty";
				result = false;
				// just continue
			}
			else if (!UriUtilities.IsValid(securityPolicyUri, UriKind.Absolute))
			{
				UAEngineEventSource.Log.EndpointDescriptionSecurityPolicyUriInvalid(discoveryEndpoint, index, securityPolicyUri);
				reason = reason ?? "SecurityPolicyUriInvalid";
				result = false;
				// just continue
			}

			return result;
		}

			/// <summary>
		/// Checks the <c>server-certificate</c> item in an <c>EndpointDescription</c> object obtained from the discovery service.
		/// </summary>
		private static bool CheckServerCertificate(
				[CanBeNull] byte[] serverCertificate,
				[NotNull] string discoveryEndpoint, int index,
				[CanBeNull] out System.Security.Cryptography.X509Certificates.X509Certificate2 x509Certificate2,
				[CanBeNull] out string reason)
		{
			x509Certificate2 = null;
			reason = null;
			bool result = true;

			// A null certificate passes this check and yields no parsed certificate, so the host
			// match in CheckEndpointUrl is then skipped.
			if (serverCertificate != null)
			{
				try
				{
					x509Certificate2 = new System.Security.Cryptography.X509Certificates.X509Certificate2(serverCertificate);
				}
				catch (System.Security.Cryptography.CryptographicException)
				{
					UAEngineEventSource.Log.EndpointDescriptionServerCertificateInvalid(discoveryEndpoint, index, serverCertificate.Length);
					reason = reason ?? "ServerCertificateInvalid";
					result = false;
					// just continue
				}
			}

            return result;
		}

		/// <summary>
		/// Checks the <c>transportProfileUri</c> item in an <c>EndpointDescription</c> object obtained from the discovery service.
		/// </summary>
		private static bool CheckTransportProfileUri(
			[CanBeNull] string transportProfileUri,
			[NotNull] string discoveryEndpoint, int index,
			[CanBeNull] out string reason)
		{
			reason = null;
			bool result = true;

			if (String.IsNullOrEmpty(transportProfileUri))
			{
				UAEngineEventSource.Log.EndpointDescriptionTransportProfileUriEmpty(discoveryEndpoint, index);
				reason = reason ?? "TransportProfileUriEmpty";
				result = false;
				// just continue
			}
			else if (!UriUtilities.IsValid(transportProfileUri, UriKind.Absolute))
			{
				UAEngineEventSource.Log.EndpointDescriptionTransportProfileUriInvalid(discoveryEndpoint, index, transportProfileUri);
				reason = reason ?? "TransportProfileUriInvalid";
				result = false;
				// just continue
			}

			return result;
		}

		/// <summary>
		/// Gets the set of all recognized message security modes.
		/// </summary>
		[NotNull]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static HashSet<MessageSecurityMode> AllMessageSecurityModes
		{
			get
			{
				// A new set is built on each access, so callers may modify it without affecting
				// others.
				HashSet<MessageSecurityMode> result = new HashSet<MessageSecurityMode>();
				result.Add(MessageSecurityMode.None);
				result.Add(MessageSecurityMode.Sign);
				result.Add(MessageSecurityMode.SignAndEncrypt);
				return result;
			}
		}

		/// <summary>
		/// Selects an endpoint from those returned by the GetEndpoints call to the SDK discovery client.
		/// </summary>
		/// <param name="discoveryUrl">Discovery URL.</param>
		/// <param name="sdkApplicationConfiguration">SDK application configuration.</param>
		/// <param name="securityPreference">Security preference.</param>
		/// <param name="sdkEndpointDescription">When successful, the selected endpoint.</param>
		/// <returns>Exception that was encountered, or <c>null</c> if successful.</returns>
		[CanBeNull]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		public static Exception SelectEndpoint(
			[NotNull] string discoveryUrl, [NotNull] ApplicationConfiguration sdkApplicationConfiguration, Sign securityPreference,
			[CanBeNull] out EndpointDescription sdkEndpointDescription)
		{
			sdkEndpointDescription = null;

			// The short overload performs no description checks, allows all three security modes
			// and level-0 endpoints, enforces same site, and uses a 5000 ms timeout.
			SelectEndpointResult result = SelectEndpoint(discoveryUrl, sdkApplicationConfiguration,
					EndpointDescriptionChecks.None, AllMessageSecurityModes,
					true, securityPreference, true, 5000);
			if (result.Exception != null)
				return result.Exception;

			// This may still be null on success when no endpoint was eligible.
			sdkEndpointDescription = result.SdkEndpointDescription;
			return null;
		}

		/// <summary>
		/// Selects an endpoint from those returned by the GetEndpoints call to the SDK discovery client.
		/// </summary>
		/// <param name="discoveryUrl">Discovery URL.</param>
		/// <param name="sdkApplicationConfiguration">SDK application configuration.</param>
		/// <param name="endpointDescriptionChecks">Endpoint description checks to perform.</param>
		/// <param name="allowedMessageSecurityModes">ISet of message security modes to allow in any endpoints.</param>
		/// <param name="allowZeroLevel">Whether to allow choosing endpoints with security level 0.</param>
		/// <param name="securityPreference">Security preference.</param>
		/// <param name="enforceSameSite">Whether to enforce that all endpoint URLs point to the same host:port.</param>
		/// <param name="millisecondsTimeout">Timeout, in milliseconds.</param>
		/// <returns>A <c>SelectEndpointResult</c> object with members properly initialized.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		public static SelectEndpointResult SelectEndpoint(
				[NotNull] string discoveryUrl, [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
				EndpointDescriptionChecks endpointDescriptionChecks, [NotNull] HashSet<MessageSecurityMode> allowedMessageSecurityModes,
				bool allowZeroLevel, Sign securityPreference, bool enforceSameSite, int millisecondsTimeout)
		{
			Uri discoveryUri;
			try
			{
				// A malformed URL is returned as an exception in the result, never thrown to the
				// caller.
				discoveryUri = new Uri(discoveryUrl);
			}
			catch (UriFormatException uriFormatException)
			{
				// The URL string is malformed.
				UAClientEngineException malformedException = UAClientEngineException.Create(
					2201,
					uriFormatException,
					discoveryUrl);
				return new SelectEndpointResult { Exception = malformedException };
			}

			// Change scheme to standard from non-registered "opc.http" to "http"
			if (UriUtilities.CanonicalizeScheme(discoveryUri.Scheme) == "opc.http")
			{
				UriBuilder uriBuilder = new UriBuilder(discoveryUri);
				uriBuilder.Scheme = "http";
				discoveryUri = uriBuilder.Uri;
				discoveryUrl = discoveryUri.ToString();
			}

			// The candidate URIs are queried in parallel. A result without an exception is taken
			// as success.
			IList<Uri> discoveryUris = GetDiscoveryUris(discoveryUri).ToList();
			return FullyParallel.That<Uri, SelectEndpointResult>(discoveryUris, (Uri uri) =>
					{
						return SelectEndpoint(uri, discoveryUrl, sdkApplicationConfiguration,
								endpointDescriptionChecks, allowedMessageSecurityModes, allowZeroLevel,
								securityPreference, enforceSameSite, millisecondsTimeout);
					},
					result => result.Exception == null, 500);
		}

		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static void CheckSelectedEndpoint(
				[NotNull] EndpointDescription selectedEndpoint, [NotNull] string discoveryUrl, Sign securityPreference)
		{
			// Missing strings are replaced by empty ones so the log calls always receive non-null
			// arguments.
			string endpointUrl = selectedEndpoint.EndpointUrl ?? "";
			string securityPolicyUri = selectedEndpoint.SecurityPolicyUri ?? "";
			string transportProfileUri = selectedEndpoint.TransportProfileUri ?? "";
			MessageSecurityMode securityMode = selectedEndpoint.SecurityMode;
			// A zero-level or mismatched-security selection is only logged here. The endpoint is
			// still returned.
			if (selectedEndpoint.SecurityLevel == 0)
				UAEngineEventSource.Log.SelectedEndpointWithZeroSecurityLevel(discoveryUrl,
						endpointUrl, securityPolicyUri, transportProfileUri);
			bool securityIsUsed = securityMode.UsesSecurity();
			switch (securityPreference)
			{
				case Sign.Any:
					break;

				case Sign.Positive:
					if (!securityIsUsed)
						UAEngineEventSource.Log.SelectedEndpointDoesNotUseSecurity(discoveryUrl, endpointUrl, securityMode.ToString());
					break;

				case Sign.Negative:
					if (securityIsUsed)
						UAEngineEventSource.Log.SelectedEndpointUsesSecurity(discoveryUrl, endpointUrl, securityMode.ToString());
					break;
			}
		}

		/// <summary>
		/// Computes the preference of an endpoint description.
		/// </summary>
		/// <param name="endpoint">The endpoint description.</param>
		/// <param name="securityPreference">The security preference.</param>
		/// <returns>The computed preference.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static int ComputeSdkEndpointDescriptionPreference(
				[NotNull] EndpointDescription endpoint, Sign securityPreference)
		{
			// The preference is the server-reported SecurityLevel plus an optional bias. Because
			// the bias (1000) exceeds any byte SecurityLevel (at most 255), a biased endpoint
			// always outranks an unbiased one. Example with Sign.Positive: Sign at level 1 scores
			// 1001 and None at level 200 scores 200, so the secured endpoint wins.
			int result = endpoint.SecurityLevel;
			switch (securityPreference)
			{
				// A positive preference biases every endpoint that uses Sign or SignAndEncrypt. A
				// negative preference biases only the None mode. Any leaves the raw security level
				// as the sole criterion.
				case Sign.Positive:
					if (endpoint.SecurityMode != MessageSecurityMode.None)
						result += SecurityPreferenceBias;
					break;

				case Sign.Any:
					break;
				case Sign.Negative:
					if (endpoint.SecurityMode == MessageSecurityMode.None)
						result += SecurityPreferenceBias;
					break;
			}
			return result;
		}


		/// <summary>
		/// Gets possible discovery URIs for a given URI.
		/// </summary>
		[NotNull]
		private static IEnumerable<Uri> GetDiscoveryUris([NotNull] Uri uri)
		{
			// For a URI that implicitly suggests "discovery" suffix, we should try that one first.
			Uri assumeDiscoveryUri = null;
			string scheme = UriUtilities.CanonicalizeScheme(uri.Scheme);
			// opc.tcp URIs are never given a "discovery" suffix, so only the URI as given is tried
			// for that scheme.
			if (scheme != "opc.tcp")
			{
				if (uri.Segments.Length == 0 || !"discovery".Equals(uri.Segments[uri.Segments.Length - 1],
					    StringComparison.OrdinalIgnoreCase))
				{
					UriBuilder uriBuilder = new UriBuilder(uri);
					// The root path "/" already ends with a separator, so it becomes "/discovery"
					// rather than "//discovery".
					if (uriBuilder.Path != "/")
						uriBuilder.Path += "/";
					uriBuilder.Path += "discovery";
					assumeDiscoveryUri = uriBuilder.Uri;
				}
			}

			// A single-element list means only the given URI is queried, either because the scheme
			// is opc.tcp or because the path already ends in "discovery".
			if (assumeDiscoveryUri == null)
				return new[] {uri}; // only url that was given

			// For plain http the suffixed URI is tried first. For every other non-opc.tcp scheme
			// the given URI comes first. The order matters because the caller hands this list to
			// the parallel selection in this order.
			if (scheme == "http")
				return new[] {assumeDiscoveryUri, uri}; // assumed discovery URI first

			return new[] {uri, assumeDiscoveryUri}; // given URI first
		}

		/// <summary>
		/// Determines whether a specified endpoint URL scheme is eligible for use.
		/// </summary>
		private static bool IsEndpointUrlSchemeEligible([NotNull] string endpointUrlString, [NotNull] string allowedScheme,
				[CanBeNull] out string reason)
		{
			reason = null;
			if (!IsEndpointUrlSchemeSupported(endpointUrlString))
			{
				reason = "NotSupported";
				return false;
			}
			if (!endpointUrlString.StartsWith(allowedScheme + ":", StringComparison.OrdinalIgnoreCase))
			{
				reason = "NotAllowed";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Determines whether a specified endpoint URL scheme is among those supported.
		/// </summary>
		private static bool IsEndpointUrlSchemeSupported([NotNull] string endpointUrlString)
		{
			return true;
		}

		/// <summary>
		/// Determines whether the provided SDK endpoint description is eligible for use.
		/// </summary>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool IsSdkEndpointDescriptionEligible(
				[NotNull] EndpointDescription endpoint, [NotNull] string allowedScheme,
				[NotNull] ICollection<MessageSecurityMode> allowedMessageSecurityModes,
				bool allowZeroLevel,
				[CanBeNull] out string reason)
		{
			reason = null;
			string detail;
			// Eligibility tests run in a fixed order and stop at the first failure. The reason
			// string names that test, its value and the detail.
			if (!IsTransportProfileUriEligible(endpoint.TransportProfileUri ?? "", out detail))
			{
				reason = String.Format(CultureInfo.InvariantCulture, "TransportProfileUri(\"{0}\", {1})", endpoint.TransportProfileUri, detail);
				return false;
			}
			if (!IsSecurityPolicyUriEligible(endpoint.SecurityPolicyUri ?? "", out detail))
			{
				reason = String.Format(CultureInfo.InvariantCulture, "SecurityPolicyUri(\"{0}\", {1})", endpoint.SecurityPolicyUri, detail);
				return false;
			}
			if (!IsSdkSecurityModeEligible(endpoint.SecurityMode, allowedMessageSecurityModes, out detail))
			{
				reason = String.Format(CultureInfo.InvariantCulture, "SecurityMode({0}, {1})", endpoint.SecurityMode, detail);
				return false;
			}
			if (!IsSecurityLevelEligible(endpoint.SecurityLevel, allowZeroLevel, out detail))
			{
				reason = String.Format(CultureInfo.InvariantCulture, "SecurityLevel({0}, {1})", endpoint.SecurityLevel, detail);
				return false;
			}
			if (!IsEndpointUrlSchemeEligible(endpoint.EndpointUrl ?? "", allowedScheme, out detail))
			{
				reason = String.Format(CultureInfo.InvariantCulture, "EndpointUrlScheme(\"{0}\", {1})", endpoint.EndpointUrl, detail);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Determines whether a specified security level is eligible for use.
		/// </summary>
		private static bool IsSecurityLevelEligible(byte securityLevel, bool allowZeroLevel,
				[CanBeNull] out string reason)
		{
			reason = null;
			// Level 0 is rejected only when the caller disallows it.
			if (!allowZeroLevel && securityLevel == 0)
			{
				reason = "NotAllowed";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Determines whether a specified security mode is eligible for use.
		/// </summary>
		private static bool IsSdkSecurityModeEligible(
				MessageSecurityMode securityMode, [NotNull] ICollection<MessageSecurityMode> allowedMessageSecurityModes,
				[CanBeNull] out string reason)
		{
			reason = null;
			if (!allowedMessageSecurityModes.Contains(securityMode))
			{
				reason = "NotAllowed";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Determines whether a specified security policy URI is allowed.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "securityPolicyUri")]
		private static bool IsSecurityPolicyUriAllowed([NotNull] string securityPolicyUri)
		{
			return true;
		}

		/// <summary>
		/// Determines whether a specified security policy URI is eligible for use.
		/// </summary>
		private static bool IsSecurityPolicyUriEligible([NotNull] string securityPolicyUri,
				[CanBeNull] out string reason)
		{
			reason = null;
			if (!IsSecurityPolicyUriSupported(securityPolicyUri))
			{
				reason = "NotSupported";
				return false;
			}
			if (!IsSecurityPolicyUriAllowed(securityPolicyUri))
			{
				reason = "NotAllowed";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Determines whether a specified security policy URI is among those supported.
		/// </summary>
		[SuppressMessage("Microsoft.Globalization", "CA1308:NormalizeStringsToUppercase")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static bool IsSecurityPolicyUriSupported([NotNull] string securityPolicyUri)
		{
			// Policy URIs are compared case-insensitively against the policies known to the stack.
			// A policy unknown to the stack makes the endpoint ineligible.
			string lowercasedUri = securityPolicyUri.ToLowerInvariant();
			foreach (string securityPolicyUriItem in SecurityPolicies.GetDisplayNames().Select(SecurityPolicies.GetUri))
			{
				if (securityPolicyUriItem.ToLowerInvariant() == lowercasedUri)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether a specified transport profile URI is allowed.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "transportProfileUri")]
		private static bool IsTransportProfileUriAllowed([NotNull] string transportProfileUri)
		{
			return true;
		}

		/// <summary>
		/// Determines whether a specified transport profile URI is eligible for use.
		/// </summary>
		private static bool IsTransportProfileUriEligible([NotNull] string transportProfileUri,
				[CanBeNull] out string reason)
		{
			reason = null;
			if (!IsTransportProfileUriSupported(transportProfileUri))
			{
				reason = "NotSupported";
				return false;
			}
			if (!IsTransportProfileUriAllowed(transportProfileUri))
			{
				reason = "NotAllowed";
				return false;
			}
			return true;
		}

		/// <summary>
		/// Determines whether a specified transport profile URI is among those supported.
		/// </summary>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "transportProfileUri")]
		private static bool IsTransportProfileUriSupported([NotNull] string transportProfileUri)
		{
			return true;
		}

		/// <summary>
		/// Normalizes the endpoint (after it is chosen), so that the host:port pair corresponds to that
		/// of the discovery URL that produced the endpoint.
		/// </summary>
		/// <param name="endpoint">The original endpoint description.</param>
		/// <param name="discoveryUri">The discovery URI that produced the endpoint.</param>
		/// <param name="enforceSameSite">Whether to do so when endpoint URL has its own host.</param>
		/// <returns>The normalized endpoint description.</returns>
		/// <remarks>
		/// Some servers report endpoint URLs that have a different host:port pair that the discovery URL that was used. 
		/// That makes perfect sense, but in some cases it may not be what the user prefers.
		/// This method implements the behavior that when the user specifies a discovery URL, he knows to which server he
		/// is going to talk to, and intends to talk to any available endpoints on the same server.
		/// </remarks>
		[NotNull]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static EndpointDescription NormalizeEndpoint(
			[NotNull] EndpointDescription endpoint, [NotNull] Uri discoveryUri,
			bool enforceSameSite)
		{
			// The endpoint is cloned, so the collection returned in the result keeps the server's
			// original URLs.
			EndpointDescription result = (EndpointDescription) endpoint.Clone();
			string scheme = discoveryUri.Scheme;
			Uri endpointUri = Utils.ParseUri(endpoint.EndpointUrl);
			// Host and port are compared only when the endpoint URL parses and uses the same
			// scheme as discovery. Otherwise the URL is left as reported.
			if (endpointUri != null && endpointUri.Scheme == scheme)
			{
				if (endpointUri.Host != discoveryUri.Host || endpointUri.Port != discoveryUri.Port)
				{
					if (enforceSameSite)
					{
						UriBuilder uriBuilder = new UriBuilder(endpointUri);
						uriBuilder.Host = discoveryUri.DnsSafeHost;
						uriBuilder.Port = discoveryUri.Port;
						string endpointUrlReplacement = uriBuilder.ToString();
						result.EndpointUrl = endpointUrlReplacement;
						// This particular log message is enough to signal site override.
						UAEngineEventSource.Log.SelectedEndpointSiteOverriden(discoveryUri.ToString(), endpoint.EndpointUrl ?? "??", endpointUrlReplacement);
					}
					else
					{
						// Signals that this is a different site, but we chose not to override it.
						UAEngineEventSource.Log.SelectedEndpointSiteNotOverriden(discoveryUri.ToString(), endpoint.EndpointUrl ?? "??");
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Computes the preference of an endpoint description, with additional human-readable information on the computation.
		/// </summary>
		/// <param name="endpoint">The endpoint description.</param>
		/// <param name="securityPreference">The security preference.</param>
		/// <param name="detail">The object to receive a human-readable information.</param>
		/// <returns>The computed preference.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		private static int SdkEndpointDescriptionPreference([NotNull] EndpointDescription endpoint,
				Sign securityPreference,
				[CanBeNull] out string detail)
		{
			int preference = ComputeSdkEndpointDescriptionPreference(endpoint, securityPreference);
			// The detail string shows the bias separately when it was applied. Security level 3
			// without bias gives "3". Security level 3 with the 1000 bias gives preference 1003
			// and detail "1000+3". The split assumes SecurityLevel alone stays below
			// SecurityPreferenceBias; SecurityLevel is a byte, so it is at most 255.
			detail = (preference < SecurityPreferenceBias)
					? String.Format(CultureInfo.InvariantCulture, "{0}", preference)
					: String.Format(CultureInfo.InvariantCulture, "{0}+{1}", SecurityPreferenceBias,
							preference - SecurityPreferenceBias);
			return preference;
		}

		/// <summary>
		/// Selects an endpoint from those returned by the GetEndpoints call to the SDK discovery client.
		/// </summary>
		/// <param name="discoveryUri">Discovery URI.</param>
		/// <param name="discoveryUrlString">Discovery URL string.</param>
		/// <param name="sdkApplicationConfiguration">SDK application configuration.</param>
		/// <param name="endpointDescriptionChecks">Endpoint description checks to perform.</param>
		/// <param name="allowedMessageSecurityModes">ISet of message security modes to allow in any endpoints.</param>
		/// <param name="allowZeroLevel">Whether to allow choosing endpoints with security level 0.</param>
		/// <param name="securityPreference">Security preference.</param>
		/// <param name="enforceSameSite">Whether to enforce that all endpoint URLs point to the same host:port.</param>
		/// <param name="millisecondsTimeout">Timeout, in milliseconds.</param>
		/// <returns>A <c>SelectEndpointResult</c> object with members properly initialized.</returns>
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		private static SelectEndpointResult SelectEndpoint(
				[NotNull] Uri discoveryUri, [NotNull] string discoveryUrlString, [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
				EndpointDescriptionChecks endpointDescriptionChecks, [NotNull] HashSet<MessageSecurityMode> allowedMessageSecurityModes,
				bool allowZeroLevel, Sign securityPreference, bool enforceSameSite, int millisecondsTimeout)
		{
			// The discovery URI's own scheme becomes the only allowed endpoint URL scheme.
			// Endpoints using a different transport than the one used for discovery are excluded.
			string scheme = discoveryUri.Scheme;
			EndpointConfiguration endpointConfiguration =null;
			var exception1 = UAEngineBase.PerformSdkAction(UASdkCallType.Object, "EndpointConfiguration.Create", () =>
			{
				endpointConfiguration = EndpointConfiguration.Create();
			});
			// The timeout bounds each discovery operation made with this configuration.
			endpointConfiguration.OperationTimeout = millisecondsTimeout;
			SelectEndpointResult result = SelectEndpointInternal(discoveryUri, endpointConfiguration,
					discoveryUrlString, sdkApplicationConfiguration,
					endpointDescriptionChecks, scheme, allowedMessageSecurityModes, allowZeroLevel,
					securityPreference);
			// Logging and site normalization run only for an actual winner. A result with no
			// exception and no endpoint is passed through unchanged.
			if (result.Exception != null || result.SdkEndpointDescription == null)
				return result;
			// Checks the original endpoint before normalization, so the logs report the URL as the
			// server announced it.
			CheckSelectedEndpoint(result.SdkEndpointDescription, discoveryUrlString, securityPreference);
			EndpointDescription sdkEndpointDescription = NormalizeEndpoint(result.SdkEndpointDescription,
				discoveryUri, enforceSameSite);
			result.SdkEndpointDescription = sdkEndpointDescription;
			return result;
		}

		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[NotNull]
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		private static SelectEndpointResult SelectEndpointInternal(
			[NotNull] Uri discoveryUri, [NotNull] EndpointConfiguration sdkEndpointConfiguration,
			[NotNull] string discoveryUrlString, [NotNull] ApplicationConfiguration sdkApplicationConfiguration,
			EndpointDescriptionChecks endpointDescriptionChecks, [NotNull] string allowedScheme,
			[NotNull] ICollection<MessageSecurityMode> allowedMessageSecurityModes,
			bool allowZeroLevel, Sign securityPreference)
		{
			// The discovery client is created outside the using block. If creation fails, there is
			// nothing to dispose.
			Exception exception1 = UADiscoverySession.CreateSdkDiscoveryClient(discoveryUri, sdkEndpointConfiguration,
					sdkApplicationConfiguration, out ISdkDiscoveryClient client);
			if (exception1 != null)
			{
				return new SelectEndpointResult { Exception = exception1 };
			}

			EndpointDescriptionCollection sdkEndpointDescriptionCollection = null;
			using (client)
			{
				StringCollection profileUris = null;
				var exception2 = UAEngineBase.PerformSdkAction(UASdkCallType.Service, "DiscoveryClient.GetEndpoints",
					diagnostics =>
					{
						diagnostics.Details =
							$"profileUris = {profileUris}";
					}, _=>{}, () =>
					{
						sdkEndpointDescriptionCollection = client.GetEndpoints(profileUris);
					});
				if (exception2 != null)
				{
					return new SelectEndpointResult { Exception = exception2 };
				}
			}

			// Copied to an array so that the index passed to the checks, the report and
			// winnerIndex all refer to the same positions.
			EndpointDescription[] sdkEndpointDescriptionArray = sdkEndpointDescriptionCollection.ToArray();
			int originalLength = sdkEndpointDescriptionArray.Length;
			// Candidates pass validation, then eligibility, then preference ranking. The checks
			// and eligibility reasons feed the per-candidate report.
			int winnerIndex = OptimumSelector.FindWinner(
				sdkEndpointDescriptionArray,
				delegate(EndpointDescription endpoint, int index, out string reason)
				{
					return CheckSdkEndpointDescription(endpoint, discoveryUrlString, index, endpointDescriptionChecks,
							out reason);
				},
				delegate(EndpointDescription endpoint, int index, out string reason)
				{
					return IsSdkEndpointDescriptionEligible(endpoint, allowedScheme, allowedMessageSecurityModes,
						allowZeroLevel, out reason);
				},
				(EndpointDescription endpoint, int index, out string detail) =>
				{
					return SdkEndpointDescriptionPreference(endpoint, securityPreference, out detail);
				},
				out var candidateSelectionStatuses, out var candidateSelectionDetails);
			string selectionReport = OptimumSelector.MakeSelectionCandidateReport(candidateSelectionStatuses, candidateSelectionDetails);

			// Log the report on the candidate endpoints received from the server.
			UAEngineEventSource.Log.EndpointSelectionCandidateReport(discoveryUrlString, originalLength, selectionReport);
			EndpointDescription sdkEndpointDescription = null;
			// -1 means no candidate survived, so the result carries the full collection and report
			// but no selected endpoint.
			if (winnerIndex != -1)
			{
				sdkEndpointDescription = sdkEndpointDescriptionArray[winnerIndex];
			}
	
			return new SelectEndpointResult {
					SdkEndpointDescriptionCollection = sdkEndpointDescriptionCollection,
					SdkEndpointDescription = sdkEndpointDescription, Report = selectionReport
			};
		}
	}
}
