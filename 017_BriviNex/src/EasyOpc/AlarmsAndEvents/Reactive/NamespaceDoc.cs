/*
 * Declares an empty internal class in the Rx alarms-and-events namespace.
 */
namespace BriviNex.EasyOpc.AlarmsAndEvents.Reactive
{
    internal class NamespaceDoc
    {
    }
}
