using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;


namespace BriviNex.EasyOpc.AlarmsAndEvents
{
	/// <summary>
	/// Represents arguments to the <see cref="AEConditionOperations.AcknowledgeCondition" /> method and its variants.
	/// </summary>
	[Serializable]
	public class AEAcknowledgeConditionArguments : OperationArguments
	{
		#region Public Constants

		/// <summary>
		/// Acknowledger identifier passed to OPC, if none is explicitly assigned.
		/// </summary>
		public const string
			DefaultAcknowledgerId = "{BriviNex.EasyOpc.AlarmsAndEvents.AEAcknowledgeConditionArguments}";

		/// <summary>
		/// Default comment.
		/// </summary>
		public const string
			DefaultComment = "";

		/// <summary>
		/// Default condition name.
		/// </summary>
		public const string
			DefaultConditionName = "";

		#endregion

		#region Constructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public AEAcknowledgeConditionArguments()
			: this(new ServerDescriptor(), new AENodeDescriptor(), DefaultConditionName, DateTime.MinValue, 0,
				DefaultAcknowledgerId)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="serverDescriptor">A server to perform the operation upon. Must not be null.</param>
		/// <param name="sourceDescriptor">An alarms and events sources to perform the operation upon.
		/// Must not be null.</param>
		/// <param name="conditionName">Name of the condition to acknowledge.
		/// Must not be null.</param>
		/// <param name="activeTime">Time the condition became Active.</param>
		/// <param name="cookie">OPC server's opaque handle to the condition.</param>
		/// <param name="acknowledgerId">The acknowledger identifier of the requestor.
		/// Must not be null. Use an appropriate default value if you do not know what to pass.</param>
		/// <param name="comment">Comment.
		/// Must not be null. Use an appropriate default value if you do not know what to pass.</param>
		/// <remarks>
		/// Conditions are going to be split into groups which share the same source and condition name. For each
		/// group that is found, the AcknowledgeConditions operation will then be called one each unique
		/// combination of acknowledger ID and comment.
		/// </remarks>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public AEAcknowledgeConditionArguments(
			[NotNull] ServerDescriptor serverDescriptor,
			[NotNull] AENodeDescriptor sourceDescriptor,
			[NotNull] string conditionName,
			DateTime activeTime,
			long cookie,
			[NotNull] string acknowledgerId,
			[NotNull] string comment
			)
		{
			// These explicit checks throw ArgumentNullException even when Code Contracts runtime
			// checking is off. The Contract.Requires in the setters is enforced only when that
			// checking is on.
			if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
			if (sourceDescriptor == null) throw new ArgumentNullException("sourceDescriptor");
			if (conditionName == null) throw new ArgumentNullException("conditionName");
			if (acknowledgerId == null) throw new ArgumentNullException("acknowledgerId");
			if (comment == null) throw new ArgumentNullException("comment");

			// Every other public overload ends up in this constructor. Assigning through the
			// properties means their non-null preconditions apply here too.
			ServerDescriptor = serverDescriptor;
			SourceDescriptor = sourceDescriptor;
			ConditionName = conditionName;
			// ActiveTime and Cookie take any value without checks. The parameterless constructor
			// passes DateTime.MinValue and 0 for them.
			ActiveTime = activeTime;
			Cookie = cookie;
			AcknowledgerId = acknowledgerId;
			Comment = comment;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="serverDescriptor">A server to perform the operation upon. Must not be null.</param>
		/// <param name="sourceDescriptor">An alarms and events sources to perform the operation upon.
		/// Must not be null.</param>
		/// <param name="conditionName">Name of the condition to acknowledge.
		/// Must not be null.</param>
		/// <param name="activeTime">Time the condition became Active.</param>
		/// <param name="cookie">OPC server's opaque handle to the condition.</param>
		/// <param name="acknowledgerId">The acknowledger identifier of the requestor.
		/// Must not be null. Use an appropriate default value if you do not know what to pass.</param>
		/// <remarks>
		/// Conditions are going to be split into groups which share the same source and condition name. For each
		/// group that is found, the AcknowledgeConditions operation will then be called one each unique
		/// combination of acknowledger ID and comment.
		/// </remarks>
		public AEAcknowledgeConditionArguments(
			[NotNull] ServerDescriptor serverDescriptor,
			[NotNull] AENodeDescriptor sourceDescriptor,
			[NotNull] string conditionName,
			DateTime activeTime,
			long cookie,
			[NotNull] string acknowledgerId
			)
			: this(serverDescriptor, sourceDescriptor, conditionName, activeTime, cookie, acknowledgerId, DefaultComment)
		{
			// This body runs only after the chained constructor has returned. A null argument has
			// therefore already been rejected there, with the same parameter name, before these
			// lines are reached.
			if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
			if (sourceDescriptor == null) throw new ArgumentNullException("sourceDescriptor");
			if (conditionName == null) throw new ArgumentNullException("conditionName");
			if (acknowledgerId == null) throw new ArgumentNullException("acknowledgerId");
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="serverDescriptor">A server to perform the operation upon. Must not be null.</param>
		/// <param name="sourceDescriptor">An alarms and events sources to perform the operation upon.
		/// Must not be null.</param>
		/// <param name="conditionName">Name of the condition to acknowledge.
		/// Must not be null.</param>
		/// <param name="activeTime">Time the condition became Active.</param>
		/// <param name="cookie">OPC server's opaque handle to the condition.</param>
		/// <remarks>
		/// Conditions are going to be split into groups which share the same source and condition name. For each
		/// group that is found, the AcknowledgeConditions operation will then be called one each unique
		/// combination of acknowledger ID and comment.
		/// </remarks>
		public AEAcknowledgeConditionArguments(
			[NotNull] ServerDescriptor serverDescriptor,
			[NotNull] AENodeDescriptor sourceDescriptor,
			[NotNull] string conditionName,
			DateTime activeTime,
			long cookie
			)
			: this(serverDescriptor, sourceDescriptor, conditionName, activeTime, cookie, DefaultAcknowledgerId)
		{
			// As in the overload above, the chained constructor performs these checks before this
			// body runs. The acknowledger then defaults to DefaultAcknowledgerId and the comment
			// to DefaultComment.
			if (serverDescriptor == null) throw new ArgumentNullException("serverDescriptor");
			if (sourceDescriptor == null) throw new ArgumentNullException("sourceDescriptor");
			if (conditionName == null) throw new ArgumentNullException("conditionName");
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public AEAcknowledgeConditionArguments(
			[NotNull] string machineName,
			[NotNull] string serverClass,
			[NotNull] string qualifiedSourceName,
			[NotNull] string conditionName,
			DateTime activeTime,
			long cookie,
			[NotNull] string acknowledgerId,
			[NotNull] string comment
			)
			: this(
				new ServerDescriptor(machineName, serverClass),
				AENodeDescriptor.FromQualifiedName(qualifiedSourceName),
				conditionName,
				activeTime,
				cookie, acknowledgerId, comment)
		{
			// Both descriptors are built in the chained argument list, and the server is always an
			// OPC Classic one (machine name and server class). A null machineName, serverClass or qualifiedSourceName
			// therefore reaches ServerDescriptor or AENodeDescriptor.FromQualifiedName before
			// these checks run.
			if (machineName == null) throw new ArgumentNullException("machineName");
			if (serverClass == null) throw new ArgumentNullException("serverClass");
			if (qualifiedSourceName == null) throw new ArgumentNullException("qualifiedSourceName");
			if (conditionName == null) throw new ArgumentNullException("conditionName");
			if (acknowledgerId == null) throw new ArgumentNullException("acknowledgerId");
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public AEAcknowledgeConditionArguments(
			[NotNull] string machineName,
			[NotNull] string serverClass,
			[NotNull] string qualifiedSourceName,
			[NotNull] string conditionName,
			DateTime activeTime,
			long cookie,
			[NotNull] string acknowledgerId
			)
			: this(machineName, serverClass, qualifiedSourceName, conditionName, activeTime, cookie, acknowledgerId,
				DefaultComment)
		{
			// This overload chains with DefaultComment, so the same ordering applies: the
			// descriptors are built and checked first.
			if (machineName == null) throw new ArgumentNullException("machineName");
			if (serverClass == null) throw new ArgumentNullException("serverClass");
			if (qualifiedSourceName == null) throw new ArgumentNullException("qualifiedSourceName");
			if (conditionName == null) throw new ArgumentNullException("conditionName");
			if (acknowledgerId == null) throw new ArgumentNullException("acknowledgerId");
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		public AEAcknowledgeConditionArguments(
			[NotNull] string machineName,
			[NotNull] string serverClass,
			[NotNull] string qualifiedSourceName,
			[NotNull] string conditionName,
			DateTime activeTime,
			long cookie
			)
			: this(machineName, serverClass, qualifiedSourceName, conditionName, activeTime, cookie,
				DefaultAcknowledgerId)
		{
			// This overload chains with DefaultAcknowledgerId, and that overload in turn supplies
			// DefaultComment.
			if (machineName == null) throw new ArgumentNullException("machineName");
			if (serverClass == null) throw new ArgumentNullException("serverClass");
			if (qualifiedSourceName == null) throw new ArgumentNullException("qualifiedSourceName");
			if (conditionName == null) throw new ArgumentNullException("conditionName");
		}

		/// <summary>
		/// Constructor used in serialization.
		/// </summary>
		/// <param name="info">A <see cref="SerializationInfo" /> containing the serialization information.</param>
		/// <param name="context">A <see cref="StreamingContext" /> containing the serialization context.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected AEAcknowledgeConditionArguments(
			[NotNull] SerializationInfo info,
			StreamingContext context
			)
			: base(info, context)
		{
			// The base constructor has already read its own entries from info before this body
			// runs.
			if (info == null) throw new ArgumentNullException("info");

			// Call the appropriate setters, not the fields directly.
			ServerDescriptor = info.GetObjectNotNull<ServerDescriptor>("ServerDescriptor");
			// Each key must match the name written in GetObjectData. A missing or renamed key
			// makes SerializationInfo throw SerializationException, so previously serialized data
			// stops loading.
			SourceDescriptor = info.GetObjectNotNull<AENodeDescriptor>("SourceDescriptor");
			ConditionName = info.GetStringNotNull("ConditionName");
			ActiveTime = info.GetDateTime("ActiveTime");
			Cookie = info.GetInt64("Cookie");
			AcknowledgerId = info.GetStringNotNull("AcknowledgerId");
			Comment = info.GetStringNotNull("Comment");
		}

		#endregion

		#region Operators

		// ----------------------------------------------------------------------------------
		// == operator
		// ----------------------------------------------------------------------------------

		public static bool operator ==([CanBeNull] AEAcknowledgeConditionArguments left,
			[CanBeNull] AEAcknowledgeConditionArguments right)
		{
			// This also covers both sides being null, which counts as equal.
			if (ReferenceEquals(left, right))
				return true;
			// ReferenceEquals is used instead of == so this check cannot re-enter this operator.
			if (ReferenceEquals(left, null) || ReferenceEquals(right, null))
				return false;
			// By this point both sides are non-null and distinct, so the comparison is left to
			// Equals.
			return left.Equals(right);
		}

		// ----------------------------------------------------------------------------------
		// != operator
		// ----------------------------------------------------------------------------------

		public static bool operator !=([CanBeNull] AEAcknowledgeConditionArguments left,
			[CanBeNull] AEAcknowledgeConditionArguments right)
		{
			// Defining != through == keeps the two operators from ever disagreeing.
			return !(left == right);
		}

		#endregion
		
		#region Public Properties
		
		// ----------------------------------------------------------------------------------
		// ServerDescriptor property
		// ----------------------------------------------------------------------------------

		private ServerDescriptor _serverDescriptor;

		/// <summary>
		/// Server name and related properties.
		/// </summary>
		[NotNull]
		public ServerDescriptor ServerDescriptor
		{
			get { return _serverDescriptor; }
			set
			{
				// This is enforced only when Code Contracts runtime checking is on. Equals and
				// GetHashCode rely on this property being non-null.
				Contract.Requires(value != null, "ServerDescriptor != null");
				_serverDescriptor = value;
			}
		}

		// ----------------------------------------------------------------------------------
		// SourceDescriptor property
		// ----------------------------------------------------------------------------------

		private AENodeDescriptor _sourceDescriptor;

		/// <summary>
		/// An alarms and events source.
		/// </summary>
		[NotNull]
		public AENodeDescriptor SourceDescriptor
		{
			get { return _sourceDescriptor; }
			set
			{
				Contract.Requires(value != null, "SourceDescriptor != null");
				_sourceDescriptor = value;
			}
		}

		// ----------------------------------------------------------------------------------
		// ConditionName property
		// ----------------------------------------------------------------------------------

		private string _conditionName;

		/// <summary>
		/// Name of the condition to acknowledge.
		/// </summary>
		[NotNull]
		public string ConditionName
		{
			get { return _conditionName; }
			set
			{
				Contract.Requires(value != null, "ConditionName != null");
				_conditionName = value;
			}
		}

		// ----------------------------------------------------------------------------------
		// ActiveTime property
		// ----------------------------------------------------------------------------------

		/// <summary>
		/// Time the condition became Active.
		/// </summary>
		public DateTime ActiveTime { get; set; }

		// ----------------------------------------------------------------------------------
		// Cookie property
		// ----------------------------------------------------------------------------------

		/// <summary>
		/// OPC server's opaque handle to the condition.
		/// </summary>
		public long Cookie { get; set; }

		// ----------------------------------------------------------------------------------
		// AcknowledgerId property
		// ----------------------------------------------------------------------------------

		private string _acknowledgerId;

		/// <summary>
		/// The acknowledger identifier of the requestor.
		/// </summary>
		[NotNull]
		public string AcknowledgerId
		{
			get { return _acknowledgerId; }
			set
			{
				Contract.Requires(value != null, "AcknowledgerId != null");
				_acknowledgerId = value;
			}
		}

		// ----------------------------------------------------------------------------------
		// Comment property
		// ----------------------------------------------------------------------------------

		private string _comment;

		/// <summary>
		/// Comment.
		/// </summary>
		[NotNull]
		public string Comment
		{
			get { return _comment; }
			set
			{
				Contract.Requires(value != null, "Comment != null");
				_comment = value;
			}
		}

		#endregion

		#region Overridden methods

		// ----------------------------------------------------------------------------------
		// Equals method
		// ----------------------------------------------------------------------------------

		public override bool Equals(
			[CanBeNull] object obj
			)
		{
			// The runtime types must match exactly, so a derived instance never equals a base one
			// and Equals stays symmetric.
			if (obj == null || GetType() != obj.GetType()) return false;

			var other = (AEAcknowledgeConditionArguments) obj;

			// The descriptors are compared with ==, so whether this is a value comparison depends
			// on those types. DateTime == compares ticks only, so values with equal ticks but a
			// different Kind are treated as equal. Strings compare ordinally and case-sensitively.
			return
				base.Equals(other)
					&& other.ServerDescriptor == ServerDescriptor
					&& other.SourceDescriptor == SourceDescriptor
					&& other.ConditionName == ConditionName
					&& other.ActiveTime == ActiveTime
					&& other.Cookie == Cookie
					&& other.AcknowledgerId == AcknowledgerId
					&& other.Comment == Comment
				;
		}

		// ----------------------------------------------------------------------------------
		// GetHashCode method
		// ----------------------------------------------------------------------------------

		public override int GetHashCode()
		{
			// This must combine exactly the fields that Equals compares, so that equal instances
			// hash alike. XOR ignores order, so AcknowledgerId "a" with Comment "b" hashes the
			// same as "b" with "a". A long folds its halves, so Cookie 0x100000001 contributes 1 ^
			// 1 = 0. The hash changes whenever a property is set, so do not mutate an instance
			// while it is a key in a hash table.
			return base.GetHashCode()
				^ ServerDescriptor.GetHashCode()
				^ SourceDescriptor.GetHashCode()
				^ ConditionName.GetHashCode()
				^ ActiveTime.GetHashCode()
				^ Cookie.GetHashCode()
				^ AcknowledgerId.GetHashCode()
				^ Comment.GetHashCode()
				;
		}

		#endregion

		#region ISerializable Members

		// ----------------------------------------------------------------------------------
		// GetObjectData method
		// ----------------------------------------------------------------------------------

		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData(
			[NotNull] SerializationInfo info,
			StreamingContext context
			)
		{
			// The base class writes its entries first, matching the base-first order in the
			// serialization constructor.
			if (info == null) throw new ArgumentNullException("info");

			// Let the base class do the work first
			base.GetObjectData(info, context);

			// Add own values
			info.AddValue("ServerDescriptor", ServerDescriptor);
			// These names must stay equal to the keys read in the serialization constructor. Every
			// field is written, including defaults such as an empty Comment.
			info.AddValue("SourceDescriptor", SourceDescriptor);
			info.AddValue("ConditionName", ConditionName);
			info.AddValue("ActiveTime", ActiveTime);
			info.AddValue("Cookie", Cookie);
			info.AddValue("AcknowledgerId", AcknowledgerId);
			info.AddValue("Comment", Comment);
		}

		#endregion
	}
}
