using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.Serialization;
using System.Security.Permissions;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib;
using BriviNex.BaseLib.OperationModel;
using BriviNex.BaseLib.Runtime.Serialization;
using BriviNex.BaseLib.Runtime.Serialization.Extensions;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Utilities;
using BriviNex.EasyOpc.DataAccess;

namespace BriviNex.EasyOpc.DataAccess.OperationModel
{
	/// <summary>
	/// Arguments for DA item operations.
	/// </summary>
	[Serializable]
	[TypeConverter(typeof(ExpandableObjectConverter))]
#if (!PocketPC && !NET_CF && !SILVERLIGHT)
	[Instances("BriviNex.EasyOpcClassicFactory.DataAccess.DAItemArgumentsInstances, BriviNex.EasyOpcClassicFactory, Version=5.23.493.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
#endif
	public class DAItemArguments : OperationArguments
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemArguments"/> class.
		/// </summary>
		public DAItemArguments()
			: this(new ServerDescriptor(), new DAItemDescriptor(), null)
		{
			Contract.Ensures(ServerDescriptor != null);
			Contract.Ensures(ItemDescriptor != null);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemArguments"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="itemDescriptor">The item descriptor.</param>
		/// <param name="state">The state.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DAItemArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
		[CanBeNull] object state)
			: base(state)
		{
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");

			ServerDescriptor = serverDescriptor;
			ItemDescriptor = itemDescriptor;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemArguments"/> class.
		/// </summary>
		/// <param name="serverDescriptor">The server descriptor.</param>
		/// <param name="itemDescriptor">The item descriptor.</param>
		public DAItemArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor)
			: this(serverDescriptor, itemDescriptor, null)
		{
			Contract.Requires<ArgumentNullException>(serverDescriptor != null, "serverDescriptor");
			Contract.Requires<ArgumentNullException>(itemDescriptor != null, "itemDescriptor");
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemArguments"/> class.
		/// </summary>
		/// <param name="machineName">The name of machine (computer) where the server object resides.</param>
		/// <param name="serverClass">The server ProgID or CLSID.</param>
		/// <param name="itemId">The item identifier.</param>
		/// <param name="dataType">The data type.</param>
		public DAItemArguments([NotNull] string machineName, [NotNull] string serverClass,
		[NotNull] string itemId, [NotNull] VarType dataType)
			: this(machineName, serverClass,
				itemId, dataType, default(object))
		{
			Contract.Requires<ArgumentNullException>(machineName != null, "machineName");
			Contract.Requires<ArgumentNullException>(serverClass != null, "serverClass");
			Contract.Requires<ArgumentNullException>(itemId != null, "itemId");
			Contract.Requires<ArgumentNullException>(dataType != null, "dataType");
			Contract.Requires<ArgumentOutOfRangeException>(DAUtilities.IsValidDataType(dataType), "dataType");
			Contract.Requires(DAUtilities.IsValidDataType(dataType));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemArguments"/> class.
		/// </summary>
		/// <param name="machineName">The name of machine (computer) where the server object resides.</param>
		/// <param name="serverClass">The server ProgID or CLSID.</param>
		/// <param name="itemId">The item identifier.</param>
		/// <param name="dataType">The data type.</param>
		/// <param name="state">The state.</param>
		public DAItemArguments([NotNull] string machineName, [NotNull] string serverClass,
		[NotNull] string itemId, [NotNull] VarType dataType, [CanBeNull] object state)
			: this(new ServerDescriptor(machineName, serverClass), new DAItemDescriptor(new DANodeDescriptor(itemId), dataType), state)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DAItemArguments"/> class.
		/// </summary>
		/// <param name="info">The serialization info.</param>
		/// <param name="context">The streaming context.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		protected DAItemArguments([NotNull] SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			ServerDescriptor = info.GetObjectNotNull<ServerDescriptor>("ServerDescriptor");
			ItemDescriptor = info.GetObjectNotNull<DAItemDescriptor>("ItemDescriptor");
		}

		#endregion

		#region Comparison

		/// <summary>
		/// The equality operator.
		/// </summary>
		/// <param name="itemArguments1">The first object to compare.</param>
		/// <param name="itemArguments2">The second object to compare.</param>
		/// <returns>
		/// True if equal.
		/// </returns>
		public static bool operator ==([CanBeNull] DAItemArguments itemArguments1, [CanBeNull] DAItemArguments itemArguments2)
		{
			if (ReferenceEquals(itemArguments1, itemArguments2))
			{
				return true;
			}

			if (ReferenceEquals(itemArguments1, null) || ReferenceEquals(itemArguments2, null))
			{
				return false;
			}

			return itemArguments1.Equals(itemArguments2);
		}

		/// <summary>
		/// The inequality operator.
		/// </summary>
		/// <param name="itemArguments1">The first object to compare.</param>
		/// <param name="itemArguments2">The second object to compare.</param>
		/// <returns>
		/// True if inequal.
		/// </returns>
		public static bool operator !=([CanBeNull] DAItemArguments itemArguments1, [CanBeNull] DAItemArguments itemArguments2)
		{
			return !(itemArguments1 == itemArguments2);
		}
		#endregion

		#region ISerializable Members

		/// <summary>
		/// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
		/// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public override void GetObjectData([NotNull] SerializationInfo info, StreamingContext context)
		{
			Contract.Requires<ArgumentNullException>(info != null, "info");

			base.GetObjectData(info, context);
			info.AddValue("ServerDescriptor", ServerDescriptor);
			info.AddValue("ItemDescriptor", ItemDescriptor);
		}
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
			DAItemArguments i = (DAItemArguments)obj;

			return base.Equals(i) && i.ServerDescriptor == ServerDescriptor && i.ItemDescriptor == ItemDescriptor;
		}

		/// <summary>
		/// Serves as a hash function for a particular type.
		/// </summary>
		/// <returns>
		/// A hash code for the current <see cref="Object"/>.
		/// </returns>
		public override int GetHashCode()
		{
			return base.GetHashCode() ^ ServerDescriptor.GetHashCode() ^ ItemDescriptor.GetHashCode();
		}

		#endregion

		#region ServerDescriptor Property

		/// <summary>
		/// Gets or sets the server descriptor.
		/// </summary>
		/// <value>
		/// The server descriptor.
		/// </value>
		[NotNull]
		public ServerDescriptor ServerDescriptor
		{
			get { return m_serverDescriptor; }
			set
			{
				Contract.Requires(value != null);
				m_serverDescriptor = value;
			}
		}
		/// <summary>
		/// This is @The <see cref="T:BriviNex.EasyOpc.DataAccess.ServerDescriptor"/> for the server which this object @relates to.
		/// </summary>
		// ReSharper disable InconsistentNaming
		private ServerDescriptor m_serverDescriptor;
		#endregion

		#region ItemDescriptor Property

		/// <summary>
		/// Gets or sets the item descriptor.
		/// </summary>
		/// <value>
		/// The item descriptor.
		/// </value>
		[NotNull]
		public DAItemDescriptor ItemDescriptor
		{
			get { return m_itemDescriptor; }
			set
			{
				Contract.Requires(value != null);
				m_itemDescriptor = value;
			}
		}
		///<summary>
		/// This is @The <see cref="T:BriviNex.EasyOpc.DataAccess.DAItemDescriptor"/> for the item which this object @relates to.
		///</summary>
		private DAItemDescriptor m_itemDescriptor;
		// ReSharper restore InconsistentNaming

		#endregion
	}
}
