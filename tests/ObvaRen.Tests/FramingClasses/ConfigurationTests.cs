/*
 * Checks framing configuration code against expected results: old stud settings turned into a
 * one-item custom connection, plate and nogging editor settings, custom-join configurations read
 * from the user's settings folder, a hip/valley storage schema, the remembered active integration,
 * view naming in a document, and the XML form of an old naming rule. Tests that write to disk use
 * uniquely named folders under the user's settings and delete them in finally blocks. Tests that
 * change static state reset or restore it, because every test in the assembly sees the same
 * statics: the global beams cache, the schema GUID and the error log.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Ac.Revit.FramingIntegration;
using Autodesk.Revit.DB;
using ObvaRen.CommonControls.Filtering.Implementations.Persistance;
using ObvaRen.Revit.FramingExtensions4D;
using ObvaRen.Revit.FramingExtensions4D.Classes.Cache.GlobalCache;
using ObvaRen.Revit.FramingExtensions4D.Classes.CNC.MarkingConfig.NamingRules;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.AdditionalElement;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Studs.Block;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Update.TopBottomPlates.Model;
using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.Model;
using ObvaRen.Revit.FramingExtensions4D.Classes.Joins.CustomFramingJoins.ViewModel;
using ObvaRen.Revit.FramingExtensions4D.Classes.Mark;
using ObvaRen.Revit.FramingExtensions4D.Classes.Roof.HipValley;
using ObvaRen.Revit.FramingExtensions4D.Classes.StartUp.ToolIntegrations;
using ObvaRen.Revit.FramingExtensions4D.Classes.Utils;
using ObvaRen.Revit.FramingExtensions4D.Classes.WorkShop;
using ObvaRen.Revit.FramingExtensions4D.Forms.AssemblyErrorReport;
using ObvaRen.Utilities.AppDomainUtils;
using Prism.Events;
using Xunit;

namespace ObvaRen.Tests.FramingClasses
{
    [Collection("Framing")]
    public class ConfigurationTests
    {
        /// <summary>
        /// Builds the type reference that migrated settings carry; the tests compare its id, family
        /// name and type name as one triple.
        /// </summary>
        private static CommonTypeInfoBase Type(int id, string family, string type) => new CommonTypeInfoBase { Id = id, FamilyName = family, TypeName = type };

        [Fact]
        public void Migrate_turns_old_stud_settings_into_a_connection_of_one_centred_stud()
        {
            // Rotate180 and UseCoreData are expected to come out as the join item's Rotate180 and
            // DepthByLayer, and the stud type's id 5 as its TypeId.
            var old = new VerticalStudsFrameInfo { Rotate180 = true, UseCoreData = true, StudFamilyType = Type(5, "Stud", "38x140") };

            var connection = FormOldSettingsMigrator.Migrate(old);

            // The connection is named after the stud's family, "Stud", not after its type name
            // "38x140".
            Assert.Equal("Stud", connection.Definition.ConfigurationName);
            var item = Assert.Single(connection.Definition.Items);
            Assert.Equal(JoinItemPossition.Center, item.JoinItemDefinition.Position);
            Assert.Equal(1, item.JoinItemDefinition.Count);
            Assert.True(item.JoinItemDefinition.Rotate180 && item.JoinItemDefinition.DepthByLayer);
            Assert.Equal((5, "Stud", "38x140"), (item.TypeDefinition.TypeId, item.TypeDefinition.FamilyName, item.TypeDefinition.TypeName));
        }

        [Fact]
        public void PlateSettings_gives_the_first_members_type_or_null_when_there_is_none()
        {
            var plate = new PlateSettings();
            Assert.NotNull(plate.Settings);
            // An empty plate gives null, and so does a block with no members; only a block
            // migrated from a stud type yields a type.
            Assert.Null(plate.GetFirstCommonTypeInfoBase());
            plate.Block = new CustomConnectionBase();
            Assert.Null(plate.GetFirstCommonTypeInfoBase());

            plate.Block = FormOldSettingsMigrator.Migrate(new VerticalStudsFrameInfo { StudFamilyType = Type(9, "Plate", "38x89") });

            Assert.Equal("38x89", plate.GetFirstCommonTypeInfoBase().TypeName);
        }

        [Fact]
        public void HorizontalNoggingFactory_builds_the_block_editor_over_the_additional_element_editor()
        {
            var settings = new AdditionalElementCreateData();
            var frame = new TotalFrame { ConfigurationType = ConfigurationType.WoodLog };
            // Turned on so that the last checks can see the flag reach the inner
            // additional-element editor as EnableFormulasForWood.
            frame.CommonWallFrameInfo.ToolsSettings.EnableFormulasForWoodElements = true;
            var filter = new TypesFilter();
            var aggregator = new EventAggregator();

            var vm = HorizontalAdditonalNoggingVmFactory.CreateStandard(settings, frame, filter, true, null, FormShowReason.Edit, aggregator);

            // The editor must hold the settings' own block object, not a copy, so its edits land
            // in the settings.
            Assert.Same(settings.NoggingSettings.Block, vm.Block);
            Assert.True(vm.ExtendEnds);
            Assert.Equal(StudType.AdditionalNogging, vm.LabellerStudType);
            Assert.Equal(ConfigurationType.WoodLog, vm.ConfigType);
            Assert.Equal(TypeOfNogging.Horizontal, vm.TypeOfNogging);
            Assert.False(vm.IsProductionMode);
            Assert.Same(filter, vm.TypesFilter);
            Assert.Same(aggregator, vm.EventAggregator);
            Assert.Null(vm.AdditionalElementData);
            Assert.Same(settings, vm.AdditionalElementVm.Settings);
            Assert.Same(frame, vm.AdditionalElementVm.Frame);
            Assert.True(vm.AdditionalElementVm.EnableFormulasForWood);
            Assert.Equal(FormShowReason.Edit, vm.AdditionalElementVm.showReason);
        }

        [Fact]
        public void CachedCustomJoinVmRepository_reads_a_folders_configurations_once_and_checks_their_types()
        {
            // A fresh GUID gives the cache a folder name it has never seen, so the repository is
            // built only from the files written here.
            var folderName = Guid.NewGuid().ToString();
            var folder = Path.Combine(ConfigurationRepositoryPathUtils.GetFramingToolsMainToolFolder(), "CustomFramingJoins", folderName);
            void Write(string file, CommonTypeInfoBase type) => ApplicationData.SerializeXml(
                new CustomJoinVm { Connection = FormOldSettingsMigrator.Migrate(new VerticalStudsFrameInfo { StudFamilyType = type }) }, Path.Combine(folder, file));
            // a.xml holds type id 3 named Stud 38x140 and b.xml holds id 5 of family Gone;
            // other.xml lacks CONF_PREFIX and is expected to be skipped.
            Write(GLOBAL_PARAMETERS.CONF_PREFIX + "a.xml", Type(3, "Stud", "38x140"));
            Write(GLOBAL_PARAMETERS.CONF_PREFIX + "b.xml", Type(5, "Gone", "38x89"));
            Write("other.xml", Type(5, "Stud", "38x140"));
            try
            {
                // The type check compares the stored types with this filter, which knows only id
                // 5, Stud, 38x140.
                GLOBAL_SETTINGS.GlobalBeamsCache = new BeamsCache { LastSeenTypesFilter = new TypesFilter { Types = { new FilteredType { Id = 5, FamilyName = "Stud", TypeName = "38x140" } } } };

                var repository = CachedCustomJoinVmRepository.GetCachedRepository(folderName);
                // Written after the first read. The second call returns the same repository and
                // still lists only two items, so the folder is read once.
                Write(GLOBAL_PARAMETERS.CONF_PREFIX + "c.xml", Type(5, "Stud", "38x140"));

                Assert.Same(repository, CachedCustomJoinVmRepository.GetCachedRepository(folderName));
                var types = repository.Items.Select(i => i.Item.Connection.Definition.Items.Single().TypeDefinition).ToList();
                // a.xml's Stud 38x140 is found in the filter under id 5, so its id goes from 3 to
                // 5 and it is not missing; b.xml's Gone 38x89 is not found, so it keeps id 5 and
                // is marked missing.
                Assert.Equal(new[] { (5, false), (5, true) }, types.Select(t => (t.TypeId, t.IsMissing)));
            }
            finally
            {
                // Cleared so that later tests run with no beams cache, which the next test relies
                // on.
                GLOBAL_SETTINGS.GlobalBeamsCache = null;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void TypesCheck_without_a_beams_cache_leaves_the_stored_types_as_they_are()
        {
            var folderName = Guid.NewGuid().ToString();
            var folder = Path.Combine(ConfigurationRepositoryPathUtils.GetFramingToolsMainToolFolder(), "CustomFramingJoins", folderName);
            ApplicationData.SerializeXml(new CustomJoinVm { Connection = FormOldSettingsMigrator.Migrate(new VerticalStudsFrameInfo { StudFamilyType = Type(3, "Gone", "x") }) },
                Path.Combine(folder, GLOBAL_PARAMETERS.CONF_PREFIX + "a.xml"));
            try
            {
                // No beams cache is set here, so there is nothing to check the stored type
                // against.
                var type = CachedCustomJoinVmRepository.GetCachedRepository(folderName).Items.Single().Item.Connection.Definition.Items.Single().TypeDefinition;

                // With no cache, the stored id 3 stays as it is and the type is not flagged
                // missing, even though its family is "Gone".
                Assert.Equal((3, false), (type.TypeId, type.IsMissing));
                // A folder name that was never written gives an empty repository rather than an
                // error.
                Assert.Empty(CachedCustomJoinVmRepository.GetCachedRepository(Guid.NewGuid().ToString()).Items);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void HipValleySchema_is_created_once_and_then_found()
        {
            var guid = HipValleySchema.SchemaGuid;
            try
            {
                // No schema is registered under a new GUID yet, so GetSchema starts out null.
                HipValleySchema.SchemaGuid = Guid.NewGuid();
                Assert.Null(HipValleySchema.GetSchema());

                var schema = HipValleySchema.GetOrCreateSchema();

                Assert.Equal("t4r_RoofHipValleyInfo", schema.SchemaName);
                var field = schema.GetField(HipValleySchema.FieldName);
                // The field must be a map from string keys to string values.
                Assert.Equal((typeof(string), typeof(string)), (field.KeyType, field.ValueType));
                // A second GetOrCreateSchema call must find the existing schema instead of
                // building another.
                Assert.Same(schema, HipValleySchema.GetOrCreateSchema());
                Assert.Same(schema, HipValleySchema.GetSchema());
            }
            finally
            {
                // Restores the GUID so that later code using the shared registry finds the usual
                // schema.
                HipValleySchema.SchemaGuid = guid;
            }
        }

        /// <summary>
        /// The smallest possible IFramingTool; SetActive is given nothing but its Definition.
        /// </summary>
        private class Tool : IFramingTool
        {
            public FramingToolDefinition Definition { get; set; }
        }

        [Fact]
        public void ActiveIntegrationProvider_keeps_the_chosen_integration_in_the_tools_user_settings()
        {
            // The random display name gives this tool a user settings folder of its own;
            // VersionMajor 21 is expected to show up as "2021" in that folder's name.
            var main = new FramingToolDefinition { DisplayName = "Framing " + Guid.NewGuid(), VersionMajor = 21 };
            var folder = ApplicationData.GetApplicationDataAndToolFolder(main.DisplayName + " 2021 User Settings", false);
            var chosen = new Tool { Definition = new FramingToolDefinition { Guid = Guid.NewGuid(), DisplayName = "Panels" } };
            try
            {
                var provider = new ActiveIntegrationProvider(main);
                // Nothing has been saved for this tool yet, so no integration is active.
                Assert.Null(provider.GetActive());

                provider.SetActive(chosen);

                // A second provider reads the choice back, so SetActive must write it to
                // ActiveIntegration.xml and not just keep it in memory.
                var active = new ActiveIntegrationProvider(main).GetActive();
                Assert.Equal((chosen.Definition.Guid, "Panels"), (active.Guid, active.DisplayName));
                Assert.True(File.Exists(Path.Combine(folder, "ActiveIntegration.xml")));
                // A tool with no definition must leave the saved choice in place, still "Panels".
                provider.SetActive(new Tool());
                Assert.Equal("Panels", provider.GetActive().DisplayName);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void SetViewName_names_the_view_or_retries_with_numbers_and_reports_a_name_not_given()
        {
            var doc = new Document();
            var transaction = new Transaction(doc, "views");
            // All the renames happen inside this transaction, which is committed before the log is
            // checked.
            transaction.Start();
            // Takes "A-Wall", so that naming another view "Wall" with prefix "A-" collides; the
            // View name setter throws for a name already in use.
            doc.AddElement(new View(doc)).Name = "A-Wall";
            var view = doc.AddElement(new View(doc));
            var other = doc.AddElement(new View(doc));
            // The log is static; clearing it means the final count holds only this test's entries.
            AssemblyErrorLoger.Items.Clear();
            var item = new ViewConfigItem();

            // The prefix goes in front of the name, so "A-" and "Roof" give "A-Roof", and nothing
            // is logged.
            Assert.True(item.SetViewName(view, "Roof", "A-"));
            Assert.Equal("A-Roof", view.Name);
            Assert.Empty(AssemblyErrorLoger.Items);

            // Both calls return false because "A-Wall" is taken. After them the view carries the
            // numbered name A-Wall1, and each call logs one entry.
            Assert.False(item.SetViewName(other, "Wall", "A-"));
            Assert.False(item.SetViewName(other, "Wall", "A-", true));
            Assert.Equal("A-Wall1", other.Name);
            // With the last argument false, the failed rename leaves "A-Roof" in place and logs
            // nothing, as the count of two below shows.
            Assert.False(item.SetViewName(view, "Wall", "A-", false, false));
            Assert.Equal("A-Roof", view.Name);
            transaction.Commit();

            Assert.Equal(2, AssemblyErrorLoger.Items.Count);
            // Both entries name the other view and the name that was asked for, "A-Wall", not the
            // numbered name it got.
            Assert.All(AssemblyErrorLoger.Items, i => Assert.Equal((ReportItemType.SettingAssemblyViewNameFailed, other.Id, "The view name could not be set to A-Wall."), i));
        }

        [Fact]
        public void ConfigurationNaming_tells_the_view_when_the_new_name_or_overwrite_choice_changes()
        {
            // The old name comes only from the constructor; NewName and OverwriteExisting are the
            // properties that raise changes.
            var naming = new ConfigurationNaming("Old");
            var changed = new List<string>();
            naming.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            naming.NewName = "New";
            naming.OverwriteExisting = true;

            // One notification per set, in the order the properties were set.
            Assert.Equal(new[] { "NewName", "OverwriteExisting" }, changed);
            Assert.Equal(("Old", "New", true), (naming.OldName, naming.NewName, naming.OverwriteExisting));
        }

#pragma warning disable CS0618 // NamingRuleCommon is obsolete, but older files still hold it
        [Fact]
        public void NamingRuleCommon_reads_back_the_saved_switches_but_not_the_projection_sides()
        {
            // Both switches are given values that the read-back rule must keep.
            var rule = new NamingRuleCommon { EnableMarkPositionMembers = false, MarkingSide = LayoutMarkingSideEnum.Inner, ProjectionSides = { LayoutMarkingSideEnum.Inner } };
            var serializer = new XmlSerializer(typeof(NamingRuleCommon));
            var text = new StringWriter();
            serializer.Serialize(text, rule);

            var read = (NamingRuleCommon)serializer.Deserialize(new StringReader(text.ToString()));

            Assert.False(read.EnableMarkPositionMembers);
            Assert.Equal(LayoutMarkingSideEnum.Inner, read.MarkingSide);
            // After the round trip the list holds Outer then Inner, not just the Inner set here,
            // so the sides are not read back as they were saved.
            Assert.True(read.ProjectionSides.SequenceEqual(new[] { LayoutMarkingSideEnum.Outer, LayoutMarkingSideEnum.Inner }));
        }
#pragma warning restore CS0618
    }
}
