using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;
using BriviNex.BaseLib.Collections.Generic.Extensions;
using BriviNex.BaseLib.Testing;

namespace BriviNex.EasyOpc.Forms.Browsing
{
    #if EASYOPC_EMBEDDED_INTERFACE_COPY // out of the build: the fuller _OpcBrowseOutputs in OpcBrowsingForms-Wrappers.cs is built
    #region Interface _OpcBrowseOutputs

    /// <summary>
    /// Interface that gives access to members of <see cref="OpcBrowseOutputs"/> through ComVisible methods, such as IDispatch.
    /// </summary>
    [ComVisible(true)]
    public interface _OpcBrowseOutputs
    {
        /// <summary>
        /// Gets a string that represents the instance.
        /// </summary>
        string DisplayString { get; }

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
    /// Contains outputs from OPC "Classic" user browsing.
    /// </summary>
    [Serializable]
    [ComDefaultInterface(typeof (_OpcBrowseOutputs))]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [CLSCompliant(true)]
    [Guid("C6105D9F-6066-44F3-A72E-A87DB632595A")]
    [TypeConverter(typeof (ExpandableObjectConverter))]
    [Designable]
    [Description("Contains outputs from OPC \"Classic\" user browsing.")]
    [Tester("BriviNex.UnitTestLib.Testers.DataContractSerializationTester, BriviNex.UnitTestLib")]
    [Instances(typeof (OpcBrowseOutputs))]
    [Instances("BriviNex.EasyOpcClassicFactory.Forms.Browsing.OpcBrowseOutputsInstances, BriviNex.EasyOpcClassicFactory")]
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
    public sealed partial class OpcBrowseOutputs : _OpcBrowseOutputs
    {
        /// <summary>
        /// The constructors and the property setter never leave this null, so the members below
        /// read it without a null check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [NotNull]
        private OpcBrowseNodeElementCollection _selectionElements;

        /// <summary>
        /// Never null after construction, because the constructor assigns it through the property
        /// setter, which throws on null.
        /// </summary>
        private OpcBrowseNodeElement _currentNodeElement;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OpcBrowseOutputs()
            : this(DefaultCurrentNodeElement, new OpcBrowseNodeElement[0])
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public OpcBrowseOutputs(
            [NotNull] OpcBrowseNodeElement currentNodeElement,
            [NotNull] IEnumerable<OpcBrowseNodeElement> selectionElements
            )
        {
            // Both arguments are checked before any assignment, so a failed call leaves no partly
            // built instance visible.
            if (currentNodeElement == null)
                throw new ArgumentNullException("currentNodeElement");
            if (selectionElements == null)
                throw new ArgumentNullException("selectionElements");
            // Stored as given, not copied; a caller that keeps the reference shares the element
            // with this instance.
            CurrentNodeElement = currentNodeElement;
            // Each element is copied and the sequence is read once into a new collection, so later
            // changes to the caller's elements or sequence do not affect this instance.
            SelectionElements = new OpcBrowseNodeElementCollection(
                selectionElements.Select(element => new OpcBrowseNodeElement(element)).ToList());
        }

        /// <summary>
        /// Returns the default value of the <see cref="OpcBrowseOutputs"/> type.
        /// </summary>
        [NotNull]
        public static OpcBrowseOutputs Default
        {
            // A new instance on every read, so callers can change its collection freely.
            get { return new OpcBrowseOutputs(); }
        }

