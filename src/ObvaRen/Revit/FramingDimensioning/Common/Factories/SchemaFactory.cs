/*
 * Builds a Revit extensible-storage schema, with public read and write access and the name given
 * to the constructor, holding one map field whose keys are Guids.
 */
using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace ObvaRen.Revit.FramingDimensioning.Common.Factories
{
    public class SchemaFactory : IFactory<Schema, Guid>
    {
        private string _name;

        public SchemaFactory(string name)
        {
            _name = name;
        }

        public Schema Create(Guid id)
        {
            // The non-generic form stores string values.
            return Create<string>(id);
        }

        public Schema Create<T>(Guid id)
        {
            var builder = new SchemaBuilder(id);
            
            builder.SetReadAccessLevel(AccessLevel.Public);
            builder.SetWriteAccessLevel(AccessLevel.Public);

            builder.SetSchemaName(_name);

            // The map's value type is T.
            builder.AddMapField("name", typeof(Guid), typeof(T));

            return builder.Finish();
        }
    }
}
