/*
 * Checks two parts of the smart-details form: that Prism events published through one
 * EventAggregator reach only the subscribers of the same event type, and that the detail tabs
 * carry the expected priority captions and face-group preview images.
 */
using System.Linq;
using ObvaRen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.Controllers;
using ObvaRen.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;
using Prism.Events;
using Xunit;

namespace ObvaRen.Tests.SmartAssemblies
{
    /// <summary>
    /// The smart-details events and tabs.
    /// </summary>
    public class SmartDetailsTests
    {
        [Fact]
        public void Smart_details_events_reach_the_subscribers_of_their_own_kind()
        {
            var aggregator = new EventAggregator();
            int categoryChanges = 0;
            int groupChanges = 0;
            aggregator.GetEvent<SmartDetailsConfgurationViewCurrentCategoryChangedEvent>().Subscribe(() => categoryChanges++);
            aggregator.GetEvent<SmartDetailsConfigurationGroupChangedEvent>().Subscribe(() => groupChanges++);

            // Only the group event is published, so the category counter must stay at zero; if
            // both event types reached the same handlers, it would read 1.
            aggregator.GetEvent<SmartDetailsConfigurationGroupChangedEvent>().Publish();

            Assert.Equal(0, categoryChanges);
            Assert.Equal(1, groupChanges);
        }

        [Fact]
        public void Detail_tabs_are_labelled_by_priority_and_show_their_face_group_picture()
        {
            // The order of this array matters because the next assertion compares captions
            // position by position, and the first tab of each face group is expected to have a
            // null caption.
            var tabs = new MouseMoveChangeImageTabBase[]
            {
                new LineEndFacesTab(), new LineEndFacesTab2(), new LineEndFacesTab3(), new LineEndFacesTab4(),
                new LineSideFacesTabProvider(), new LineSideFacesTab2(), new LineSideFacesTab3(),
                new LineVerticalSideFacesTab(), new LineVerticalSideFacesTab2(), new LineVerticalSideFacesTab3(), new LineVerticalSideFacesTab4(),
            };

            Assert.Equal(new[] { null, "Detail Priority 2", "Detail Priority 3", "Detail Priority 4", null, "Detail Priority 2", "Detail Priority 3", null, "Detail Priority 2", "Detail Priority 3", "Detail Priority 4" }, tabs.Select(t => t.DisplayName));
            // Index 6 is LineSideFacesTab3, and its image path is expected to use backslash
            // separators.
            Assert.EndsWith(@"\Forms\SmartDetails\Resources\Images\Tabs\LineBasedSideFacesTree_Tab1_2D_X.png", tabs[6].TabInnerImage);
        }
    }
}
