// Stands in for the XCode ORM's mapping attributes (BindTable, BindColumn, BindIndex, BindRelation)
// that the entities of Garvolor.Dalnoria.Entities put on their classes and properties.
using System;
using XCode.DataAccessLayer;

namespace XCode
{
    /// <summary>Binds an entity class to a table (or view) of the database named by ConnName.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = true)]
    public sealed class BindTableAttribute : Attribute
    {
        public BindTableAttribute(String name) { Name = name; }
        public String Name { get; set; }
        public String Description { get; set; }
        public String ConnName { get; set; }
        public DatabaseType DbType { get; set; }
        public Boolean IsView { get; set; }
    }

    /// <summary>Binds a property to a column.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public sealed class BindColumnAttribute : Attribute
    {
        public BindColumnAttribute() { }
        public BindColumnAttribute(Int32 order, String name, String description, String defaultValue, String rawType, Int32 precision, Int32 scale, Boolean isUnicode)
        {
            Order = order; Name = name; Description = description; DefaultValue = defaultValue;
            RawType = rawType; Precision = precision; Scale = scale; IsUnicode = isUnicode;
        }
        public Int32 Order { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        public String DefaultValue { get; set; }
        public String RawType { get; set; }
        public Int32 Precision { get; set; }
        public Int32 Scale { get; set; }
        public Boolean IsUnicode { get; set; }
    }

    /// <summary>Declares an index of the table (information only).</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class BindIndexAttribute : Attribute
    {
        public BindIndexAttribute(String name, Boolean unique, String columns) { Name = name; Unique = unique; Columns = columns; }
        public String Name { get; set; }
        public Boolean Unique { get; set; }
        public String Columns { get; set; }
    }

    /// <summary>Declares a relation from a column of this table to a column of another (information only).</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class BindRelationAttribute : Attribute
    {
        public BindRelationAttribute(String column, Boolean unique, String relationTable, String relationColumn)
        {
            Column = column; Unique = unique; RelationTable = relationTable; RelationColumn = relationColumn;
        }
        public String Column { get; set; }
        public Boolean Unique { get; set; }
        public String RelationTable { get; set; }
        public String RelationColumn { get; set; }
    }
}
