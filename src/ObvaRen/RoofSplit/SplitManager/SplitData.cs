using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using ObvaRen.SplitExtentions.Enums;

namespace ObvaRen.RoofSplit.SplitManager
{
    /// <summary>
    /// What a layout line or a panel roof records in extensible storage: its roof, its side and
    /// its kind (made for one side, or for the whole roof).
    /// </summary>
    public class SplitData
    {
        private static readonly Guid SchemaGuid = new Guid("5D7B6C1E-2A4F-4E38-9C0B-8F1A3E6D2B47");

        public SplitData(ElementId roofId, string side, CreateForType kind)
        {
            RoofId = roofId;
            Side = side;
            Kind = kind;
        }

        public ElementId RoofId { get; }

        /// <summary>
        /// The stable representation of the side's face reference.
        /// </summary>
        public string Side { get; }

        public CreateForType Kind { get; }

        /// <summary>
        /// The element's record, or null when it has none.
        /// </summary>
        public static SplitData Read(Element element)
        {
            var schema = Schema.Lookup(SchemaGuid);
            var entity = schema == null ? null : element.GetEntity(schema);
            return entity != null && entity.IsValid()
                ? new SplitData(entity.Get<ElementId>("Roof"), entity.Get<string>("Side"), (CreateForType)entity.Get<int>("Kind"))
                : null;
        }

        public void Write(Element element)
        {
            var entity = new Entity(Schema.Lookup(SchemaGuid) ?? CreateSchema());
            entity.Set("Roof", RoofId);
            entity.Set("Side", Side);
            entity.Set("Kind", (int)Kind);
            element.SetEntity(entity);
        }

        private static Schema CreateSchema()
        {
            var builder = new SchemaBuilder(SchemaGuid);
            builder.SetReadAccessLevel(AccessLevel.Public);
            builder.SetWriteAccessLevel(AccessLevel.Public);
            builder.SetSchemaName("RoofSplitData");
            builder.AddSimpleField("Roof", typeof(ElementId));
            builder.AddSimpleField("Side", typeof(string));
            builder.AddSimpleField("Kind", typeof(int));
            return builder.Finish();
        }
    }
}
