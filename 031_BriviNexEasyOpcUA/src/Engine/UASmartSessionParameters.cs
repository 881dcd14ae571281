using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Xml;

using JetBrains.Annotations;

using BriviNex.BaseLib;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Testing;
using BriviNex.BaseLib.Xml;

namespace BriviNex.EasyOpc.UA.Engine
{
/// <summary>
/// Contains parameters that influence the behavior of the component on the smart session level.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.None)]
[ComDefaultInterface(typeof(_UASmartSessionParameters))]
[Testable.PropertyBehavior]
[Testable.ValidDataMember]
[Testable.InvalidDataMember]
[Testable.DataContractSerialization]
[Testable.BinarySerialization]
[Testable.XmlSerialization]
[Testable.DefaultCtor]
[Testable.Equivalence]
[Testable.CopyCtor]
[Designable]
[Serializable]
[Guid("C1B2536E-266B-49F2-81F4-7FB0613BAD2E")]
[Description("Contains parameters that influence the behavior of the component on the smart session level.")]
[Instances(typeof(UASmartSessionParameters))]
[TypeConverter(typeof(ExpandableObjectConverter))]
[SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
public class UASmartSessionParameters : UAEnhancedSessionParameters, _UASmartSessionParameters
{

    #region Constants

    /// <summary>
    /// Default value of the <see cref="HoldPeriod"/> property.
    /// </summary>
    /// <remarks>
    /// <para>This constant describes the default value for the <see cref="HoldPeriod"/> property.
    /// You can use it if you need to explicitly initialize this property to the default value, e.g. for documentation purposes.</para>
    /// <para>The actual (runtime) default values of the properties is given by the <see cref="Default"/> property.</para>
    /// </remarks>
    /// <seealso cref="HoldPeriod"/>
    /// <seealso cref="Default"/>
    /// <seealso cref="UAEnhancedSessionParameters.PurgeTimePeriod" />
    /// <seealso cref="UAEnhancedSessionParameters.NoSuccessSessionReleaseDelayPeriod" />
    /// <seealso cref="UAEnhancedSessionParameters.ConnectionSwitchPeriod" />
    /// <seealso cref="UAEnhancedSessionParameters.AttemptInterval" />
    public const int DefaultHoldPeriod = 5000; // in ms

    private const string XmlNs = "http://schemas.datacontract.org/2004/07/BriviNex.EasyOpc.UA.Engine";

    #endregion

    #region Constructors and destructors

    /// <summary>
    /// Constructor.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UASmartSessionParameters()
    {
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="enhancedSessionParameters">Specifies base (enhanced) session parameters to be used for all properties that are not explicitly overridden.</param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="enhancedSessionParameters" /> is a null reference (<c>Nothing</c> in Visual Basic).
    /// </exception>
    public UASmartSessionParameters([NotNull] UAEnhancedSessionParameters enhancedSessionParameters)
        : base(enhancedSessionParameters)
    {
        // The base copy constructor has already run by the time this check executes, so a null
        // argument reaches the base first; this check only guarantees the documented exception if
        // the base lets null through.
        if (enhancedSessionParameters == null)
        ExceptionHelper.ThrowArgumentNull("enhancedSessionParameters");
        Contract.EndContractBlock();
    }

    /// <summary>
    /// Copy constructor.
    /// </summary>
    /// <param name="smartSessionParameters">Specifies base (enhanced) session parameters to be used for all properties that are not explicitly overridden.</param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="smartSessionParameters" /> is a null reference (<c>Nothing</c> in Visual Basic).
    /// </exception>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
    public UASmartSessionParameters([NotNull] UASmartSessionParameters smartSessionParameters)
        : this((UAEnhancedSessionParameters)smartSessionParameters)
    {
        // The chained constructor receives the same reference and runs before this check, so a
        // null argument is first seen there.
        if (smartSessionParameters == null)
        ExceptionHelper.ThrowArgumentNull("smartSessionParameters");
        Contract.EndContractBlock();

        // Only HoldPeriod is copied here; every inherited property is copied by the base copy
        // constructor through the chained call.
        HoldPeriod = smartSessionParameters.HoldPeriod;
    }

    #endregion

    #region Public methods

    #region Public operators

    /// <summary>
    /// Equality.
    /// </summary>
    /// <param name="left">The left operand.</param>
    /// <param name="right">The right operand.</param>
    /// <returns>
    /// <c>True</c> if the two instances are equal, <c>false</c> otherwise.
    /// </returns>
    public static bool operator ==([CanBeNull] UASmartSessionParameters left, [CanBeNull] UASmartSessionParameters right)
    {
        // Object.Equals handles two nulls (equal) and one null (not equal) before calling the
        // overridden Equals, so neither operand needs a separate check.
        return Object.Equals(left, right);
    }

    /// <summary>
    /// Inequality.
    /// </summary>
    /// <param name="left">The left operand.</param>
    /// <param name="right">The right operand.</param>
    /// <returns>
    /// <c>True</c> if the two instances are not equal, <c>false</c> otherwise.
    /// </returns>
    public static bool operator !=([CanBeNull] UASmartSessionParameters left, [CanBeNull] UASmartSessionParameters right)
    {
        return !Object.Equals(left, right);
    }

    #endregion

    #region Overridden Object methods

    /// <summary>
    /// Determines whether the specified object instance is considered equal to this instance.
    /// </summary>
    /// <param name="obj">The object to be compared to this instance.</param>
    /// <returns>
    /// <c>True</c> if the objects are equal, <c>false</c> otherwise.
    /// </returns>
    public override bool Equals([CanBeNull] object obj)
    {
        if (ReferenceEquals(null, obj))
            return false;
        if (ReferenceEquals(this, obj))
            return true;
        // Exact type comparison keeps a subclass instance from comparing equal to a base instance
        // with the same values, which keeps Equals symmetric.
        if (obj.GetType() != this.GetType())
            return false;

        // The cast cannot fail because the types were just shown to match.
        return MembersEqual((UASmartSessionParameters)obj);
    }

    /// <summary>
    /// Returns a hash code of this instance.
    /// </summary>
    /// <returns>
    /// The hash code of this instance.
    /// </returns>
    public override int GetHashCode()
    {
        unchecked // ignore overflow here
        {
            int hashCode = base.GetHashCode();
            // Multiplying by 397 before XOR spreads the base hash so that equal HoldPeriod values
            // do not cancel base bits; wraparound is expected and harmless inside unchecked.
            hashCode = (hashCode*397) ^ this.HoldPeriod;
            return hashCode;
        }
    }

    #endregion

    #region Overridden _Parameters methods

    /// <summary>
    /// Resets all parameters to their default values.
    /// </summary>
    public override void Reset()
    {
        // The base is reset first so that inherited defaults are in place before this class's own
        // default is applied.
        base.Reset();
        this.HoldPeriod = DefaultHoldPeriod;
    }

    #endregion

    #endregion

    #region Explicit _UASmartSessionParameters interface implementation

    /// <summary>
    /// Exposed to COM clients, which do not see the overridden ToString directly.
    /// </summary>
    string _UASmartSessionParameters.DisplayString
    {
        get { return ToString(); }
    }

    string _UASmartSessionParameters.StandardName
    {
        // Forwards to the inherited explicit implementation so both interfaces share one stored
        // name.
        get { return ((_Parameters)this).StandardName; }
        set { ((_Parameters)this).StandardName = value; }
    }

    #endregion

    #region Public static properties

    /// <summary>
    /// Default parameters. Normally equal to the instance created by a default constructor.
    /// </summary>
    /// <seealso cref="O:BriviNex.EasyOpc.UA.Engine.UASmartSessionParameters.#ctor"/>
    /// <seealso cref="O:BriviNex.EasyOpc.UA.Engine.UASmartSessionParameters.#ctor(BriviNex.EasyOpc.UA.Engine.UAEnhancedSessionParameters)"/>
    /// <seealso cref="O:BriviNex.EasyOpc.UA.Engine.UASmartSessionParameters.#ctor(BriviNex.EasyOpc.UA.Engine.UASmartSessionParameters)"/>
    [NotNull]
    public static UASmartSessionParameters Default
    {
        get
        {
        // A new instance is returned on every read, so callers may modify the result without
        // affecting anyone else.
        return new UASmartSessionParameters();
        }
    }

    #endregion

    #region Public instance properties

    /// <summary>
    /// After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.
    /// </summary>
    [Description("After a session object is released, it will be maintained at least for the time period specified here. In milliseconds.")]
    [Editor("BriviNex.BaseLib.Design.MillisecondsInt32Editor, BriviNex.BaseLibDesign, Version=5.35.1173.1, Culture=neutral, PublicKeyToken=6faddca41dacb409", typeof(UITypeEditor))]
    [DefaultValue(5000)]
    [PropertyBehavior(true)]
    [ValidValue(0)]
    [ValidValue(1)]
    [ValidValue(2000)]
    [ValidValue(Int32.MaxValue)]
    [InvalidValue(-1, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(-2000, typeof(ArgumentOutOfRangeException))]
    [InvalidValue(Int32.MinValue, typeof(ArgumentOutOfRangeException))]
    public int HoldPeriod
    {
        get
        {
            return this._holdPeriod;
        }
        set
        {
            // Zero is accepted, so the allowed range is 0 to Int32.MaxValue; any negative value
            // throws.
            if (value < 0)
                ExceptionHelper.ThrowArgumentOutOfRange("HoldPeriod");
            Contract.EndContractBlock();

            this._holdPeriod = value;
        }
    }

    private int _holdPeriod;

    #endregion

    #region Protected methods

    /// <summary>
    /// Determines whether this instance and another specified object have the same value.
    /// </summary>
    /// <param name="other">The object to be compared to this instance.</param>
    /// <returns>
    /// <c>True</c> if the parameter is equal to this instance, <c>false</c> otherwise.
    /// </returns>
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    protected bool MembersEqual([NotNull] UASmartSessionParameters other)
    {
        if (other == null)
            ExceptionHelper.ThrowArgumentNull("other");
        Contract.EndContractBlock();

        // Inherited members are compared first so a mismatch there short-circuits before
        // HoldPeriod is checked.
        if (!base.MembersEqual(other))
            return false;

        return
            this.HoldPeriod == other.HoldPeriod;
    }

    /// <summary>
    /// Reads the parameters from an XML element.
    /// </summary>
    /// <param name="reader">XML reader from which to read.</param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="reader" /> is a null reference (<c>Nothing</c> in Visual Basic).
    /// </exception>
    protected override void ReadXmlElement(XmlReader reader)
    {
        if (reader == null)
            ExceptionHelper.ThrowArgumentNull("reader");
        Contract.EndContractBlock();

        // Element order in the XML must match: base elements are read first, then HoldPeriod,
        // mirroring WriteXmlElement.
        base.ReadXmlElement(reader);
        // The value goes through the property setter, so a negative number in the XML throws
        // ArgumentOutOfRangeException rather than being stored.
        this.HoldPeriod = reader.ReadElementContentAsInt("HoldPeriod", XmlNs);
    }

    /// <summary>
    /// Writes the parameters to an XML writer.
    /// </summary>
    /// <param name="writer">XML writer.</param>
    /// <exception cref="ArgumentNullException">
    /// <paramref name="writer" /> is a null reference (<c>Nothing</c> in Visual Basic).
    /// </exception>
    protected override void WriteXmlElement(XmlWriter writer)
    {
        if (writer == null)
            ExceptionHelper.ThrowArgumentNull("writer");
        Contract.EndContractBlock();

        base.WriteXmlElement(writer);
        // Written after the base elements; ReadXmlElement relies on this order.
        writer.WriteElementStringAsInt("HoldPeriod", XmlNs, this.HoldPeriod);
    }

    #endregion

    #region Private methods

    Type _UASmartSessionParameters.GetType()
    {
        // Lets COM clients obtain the runtime type, which the explicit interface would otherwise
        // hide.
        return base.GetType();
    }

    #endregion
}

}
