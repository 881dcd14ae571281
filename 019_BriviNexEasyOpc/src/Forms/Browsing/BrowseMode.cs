using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Forms.Browsing;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    #if EASYOPC_EMBEDDED_INTERFACE_COPY // out of the build: the fuller _OpcBrowseMode in OpcBrowsingForms-Wrappers.cs is built
    #region Interface _OpcBrowseMode

    /// <summary>
    /// Interface that gives access to members of <see cref="OpcBrowseMode"/> through ComVisible methods, such as IDispatch.
    /// </summary>
    [ComVisible(true)]
    public interface _OpcBrowseMode
    {
        /// <summary>
        /// Gets a string that represents the instance.
        /// </summary>
        string DisplayString { get; }

        /// <summary>
        /// Determines whether the user can enter nodes manually.
        /// </summary>
        bool ManualNodes { get; set; }

        /// <summary>
        /// Determines whether the user can select multiple elements.
        /// </summary>
        bool MultiSelect { get; set; }

        /// <summary>
        /// Determines whether branches are shown in the list.
        /// </summary>
        bool ShowListBranches { get; set; }

        /// <summary>
        /// Gets the <see cref="Type"/> of the current instance.
        /// </summary>
        /// <returns>
        /// The exact runtime type of the current instance.
        /// </returns>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        Type GetType();
    }

    #endregion
