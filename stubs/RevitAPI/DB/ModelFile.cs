// Stand-in for the Revit API (the project file behind Document): a CAD host, not rebuilt. A model
// is a small XML file of levels, roof types, roofs (their faces as polygons, or their footprint
// and slopes), line styles and model lines, with their extensible-storage entities:
//   <Model>
//     <Level Id="1" Name="Roof level" Elevation="10" />
//     <RoofType Id="2" Name="Roof" />
//     <Roof Id="3" Type="2" Level="1"><Face>0 0 10; 20 0 10; 14 6 13; 6 6 13</Face></Roof>
//   </Model>
// Saving writes the same form back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    internal static class ModelFile
    {
        public static Document Open(string fileName)
        {
            var document = new Document { PathName = fileName, Title = System.IO.Path.GetFileNameWithoutExtension(fileName) };
            var lines = document.Settings.Categories.get_Item(BuiltInCategory.OST_Lines);
            using (var transaction = new Transaction(document, "Open"))
            {
                transaction.Start();
                var nodes = XDocument.Load(fileName).Root.Elements().ToList();
                document.ReserveIds(nodes.Max(n => (int?)n.Attribute("Id") ?? 0) + 1);
                foreach (var node in nodes)
                {
                    var element = Read(document, node, lines);
                    element.UniqueId = (string)node.Attribute("UniqueId") ?? element.UniqueId;
                    foreach (var entity in node.Elements("Entity"))
                    {
                        element.SetEntity(ReadEntity(entity));
                    }
                }

                transaction.Commit();
            }

            return document;
        }

        public static void Save(Document document, string fileName)
        {
            var model = new XElement("Model");
            foreach (var element in document.Elements)
            {
                var node = Write(element);
                // Elements of any other kind, sketch planes among them, give null and are left out
                // of the file, unlike a Revit save, which keeps every element.
                if (node == null)
                {
                    continue;
                }

                node.ReplaceAttributes(new XAttribute("Id", element.Id.IntegerValue), new XAttribute("UniqueId", element.UniqueId), node.Attributes().ToList());
                foreach (var guid in element.GetEntitySchemaGuids())
                {
                    node.Add(WriteEntity(element.GetEntity(Schema.Lookup(guid))));
                }

                model.Add(node);
            }

            new XDocument(model).Save(fileName);
        }

        private static Element Read(Document document, XElement node, Category lines)
        {
            switch (node.Name.LocalName)
            {
                case "Level":
                    var level = document.AddElement(new Level(document), Id(node, "Id"));
                    level.Name = (string)node.Attribute("Name");
                    level.Elevation = (double)node.Attribute("Elevation");
                    return level;
                case "RoofType":
                    return Named(document.AddElement(new RoofType(document), Id(node, "Id")), node);
                case "LineStyle":
                    var style = document.AddElement(new GraphicsStyle(document), Id(node, "Id"));
                    style.Name = (string)node.Attribute("Name");
                    style.GraphicsStyleCategory = new Category(document, new ElementId(0), style.Name, lines);
                    return style;
                case "ModelLine":
                    var from = Point((string)node.Attribute("From"));
                    var sketchPlane = SketchPlane.Create(document, Plane.CreateByNormalAndOrigin(Point((string)node.Attribute("Normal")), from));
                    var modelLine = document.Create.NewModelCurve(Line.CreateBound(from, Point((string)node.Attribute("To"))), sketchPlane);
                    document.Renumber(modelLine, Id(node, "Id"));
                    modelLine.LineStyle = document.GetElement(Id(node, "Style"));
                    return modelLine;
                case "Roof":
                    var roof = document.AddElement(new FootPrintRoof(document), Id(node, "Id"));
                    Named(roof, node);
                    roof.Category = document.Settings.Categories.get_Item(BuiltInCategory.OST_Roofs);
                    roof.ChangeTypeId(Id(node, "Type"));
                    roof.SetState("LevelId", Id(node, "Level"));
                    roof.FacePolygons = node.Elements("Face").Select(f => (IList<XYZ>)f.Value.Split(';').Select(Point).ToList()).ToList();
                    var edges = node.Elements("Edge").ToList();
                    if (edges.Count > 0)
                    {
                        roof.Footprint = edges.Select(e => (Curve)Line.CreateBound(Point((string)e.Attribute("From")), Point((string)e.Attribute("To")))).ToList();
                        var sketch = roof.GetProfiles().get_Item(0);
                        for (var i = 0; i < edges.Count; i++)
                        {
                            if (edges[i].Attribute("Slope") != null)
                            {
                                roof.set_DefinesSlope(sketch.get_Item(i), true);
                                roof.set_SlopeAngle(sketch.get_Item(i), (double)edges[i].Attribute("Slope"));
                            }
                        }

                        roof.AddParameter(BuiltInParameter.ROOF_LEVEL_OFFSET_PARAM.ToString(), StorageType.Double, (double?)node.Attribute("Offset") ?? 0.0);
                    }

                    return roof;
                default:
                    throw new FormatException("The model file has an element of unknown kind: " + node.Name);
            }
        }

        private static XElement Write(Element element)
        {
            switch (element)
            {
                case Level level:
                    return new XElement("Level", new XAttribute("Name", level.Name), new XAttribute("Elevation", level.Elevation));
                case RoofType type:
                    return new XElement("RoofType", new XAttribute("Name", type.Name));
                case GraphicsStyle style:
                    return new XElement("LineStyle", new XAttribute("Name", style.Name));
                case ModelCurve line when line.GeometryCurve is Line curve:
                    return new XElement("ModelLine", new XAttribute("From", Text(curve.GetEndPoint(0))), new XAttribute("To", Text(curve.GetEndPoint(1))),
                        new XAttribute("Normal", Text(line.SketchPlane.GetPlane().Normal)), new XAttribute("Style", line.LineStyle?.Id.IntegerValue ?? -1));
                case FootPrintRoof roof:
                    var node = new XElement("Roof", new XAttribute("Name", roof.Name), new XAttribute("Type", roof.GetTypeId().IntegerValue), new XAttribute("Level", roof.LevelId.IntegerValue));
                    node.Add(roof.FacePolygons.Select(f => new XElement("Face", string.Join("; ", f.Select(Text)))));
                    var sketch = roof.GetProfiles().get_Item(0);
                    node.Add(sketch.Select(c => new XElement("Edge", new XAttribute("From", Text(c.GeometryCurve.GetEndPoint(0))), new XAttribute("To", Text(c.GeometryCurve.GetEndPoint(1))),
                        roof.get_DefinesSlope(c) ? new XAttribute("Slope", roof.get_SlopeAngle(c)) : null)));
                    var offset = roof.get_Parameter(BuiltInParameter.ROOF_LEVEL_OFFSET_PARAM);
                    if (offset != null)
                    {
                        node.Add(new XAttribute("Offset", offset.AsDouble()));
                    }

                    return node;
                default:
                    return null;
            }
        }

        private static Entity ReadEntity(XElement node)
        {
            var guid = (Guid)node.Attribute("Schema");
            var schema = Schema.Lookup(guid);
            // Revit keeps a schema with each document that uses it, but here a schema not yet
            // registered in this process is rebuilt from the name and field types written beside
            // the entity.
            if (schema == null)
            {
                var builder = new SchemaBuilder(guid).SetSchemaName((string)node.Attribute("Name"));
                foreach (var field in node.Elements("Field"))
                {
                    builder.AddSimpleField((string)field.Attribute("Name"), Type.GetType((string)field.Attribute("Type")));
                }

                schema = builder.Finish();
            }

            var entity = new Entity(schema);
            foreach (var field in node.Elements("Field"))
            {
                var type = Type.GetType((string)field.Attribute("Type"));
                var value = (string)field.Attribute("Value");
                entity.Set((string)field.Attribute("Name"), type == typeof(ElementId) ? new ElementId(int.Parse(value)) : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
            }

            return entity;
        }

        private static XElement WriteEntity(Entity entity)
        {
            // Only simple fields are written, so the array and map fields of an entity are lost,
            // unlike Revit, which stores entities of every container type with the document.
            return new XElement("Entity", new XAttribute("Schema", entity.Schema.GUID), new XAttribute("Name", entity.Schema.SchemaName),
                entity.Schema.ListFields().Where(f => f.ContainerType == ContainerType.Simple).Select(f => new XElement("Field",
                    new XAttribute("Name", f.FieldName), new XAttribute("Type", f.ValueType.AssemblyQualifiedName.Split(',')[0] + (f.ValueType == typeof(ElementId) ? ", RevitAPI" : string.Empty)),
                    new XAttribute("Value", Convert.ToString(entity.Get<object>(f.FieldName), CultureInfo.InvariantCulture)))));
        }

        private static T Named<T>(T element, XElement node) where T : Element
        {
            element.Name = (string)node.Attribute("Name");
            return element;
        }

        private static ElementId Id(XElement node, string attribute) => new ElementId((int?)node.Attribute(attribute) ?? -1);

        private static XYZ Point(string text)
        {
            var values = text.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
            return new XYZ(values[0], values[1], values[2]);
        }

        private static string Text(XYZ point) => string.Format(CultureInfo.InvariantCulture, "{0:R} {1:R} {2:R}", point.X, point.Y, point.Z);
    }
}
