// Stand-in for the Revit API (Autodesk.Revit.DB.ExtensibleStorage): a CAD host, not rebuilt.
// Finished schemas are kept in one registry per session; an entity is a copy of named values
// that an element stores with SetEntity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public enum AccessLevel
    {
        Public,
        Vendor,
        Application,
    }

    public enum ContainerType
    {
        Simple,
        Array,
        Map,
    }

    public class Schema
    {
        private static readonly Dictionary<Guid, Schema> Registry = new Dictionary<Guid, Schema>();

        internal Schema(SchemaBuilder builder)
        {
            GUID = builder.Guid;
            SchemaName = builder.Name;
            ReadAccessLevel = builder.ReadAccess;
            WriteAccessLevel = builder.WriteAccess;
            Fields = builder.Fields.Select(f => new Field(this, f)).ToList();
        }

        public Guid GUID { get; }
        public string SchemaName { get; }
        public AccessLevel ReadAccessLevel { get; }
        public AccessLevel WriteAccessLevel { get; }
        private IList<Field> Fields { get; }

        public static Schema Lookup(Guid guid) => Registry.TryGetValue(guid, out var schema) ? schema : null;
        public static IList<Schema> ListSchemas() => Registry.Values.ToList();

        public IList<Field> ListFields() => Fields.ToList();
        public Field GetField(string fieldName) => Fields.FirstOrDefault(f => f.FieldName == fieldName);
        public bool IsValidObject => true;

        internal static Schema Register(Schema schema)
        {
            if (Registry.ContainsKey(schema.GUID))
            {
                throw new ArgumentException("A schema with this GUID already exists.");
            }

            Registry[schema.GUID] = schema;
            return schema;
        }
    }

    public class SchemaBuilder
    {
        public SchemaBuilder(Guid guid)
        {
            Guid = guid;
        }

        internal Guid Guid { get; }
        internal string Name { get; private set; }
        internal AccessLevel ReadAccess { get; private set; } = AccessLevel.Public;
        internal AccessLevel WriteAccess { get; private set; } = AccessLevel.Public;
        internal List<FieldBuilder> Fields { get; } = new List<FieldBuilder>();

        public SchemaBuilder SetSchemaName(string schemaName)
        {
            Name = schemaName;
            return this;
        }

        public SchemaBuilder SetReadAccessLevel(AccessLevel accessLevel)
        {
            ReadAccess = accessLevel;
            return this;
        }

        public SchemaBuilder SetWriteAccessLevel(AccessLevel accessLevel)
        {
            WriteAccess = accessLevel;
            return this;
        }

        /// <summary>
        /// The vendor id and documentation are dropped; Revit keeps both, and requires a vendor id
        /// whenever an access level is Vendor.
        /// </summary>
        public SchemaBuilder SetVendorId(string vendorId) => this;

        public SchemaBuilder SetDocumentation(string documentation) => this;

        /// <summary>
        /// Any field type is accepted here; Revit allows only its supported types, such as int,
        /// double, string, Guid, ElementId, XYZ and Entity, and wants a spec set on floating-point
        /// fields.
        /// </summary>
        public FieldBuilder AddSimpleField(string fieldName, Type fieldType) => Add(new FieldBuilder(fieldName, ContainerType.Simple, null, fieldType));

        public FieldBuilder AddArrayField(string fieldName, Type fieldType) => Add(new FieldBuilder(fieldName, ContainerType.Array, null, fieldType));

        public FieldBuilder AddMapField(string fieldName, Type keyType, Type valueType) => Add(new FieldBuilder(fieldName, ContainerType.Map, keyType, valueType));

        public Schema Finish()
        {
            // Only a missing name is refused here; Revit also rejects names that are not valid
            // identifiers.
            if (string.IsNullOrEmpty(Name))
            {
                throw new Exceptions.InvalidOperationException("The schema has no name.");
            }

            return Schema.Register(new Schema(this));
        }

        private FieldBuilder Add(FieldBuilder field)
        {
            if (Fields.Any(f => f.FieldName == field.FieldName))
            {
                throw new ArgumentException("A field with this name already exists.");
            }

            Fields.Add(field);
            return field;
        }
    }

    public class FieldBuilder
    {
        internal FieldBuilder(string fieldName, ContainerType containerType, Type keyType, Type valueType)
        {
            FieldName = fieldName;
            ContainerType = containerType;
            KeyType = keyType;
            ValueType = valueType;
        }

        internal string FieldName { get; }
        internal ContainerType ContainerType { get; }
        internal Type KeyType { get; }
        internal Type ValueType { get; }
        internal Guid SubSchemaGuid { get; private set; }

        public FieldBuilder SetDocumentation(string documentation) => this;

        public FieldBuilder SetSubSchemaGUID(Guid guid)
        {
            SubSchemaGuid = guid;
            return this;
        }
    }

    public class Field
    {
        internal Field(Schema schema, FieldBuilder builder)
        {
            Schema = schema;
            FieldName = builder.FieldName;
            ContainerType = builder.ContainerType;
            KeyType = builder.KeyType;
            ValueType = builder.ValueType;
            SubSchemaGUID = builder.SubSchemaGuid;
        }

        public Schema Schema { get; }
        public string FieldName { get; }
        public ContainerType ContainerType { get; }
        public Type KeyType { get; }
        public Type ValueType { get; }
        public Guid SubSchemaGUID { get; }
    }

    public class Entity
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public Entity()
        {
        }

        public Entity(Schema schema)
        {
            Schema = schema;
        }

        public Entity(Guid guid) : this(Schema.Lookup(guid)) { }

        public Schema Schema { get; private set; }
        public bool IsValid() => Schema != null;

        public T Get<T>(string fieldName) => Get<T>(Field(fieldName));

        public T Get<T>(Field field)
        {
            if (_values.TryGetValue(field.FieldName, out var value))
            {
                return (T)Copy(value);
            }

            // An unset field reads as its type's empty value: an empty container, an invalid
            // entity, an empty string or zero.
            if (typeof(T) == typeof(string))
            {
                return (T)(object)string.Empty;
            }

            if (typeof(T) == typeof(Entity))
            {
                return (T)(object)new Entity();
            }

            if (typeof(T).IsInterface || (typeof(T).IsClass && typeof(T).GetConstructor(Type.EmptyTypes) != null))
            {
                var concrete = typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(IDictionary<,>)
                    ? typeof(Dictionary<,>).MakeGenericType(typeof(T).GetGenericArguments())
                    : typeof(T).IsGenericType && typeof(T).GetGenericTypeDefinition() == typeof(IList<>)
                        ? typeof(List<>).MakeGenericType(typeof(T).GetGenericArguments())
                        : typeof(T);
                return (T)Activator.CreateInstance(concrete);
            }

            return default;
        }

        public void Set<T>(string fieldName, T value) => Set(Field(fieldName), value);

        /// <summary>
        /// The value is stored whatever its type; Revit throws when T does not match the field's
        /// declared type, and needs a unit argument for floating-point fields with a spec.
        /// </summary>
        public void Set<T>(Field field, T value) => _values[field.FieldName] = Copy(value);

        public void Clear(string fieldName) => _values.Remove(fieldName);

        internal Entity Copy()
        {
            var copy = new Entity(Schema);
            foreach (var pair in _values)
            {
                copy._values[pair.Key] = Copy(pair.Value);
            }

            return copy;
        }

        private Field Field(string fieldName)
        {
            if (Schema == null)
            {
                throw new Exceptions.InvalidOperationException("The entity is not valid.");
            }

            return Schema.GetField(fieldName) ?? throw new ArgumentException("The schema has no field " + fieldName + ".");
        }

        private static object Copy(object value)
        {
            switch (value)
            {
                case Entity entity:
                    return entity.Copy();
                case IDictionary dictionary:
                    var map = (IDictionary)Activator.CreateInstance(dictionary.GetType());
                    foreach (DictionaryEntry entry in dictionary)
                    {
                        map[entry.Key] = Copy(entry.Value);
                    }

                    return map;
                case IList list when !(list is Array):
                    var array = (IList)Activator.CreateInstance(list.GetType());
                    foreach (var item in list)
                    {
                        array.Add(Copy(item));
                    }

                    return array;
                default:
                    return value;
            }
        }
    }
}