#endif


    /// <summary>
    /// OPC "Classic" browsing mode.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof (_OpcBrowseMode))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Guid("B63C9B87-49B1-4190-8CCA-08049DBC5E91")]
    [SuppressMessage("Microsoft.Interoperability", "CA1405:ComVisibleTypeBaseTypesShouldBeComVisible")]
    [SuppressMessage("BriviNex.Design", "CX1006:SingleCtorCallingBase")]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [Designable]
    [Description("Determines the OPC \"Classic\" user browsing mode.")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
    [Instances(typeof (OpcBrowseMode))]
    [Instances("BriviNex.EasyOpcClassicFactory.Forms.Browsing.OpcBrowseModeInstances, BriviNex.EasyOpcClassicFactory")]
    [Tester("BriviNex.UnitTestLib.Testers.PropertyBehaviorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.XmlSerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.BinarySerializationTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.EquivalenceTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.DefaultCtorTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.InvalidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.ValidDataMemberTester, BriviNex.UnitTestLib")]
    [Tester("BriviNex.UnitTestLib.Testers.CopyCtorTester, BriviNex.UnitTestLib")]
    // ReSharper disable once CSharpWarnings::CS0660
    // ReSharper disable once CSharpWarnings::CS0661
    public sealed class OpcBrowseMode : BrowseMode, _OpcBrowseMode
    {
        /// <summary>
        /// Default value of the <see cref="AnchorElementType"/> property.
        /// </summary>
        public const OpcElementType DefaultAnchorElementType = OpcElementType.None;

        /// <summary>
        /// Default value of the <see cref="SelectElementType"/> property.
        /// </summary>
        public const OpcElementType DefaultSelectElementType = OpcElementType.DANode;

        /// <summary>
        /// Never shown in the debugger; the AnchorElementType property is the view of this value,
        /// and its initializer keeps the field equal to DefaultAnchorElementType, which matches the
        /// DefaultValue attribute on the property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcElementType _anchorElementType = DefaultAnchorElementType;

        /// <summary>
        /// Starts at DefaultSelectElementType so a default-constructed instance selects DA nodes,
        /// matching the DefaultValue attribute that designers use to decide whether the property is
        /// changed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private OpcElementType _selectElementType = DefaultSelectElementType;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OpcBrowseMode()
        {
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        public OpcBrowseMode(
            [NotNull] OpcBrowseMode browseMode
            ) : base(browseMode)
        {
            // The base copy constructor has already run with the argument by this point, so this
            // check only guards the two reads below.
            if (browseMode == null)
                throw new ArgumentNullException("browseMode");
            // Assigned through the setters, so a PropertyChanged notification is raised for each
            // value that differs from the defaults set by the field initializers.
            AnchorElementType = browseMode.AnchorElementType;
            SelectElementType = browseMode.SelectElementType;
        }

        /// <summary>
        /// Returns the default value of the <see cref="OpcBrowseMode"/> type.
        /// </summary>
        [NotNull]
        public static OpcBrowseMode Default
        {
            // A new instance on every read, so callers can change the result without affecting any
            // other caller's default.
            get { return new OpcBrowseMode(); }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>
        /// true if the left and right operands are equal, false otherwise.
        /// </returns>
        // ReSharper disable once RedundantNameQualifier
        public static bool operator ==([CanBeNull] OpcBrowseMode left, [CanBeNull] OpcBrowseMode right)
        {
            // ReSharper disable once RedundantNameQualifier
            return object.Equals(left, right);
        }

        /// <summary>
        /// Inequality operator.
        /// </summary>
        /// <param name="left">The left operand.</param>
        /// <param name="right">The right operand.</param>
        /// <returns>
        /// true if the left and right operands are not equal, false otherwise.
        /// </returns>
        // ReSharper disable once RedundantNameQualifier
        public static bool operator !=([CanBeNull] OpcBrowseMode left, [CanBeNull] OpcBrowseMode right)
        {
            // ReSharper disable once RedundantNameQualifier
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Type of the anchor element. Determines the part of the selection that is given on input
        /// and cannot be changed by the user.
        /// </summary>
        [PropertyBehavior(true)]
        [DefaultValue(DefaultAnchorElementType)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Type of the anchor element. Determines the part of the selection that is given on input" +
                     " and cannot be changed by the user.")]
        public OpcElementType AnchorElementType
        {
            get { return _anchorElementType; }
            set
            {
                // Raises PropertyChanged only on a real change; assigning the same value again is
                // silent.
                if (value != _anchorElementType)
                {
                    _anchorElementType = value;
                    OnPropertyChanged("AnchorElementType");
                }
            }
        }

        /// <summary>
        /// The type of the element that the user needs to select in order to finalize the dialog.
        /// </summary>
        [PropertyBehavior(true)]
        [DefaultValue(DefaultSelectElementType)]
        [RefreshProperties(RefreshProperties.All)]
        [Description("The type of the element that the user needs to select in order to finalize the dialog.")]
        public OpcElementType SelectElementType
        {
            get { return _selectElementType; }
            set
            {
                // Same rule as AnchorElementType: no notification when the value does not change.
                if (value != _selectElementType)
                {
                    _selectElementType = value;
                    OnPropertyChanged("SelectElementType");
                }
            }
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Type equality is checked exactly, not by assignability, so a base BrowseMode with
            // equal settings never equals this sealed type.
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != GetType())
                return false;
            return Equals((OpcBrowseMode) obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Combines the base hash with both element types, using the same fields as Equals so
            // equal instances hash alike. For example, base 1 with enum values 0 and 2 gives
            // ((1*397)^0)*397^2 = 157609^2 = 157611.
            int hashCode = base.GetHashCode();
            hashCode = (hashCode*397) ^ (int) AnchorElementType;
            hashCode = (hashCode*397) ^ (int) SelectElementType;
            return hashCode;
        }

        /// <summary>
        /// Determines whether a given type of element can be selected by the user.
        /// </summary>
        /// <param name="elementType">Type of an OPC element.</param>
        /// <returns>True if the element can be selected, false otherwise.</returns>
        public bool IsSelectable(OpcElementType elementType)
        {
            // Only an exact match counts; the anchor type and the multi-select setting play no
            // part here.
            return elementType == SelectElementType;
        }

        /// <summary>
        /// Explicit COM member, so script clients reach the same text as ToString.
        /// </summary>
        string _OpcBrowseMode.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Returns a <see cref="string"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // Gives text such as "None -> DANode*", where the trailing star appears only when
            // MultiSelect is true.
            return string.Format("{0} -> {1}{2}",
                AnchorElementType,
                SelectElementType,
                MultiSelect ? "*" : "");
        }

        /// <summary>
        /// Called only after Equals(object) has checked for null and for the exact type, so other
        /// is never null here.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        private bool Equals(
            [NotNull] OpcBrowseMode other
            )
        {
            // Base settings are compared first, then both element types.
            return base.Equals(other) &&
                AnchorElementType == other.AnchorElementType && SelectElementType == other.SelectElementType;
        }

        /// <summary>
        /// Explicit interface member so COM clients can reach GetType, which is otherwise
        /// non-virtual and not visible through IDispatch.
        /// </summary>
        Type _OpcBrowseMode.GetType()
        {
            return GetType();
        }

        /// <summary>
        /// COM access to the inherited setting; it reads and writes the base property directly.
        /// </summary>
        bool _OpcBrowseMode.ManualNodes
        {
            get { return base.ManualNodes; }
            set { base.ManualNodes = value; }
        }

        bool _OpcBrowseMode.MultiSelect
        {
            get { return base.MultiSelect; }
            set { base.MultiSelect = value; }
        }

        bool _OpcBrowseMode.ShowListBranches
        {
            get { return base.ShowListBranches; }
            set { base.ShowListBranches = value; }
        }
    }
}
