using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using JetBrains.Annotations;
using BriviNex.BaseLib.Diagnostics.Contracts;

namespace BriviNex.BaseLib.Extensions
{
/// <summary>
/// The extensions for events are kept apart from the type ones, though both return the parameters
/// of a delegate.
/// </summary>
[ComVisible(false)]
public static class EventInfoExtensionR
{
    /// <summary>
    ///     Gets all the parameters of the delegate that is this event type.
    /// </summary>
    /// <param name="eventInfo">The event.</param>
    /// <returns>All the parameters, or null if there is no delegate.</returns>
    [CanBeNull]
    [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods")]
    public static ParameterInfo[] GetDelegateParameters([NotNull] this EventInfo eventInfo)
    {
        // The event must be non-null, and a null result means the event type has no delegate.
        ContractUtils.RequiresNotNull(eventInfo, "eventInfo");

        return (eventInfo.EventHandlerType == null) ? null : eventInfo.EventHandlerType.GetDelegateParameters();
    }
} // EventInfoExtensionR
} // BriviNex.BaseLib.Extensions
