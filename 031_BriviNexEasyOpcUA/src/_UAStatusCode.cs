using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    #region __UAStatusCode____Helper class

    /// <summary>
    /// A status code that describes the result of a service or operation.
    /// </summary>
    [ComVisible(true)]
    [Guid("4B00D336-5728-47D1-B3CE-585C09DBE8E5")]
    [CLSCompliant(false)]
    [InterfaceKind(ComInterfaceKind.Interface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("A status code that describes the result of a service or operation.")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _UAStatusCode
    {
        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        [CanBeNull]
        [Description("Returns a string that represents the current object.")]
        string ToString();
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "obj")]
        [Description("Determines whether the specified object is equal to the current object.")]
        bool Equals([CanBeNull] object obj);
        /// <summary>
        /// Returns a hash code for the current object.
        /// </summary>
        [Description("Returns a hash code for the current object.")]
        int GetHashCode();
        /// <summary>
        /// Gets the Type of the current instance.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member, so script clients that print the object
        /// get this text.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }
        /// <summary>
        /// The code bits of the status code.
        /// </summary>
        int CodeBits
        {
            // CodeBits, FlagBits and InternalValue are settable views over one status code, so
            // setting one may change what the others return.
            [Description("The code bits of the status code.")]
            get;
            set;
        }
        /// <summary>
        /// The condition code contained in the status code.
        /// </summary>
        short Condition
        {
            // Condition is a short while CodeBits is an int, so the two are not interchangeable
            // when values are copied between them.
            [Description("The condition code contained in the status code.")]
            get;
            set;
        }
        /// <summary>
        /// The flag bits of the status code.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1726:UsePreferredTerms", MessageId = "Flag")]
        int FlagBits
        {
            [Description("The flag bits of the status code.")]
            get;
            set;
        }
        /// <summary>
        /// Indicates that the status code contains info bits are associated with a data value returned from the Server.
        /// </summary>
        bool HasDataValueInfo
        {
            // This is read-only; it follows from the info bits already present rather than being
            // set directly.
            [Description("Indicates that the status code contains info bits are associated with a data value returned from the Server.")]
            get;
        }
        /// <summary>
        /// The type of information contained in the info bits.
        /// </summary>
        UAInfoType InfoType
        {
            // Settable alongside InternalValue, so a later write to InternalValue may override the
            // value set here.
            [Description("The type of information contained in the info bits.")]
            get;
            set;
        }
        /// <summary>
        /// The numerical (integer) value of the status code.
        /// </summary>
        int InternalValue
        {
            [Description("The numerical (integer) value of the status code.")]
            get;
            set;
        }
        /// <summary>
        /// Determines whether the status code is bad.
        /// </summary>
        bool IsBad
        {
            // IsBad, IsGood and IsUncertain are read-only and derive from the status code's value;
            // to change them, set Severity or InternalValue.
            [Description("Determines whether the status code is bad.")]
            get;
        }
        /// <summary>
        /// Determines whether the status code is good.
        /// </summary>
        bool IsGood
        {
            [Description("Determines whether the status code is good.")]
            get;
        }
        /// <summary>
        /// Determines whether the status code is uncertain.
        /// </summary>
        bool IsUncertain
        {
            [Description("Determines whether the status code is uncertain.")]
            get;
        }
        /// <summary>
        /// The limit bits associated with the data value.
        /// </summary>
        UALimitInfo LimitInfo
        {
            [Description("The limit bits associated with the data value.")]
            get;
            set;
        }
        /// <summary>
        /// Indicates that not every detected change has been returned since the Server’s queue buffer for the MonitoredItem reached its limit and had to purge out data.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_MonitoredItem")]
        bool Overflow
        {
            [Description("Indicates that not every detected change has been returned since the Server’s queue buffer for the MonitoredItem reached its limit and had to purge out data.")]
            get;
            set;
        }
        /// <summary>
        /// Indicates whether the StatusCode represents a good, bad or uncertain condition.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_StatusCode")]
        UASeverity Severity
        {
            // The settable counterpart of IsGood, IsBad and IsUncertain.
            [Description("Indicates whether the StatusCode represents a good, bad or uncertain condition.")]
            get;
            set;
        }
        /// <summary>
        /// Indicates that the semantics of the associated data value have changed.
        /// </summary>
        bool SemanticsChanged
        {
            [Description("Indicates that the semantics of the associated data value have changed.")]
            get;
            set;
        }
        /// <summary>
        /// Status information.
        /// </summary>
        BriviNex.BaseLib.Data.StatusInfo StatusInfo
        {
            // Read-only and typed from the base library, which lets generic code handle status
            // without depending on UA types.
            [Description("Status information.")]
            get;
        }
        /// <summary>
        /// Indicates that the structure of the associated data value has changed since the last Notification.
        /// </summary>
        bool StructureChanged
        {
            [Description("Indicates that the structure of the associated data value has changed since the last Notification.")]
            get;
            set;
        }
    }

    #endregion __UAStatusCode____Helper class
}
