/*
 * Defines a Prism event with no payload, so subscribers get the notification but no data.
 */
namespace ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers
{
    public class SmartDetailsConfgurationViewCurrentCategoryChangedEvent : Prism.Events.PubSubEvent
    {
    }
}
