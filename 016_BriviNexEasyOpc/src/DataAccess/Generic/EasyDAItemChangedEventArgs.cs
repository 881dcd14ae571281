using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;
using BriviNex.BaseLib.Testing;
using BriviNex.EasyOpc.DataAccess.OperationModel;
using BriviNex.EasyOpc.DataAccess.Utilities;

namespace BriviNex.EasyOpc.DataAccess.Generic
{

#region Generic Methods (described also in the non-verbose documentation).

///<summary>
/// Represents an event: an OPC item has changed.
/// Type of the data value.
///</summary>
[Serializable]
[TypeConverter(typeof(ExpandableObjectConverter))]
[ComVisible(false)]
[SuppressMessage("BriviNex.Interoperability", "CX1417:ComVisibilityFromInterface")]
public class EasyDAItemChangedEventArgs<T> : EasyDAItemChangedEventArgs
{
#region Constructors

    ///<summary>
    /// Initializes a new instance of the class.
    ///</summary>
    public EasyDAItemChangedEventArgs()
    { }


    ///<summary>
    /// A constructor intended for internal use.
    ///</summary>
    /// The non-generic event arguments to be converted to their
    /// generic equivalent.
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    internal EasyDAItemChangedEventArgs([NotNull] EasyDAItemChangedEventArgs eventArgs)
    {
        ContractUtils.RequiresNotNull(eventArgs, "eventArgs");
        // Beyond being non-null, the event arguments must pass IsValid<T>; otherwise
        // ArgumentException is thrown before the generic arguments are built.
        Contract.Requires<ArgumentException>(EasyDAItemChangeEventArgsUtilities.IsValid<T>(eventArgs));
    }

#endregion


    #region Public Properties

    #region Generic-Less Members Hidden from this Interface

    /// The Vtq (property values) of the item.
    /// If the Exception property is not null, this Vtq must be null.
    [XmlIgnore]
    [PropertyBehavior(true)]
    [CanBeNull]
    [DefaultValue(null)]
    [System.ComponentModel.Description("Gets the current (new) DAVtq{T} (a typed value, timestamp and quality) of the OPC item. Null reference when Exception is not null.")]
    [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_DAVtq")]
    public DAVtq<T> TypedVtq
    {
        get
        {
            // The direct cast relies on CheckVtq allowing only DAVtq<T>. A null Vtq, which is
            // expected whenever Exception is set, casts to null without error.
            return (DAVtq<T>)this.Vtq;
        }
        set
        {
            this.Vtq = value;
        }
    }

    #endregion

    #endregion


    #region Protected Virtual Methods

    protected override void CheckVtq(DAVtq vtq)
    {
        base.CheckVtq(vtq);

        // A null Vtq is accepted here, since the
        // TypedVtq property is documented as null when Exception is set.
        if (vtq != null && !(vtq is DAVtq<T>))
            throw new ArgumentException(Resource1.EasyDAItemChangedEventArgs_CheckVtq_IncompatibleType, "vtq");
    }

#endregion
}

#endregion
}
