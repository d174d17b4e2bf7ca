/*
 * Another Prism event with no arguments, fetched from the event aggregator to signal subscribers.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    public class SmartDetailsConfigurationGroupChangedEvent : Prism.Events.PubSubEvent
    {
    }
}
