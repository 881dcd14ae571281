/*
 * Holds the backing fields and public properties for an object's COM identity: the CLSID as a Guid
 * and as a string, the ProgID, the object ID, the server class and the machine name, plus the
 * derived IsNull and Location. Every settable property follows one pattern. It rejects null
 * strings and drops the write while its _updating counter is positive. It then stores the value
 * and passes the old value to its On...Change method only when the new value differs. The
 * Update... methods read and write these properties to keep the string forms in step with one
 * another.
 */
using JetBrains.Annotations;
using BriviNex.BaseLib.Extensions;
using BriviNex.BaseLib.Testing;
using System.ComponentModel;

namespace BriviNex.BaseLib
{
	partial class ObjectDescriptor
	{
		#region Private Members

		/// <summary>
		/// Starts at Guid.Empty, which UpdateClsidFromClsidString also produces from an empty CLSID
		/// string, so the two empty forms mean the same thing.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private System.Guid _clsid = DefaultClsid;
		/// <summary>
		/// When the Update... methods write this, it holds Guid.ToString() output without braces;
		/// braces are added only when the value is placed into ObjectId, ServerClass or Path.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[NotNull]
		private string _clsidString = DefaultClsidString;

		/// <summary>
		/// UpdateSegmentsFromObjectId splits this on '/' and unescapes each part before parsing it
		/// into ProgID and CLSID.
		/// </summary>
		[NotNull]
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private string _objectId = DefaultObjectId;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[NotNull]
		private string _progId = DefaultProgId;
		/// <summary>
		/// Holds either a ProgID or a braced CLSID; only text starting with '{' that parses as a
		/// GUID is read as a CLSID, and anything else becomes the ProgID.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		[NotNull]
		private string _serverClass = DefaultServerClass;

		#endregion

		#region Public Properties and Indexers

