using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Runtime.Serialization;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.DataAccess;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
	/// <summary>
	/// Arguments for DA item operations that involve a VTQ (value, quality, timestamp) triplet.
	/// </summary>
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class DAItemVtqArguments : DAItemArguments
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemVtqArguments"/> class.
		/// </summary>
		public DAItemVtqArguments()
			: this(new ServerDescriptor(), new DAItemDescriptor(), new DAVtq(), null)
		{
			Contract.Ensures(ServerDescriptor != null);
			Contract.Ensures(ItemDescriptor != null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemVtqArguments"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="itemDescriptor">The item descriptor.</param>
		/// <param name="vtq">The vtq.</param>
		/// <param name="state">The state.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAItemVtqArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
		[NotNull] DAVtq vtq, [CanBeNull] object state)
			: base(serverDescriptor, itemDescriptor, state)
		{
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
			Contract.Requires<ArgumentNullException>(vtq != null, "vtq");

			// CheckVtq is virtual and runs before any derived constructor body, so an override
			// cannot use fields that a subclass sets later.
			CheckVtq(vtq);
			// Writing the field directly skips the setter, so CheckVtq runs only once during
			// construction.
			_vtq = vtq;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemVtqArguments"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="itemDescriptor">The item descriptor.</param>
		/// <param name="vtq">The vtq.</param>
		public DAItemVtqArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
		[NotNull] DAVtq vtq)
			: this(serverDescriptor, itemDescriptor, vtq, null)
		{
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
			Contract.Requires<ArgumentNullException>(vtq != null, "vtq");

		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemVtqArguments"/> class.
		/// </summary>
		public DAItemVtqArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
		[NotNull] VarType dataType, [CanBeNull] object value, DateTime timestamp, [NotNull] DAQuality quality, [CanBeNull] object state)
			: this(new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(new DANodeDescriptor(itemId), dataType),
				new DAVtq(value, timestamp, quality), state)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemVtqArguments"/> class.
		/// </summary>
		public DAItemVtqArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
		[CanBeNull] object value, DateTime timestamp, [NotNull] DAQuality quality)
			: this(machineName, serverClass, itemId, new VarType(), value, timestamp, quality, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemVtqArguments"/> class, copying other instance.
		/// </summary>
		public DAItemVtqArguments([NotNull] DAItemVtqArguments args)
			: this(args.ServerDescriptor, args.ItemDescriptor, args.Vtq, args.State)
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemVtqArguments"/> class.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected DAItemVtqArguments([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			// Assigning through the setter applies the null check and CheckVtq to deserialized
			// data. GetObjectNotNull matches the rule that Vtq is never null.
			Vtq = info.GetObjectNotNull<DAVtq>("Vtq");
		}

		#endregion

		#region Comparison

		/// <summary>
		/// The equality operator.
		/// </summary>
		/// <param name="args1">The first object to compare.</param>
		/// <param name="args2">The second object to compare.</param>
		/// <returns>
		/// True if equal.
		/// </returns>
		public static bool operator ==([CanBeNull] DAItemVtqArguments args1, [CanBeNull] DAItemVtqArguments args2)
		{
			// This also covers both operands being null, which count as equal.
			if (ReferenceEquals(args1, args2))
			{
				return true;
			}

			// Exactly one side is null here, so the result is false without calling Equals.
			if (ReferenceEquals(args1, null) || ReferenceEquals(args2, null))
			{
				return false;
			}

			// This dispatches to the virtual Equals, so the runtime types must match exactly.
			return args1.Equals(args2);
		}

		/// <summary>
		/// The inequality operator.
		/// </summary>
		/// <param name="args1">The first object to compare.</param>
		/// <param name="args2">The second object to compare.</param>
		/// <returns>
		/// True if inequal.
		/// </returns>
		public static bool operator !=([CanBeNull] DAItemVtqArguments args1, [CanBeNull] DAItemVtqArguments args2)
		{
			return !(args1 == args2);
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
		/// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization.</param>
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			base.GetObjectData(info, context);
			// The key must stay "Vtq" to match the deserialization constructor.
			info.AddValue("Vtq", Vtq);
		}
		#endregion

		#region Vtq Property

		/// <summary>
		/// Gets or sets the VTQ.
		/// </summary>
		/// <value>
		/// The VTQ.
		/// </value>
		[NotNull]
		public DAVtq Vtq
		{
			get { return _vtq; }
			[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
			set
			{
				// The null check comes before CheckVtq, so an override never receives null even
				// though its parameter is annotated as CanBeNull.
				Contract.Requires<ArgumentNullException>(value != null, "value");
				CheckVtq(value);
				_vtq = value;
			}
		}
		/// <summary>
		/// This is the @The VTQ representing the item value.
		/// </summary>
		// ReSharper disable once InconsistentNaming
		[NotNull] private DAVtq _vtq;

		#endregion

		#region Object Members

		/// <summary>
		/// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="Object"/>.
		/// </summary>
		/// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="Object"/>.</param>
		/// <returns>
		/// True if the specified <see cref="T:System.Object"/> is equal to the current <see cref="Object"/>; otherwise, false.
		/// </returns>
		public override bool Equals([CanBeNull] object obj)
		{
			// Comparing exact types keeps Equals symmetric across subclasses.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			DAItemVtqArguments i = (DAItemVtqArguments)obj;

			// This uses the == declared for DAVtq if there is one. Otherwise it is a reference
			// comparison, and two separate but identical VTQs would not match.
			return base.Equals(i) && i.Vtq == Vtq;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Every constructor and the setter reject null, so Vtq is dereferenced without a null
			// check.
			return base.GetHashCode() ^ Vtq.GetHashCode();
		}
		#endregion

		#region Value-Checking

		/// <summary>
		/// Checks the VTQ.
		/// </summary>
		/// <param name="vtq">The VTQ.</param>
		protected virtual void CheckVtq([CanBeNull] DAVtq vtq)
		{
			// Callers check for null first; this contract repeats that rule for any override or
			// new caller.
			Contract.Requires<ArgumentNullException>(vtq != null, "vtq");
			// Empty in base.
		}
		#endregion
	}
}
