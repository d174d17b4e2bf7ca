using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Config;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Opening;
using ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses.Profile;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing;
using ObvaRen.Revit.FramingExtensions4D.Classes.Framing.Bracing.BraceGroups;
using ObvaRen.Utilities;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The framing of one layer of a host: its settings, openings and bracing groups, and the
    /// unique ids of the members made for it. It is stored as XML on the host element, in a map
    /// keyed by the layer's index.
    /// </summary>
    public class TotalFrame
    {
        private static readonly Guid SchemaGuid = new Guid("0a0e1b3f-ef94-4032-9588-a7edf5757bda");
        private const string FieldName = "Frames";
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(TotalFrame));

        public CommonWallFrameInfo CommonWallFrameInfo { get; set; } = new CommonWallFrameInfo();

        public LayerInfo LayerInfo { get; set; } = new LayerInfo();

        public ConfigurationType ConfigurationType { get; set; }

        public List<FrameOpening> Openings { get; set; } = new List<FrameOpening>();

        public List<BracingGroup> BracingGroups { get; set; } = new List<BracingGroup>();

        /// <summary>
        /// Unique ids of the frame's own members (not those of its openings or bracing).
        /// </summary>
        public List<string> Members { get; set; } = new List<string>();

        public ConfigurationType GetConfigurationType()
        {
            return ConfigurationType;
        }

        /// <summary>
        /// The frame's members still in the document, with those of its openings and of its bracing
        /// groups when asked.
        /// </summary>
        public IEnumerable<FamilyInstance> GetAllFrameBeams(Document doc, bool includeOpeningMembers, bool includeBracingMembers)
        {
            var ids = Members.AsEnumerable();
            if (includeOpeningMembers)
            {
                ids = ids.Concat(Openings.SelectMany(o => o.Members));
            }

            if (includeBracingMembers)
            {
                ids = ids.Concat(BracingGroups.SelectMany(g => g.Beams));
            }

            return ids.Distinct().Select(id => doc.GetElement(id) as FamilyInstance).Where(beam => beam != null).ToList();
        }

        /// <summary>
        /// The bracing group holding the member, or null.
        /// </summary>
        public BracingGroup SearchBracingGroupBeams(string elementUniqueId)
        {
            return BracingGroups.FirstOrDefault(g => g.Beams.Contains(elementUniqueId));
        }

        /// <summary>
        /// True when the frame joined below at the segment is rotated by this frame's slope.
        /// </summary>
        public bool IsBottomRotateBySlope(ProfileSegment segment)
        {
            return IsRotateBySlope(segment);
        }

        /// <summary>
        /// True when the frame joined above at the segment is rotated by this frame's slope.
        /// </summary>
        public bool IsTopRotateBySlope(ProfileSegment segment)
        {
            return IsRotateBySlope(segment);
        }

        /// <summary>
        /// Stores the frame on the host under the layer's index, in a transaction of its own when
        /// none is open.
        /// </summary>
        public void PersistOn(FrameHost host, LayerItem layer)
        {
            var schema = Schema.Lookup(SchemaGuid) ?? CreateSchema();
            var entity = host.Host.GetEntity(schema);
            if (!entity.IsValid())
            {
                entity = new Entity(schema);
            }

            var frames = entity.Get<IDictionary<int, string>>(FieldName);
            using (var writer = new StringWriter())
            {
                Serializer.Serialize(writer, this);
                frames[layer.Index] = writer.ToString();
            }

            entity.Set(FieldName, frames);
            var transaction = host.Document.IsModifiable ? null : new Transaction(host.Document, "Save frame");
            transaction?.Start();
            host.Host.SetEntity(entity);
            transaction?.Commit();
        }

        /// <summary>
        /// The frames stored on the host, by layer index; empty for a host never framed.
        /// </summary>
        public static List<TotalFrame> ReadAll(Element host)
        {
            var schema = Schema.Lookup(SchemaGuid);
            var entity = schema == null ? null : host.GetEntity(schema);
            if (entity == null || !entity.IsValid())
            {
                return new List<TotalFrame>();
            }

            return entity.Get<IDictionary<int, string>>(FieldName).OrderBy(f => f.Key)
                .Select(f => (TotalFrame)Serializer.Deserialize(new StringReader(f.Value))).ToList();
        }

        private bool IsRotateBySlope(ProfileSegment segment)
        {
            return segment != null && Math.Abs(segment.FrameSlope - CommonWallFrameInfo.FrameHostSlope) < DoubleUtilities.Tolerance;
        }

        private static Schema CreateSchema()
        {
            var builder = new SchemaBuilder(SchemaGuid);
            builder.SetReadAccessLevel(AccessLevel.Public);
            builder.SetWriteAccessLevel(AccessLevel.Public);
            builder.SetSchemaName("ObvaRenTotalFrames");
            builder.AddMapField(FieldName, typeof(int), typeof(string));
            return builder.Finish();
        }
    }
}
