using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.ComInterop;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;

namespace BriviNex.EasyOpc.DataAccess.Generic
{

#region Generic Types (described also in the non-verbose documentation).

/// Data access operation arguments.
/// Type of the data value that is an argument to the operation.
[Serializable]
[ComVisible(false)]
[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
[TypeConverter(typeof(ExpandableObjectConverter))]
public class DAItemVtqArguments<T> : DAItemVtqArguments
{
#region Constructors

    /// Initializes a new instance of the class.
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public DAItemVtqArguments()
    {
        // This calls an overridable setter during construction, which is why the CA2214 warning is
        // suppressed above. The reset gives the new instance a typed default Vtq from the start.
        this.ResetTypedVtq();
    }


    /// Initializes a new instance of the class.
    /// The server information
    /// The information about a DA item (a tag).
    /// The Vtq (property values) of the item. The virtual type of this Vtq will be assigned 
    /// to Vtq property of this new instance, permanently making this object 'typed'.
    /// User-defined state, typically an object that needs to be correlated with the actual
    /// operation.
    public DAItemVtqArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
        [NotNull] DAVtq<T> vtq, [CanBeNull] object state)
        : base(serverDescriptor, itemDescriptor, vtq, state)
    {
        // The Vtq must be non-null here, unlike the value in the value-argument class, because its
        // runtime type is what makes the instance typed.
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
        ContractUtils.RequiresNotNull(vtq, "vtq");
    }


    /// Initializes a new instance of the class.
    /// The server information
    /// The information about a DA item (a tag).
    /// The Vtq (property values) of the item. The virtual type of this Vtq will be assigned 
    /// to Vtq property of this new instance, permanently making this object 'typed'.
    public DAItemVtqArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
        [NotNull] DAVtq<T> vtq)
        : base(serverDescriptor, itemDescriptor, vtq)
    {
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
        ContractUtils.RequiresNotNull(vtq, "vtq");
    }


    /// Initializes a new instance of the class.
    /// The name of the machine where the DA server resides.
    /// The OPC server class.
    /// The item ID.
    /// The data type of the item. It must be a valid type, see
    /// BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidDataType.
    /// The value of the item.
    /// Timestamp of the item.
    /// Quality of the item.
    /// User-defined state, typically an object that needs to be correlated with the actual
    /// operation.
    public DAItemVtqArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] VarType dataType, [CanBeNull] T value,
        DateTime timestamp, [NotNull] DAQuality quality, [CanBeNull] object state)
        : base(machineName, serverClass, itemId, dataType, value, timestamp, quality, state)
    {
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        ContractUtils.RequiresNotNull(dataType, "dataType");
        // Contract.Requires<ArgumentException> fails with ArgumentException when the data type is
        // not one that DAUtilities accepts.
        Contract.Requires<ArgumentException>(DAUtilities.IsValidDataType(dataType));
        ContractUtils.RequiresNotNull(quality, "quality");
    }


    /// Initializes a new instance of the class.
    /// The name of the machine where the DA server resides.
    /// The OPC server class.
    /// The item ID.
    /// The value of the item.
    /// Timestamp of the item.
    /// Quality of the item.
    public DAItemVtqArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [CanBeNull] T value, DateTime timestamp, [NotNull] DAQuality quality)
        : base(machineName, serverClass, itemId, value, timestamp, quality)
    {
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        // The timestamp is validated only in this overload; the overload that also takes a data
        // type does not call ValidateTime.
        DAUtilities.ValidateTime(timestamp, "timestamp");
        ContractUtils.RequiresNotNull(quality, "quality");
    }


    /// A copy constructor.
    /// The instance to copy from.
    public DAItemVtqArguments([NotNull] DAItemVtqArguments<T> args)
        : base(args)
    {
        ContractUtils.RequiresNotNull(args, "args");
    }


    /// Constructor used by deserialization.
    protected DAItemVtqArguments([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        ContractUtils.RequiresNotNull(info, "info");
    }

#endregion


    #region Public Properties

    #region Static Members of a Generic Type

    /// Gets the default value for the Vtq property.
    [SuppressMessage("Microsoft.Design", "CA1000:DoNotDeclareStaticMembersOnGenericTypes")]
    [NotNull]
    public static DAVtq<T> DefaultTypedVtq
    {
        get
        {
            // The non-null promise is made here, and ResetTypedVtq relies on it when it assigns
            // the default to TypedVtq, whose setter requires non-null.
            ContractUtils.EnsuresNotNullResult<DAVtq<T>>();

            return null;
        }
    }

    #endregion


    #region Generic-Less Members Hidden from this Interface

    /// Gets or sets the DA Vtq (value, quality, timestamp) as an argument to the operation.
    [InvalidValue(null, typeof(ArgumentNullException))]
    [PropertyBehavior(true)]
    [NotNull]
    [System.ComponentModel.Description("Gets or sets a DAVtq{T} (value, timestamp and quality) that is an argument to the operation.")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAVtq")]
    public DAVtq<T> TypedVtq
    {
        get
        {
            ContractUtils.EnsuresNotNullResult<DAVtq<T>>();

            return null;
        }
        set
        {
            // Null is rejected on assignment, matching the InvalidValue attribute, which names
            // ArgumentNullException for a null value.
            ContractUtils.RequiresNotNull(value, "value");
        }
    }

    #endregion

    #endregion


    #region Protected Virtual Methods

    [SuppressMessage("BriviNex.Contracts", "CX5100:ArgumentNotNullRequires")]
    protected override void CheckVtq(DAVtq vtq)
 {
        // The base check runs first, and then the type check narrows the accepted Vtq to DAVtq<T>
        // only.
        base.CheckVtq(vtq);

        // A null Vtq also fails the 'is' test, so the type check alone would reject null with the
        // incompatible-type message.
        if (!(vtq is DAVtq<T>))
            throw new ArgumentException(Resource1.DAItemVtqArguments_CheckVtq_IncompatibleType, "vtq");
    }


    /// Object invariant method for the Code Contracts.
    [UsedImplicitly]
    [ContractInvariantMethod]
    private void ObjectInvariant()
    { }

    #endregion


    #region Protected Methods Corresponding to Properties

    /// Resets the property Vtq to its default value.
    protected void ResetTypedVtq()
    {
        // This is the route the parameterless constructor uses, so DefaultTypedVtq must return a
        // DAVtq<T> that the TypedVtq setter accepts.
        this.TypedVtq = DefaultTypedVtq;
    }

    #endregion
}

#endregion

}
