using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Ac.Revit.Framing4D.UI.ViewModels.FrameHostTypes
{
    /// <summary>
    /// The wall, floor or roof types of a document with the links of their layers, as the link
    /// dialog lists and edits them. The links are stored on each type, as XML.
    /// </summary>
    public class FrameHostTypesMegaConfig
    {
        private static readonly Guid SchemaGuid = new Guid("ee95b70e-0623-4816-8f8b-ee13e1abb5db");
        private const string FieldName = "LayerLinks";
        private static readonly XmlSerializer Serializer = new XmlSerializer(typeof(HostObjectAttrbutesAndLayerInfo));

        private readonly Document _doc;

        /// <summary>
        /// Lists the types in the given order, each with the links stored on it.
        /// </summary>
        public FrameHostTypesMegaConfig(Document doc, IEnumerable<HostObjAttributes> hostTypes)
        {
            _doc = doc;
            HostTypes = hostTypes.Select(Read).ToList();
        }

        public List<HostObjectAttrbutesAndLayerInfo> HostTypes { get; }

        /// <summary>
        /// The listed entry of the type; null when the type is not listed.
        /// </summary>
        public HostObjectAttrbutesAndLayerInfo FindInConfig(HostObjAttributes hostType)
        {
            return hostType == null ? null : HostTypes.FirstOrDefault(t => t.HostType.Id == hostType.Id);
        }

        /// <summary>
        /// Stores the links of every listed type on the type, in one transaction.
        /// </summary>
        public void Persist()
        {
            var schema = Schema.Lookup(SchemaGuid) ?? CreateSchema();
            using (var transaction = new Transaction(_doc, "Link host type layers"))
            {
                transaction.Start();
                foreach (var info in HostTypes)
                {
                    var entity = new Entity(schema);
                    using (var writer = new StringWriter())
                    {
                        Serializer.Serialize(writer, info);
                        entity.Set(FieldName, writer.ToString());
                    }

                    info.HostType.SetEntity(entity);
                }

                transaction.Commit();
            }
        }

        private static HostObjectAttrbutesAndLayerInfo Read(HostObjAttributes hostType)
        {
            var schema = Schema.Lookup(SchemaGuid);
            var entity = schema == null ? null : hostType.GetEntity(schema);
            var info = entity != null && entity.IsValid()
                ? (HostObjectAttrbutesAndLayerInfo)Serializer.Deserialize(new StringReader(entity.Get<string>(FieldName)))
                : new HostObjectAttrbutesAndLayerInfo();
            info.SetHostType(hostType);
            return info;
        }

        private static Schema CreateSchema()
        {
            var builder = new SchemaBuilder(SchemaGuid);
            builder.SetReadAccessLevel(AccessLevel.Public);
            builder.SetWriteAccessLevel(AccessLevel.Public);
            builder.SetSchemaName("ObvaRenHostTypeLayerLinks");
            builder.AddSimpleField(FieldName, typeof(string));
            return builder.Finish();
        }
    }
}
