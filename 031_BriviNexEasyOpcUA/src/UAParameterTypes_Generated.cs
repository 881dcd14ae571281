using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using JetBrains.Annotations;
using BriviNex.BaseLib.Annotations;

namespace BriviNex.EasyOpc.UA
{
    /// <summary>
    /// Contains monitoring parameters (such as the sampling interval, and optional data change filter).
    /// </summary>
    [ComVisible(true)]
    [Guid("2037F99C-D57F-46B9-A7D1-6EFFCAA6A2C8")]
    [CLSCompliant(false)]
    [InterfaceKind(ComInterfaceKind.Interface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("Contains monitoring parameters (such as the sampling interval, and optional data change filter).")]
    [MembersFrom(typeof(BaseLib._Parameters))]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _UAMonitoringParameters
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
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member of the dual interface, so COM and
        /// scripting clients that use the object without naming a member get this string.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            // The description sits on the getter, not the property, so the text travels with the
            // accessor that COM exposes.
            [Description("The display string for the current object.")]
            get;
        }
        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is annotated never to return null and reports an empty string when the
            // combination has no standard name.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // The setter may take null, while the getter stays non-null, so null on the way in
            // must not come back out as null.
            [CanBeNull]
            set;
        }
        /// <summary>
        /// Optional data change filter. Defines the conditions under which a data change notification should be reported.
        /// </summary>
        [CanBeNull]
        UADataChangeFilter DataChangeFilter
        {
            // Null means no data change filter, so notifications follow the default reporting
            // conditions.
            [Description("Optional data change filter. Defines the conditions under which a data change notification should be reported.")]
            get;
            set;
        }
        /// <summary>
        /// The requested size of the MonitoredItem queue.
        /// </summary>
        [SuppressMessage("BriviNex.VSI", "CX5202:DescriptionTextMeetsStandard", MessageId = "CheckSpelling_MonitoredItem")]
        int QueueSize
        {
            // This is only a requested size; the value actually used may differ from it.
            [Description("The requested size of the MonitoredItem queue.")]
            get;
            set;
        }
        /// <summary>
        /// The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).
        /// </summary>
        int SamplingInterval
        {
            // Expressed in whole milliseconds as an int, so fractional intervals cannot be
            // requested here.
            [Description("The fastest rate at which the monitored items should be accessed and evaluated (in milliseconds).")]
            get;
            set;
        }
    }

    /// <summary>
    /// Contains parameters for OPC-UA read operations, such as the maximum age of the value.
    /// </summary>
    [ComVisible(true)]
    [Guid("F50E67FF-583F-4666-956F-79A6E8992B9D")]
    [CLSCompliant(false)]
    [InterfaceKind(ComInterfaceKind.Interface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("Contains parameters for OPC-UA read operations, such as the maximum age of the value.")]
    [MembersFrom(typeof(BaseLib._Parameters))]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _UAReadParameters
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
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member for COM and scripting clients, as in the
        /// other parameter interfaces.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }
        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is declared non-null and returns empty when the parameters match no
            // standard name.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // Null is accepted on set even though the getter is declared never to return null.
            [CanBeNull]
            set;
        }
        /// <summary>
        /// Maximum age of the value to be read (in milliseconds).
        /// </summary>
        double MaximumAge
        {
            // A double in milliseconds, unlike the int intervals in the monitoring and
            // subscription parameters.
            [Description("Maximum age of the value to be read (in milliseconds).")]
            get;
            set;
        }
        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        [NotNull]
        [Description("Creates a new object that is a copy of the current instance.")]
        UAReadParameters Clone();
    }

    /// <summary>
    /// Contains subscription parameters (such as the publishing interval).
    /// </summary>
    [ComVisible(true)]
    [Guid("5D75AE7B-22D0-4777-894A-B355351B8417")]
    [CLSCompliant(false)]
    [InterfaceKind(ComInterfaceKind.Interface)]
    [SuppressMessage("Microsoft.Naming", "CA1715:IdentifiersShouldHaveCorrectPrefix", MessageId = "I")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    [SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores")]
    [Description("Contains subscription parameters (such as the publishing interval).")]
    [MembersFrom(typeof(BaseLib._Parameters))]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface _UASubscriptionParameters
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
        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "GetType")]
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        [CanBeNull]
        [Description("Gets the Type of the current instance.")]
        Type GetType();

        /// <summary>
        /// DispId 0 makes DisplayString the default member for COM and scripting clients.
        /// </summary>
        [DispId(0)]
        [CanBeNull]
        string DisplayString
        {
            [Description("The display string for the current object.")]
            get;
        }
        /// <summary>
        /// A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.
        /// </summary>
        [NotNull]
        string StandardName
        {
            // The getter is declared non-null and gives empty when no standard name applies.
            [Description("A symbolic name of the current parameter combination if it has a standard name. Empty otherwise.")]
            get;
            // Null is allowed on set although the getter never reports null.
            [CanBeNull]
            set;
        }
        /// <summary>
        /// Indicates the relative priority of the Subscription.
        /// </summary>
        byte Priority
        {
            // A byte, so the priority is limited to the range 0 through 255.
            [Description("Indicates the relative priority of the Subscription.")]
            get;
            set;
        }
        /// <summary>
        /// The publishing interval (in milliseconds). Defines the cyclic rate that the Subscription is requested to return Notifications to the Client.
        /// </summary>
        int PublishingInterval
        {
            // An int in milliseconds; it states the rate requested of the server, not one the
            // server has granted.
            [Description("The publishing interval (in milliseconds). Defines the cyclic rate that the Subscription is requested to return Notifications to the Client.")]
            get;
            set;
        }
    }
}
