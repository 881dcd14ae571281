using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib;
using BriviNex.BaseLib.Runtime.Serialization;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
	/// <summary>
	/// Arguments for DA item group operations.
	/// </summary>
	// ReSharper disable ClassWithVirtualMembersNeverInherited.Global
	// ReSharper disable CSharpWarnings::CS0618

	[Serializable]
	[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#if (!PocketPC && !NET_CF && !SILVERLIGHT)
	[Instances("BriviNex.EasyOpcClassicFactory.DataAccess.DAItemGroupArgumentsInstances, BriviNex.EasyOpcClassicFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#endif
	public class DAItemGroupArguments : DAItemArguments
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemGroupArguments"/> class.
		/// </summary>
		public DAItemGroupArguments()
			: this(new ServerDescriptor(), new DAItemDescriptor(), new DAGroupParameters(), null)
		{
			Contract.Ensures(ServerDescriptor != null);
			Contract.Ensures(ItemDescriptor != null);
			Contract.Ensures(GroupParameters != null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemGroupArguments"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="itemDescriptor">The item descriptor.</param>
		/// <param name="groupParameters">The group parameters.</param>
		/// <param name="state">The state.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAItemGroupArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
		[NotNull] DAGroupParameters groupParameters, [CanBeNull] object state)
			: base(serverDescriptor, itemDescriptor, state)
		{
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
			Contract.Requires<ArgumentNullException>(groupParameters != null, "groupParameters");

			GroupParameters = groupParameters;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemGroupArguments"/> class.
		/// </summary>
		/// <param name="machineName">The name of machine (computer) where the server object resides.</param>
		/// <param name="serverClass">The server ProgID or CLSID.</param>
		/// <param name="itemId">The item identifier.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="requestedUpdateRate">The requested update rate.</param>
		/// <param name="percentDeadband">The percent deadband.</param>
		/// <param name="state">The state.</param>
		public DAItemGroupArguments([NotNull] string machineName, [NotNull] string serverClass,
		[NotNull] string itemId, [NotNull] VarType dataType, int requestedUpdateRate, float percentDeadband, [CanBeNull] object state)
			: this(new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(new DANodeDescriptor(itemId), dataType),
				new DAGroupParameters(requestedUpdateRate, percentDeadband), state)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemGroupArguments"/> class.
		/// </summary>
		/// <param name="machineName">The name of machine (computer) where the server object resides.</param>
		/// <param name="serverClass">The server ProgID or CLSID.</param>
		/// <param name="itemId">The item identifier.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="requestedUpdateRate">The requested update rate.</param>
		/// <param name="state">The state.</param>
		public DAItemGroupArguments([NotNull] string machineName, [NotNull] string serverClass,
		[NotNull] string itemId, [NotNull] VarType dataType, int requestedUpdateRate, [CanBeNull] object state)
			: this(machineName, serverClass,
				itemId, dataType, requestedUpdateRate, default(float), state)
		{
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentNullException>(dataType != null, "dataType");
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), "dataType");
			Contract.Requires(DAUtilities.IsValidDataType(dataType));
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidUpdateRate(requestedUpdateRate), "requestedUpdateRate");
			Contract.Requires(DAUtilities.IsValidUpdateRate(requestedUpdateRate));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemGroupArguments"/> class.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected DAItemGroupArguments([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			GroupParameters = info.GetObjectNotNull<DAGroupParameters>("GroupParameters");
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
		public static bool operator ==([CanBeNull] DAItemGroupArguments args1, [CanBeNull] DAItemGroupArguments args2)
		{
			if (ReferenceEquals(args1, args2))
			{
				return true;
			}

			if (ReferenceEquals(args1, null) || ReferenceEquals(args2, null))
			{
				return false;
			}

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
		public static bool operator !=([CanBeNull] DAItemGroupArguments args1, [CanBeNull] DAItemGroupArguments args2)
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
			info.AddValue("GroupParameters", GroupParameters);
		}
		#endregion

		#region GroupParameters Property

		/// <summary>
		/// Gets or sets the group parameters.
		/// </summary>
		/// <value>
		/// The group parameters.
		/// </value>
		[NotNull]
		public DAGroupParameters GroupParameters
		{
			get { return _groupParameters; }
			[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
			set
			{
				Contract.Requires<ArgumentNullException>(value != null, "value");

				_groupParameters = value;
			}
		}
		/// <summary>
		/// This is @The <see cref="T:BriviNex.EasyOpc.DataAccess.DAGroupParameters"/> used for this operation.
		/// </summary>
		// ReSharper disable InconsistentNaming
		[NotNull] private DAGroupParameters _groupParameters;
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
			if (obj == null || GetType() != obj.GetType())
			{
				return false;
			}
			DAItemGroupArguments i = (DAItemGroupArguments)obj;

			return base.Equals(i) && i.GroupParameters == GroupParameters;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^ GroupParameters.GetHashCode();
		}
		// ReSharper restore InconsistentNaming
		#endregion
	}
}
