using System;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace ObvaRen.Revit.FramingExtensions4D.Classes.Roof.HipValley;

/// <summary>
/// All members are static, so every caller shares one schema identity: one GUID and a single
/// string-to-string map field named by FieldName.
/// </summary>
public class HipValleySchema
{
    #region Data
    private static Guid _schemaGuid = new Guid("59BC8DF2-7168-4697-9F00-F18AAEC47B03");
    private static readonly string _schemaName = "t4r_RoofHipValleyInfo";
    #region Fields
    private static readonly string _documentation = "Schema for inserted hip/valley rafter info";
    private static readonly string _fieldName = "Info";
    public static string FieldName
    {
        get { return _fieldName; }
    }

    #endregion
    #endregion
    /// <summary>
    /// Changing this GUID points every later lookup and creation at a different schema, so data
    /// stored under the previous GUID is no longer reached through this class.
    /// </summary>
    public static Guid SchemaGuid
    {
        get { return _schemaGuid; }
        set { _schemaGuid = value; }
    }

    #region Methods - Private
    /// <summary>
    /// Create a Schema
    /// </summary>
    /// <returns>A Schema object.</returns>
    private static Schema CreateSchema()
    {
        var schemaBuilder = new SchemaBuilder(_schemaGuid);

        // set read access level
        schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
        // set write access level
        schemaBuilder.SetWriteAccessLevel(AccessLevel.Public);
        // set vendor id
        schemaBuilder.SetVendorId("VENDORID");

        // set name
        schemaBuilder.SetSchemaName(_schemaName);

        // set documentation
        if (_documentation != null)
        {
            schemaBuilder.SetDocumentation(_documentation);
        }

        // create the field
        FieldBuilder fieldBuilder = schemaBuilder.AddMapField(_fieldName, typeof(string), typeof(string));
        fieldBuilder.SetDocumentation(_documentation);

        // register the schema
        return schemaBuilder.Finish();
    }
    #endregion Methods - Private
    #region Methods - Public
    /// <summary>
    /// Get the Schema
    /// </summary>
    /// <returns>A Schema object, or null if lookup fails.</returns>
    public static Schema GetSchema()
    {
        try
        {
            return Schema.Lookup(_schemaGuid);
        }
        catch
        {
        }
        return null;
    }

    /// <summary>
    /// Get the Schema, or create one if the lookup fails.
    /// </summary>
    /// <returns>A Schema object (whether existing or newly created)</returns>
    public static Schema GetOrCreateSchema()
    {
        try
        {
            Schema schema = Schema.Lookup(_schemaGuid);
            // Creation happens only when no schema with this GUID is registered yet.
            if (schema == null)
            {
                schema = CreateSchema();
            }
            return schema;
        }
        catch
        {
        }
        // Any exception from lookup or creation lands here, so callers must handle null.
        return null;
    }
    #endregion Methods - Public
}
