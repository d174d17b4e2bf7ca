/*
 * Checks small standalone helpers in isolation: value holders keep what they are given, two line
 * comparers decide equality and hashing from plain Revit lines, a schema factory registers
 * extensible-storage schemas, and a grouping lookup filters instances by space and group
 * parameter. Each test builds its inputs directly, mostly as lines in the z = 0 plane made by L.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using ObvaRen.ElementExtentions.StorageClasses.CNC.DataClasses;
using ObvaRen.Geometry;
using ObvaRen.GeometryAnalyzer.ValueObjects;
using ObvaRen.MepUtils.StorageClasses.CNC;
using ObvaRen.Revit.ExcelReader.Utils;
using ObvaRen.Revit.Extentions.Forms;
using ObvaRen.Revit.Extentions.InsertElements.Grouping;
using ObvaRen.Revit.Extentions.InsertElements.VirtualGrid;
using ObvaRen.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality;
using ObvaRen.Revit.FramingDimensioning.Common.Factories;
using ObvaRen.SplitExtentions.Enums;
using ObvaRen.SplitExtentions.HelperClasses;
using ObvaRen.SplitExtentions.Providers.MainSplitLineAndDirsByOrientation;
using Xunit;

namespace ObvaRen.Tests.SmallParts
{
    public class SmallPartsTests
    {
        /// <summary>
        /// Builds a bound line in the z = 0 plane from (x1, y1) to (x2, y2).
        /// </summary>
        private static Line L(double x1, double y1, double x2, double y2) => Line.CreateBound(new XYZ(x1, y1, 0), new XYZ(x2, y2, 0));

        [Fact]
        public void CncCommandInfo_keeps_length_and_tolerance_in_their_own_properties()
        {
            var command = new CncCommand();
            // Only the command, length and tolerance are checked; the 5 before the length is a
            // separate argument.
            var info = new CncCommandInfo(command, "N10", 5, 120, 0.5);

            Assert.Same(command, info.Command);
            Assert.Equal(120, info.CommandLength);
            Assert.Equal(0.5, info.CommandTolerance);
        }

        [Fact]
        public void ParallelLinesDirectionEqualityComparer_groups_lines_by_direction_in_either_sense()
        {
            // Two lines along x in opposite senses, two along y in opposite senses, and one
            // diagonal.
            var lines = new[] { L(0, 0, 1, 0), L(5, 5, 2, 5), L(0, 0, 0, 3), L(1, 1, 1, -4), L(0, 0, 1, 1) };

            var groups = lines.GroupBy(l => l, new ParallelLinesDirectionEqualityComparer()).Select(g => g.Count()).ToList();

            // GroupBy keeps the order in which keys first appear, so the counts read x group 2, y
            // group 2, diagonal 1.
            Assert.Equal(new[] { 2, 2, 1 }, groups);
        }

        [Fact]
        public void SchemaFactory_creates_a_public_schema_with_one_map_field_found_by_lookup()
        {
            var id = Guid.NewGuid();
            // Create<int> makes a map from Guid keys to int values in a field named name; the
            // untyped Create below gives string values.
            var schema = new SchemaFactory("Dimensions").Create<int>(id);

            // The schema is registered, so a lookup by its Guid returns the same instance.
            Assert.Same(schema, Schema.Lookup(id));
            Assert.Equal("Dimensions", schema.SchemaName);
            Assert.Equal(AccessLevel.Public, schema.ReadAccessLevel);
            var field = Assert.Single(schema.ListFields());
            Assert.Equal("name", field.FieldName);
            Assert.Equal(typeof(Guid), field.KeyType);
            Assert.Equal(typeof(int), field.ValueType);
            Assert.Equal(typeof(string), new SchemaFactory("Names").Create(Guid.NewGuid()).GetField("name").ValueType);
        }

        [Fact]
        public void LineComparer_finds_equal_lines_and_gives_them_one_hash()
        {
            var comparer = new LineComparer();

            // Lines with the same endpoints in the same order are equal; the reversed line starts
            // elsewhere and is kept apart, leaving 2.
            var distinct = new[] { L(0, 0, 1, 0), L(0, 0, 1, 0), L(1, 0, 0, 0) }.Distinct(comparer).ToList();

            Assert.Equal(2, distinct.Count);
            Assert.Equal(comparer.GetHashCode(L(0, 0, 1, 0)), comparer.GetHashCode(L(0, 0, 1, 0)));
        }

        [Fact]
        public void LineComparer_hashes_an_unbound_line_without_throwing()
        {
            // An unbound line has no endpoints; the comparer hashes it the same way the line
            // hashes itself.
            var line = Line.CreateUnbound(XYZ.Zero, XYZ.BasisX);

            Assert.Equal(line.GetHashCode(), new LineComparer().GetHashCode(line));
        }

        [Fact]
        public void Argument_returns_its_value_through_the_interface()
        {
            Assert.Equal("a", ((IArgument<string>)new Argument<string>("a")).Value);
        }

        [Fact]
        public void LocalizedAttribute_wraps_the_default_text_of_an_unknown_key_in_prefix_and_postfix()
        {
            // noSuchKey has no entry, so the default text Middle is wrapped in the prefix and
            // postfix.
            var attribute = new LocalizedAttributeSplitExtensions("noSuchKey", "Middle", "[", "]");

            Assert.Equal("[Middle]", attribute.Description);
        }

        [Fact]
        public void SplitLineAndDirs_builds_opposite_pairs_from_the_three_directions()
        {
            // Bottom and Left come out as the negations of the second and third vectors; with no
            // fourth vector, Back and Front stay null.
            var dirs = new SplitLineAndDirs(L(0, 0, 1, 0), XYZ.BasisZ, XYZ.BasisX, null);

            Assert.True(dirs.PV.Bottom.IsAlmostEqualTo(-XYZ.BasisZ));
            Assert.True(dirs.PV.Left.IsAlmostEqualTo(-XYZ.BasisX));
            Assert.Null(dirs.PV.Back);
            Assert.Null(dirs.PV.Front);
        }

        [Fact]
        public void SplitLineAndDirsByOrientationProviderArgs_holds_what_it_is_given()
        {
            var profile = new ProfileByVectors();
            var args = new SplitLineAndDirsByOrientationProviderArgs(profile, SplitDirection.Vertical);

            Assert.Same(profile, args.Profile);
            Assert.Equal(SplitDirection.Vertical, args.SplitOrientation);
        }

        [Fact]
        public void SelectedElementsInfo_three_argument_form_leaves_orientation_unset()
        {
            // Only an id, a point and null are given, so rotation defaults to 0 and facing
            // orientation stays null.
            var info = new SelectedElementsInfo(new ElementId(7), XYZ.BasisX, null);

            Assert.Equal(7, info.Id.IntegerValue);
            Assert.Null(info.FacingOrientation);
            Assert.Equal(0, info.Rotation);
        }

        [Fact]
        public void VirtualGridGroupingManager_returns_the_instances_of_the_group_in_the_space()
        {
            var doc = new Document();
            // Elements are added inside a started transaction, which is committed before the
            // lookup runs.
            var transaction = new Transaction(doc, "test");
            transaction.Start();
            var space = doc.AddElement(new Space(doc));
            var otherSpace = doc.AddElement(new Space(doc));
            FamilyInstance Instance(Space inSpace, string group)
            {
                var instance = doc.AddElement(new FamilyInstance(doc) { Space = inSpace });
                instance.AddParameter(RvtGroup.GroupIdParameterName, StorageType.String, group);
                return instance;
            }

            // Three instances: the wanted one with G1 in the space, one with G2 in the same space,
            // and one with G1 in another space; only the first matches both space and group.
            var member = Instance(space, "G1");
            Instance(space, "G2");
            Instance(otherSpace, "G1");
            transaction.Commit();

            var found = new VirtualGridGroupingManager().GetGroupElementsVG(space, "G1");

            Assert.Equal(new[] { member.Id }, found.Select(f => f.Id));
            // A group name with no instances gives an empty result.
            Assert.Empty(new VirtualGridGroupingManager().GetGroupElementsVG(space, "G3"));
        }
    }
}
