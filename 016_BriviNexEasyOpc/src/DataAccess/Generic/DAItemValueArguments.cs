using System;
using System.Diagnostics.CodeAnalysis;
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

#region Generic Methods (described also in the non-verbose documentation).

/// Data access operation arguments.
/// Type of the data value that is an argument to the operation.
[Serializable]
[ComVisible(false)]
[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
public class DAItemValueArguments<T> : DAItemValueArguments
{
#region Constructors

    ////// Initializes a new instance of the class.
    public DAItemValueArguments()
    { }


    ////// Initializes a new instance of the class.
    /// The server information
    /// The information about a DA item (a tag).
    /// The value of the item.
    /// User-defined state, typically an object that needs to be correlated with the actual
    /// operation.
    public DAItemValueArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
        [CanBeNull] T value, [CanBeNull] object state)
        : base(serverDescriptor, itemDescriptor, value, state)
    {
        // The base constructor has already run by this point, so these checks act as contract
        // declarations rather than guards that run before the base stores anything.
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
    }


    ////// Initializes a new instance of the class.
    /// The server information
    /// The information about a DA item (a tag).
    /// The value of the item.
    public DAItemValueArguments([NotNull] ServerDescriptor serverDescriptor, [NotNull] DAItemDescriptor itemDescriptor,
        [CanBeNull] T value)
        : base(serverDescriptor, itemDescriptor, value)
    {
        ContractUtils.RequiresNotNull(serverDescriptor, "serverDescriptor");
        ContractUtils.RequiresNotNull(itemDescriptor, "itemDescriptor");
    }


    ////// Initializes a new instance of the class.
    /// The name of the machine where the DA server resides.
    /// The OPC server class.
    /// The item ID.
    /// The data type of the item. It must be a valid type, see
    /// BriviNex.EasyOpc.DataAccess.DAUtilities.IsValidDataType.
    /// The value of the item.
    /// User-defined state, typically an object that needs to be correlated with the actual
    /// operation.
    public DAItemValueArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [NotNull] VarType dataType, [CanBeNull] T value, [CanBeNull] object state)
        : base(machineName, serverClass, itemId, dataType, value, state)
    {
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
        ContractUtils.RequiresNotNull(dataType, "dataType");
        // The data type must pass the validity test as well as being non-null, and a failure
        // raises ArgumentException rather than a null-argument error.
        System.Diagnostics.Contracts.Contract.Requires<ArgumentException>(DAUtilities.IsValidDataType(dataType));
    }


    ////// Initializes a new instance of the class.
    /// The name of the machine where the DA server resides.
    /// The OPC server class.
    /// The item ID.
    /// The value of the item.
    public DAItemValueArguments([NotNull] string machineName, [NotNull] string serverClass, [NotNull] string itemId,
        [CanBeNull] T value)
        : base(machineName, serverClass, itemId, value)
    {
        // This overload takes no data type, so only the three identifying strings are checked.
        ContractUtils.RequiresNotNull(machineName, "machineName");
        ContractUtils.RequiresNotNull(serverClass, "serverClass");
        ContractUtils.RequiresNotNull(itemId, "itemId");
    }


    ////// A copy constructor.
    /// The instance to copy from.
    public DAItemValueArguments([NotNull] DAItemValueArguments<T> args)
        : base(args)
    {
        ContractUtils.RequiresNotNull(args, "args");
    }


    /// Constructor used by deserialization.
    protected DAItemValueArguments([NotNull] SerializationInfo info, StreamingContext context)
        : base(info, context)
    {
        ContractUtils.RequiresNotNull(info, "info");
    }

#endregion


    #region Public Properties

    #region Generic-Less Members Hidden from this Interface

    ////// The value to use for the operation.
    [SuppressMessage("BriviNex.VSI", "CX5203:PublicPropertiesDesignable")]
    [PropertyBehavior(true)]
    [CanBeNull]
    [System.ComponentModel.Description("Gets or sets the data value that is an argument to the operation.")]
    public T TypedValue
    {
        get
        {
            // A null base value becomes default(T). For example, with T = int a missing value
            // reads back as 0, which cannot be told apart from a stored 0.
            if (base.Value != null)
                return (T)base.Value;
            return default(T);
        }
        set
        {
            // The assignment goes through the base Value property, so whatever validation that
            // setter performs, including CheckValue, also applies to typed writes.
            base.Value = value;
        }
    }

    #endregion

    #endregion


    #region Protected Virtual Methods

    /// Checks the value to use for the operation, to fulfil all preconditions.
    /// The value to check.
    /// The value is not null and its type is not 
    /// compatible with the value type used by this instance.
    protected override void CheckValue([CanBeNull] object value)
{
        // The base checks run first, so this override only narrows the accepted values further and
        // never widens them.
        base.CheckValue(value);

        // Null is allowed through for every T. Any other value must already be a T; for example, a
        // boxed long is rejected when T is int.
        if ((value != null) && (!(value is T)))
            throw new ArgumentException(Resource1.DAItemValueArguments_CheckValue_IncompatibleType, "value");
    }

    #endregion


    #region Protected Methods Corresponding to Properties

    /// 
    /// Resets the property to its default value.
    /// 
    protected void ResetTypedValue()
{
        // Assigning default(T) means that for a reference T the stored value becomes null.
        TypedValue = default(T);
    }


    /// 
    /// Determines whether the TypedValue property should be persisted.
    /// 
    /// True if the property should be persisted; otherwise, false.
    protected bool ShouldSerializeTypedValue()
{
        // object.Equals handles nulls, so for a reference T a null value is not persisted, and for
        // T = int a value of 0 is skipped.
        return !object.Equals(TypedValue, default(T));
    }

    #endregion
}

#endregion

}
