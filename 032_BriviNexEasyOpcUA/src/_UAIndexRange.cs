/*
 * Declares the COM-visible dual interface for one dimension of an OPC-UA array index range. The
 * range is a lower and an upper bound with read-only properties derived from them. Callers change
 * the bounds either one at a time through Minimum and Maximum, or together through SetRange.
 * GetType and DisplayString are declared again with `new` for COM visibility, and DisplayString
 * has DispId 0.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// An index range. Determines a continuous span of elements for a single dimension of an array.
    /// </summary>
    [ComVisible(true), Guid("7EC9D06E-F36E-466E-9213-ADAFFC0B9789"), InterfaceKind(ComInterfaceKind.Pure)]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [CLSCompliant(false)]
    [ContractClass(typeof(_UAIndexRangeContract))]
    [Description("An index range. Determines a continuous span of elements for a single dimension of an array.")]
    public interface _UAIndexRange
    {
        #region _UA_IndexRangeBase

        // System.Object

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [JetBrains.Annotations.CanBeNullAttribute]
        [Description("Gets the Type of the current instance.")]
        new Type GetType();

        // BriviNex.BaseLib

        [DispId(0)]
        [CanBeNull]
        string DisplayString { [Description("The display string for the current object.")] get; }

        #endregion

        #region UAIndexRange

        /// <summary>
        /// This is read-only. Its description defines it as true when the range holds one integer
        /// only, which is a Span of 1.
        /// </summary>
        bool IsSingle { [Description("Determines whether the index range holds a single integer only.")] get; }

        /// <summary>
        /// Maximum is the inclusive upper bound.
        /// </summary>
        int Maximum { [Description("A maximum value of the range (i.e. an upper bound).")] get; set; }

        /// <summary>
        /// Minimum is the inclusive lower bound.
        /// </summary>
        int Minimum { [Description("A minimum value of the range (i.e. a lower bound).")] get; set; }

        /// <summary>
        /// The description gives Span as Maximum - Minimum + 1, so both bounds are counted. For
        /// example, Minimum 2 and Maximum 5 give 5 - 2 + 1 = 4 elements.
        /// </summary>
        int Span { [Description("The number of elements specified by the range (Maximum - Minimum + 1).")] get; }

        /// <summary>
        /// This sets both bounds in one call instead of two separate property writes. The argument
        /// order is minimum, then maximum.
        /// </summary>
        [Description("Modifies the minimum and maximum of the range at the same time.")]
        void SetRange(int minimum, int maximum);

        #endregion
    }
}