		/// <summary>
		/// Contains the CLSID of the object.
		/// </summary>
		/// <value>CLSID of the object.</value>
		/// <seealso cref="ClsidString"/>
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
			Hidden)]
		[PropertyBehavior(true)]
		[System.ComponentModel.Description("Contains the CLSID of the object.")]
		public System.Guid Clsid
		{
			get { return _clsid; }
			set
			{
				// While the counter is positive the write is dropped, not queued, and the field
				// keeps its old value.
				if (_updatingClsid > 0)
					return;
				var oldValue = _clsid;
				// Stored before the change call, so OnClsidChange already sees the new value
				// through Clsid and receives only the old one.
				_clsid = value;
				if (value != oldValue)
				{
					OnClsidChange(oldValue);
				}
			}
		}

		/// <summary>
        /// Represents the string form of the <see cref="ObjectDescriptor.Clsid">Clsid</see> property, using
		/// the "{xxxxxxx-...}" format.
		/// </summary>
		/// <value>CLSID in the form of a string (human-readable, delimited).</value>
		[System.ComponentModel.DefaultValue(ObjectDescriptor.DefaultClsidString)]
		[System.ComponentModel.Description("Contains the CLSID string of the object.")]
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[PropertyBehavior(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
			Hidden)]
		[NotNull]
		public string ClsidString
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

				return _clsidString;
			}
			set
			{
				// Null is rejected before the guard, so it fails even while writes are being
				// dropped.
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");

				if (_updatingClsidString > 0)
					return;
				string oldValue = _clsidString;
				_clsidString = value;
				// String != is ordinal and case-sensitive, so changing only the letter case of a
				// GUID still counts as a change.
				if (value != oldValue)
					OnClsidStringChange(oldValue);
			}
		}

		/// <summary>
		/// Determines whether the object descriptor is null.
		/// </summary>
		/// <value>
		/// Returns <c>true</c> if the object descriptor is a null (default) object descriptor, <c>false</c> if not.
		/// </value>
		[System.ComponentModel.Description("Determines whether the object descriptor is null.")]
		[System.ComponentModel.DefaultValue(true)]
		public bool IsNull
		{
			// With InitialScheme "dcom", this is true only when UrlString is exactly "dcom:" and
			// both ObjectId and MachineName are empty; a non-empty ObjectId or machine name makes
			// it false, and ToString then returns the base text instead of "".
			get { return (this.UrlString == (InitialScheme + ":")) && (this.ObjectId.IsEmpty()) && (this.MachineName.IsEmpty()); }
		}

		/// <summary>
		/// The object's location.
		/// </summary>
		/// <value>
		/// String specifying where the object is located.
		/// </value>
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.ComponentModel.DefaultValue(ObjectDescriptor.DefaultLocation)]
		[System.ComponentModel.Description("The object's location.")]
		[PropertyBehavior(false)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
			Hidden)]
		[NotNull]
		public string Location
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

				// Example: MachineName "" with Host "srv" gives "srv", and a null Host gives "".
				// Because the setter writes MachineName, setting Location to "" reads back as
				// Host, not as "".
				return !string.IsNullOrEmpty(MachineName) ? MachineName : (Host ?? "");
			}
			[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
			set
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");

				MachineName = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the machine.
		/// </summary>
		/// <value>Name of the machine on which the object is located.</value>
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[Editor("BriviNex.BaseLib.Design.ComputerNameEditor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(System.Drawing.Design.UITypeEditor))]
		[System.ComponentModel.DefaultValue(ObjectDescriptor.DefaultMachineName)]
		[System.ComponentModel.Description("Name of the machine. Determines the computer on which the object is located.")]
		[PropertyBehavior(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
			Hidden)]
		[ValidValues("BriviNex.BaseLibFactory.UriPartValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[NotNull]
		public string MachineName
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

				return _machineName;
			}
			set
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");

				// UpdateSegmentsFromUri writes the unescaped host of Uri here, or "" when Uri is
				// null.
				if (_updatingMachineName > 0)
					return;
				string oldValue = _machineName;
				_machineName = value;
				if (value != oldValue)
					OnMachineNameChange(oldValue);
			}
		}

		/// <summary>
		/// Gets or sets the object ID.
		/// </summary>
		/// <value>Object ID in form ProgID, {CLSID}, or ProgID/{CLSID}.</value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.ComponentModel.Description("Contains the object ID, i.e. ProgID, {CLSID}, or ProgID/{CLSID}.")]
		[System.ComponentModel.DefaultValue(ObjectDescriptor.DefaultObjectId)]
		[PropertyBehavior(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
			Hidden)]
		[ValidValues("BriviNex.BaseLibFactory.UriPartValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[NotNull]
		public string ObjectId
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

				return _objectId;
			}
			set
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");

				if (_updatingObjectId > 0)
					return;
				string oldValue = _objectId;
				_objectId = value;
				// UpdateObjectIdFromSegments builds this as the ProgID, the braced CLSID string,
				// or both joined by '/', for example ProgID "A.B" plus a CLSID gives "A.B/{...}".
				if (value != oldValue)
					OnObjectIdChange(oldValue);
			}
		}

		/// <summary>
		/// Gets or sets the ProgID of the object.
		/// </summary>
		/// <value>String containing ProgID.</value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
		[System.ComponentModel.Description("Contains ProgID of the object.")]
		[System.ComponentModel.DefaultValue(ObjectDescriptor.DefaultProgId)]
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[PropertyBehavior(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
			Hidden)]
		[NotNull]
		public string ProgId
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

				return _progId;
			}
			set
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");

				if (_updatingProgId > 0)
					return;
				string oldValue = _progId;
				_progId = value;
				// UpdateSegmentsFromUri and UpdateSegmentsFromObjectId set this from parsed
				// segments; UpdateSegmentsFromServerClass clears it to "" when the server class is
				// a CLSID.
				if (value != oldValue)
					OnProgIdChange(oldValue);
			}
		}

		/// <summary>
		/// Gets or sets the server class.
		/// </summary>
		/// <value>String containing ProgID or {CLSID}.</value>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_ProgID")]
		[InvalidValue(null, typeof(System.ArgumentNullException))]
		[System.ComponentModel.Description("Contains ProgID or {CLSID} of the object.")]
		[System.ComponentModel.DefaultValue(ObjectDescriptor.DefaultServerClass)]
		[PropertyBehavior(true)]
		[System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
		[System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.
			Hidden)]
		[ValidValues("BriviNex.BaseLibFactory.UriPartValidValues, BriviNex.BaseLibFactory, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409")]
		[NotNull]
		public string ServerClass
		{
			get
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.EnsuresNotNullResult<string>();

				return _serverClass;
			}
			set
			{
				BriviNex.BaseLib.Diagnostics.Contracts.ContractUtils.RequiresNotNull(value, "value");

				if (_updatingServerClass > 0)
					return;
				string oldValue = _serverClass;
				_serverClass = value;
				// UpdateServerClassFromSegments prefers the ProgID: with ProgID "A.B" and a CLSID
				// string both set, this becomes "A.B" and the CLSID is left out. With only a CLSID
				// string it becomes that string in braces.
				if (value != oldValue)
					OnServerClassChange(oldValue);
			}
		}
		#endregion
	}
}