        /// <summary>
        /// Gets a default value for the <see cref="CurrentNodeElement"/> property.
        /// </summary>
        [NotNull]
        public static OpcBrowseNodeElement DefaultCurrentNodeElement
        {
            // A new element on every read, so a default can never be shared and changed by two
            // owners.
            get { return new OpcBrowseNodeElement(); }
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
        public static bool operator ==([CanBeNull] OpcBrowseOutputs left, [CanBeNull] OpcBrowseOutputs right)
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
        public static bool operator !=([CanBeNull] OpcBrowseOutputs left, [CanBeNull] OpcBrowseOutputs right)
        {
            // ReSharper disable once RedundantNameQualifier
            return !object.Equals(left, right);
        }

        /// <summary>
        /// Contains information gathered about the current node.
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// The value of the property is <c>null</c> (<c>Nothing</c> in Visual Basic).
        /// </exception>
        [PropertyBehavior(true)]
        [RefreshProperties(RefreshProperties.All)]
        [SuppressMessage("BriviNex.VSI", "CX5201:DefaultValueSupport")]
        [Description("Contains information gathered about the current node.")]
        [ValidValues(typeof(OpcBrowseNodeElement))]
        [ValidValues("BriviNex.EasyOpcClassicFactory.Forms.Browsing.OpcBrowseNodeElementInstances, BriviNex.EasyOpcClassicFactory")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public OpcBrowseNodeElement CurrentNodeElement
        {
            get { return _currentNodeElement; }
            set
            {
                // A null current node is rejected here; GetHashCode and Equals depend on this
                // rule.
                if (value == null)
                    throw new ArgumentNullException("value");
                _currentNodeElement = value;
            }
        }

        /// <summary>
        /// Contains information gathered about the selected nodes (for multi-select mode).
        /// </summary>
        /// <exception cref="System.ArgumentNullException">
        /// The value of the property is <c>null</c> (<c>Nothing</c> in Visual Basic).
        /// </exception>
        [PropertyBehavior(true)]
        [SuppressMessage("BriviNex.VSI", "CX5205:ResetRequiresPublicSetter")]
        [Description("Contains information gathered about the selected nodes (for multi-select mode).")]
        [InvalidValue(null, typeof(ArgumentNullException))]
        public OpcBrowseNodeElementCollection SelectionElements
        {
            get { return _selectionElements; }
            // Private setter: the collection itself is replaced only by the constructor, while its
            // contents are changed in place.
            private set { _selectionElements = value; }
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>true if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(object obj)
        {
            // Exact type match, like OpcBrowseMode, before the typed comparison runs.
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((OpcBrowseOutputs) obj);
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A 32-bit signed integer that is the hash code for this instance.
        /// </returns>
        public override int GetHashCode()
        {
            // Uses the same two parts as Equals; the hash of the elements depends on their order,
            // matching the ordered comparison.
            int h = CurrentNodeElement.GetHashCode();
            h = (h*397) ^ SelectionElements.HashCodeOfElements();
            return h;
        }

        string _OpcBrowseOutputs.DisplayString
        {
            get { return ToString(); }
        }

        /// <summary>
        /// Only reached from Equals(object) after the null and type checks.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
        private bool Equals(
            [NotNull] OpcBrowseOutputs other
            )
        {
            // Selection order matters: the same nodes in a different order are not equal.
            return Equals(CurrentNodeElement, other.CurrentNodeElement) &&
                SelectionElements.SequenceEqual(other.SelectionElements);
        }

        /// <summary>
        /// Compares with a freshly made default using the != operator of OpcBrowseNodeElement, so
        /// the result depends on how that type defines equality, not on reference identity.
        /// </summary>
        private bool ShouldSerializeCurrentNodeElement()
        {
            return CurrentNodeElement != DefaultCurrentNodeElement;
        }

        /// <summary>
        /// Clears in place rather than replacing the collection, because the setter is private and
        /// the field must stay non-null.
        /// </summary>
        private void ResetSelectionElements()
        {
            SelectionElements.Clear();
        }

        /// <summary>
        /// An empty selection counts as the default, so it is left out of designer serialization.
        /// </summary>
        private bool ShouldSerializeSelectionElements()
        {
            return SelectionElements.Count != 0;
        }

        /// <summary>
        /// Explicit interface member for COM clients, matching the one on OpcBrowseMode.
        /// </summary>
        Type _OpcBrowseOutputs.GetType()
        {
            return GetType();
        }
    }
}
