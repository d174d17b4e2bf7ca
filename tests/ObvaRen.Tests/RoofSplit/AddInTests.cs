/*
 * Exercises the RoofSplit add-in from outside. The tests cover startup, the ribbon panel, the
 * dockable menu, commands run on a hip roof model, and the update check against a feed named in
 * the tool's config file.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ObvaRen.RoofSplit.Applications;
using ObvaRen.RoofSplit.Commands;
using ObvaRen.RoofSplit.Menu;
using ObvaRen.Revit.Extentions.AppVerCheckUtils;
using ObvaRen.SplitExtentions.Enums;
using ObvaRen.Utilities.AppDomainUtils;
using Xunit;

namespace ObvaRen.Tests.RoofSplit
{
    public class AddInTests
    {
        [Fact]
        public void The_start_is_refused_by_the_licence_check_and_builds_no_ribbon()
        {
            var app = new UIControlledApplication();

            // Startup returns Failed. Afterwards only the Add-Ins tab exists and it holds no
            // panels.
            Assert.Equal(Result.Failed, new StartUp().OnStartup(app));

            Assert.Equal(new[] { UIControlledApplication.AddInsTab }, app.Tabs);
            Assert.Empty(app.GetRibbonPanels(UIControlledApplication.AddInsTab));
        }

        [Fact]
        public void CreateMenu_makes_the_panel_of_the_component_on_the_package_tab_with_the_floating_menu_first()
        {
            var app = new UIControlledApplication();

            CreateMenu.Create(app);

            // The panel sits on the "ObvaRen" tab, named after the component with "Roof Split" as
            // its title.
            var panel = Assert.Single(app.GetRibbonPanels("ObvaRen"));
            Assert.Equal("ObvaRen.RoofSplit", panel.Name);
            Assert.Equal("Roof Split", panel.Title);
            var floatingMenu = Assert.IsType<PushButton>(panel.Layout[0]);
            Assert.Equal(typeof(cFloatingMenu).FullName, floatingMenu.ClassName);
            Assert.Equal("Floating Split Menu", floatingMenu.ItemText);
            Assert.Equal(cEHelp.GetHelpURL(), floatingMenu.GetContextualHelp().HelpPath);
            // The second layout slot is expected to be empty.
            Assert.Null(panel.Layout[1]);
        }

        [Fact]
        public void The_dockable_menu_has_the_planning_create_and_delete_groups()
        {
            // Null is passed for the argument, and the menu is still built.
            var menu = new DocableAppLauncher().CreateDocableAplicationMenus(null);

            Assert.Equal(new[] { "Panel Layout Planning", "Create", "Delete" }, menu.MenuGroups.Select(g => g.Definition.Text));
            // The five commands appear in group order: the floating menu, then the two create
            // commands, then the two delete commands.
            Assert.Equal(
                new[] { typeof(cFloatingMenu), typeof(cCreateAllSidePanels), typeof(cCreateAllRoofPanels), typeof(cDeleteAllSidePanels), typeof(cDeleteAllRoofPanels) }.Select(t => t.FullName),
                menu.MenuGroups.SelectMany(g => g.MenuItems).Select(i => i.ClassName));
            // Every item points at the assembly that holds the commands.
            Assert.All(menu.MenuGroups.SelectMany(g => g.MenuItems), i => Assert.Equal(typeof(cFloatingMenu).Assembly.Location, i.AssemblyPath));
            // No tooltip contains the word "Tooltip".
            Assert.All(menu.MenuGroups.SelectMany(g => g.MenuItems), i => Assert.DoesNotContain("Tooltip", i.ToolTip));
        }

        [Fact]
        public void A_command_succeeds_is_cancelled_on_Esc_and_fails_on_an_unusable_pick()
        {
            var model = new HipRoofModel();
            var data = new ExternalCommandData(new UIApplication(model.UiDoc));
            string message = null;
            // Each PickRoof queues one pick, which split by segments uses up. Join panels then
            // finds no pick and returns Cancelled, as on Esc.
            model.PickRoof();

            Assert.Equal(Result.Succeeded, new cSplitRoofBySegments().Execute(data, ref message, new ElementSet()));
            Assert.Equal(Result.Cancelled, new cJoinPanels().Execute(data, ref message, new ElementSet()));
            model.PickRoof();
            // The second queued pick is refused by cSplitRoof, which returns Failed and fills
            // message.
            Assert.Equal(Result.Failed, new cSplitRoof().Execute(data, ref message, new ElementSet()));

            Assert.NotEmpty(message);
            // The six roof layout lines come from the split by segments. The later commands leave
            // them in place.
            Assert.Equal(6, model.Lines(CreateForType.ONLY_ROOFS).Count);
            Assert.Equal(Result.Succeeded, new cCreateAllRoofPanels().Execute(data, ref message, new ElementSet()));
            // Creating roof panels from those lines gives ten panels, and deleting removes all of
            // them.
            Assert.Equal(10, model.Panels(CreateForType.ONLY_ROOFS).Count);
            Assert.Equal(Result.Succeeded, new cDeleteAllRoofPanels().Execute(data, ref message, new ElementSet()));
            Assert.Empty(model.Panels(CreateForType.ONLY_ROOFS));
        }

        [Theory]
        [InlineData("<UpdateFeed><Build PackageId=\"P\" ProductId=\"RS\" VersionMajor=\"21\" VersionMinor=\"1\" VersionBuild=\"0\" /></UpdateFeed>", true)]
        [InlineData("<UpdateFeed><Build PackageId=\"P\" ProductId=\"RS\" VersionMajor=\"21\" VersionMinor=\"0\" VersionBuild=\"5\" /><Build PackageId=\"Q\" ProductId=\"X\" VersionMajor=\"22\" VersionMinor=\"0\" VersionBuild=\"0\" /></UpdateFeed>", false)]
        [InlineData("not a feed", false)]
        public void The_update_check_compares_the_build_with_the_newest_in_the_feed(string feed, bool isNewer)
        {
            var config = Path.Combine(ApplicationData.GetApplicationDataAndToolFolder(ApplicationData.ToolFolderName, true), ConfigAppDomain.FileName);
            // The user's existing config is kept as bytes so it can be put back after the test.
            var userConfig = File.Exists(config) ? File.ReadAllBytes(config) : null;
            var feedFile = Path.GetTempFileName();
            File.WriteAllText(feedFile, feed);
            // The tool's config file is replaced by one whose UpdateFeed points at the temporary
            // feed file.
            ApplicationData.SerializeXml(new AppDomainConfig { UpdateFeed = feedFile }, config);
            try
            {
                var productId = string.Empty;

                Assert.Equal(isNewer, VersionCheck.IsUpdateRequiredForCurrentBuild("RoofSplit", ref productId, "P", 0, 21, 5));
                // productId is filled with "RS" whenever the feed lists it, even when no update is
                // needed, and stays empty for an unreadable feed.
                Assert.Equal(feed.Contains("RS") ? "RS" : string.Empty, productId);
            }
            finally
            {
                // The test config is always deleted. The user's copy is written back only if one
                // existed.
                File.Delete(config);
                if (userConfig != null)
                {
                    File.WriteAllBytes(config, userConfig);
                }

                File.Delete(feedFile);
            }
        }
    }
}
