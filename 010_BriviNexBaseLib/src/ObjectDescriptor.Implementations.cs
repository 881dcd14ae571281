namespace BriviNex.BaseLib
{
	partial class ObjectDescriptor
	{
		#region Public and Internal Methods and Constructors

		/// <summary>
		/// Creates a copy of this object descriptor.
		/// </summary>
		/// <returns>The new object descriptor.</returns>
		[JetBrains.Annotations.NotNull]
		public new ObjectDescriptor Clone()
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<BriviNex.BaseLib.ObjectDescriptor>();

			return new ObjectDescriptor(this);
		}

		/// <summary>
		/// Determines whether the specified ObjectDescriptor instance is considered equal to another.
		/// </summary>
		/// <param name="other">The ObjectDescriptor instance to compare with this instance.</param>
		/// <returns>Returns <c>true</c> if the values are equal, <c>false</c> if they are not.</returns>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1011:ConsiderPassingBaseTypesAsParameters")]
		protected bool Equals([JetBrains.Annotations.NotNull] ObjectDescriptor other)
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(other, "other");

			return base.Equals(other);
		}

		/// <summary>
		/// Determines whether the specified object instance is considered equal to the current instance.
		/// </summary>
		/// <param name="obj">The object instance to compare with this instance.</param>
		/// <returns>Returns <c>true</c> if the values are equal, <c>false</c> if they are not.</returns>
		public override bool Equals(object obj)
		{
			if (obj == null) return false;
			if (GetType() != obj.GetType()) return false;
			var right = (ObjectDescriptor) obj;
			return this.Equals(right);
		}

		/// <summary>
		/// Hash function.
		/// </summary>
		/// <returns>Integer hash code.</returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Gets the object data needed to serialize the target object.
		/// </summary>
		/// <param name="info">The object into which relevant data is stored.</param>
		/// <param name="context">The stream context in which relevant data is stored.</param>
#if (!BRIVINEX_BASELIB_NO_CODE_ACCESS_SECURITY && !BRIVINEX_BASELIB_NO_SERIALIZATION_SECURITY_DEMAND)
		[System.Security.SecurityCritical]  // Overrides SecurityCritical member
#endif
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
		public override void GetObjectData([JetBrains.Annotations.NotNull] System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue(nameof(MachineName), _machineName);
			info.AddValue(nameof(Clsid), _clsid);
			info.AddValue(nameof(ClsidString), _clsidString);
			info.AddValue(nameof(ObjectId), _objectId);
			info.AddValue(nameof(ProgId), _progId);
			info.AddValue(nameof(ServerClass), _serverClass);
		}

		/// <summary>
		/// Returns the string form of this ObjectDescriptor instance.
		/// </summary>
		/// <returns>String form.</returns>
		[JetBrains.Annotations.NotNull]
		public override string ToString()
		{
			BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

			// A null descriptor displays as an empty string.
			return IsNull ? "" : base.ToString();
		}
		#endregion

		#region Private or protected properties

		string _ObjectDescriptor.DisplayString
		{
			get { return ToString(); }
		}

		string _ObjectDescriptor.UrlString
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

				return ((_ResourceDescriptor) this).UrlString;
			}
			set { ((_ResourceDescriptor) this).UrlString = value; }
		}

		string _ObjectDescriptor.ClsidString
		{
			get { return ClsidString; }
			set { ClsidString = value ?? DefaultClsidString; }
		}

		string _ObjectDescriptor.Location
		{
			get { return Location; }
			set { Location = value ?? DefaultLocation; }
		}

		string _ObjectDescriptor.MachineName
		{
			get { return MachineName; }
			set { MachineName = value ?? DefaultMachineName; }
		}

		string _ObjectDescriptor.ObjectId
		{
			get { return ObjectId; }
			set { ObjectId = value ?? DefaultObjectId; }
		}

		string _ObjectDescriptor.ProgId
		{
			get { return ProgId; }
			set { ProgId = value ?? DefaultProgId; }
		}

		string _ObjectDescriptor.ServerClass
		{
			get { return ServerClass; }
			set { ServerClass = value ?? DefaultServerClass; }
		}

		/// <summary>
		/// Initial scheme.
		/// </summary>
		/// <value>See the description of the property getter.</value>
		protected override string InitialScheme
		{
			get { return ObjectDescriptor.DcomScheme; }
		}

		#endregion
	}
}
