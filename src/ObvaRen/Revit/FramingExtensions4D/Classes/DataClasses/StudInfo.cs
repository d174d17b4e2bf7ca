using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The link of a framing member to the host and layer it was made for, stored on the member.
    /// </summary>
    public class StudInfo
    {
        private static readonly Guid SchemaGuid = new Guid("215b3105-e2d3-49bc-be90-83382c437dad");

        public string HostUniqueId { get; set; }

        public int LayerIndex { get; set; }

        /// <summary>
        /// True when the framing tool made the instance.
        /// </summary>
        public static bool HasStudInfo(FamilyInstance fi)
        {
            return Read(fi) != null;
        }

        /// <summary>
        /// The member's link, or null when the element is no framing member.
        /// </summary>
        public static StudInfo Read(Element element)
        {
            var schema = Schema.Lookup(SchemaGuid);
            var entity = schema == null ? null : element.GetEntity(schema);
            if (entity == null || !entity.IsValid())
            {
                return null;
            }

            return new StudInfo { HostUniqueId = entity.Get<string>(nameof(HostUniqueId)), LayerIndex = entity.Get<int>(nameof(LayerIndex)) };
        }

        /// <summary>
        /// Stores the link on the member; needs an open transaction.
        /// </summary>
        public void WriteTo(Element element)
        {
            var entity = new Entity(Schema.Lookup(SchemaGuid) ?? CreateSchema());
            entity.Set(nameof(HostUniqueId), HostUniqueId);
            entity.Set(nameof(LayerIndex), LayerIndex);
            element.SetEntity(entity);
        }

        private static Schema CreateSchema()
        {
            var builder = new SchemaBuilder(SchemaGuid);
            builder.SetReadAccessLevel(AccessLevel.Public);
            builder.SetWriteAccessLevel(AccessLevel.Public);
            builder.SetSchemaName("ObvaRenStudInfo");
            builder.AddSimpleField(nameof(HostUniqueId), typeof(string));
            builder.AddSimpleField(nameof(LayerIndex), typeof(int));
            return builder.Finish();
        }
    }
}
