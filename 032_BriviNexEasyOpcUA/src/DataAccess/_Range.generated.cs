using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA.DataAccess
{
    #region Interface _UARange

    /// <summary>
    ///  Enhanced scriptability interface for an OPC-UA range.
    /// </summary>
    /// <remarks>
    /// <note type="note">This interface is designed for scripting languages only.</note>
    /// </remarks>
    [ContractClass(typeof(_UARangeContract))]
    [InterfaceKind(ComInterfaceKind.EnhancedCustomInterface)]
    [Guid("7AF3786A-C1B7-44E3-9DA2-7EC79A303B2E")]
    [ComVisible(true)]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I"),]
    [CLSCompliant(false)]
    #region Documentation
    [Description("This structure defines the OPC-UA Range for a value.")]
    #endregion
    public interface _UARange
    {
        #region Component Model Helpers

        #region Object Model

        #region Methods

        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        /// <remarks>
        ///  This method is not intended to be used directly from your code.
        /// </remarks>
        [CanBeNull]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        #region Documentation
        [Description("Gets the Type of the current instance.")]
        #endregion
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        System.Type GetType();

        #endregion

        #endregion

        #endregion

        #region Custom Interface Members

        #region Design-Time Support

        #region Documentation
        /// <summary>
        /// Gets the display string.
        /// </summary>
        #endregion
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            #region Documentation
            // DispId 0 makes this the default member, so a scripting client that reads the object
            // as a plain value gets this string rather than a member call.
            [Description("The display string for the current object.")]
            #endregion
            get;
        }

        #endregion

        #region Unsorted 

        #region Documentation
        /// <summary>
        /// Property accessor: Highest value in the range.
        /// </summary>
        #endregion
        double High
        {
            #region Documentation
            // High and Low can be set independently, so a caller may leave High below Low;
            // IsReversed and IsNormalized then report that state instead of the setter rejecting
            // it.
            [Description("Highest value in the range.")]
            #endregion
            get;
            // Setting High alone does not reorder the limits; call Normalize afterwards if later
            // code expects Low to be lower than or equal to High.
            set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: The high bound of the range.
        /// </summary>
        #endregion
        double HighBound
        {
            #region Documentation
            // HighBound has no setter, so it can only change through High, Normalize or
            // IntersectWith.
            [Description("The high bound of the range.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: Determines whether the range is reversed.
        /// </summary>
        #endregion
        bool IsReversed
        {
            #region Documentation
            // A reversed range is one that IsNormalized reports as false, that is Low above High.
            [Description("Determines whether the range is reversed.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: Determines whether the range contains a single value only.
        /// </summary>
        #endregion
        bool IsSingleValue
        {
            #region Documentation
            // A single-value range has equal limits, for example Low 5 and High 5.
            [Description("Determines whether the range contains a single value only.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: Determines whether the current range is normalized, i.e. its low limit is lower than or equal to its high limit.
        /// </summary>
        #endregion
        bool IsNormalized
        {
            #region Documentation
            // Normalized means Low is lower than or equal to High, so a single-value range also
            // counts as normalized.
            [Description("Determines whether the current range is normalized, i.e. its low limit is lower than or equal to its high limit.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: Lowest value in the range.
        /// </summary>
        #endregion
        double Low
        {
            #region Documentation
            // Setting Low alone can leave the range reversed, for example Low 10 with High 2,
            // until Normalize is called.
            [Description("Lowest value in the range.")]
            #endregion
            get;
            // The setter takes any double and does not check it against High.
            set;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: The low bound of the range.
        /// </summary>
        #endregion
        double LowBound
        {
            #region Documentation
            // LowBound is read-only and follows Low and High.
            [Description("The low bound of the range.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// Property accessor: The size of the range.
        /// </summary>
        #endregion
        double Size
        {
            #region Documentation
            // Size is a derived value; read it only after the range is normalized if a
            // non-negative size is needed.
            [Description("The size of the range.")]
            #endregion
            get;
        }

        #region Documentation
        /// <summary>
        /// Determines whether a given value is in the current range.
        /// </summary>
        /// <param name="value">
        ///  Parameter <c>value</c> has type double.
        /// </param>
        #endregion
        #region Documentation
        [Description("Determines whether a given value is in the current range.")]
        #endregion
        bool InRange(double value);

        #region Documentation
        /// <summary>
        /// Modifies the current range its intersection with the specified range.
        /// </summary>
        /// <param name="other">
        ///  Parameter <c>other</c> has type object.
        /// </param>
        #endregion
        #region Documentation
        [Description("Modifies the current range its intersection with the specified range.")]
        #endregion
        void IntersectWith([NotNull] object other);

        #region Documentation
        /// <summary>
        /// Normalizes the current range, i.e. ensures that the low limit is lower than or equal to the high limit.
        /// </summary>
        #endregion
        #region Documentation
        [Description("Normalizes the current range, i.e. ensures that the low limit is lower than or equal to the high limit.")]
        #endregion
        void Normalize();

        #endregion

        #endregion
    }
    #endregion
}
