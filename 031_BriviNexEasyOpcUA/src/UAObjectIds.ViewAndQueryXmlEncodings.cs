/*
 * Wraps OPC UA stack identifiers for the XML default encodings of view and browse service
 * messages, and of a few related structures, in this library's UANodeId type. Each of the 25
 * static properties is get-only and holds no state. On every read it passes the same-named
 * Opc.Ua.ObjectIds member to the UANodeId constructor and returns the new object. Nothing is
 * cached, so calls need no particular order and share no data. The SuppressMessage attributes only
 * silence code-analysis rules; they do not change what a property returns.
 */
using BriviNex.EasyOpc.UA.AddressSpace;

namespace BriviNex.EasyOpc.UA
{
	/// <summary>
	/// This object identifiers are defined in the UA specifications.
	/// </summary>
	public static partial class UAObjectIds
	{
		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId DeleteReferencesRequest_Encoding_DefaultXml
		{
			// Runs new on every read, so two reads return two distinct objects: reading this
			// property into a and again into b leaves ReferenceEquals(a, b) false. Compare results
			// by value, or keep one result in a local if the same instance is needed. The property
			// name matches the Opc.Ua.ObjectIds member exactly, and every other property here
			// follows the same rule.
			get { return new UANodeId(Opc.Ua.ObjectIds.DeleteReferencesRequest_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId DeleteReferencesResponse_Encoding_DefaultXml
		{
			// This is the counterpart of the request property above, built the same way: one
			// UANodeId constructor call on the matching stack member. The getter reads no field
			// and writes none, so concurrent reads from several threads share nothing inside this
			// class.
			get { return new UANodeId(Opc.Ua.ObjectIds.DeleteReferencesResponse_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId ViewDescription_Encoding_DefaultXml
		{
			// The NotNull annotation holds here because a new expression cannot yield null. If the
			// UANodeId constructor rejects its argument, the exception surfaces from this property
			// read itself, since nothing here catches it.
			get { return new UANodeId(Opc.Ua.ObjectIds.ViewDescription_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId BrowseDescription_Encoding_DefaultXml
		{
			// The SuppressMessage attributes above are in a different order from those on
			// neighbouring properties. Attribute order does not affect the compiled getter, so
			// reordering or trimming them changes only analyzer output, not the returned
			// identifier.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowseDescription_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId ReferenceDescription_Encoding_DefaultXml
		{
			// A new UANodeId is built on each access, so code that reads this in a tight loop
			// allocates once per iteration. Hoisting the read out of the loop gives one object
			// that can be reused, with the same value.
			get { return new UANodeId(Opc.Ua.ObjectIds.ReferenceDescription_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		public static UANodeId BrowseResult_Encoding_DefaultXml
		{
			// The result is wrapped around Opc.Ua.ObjectIds.BrowseResult_Encoding_DefaultXml.
			// Renaming this property without renaming the stack member breaks the one-to-one
			// naming that lets a reader map each wrapper to its source by name alone.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowseResult_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId BrowseRequest_Encoding_DefaultXml
		{
			// This one and the response below form a request/response pair for the same service.
			// The two getters are independent, so either can be read first and neither depends on
			// the other having been touched.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowseRequest_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId BrowseResponse_Encoding_DefaultXml
		{
			// The conversion from the stack type into UANodeId happens only inside the constructor
			// call. Callers of this property never handle the Opc.Ua type directly, which keeps
			// the stack type out of the public surface of this member.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowseResponse_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId BrowseNextRequest_Encoding_DefaultXml
		{
			// The continuation request has its own wrapper, separate from the first browse
			// request. The two identifiers come from different stack members and must not be
			// swapped when matching incoming encodings.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowseNextRequest_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId BrowseNextResponse_Encoding_DefaultXml
		{
			// Same pattern as the request property above. One constructor call on the same-named
			// stack member, no branching, and no fallback value if construction fails.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowseNextResponse_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId RelativePathElement_Encoding_DefaultXml
		{
			// The element-level encoding has its own property, distinct from the whole-path
			// encoding that follows. Code that needs both must read both; neither property derives
			// its value from the other.
			get { return new UANodeId(Opc.Ua.ObjectIds.RelativePathElement_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId RelativePath_Encoding_DefaultXml
		{
			// The argument is Opc.Ua.ObjectIds.RelativePath_Encoding_DefaultXml, not the element
			// member above. Mixing the two would yield a valid but different identifier, and no
			// check here would catch it.
			get { return new UANodeId(Opc.Ua.ObjectIds.RelativePath_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		public static UANodeId BrowsePath_Encoding_DefaultXml
		{
			// This getter is stateless, so it can be read before or after any other member of this
			// class with the same result. There is no initialization step that has to run first.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowsePath_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId BrowsePathTarget_Encoding_DefaultXml
		{
			// Each read yields a fresh wrapper around the browse-path target encoding identifier.
			// A caller that stores one instance in a collection and looks it up with a later read
			// should rely on value equality, not reference identity.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowsePathTarget_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId BrowsePathResult_Encoding_DefaultXml
		{
			// This belongs with the two browse-path properties above, all built by the same
			// one-line constructor call. Adding another encoding wrapper means copying this shape
			// and keeping the property name identical to the stack member.
			get { return new UANodeId(Opc.Ua.ObjectIds.BrowsePathResult_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		public static UANodeId TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml
		{
			// The long property name mirrors the stack member character for character. A typo in
			// either side fails to compile instead of silently mapping to the wrong identifier,
			// because the member access is resolved at build time.
			get { return new UANodeId(Opc.Ua.ObjectIds.TranslateBrowsePathsToNodeIdsRequest_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml
		{
			// Paired with the request property above. Because the getter returns a new object each
			// time, a caller that mutates the result, if UANodeId allows that, cannot affect what
			// later reads of this property return.
			get { return new UANodeId(Opc.Ua.ObjectIds.TranslateBrowsePathsToNodeIdsResponse_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[JetBrains.Annotations.NotNull]
		public static UANodeId RegisterNodesRequest_Encoding_DefaultXml
		{
			// Here the NotNull annotation comes last in the attribute list rather than in the
			// middle. Its position does not matter; it still marks the return as non-null for
			// tools that read it.
			get { return new UANodeId(Opc.Ua.ObjectIds.RegisterNodesRequest_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId RegisterNodesResponse_Encoding_DefaultXml
		{
			// The result is a single constructor call on RegisterNodesResponse_Encoding_DefaultXml
			// from the stack. There is no lookup table or switch here, so each property's value
			// depends only on its own stack member.
			get { return new UANodeId(Opc.Ua.ObjectIds.RegisterNodesResponse_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		public static UANodeId UnregisterNodesRequest_Encoding_DefaultXml
		{
			// This wraps the request encoding for the unregister operation, which is separate from
			// the register pair above. The similar names make a copy-paste slip easy, so the
			// argument must match the property name exactly.
			get { return new UANodeId(Opc.Ua.ObjectIds.UnregisterNodesRequest_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId UnregisterNodesResponse_Encoding_DefaultXml
		{
			// Same shape as every getter in this class: get-only, no setter, no backing field.
			// Assigning to it does not compile, which keeps callers from replacing the published
			// identifier.
			get { return new UANodeId(Opc.Ua.ObjectIds.UnregisterNodesResponse_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		public static UANodeId EndpointConfiguration_Encoding_DefaultXml
		{
			// Unlike most properties above, this one does not name a request or response. It is
			// still produced the same way, by wrapping the same-named Opc.Ua.ObjectIds member in a
			// new UANodeId.
			get { return new UANodeId(Opc.Ua.ObjectIds.EndpointConfiguration_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		public static UANodeId SupportedProfile_Encoding_DefaultXml
		{
			// This wraps the XML default encoding identifier for the supported-profile structure.
			// Reading it has no side effects beyond allocating the returned object.
			get { return new UANodeId(Opc.Ua.ObjectIds.SupportedProfile_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[JetBrains.Annotations.NotNull]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		public static UANodeId SoftwareCertificate_Encoding_DefaultXml
		{
			// Built the same way as its neighbours, by passing the same-named stack member to the
			// constructor. Callers that test an incoming encoding against several of these
			// properties create one object per property read, so caching them locally is
			// worthwhile in hot paths.
			get { return new UANodeId(Opc.Ua.ObjectIds.SoftwareCertificate_Encoding_DefaultXml); }
		}

		/// <summary>
		/// UA specification-defined object id.
		/// </summary>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2116:AptcaMethodsShouldOnlyCallAptcaMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1702:CompoundWordsShouldBeCasedCorrectly", MessageId = "Ua")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Ids")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Ns")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
		[JetBrains.Annotations.NotNull]
		public static UANodeId QueryDataDescription_Encoding_DefaultXml
		{
			// This is the last property in the class and follows the shared rule: one read, one
			// new UANodeId around the same-named Opc.Ua.ObjectIds member, and never null, because
			// the value comes from a new expression.
			get { return new UANodeId(Opc.Ua.ObjectIds.QueryDataDescription_Encoding_DefaultXml); }
		}
	}
}
