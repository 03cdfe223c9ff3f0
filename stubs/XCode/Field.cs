// Stands in for the XCode ORM's table and column metadata (XCode.Configuration: TableItem, Field),
// read by reflection from the BindTable/BindColumn/DataObjectField attributes of an entity class.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace XCode.Configuration
{
    /// <summary>One column of an entity's table. Converts to (and prints as) its column name.</summary>
    public class Field
    {
        internal Field(PropertyInfo property, BindColumnAttribute column, DataObjectFieldAttribute dataField)
        {
            Name = property.Name;
            ColumnName = String.IsNullOrEmpty(column.Name) ? property.Name : column.Name;
            DefaultValue = column.DefaultValue;
            Type = property.PropertyType;
            if (dataField != null)
            {
                PrimaryKey = dataField.PrimaryKey;
                IsIdentity = dataField.IsIdentity;
                IsNullable = dataField.IsNullable;
            }
            else IsNullable = true;
        }

        /// <summary>Property name (the name the entity's indexer takes).</summary>
        public String Name { get; private set; }
        public String ColumnName { get; private set; }
        public String DefaultValue { get; private set; }
        public Type Type { get; private set; }
        public Boolean PrimaryKey { get; private set; }
        public Boolean IsIdentity { get; private set; }
        public Boolean IsNullable { get; private set; }

        public override String ToString() { return ColumnName; }

        public static implicit operator String(Field field) { return field == null ? null : field.ColumnName; }
    }

    /// <summary>The table an entity class is bound to, with its columns.</summary>
    public class TableItem
    {
        static readonly Dictionary<Type, TableItem> cache = new Dictionary<Type, TableItem>();

        public static TableItem Create(Type entityType)
        {
            lock (cache)
            {
                TableItem ti;
                if (!cache.TryGetValue(entityType, out ti)) cache[entityType] = ti = new TableItem(entityType);
                return ti;
            }
        }

        TableItem(Type entityType)
        {
            var bt = (BindTableAttribute)entityType.GetCustomAttributes(typeof(BindTableAttribute), true).FirstOrDefault();
            TableName = bt != null && !String.IsNullOrEmpty(bt.Name) ? bt.Name : entityType.Name;
            ConnName = bt != null && !String.IsNullOrEmpty(bt.ConnName) ? bt.ConnName : entityType.Name;

            var list = new List<KeyValuePair<Int32, Field>>();
            foreach (var pi in entityType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var bc = (BindColumnAttribute)pi.GetCustomAttributes(typeof(BindColumnAttribute), true).FirstOrDefault();
                if (bc == null) continue;
                if (pi.GetIndexParameters().Length > 0) continue;
                var df = (DataObjectFieldAttribute)pi.GetCustomAttributes(typeof(DataObjectFieldAttribute), true).FirstOrDefault();
                list.Add(new KeyValuePair<Int32, Field>(bc.Order, new Field(pi, bc, df)));
            }
            Fields = list.OrderBy(e => e.Key).Select(e => e.Value).ToArray();
            Identity = Fields.FirstOrDefault(f => f.IsIdentity);
            PrimaryKeys = Fields.Where(f => f.PrimaryKey).ToArray();
        }

        public String TableName { get; private set; }
        public String ConnName { get; private set; }
        public Field[] Fields { get; private set; }
        public Field Identity { get; private set; }
        public Field[] PrimaryKeys { get; private set; }

        /// <summary>The field of that property or column name (case-insensitive), or null.</summary>
        public Field FindByName(String name)
        {
            if (String.IsNullOrEmpty(name)) return null;
            foreach (var f in Fields) if (f.Name == name) return f;
            foreach (var f in Fields) if (String.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase) || String.Equals(f.ColumnName, name, StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }
    }
}
