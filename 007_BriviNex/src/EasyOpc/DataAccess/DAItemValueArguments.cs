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
	/// Arguments for DA item operations that involve a value.
	/// </summary>
	// ReSharper disable once ClassWithVirtualMembersNeverInherited.Global
	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	public class DAItemValueArguments : DAItemArguments
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemValueArguments"/> class.
		/// </summary>
		public DAItemValueArguments()
			: this(new ServerDescriptor(), new DAItemDescriptor(), null, null)
		{
			Contract.Ensures(ServerDescriptor != null);
			Contract.Ensures(ItemDescriptor != null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemValueArguments"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="itemDescriptor">The item descriptor.</param>
		/// <param name="value">The value.</param>
		/// <param name="state">The state.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		public DAItemValueArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
		[CanBeNull] object value, [CanBeNull] object state)
			: base(serverDescriptor, itemDescriptor, state)
		{
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");

			// CheckValue is virtual and runs here before any derived constructor body, so an
			// override must not rely on fields that a subclass sets in its own constructor. The
			// Value setter on the next line calls CheckValue again, so an override runs twice per
			// construction.
			CheckValue(value);
			Value = value;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemValueArguments"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="itemDescriptor">The item descriptor.</param>
		/// <param name="value">The value.</param>
		public DAItemValueArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
		[CanBeNull] object value)
			: this(serverDescriptor, itemDescriptor, value, null)
		{
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemValueArguments"/> class.
		/// </summary>
		public DAItemValueArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
		[NotNull] VarType dataType, [CanBeNull] object value, [CanBeNull] object state)
			: this(new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(new DANodeDescriptor(itemId), dataType), value, state)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemValueArguments"/> class.
		/// </summary>
		public DAItemValueArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
		[CanBeNull] object value)
			: this(machineName, serverClass, itemId, new VarType(), value, null)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemValueArguments"/> class, copying other instance.
		/// </summary>
		public DAItemValueArguments([NotNull] DAItemValueArguments args)
			: this(args.ServerDescriptor, args.ItemDescriptor, args.Value, args.State)
		{
		}


		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemValueArguments"/> class.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected DAItemValueArguments([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			// GetObject is used rather than GetObjectNotNull because Value may legitimately be
			// null. Assigning through the setter means CheckValue also runs on deserialized data,
			// so an override can reject a stored value.
			Value = info.GetObject("Value");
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
		public static bool operator ==([CanBeNull] DAItemValueArguments args1, [CanBeNull] DAItemValueArguments args2)
		{
			// This also covers both operands being null, which count as equal.
			if (ReferenceEquals(args1, args2))
			{
				return true;
			}

			// Exactly one side is null here, so the result is false without calling Equals on a
			// null reference.
			if (ReferenceEquals(args1, null) || ReferenceEquals(args2, null))
			{
				return false;
			}

			// This dispatches to the virtual Equals, so two arguments are equal only if their
			// runtime types match exactly.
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
		public static bool operator !=([CanBeNull] DAItemValueArguments args1, [CanBeNull] DAItemValueArguments args2)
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
			// The key must stay "Value" to match the deserialization constructor.
			info.AddValue("Value", Value);
		}
		#endregion

		#region Value Property

		/// <summary>
		/// Gets or sets the value field holder.
		/// </summary>
		/// <value>
		/// The value field holder.
		/// </value>
		[CanBeNull]
		public object Value
		{
			get { return _value; }
			set
			{
				// The check runs before assignment, so a value rejected by an override leaves the
				// previous value in place.
				CheckValue(value);
				_value = value;
			}
		}
		/// <summary>
		/// This is the @The value field holder.
		/// </summary>
		[CanBeNull] private object _value;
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
			// Comparing exact types keeps Equals symmetric: an instance of a subclass never equals
			// a base-class instance.
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			DAItemValueArguments i = (DAItemValueArguments)obj;

			// The static object.Equals accepts a null Value on either side.
			return base.Equals(i) && Equals(i.Value, Value);
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			// Value can be null, so it is not dereferenced directly here.
			return base.GetHashCode() ^ ObjectUtilities.GetHashCode(Value);
		}
		#endregion

		#region Value-Checking

		/// <summary>
		/// Checks the value.
		/// </summary>
		/// <param name="value">The value.</param>
		protected virtual void CheckValue([CanBeNull] object value)
		{
			// Empty in base.
		}
		#endregion
	}
}
