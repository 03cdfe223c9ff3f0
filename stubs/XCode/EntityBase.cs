// Stands in for the XCode ORM's entity base and interfaces (IEntity, IEntityOperate, EntityBase, the Dirtys set):
// the members the entities of Garvolor.Dalnoria.Entities and their callers use.
using System;
using System.Collections.Generic;

namespace XCode
{
    /// <summary>An entity: a row of a table, read and written by column name.</summary>
    public interface IEntity
    {
        Object this[String name] { get; set; }
        DirtyCollection Dirtys { get; }
        Int32 Insert();
        Int32 Update();
        Int32 Delete();
        Int32 Save();
    }

    /// <summary>Operations on one entity type's table without naming the type.</summary>
    public interface IEntityOperate
    {
        String TableName { get; }
        String ConnName { get; }
        IEntity Create();
        EntityList<IEntity> FindAll(String where, String order, String selects, Int32 startRowIndex, Int32 maximumRows);
        Int32 FindCount(String where, String order, String selects, Int32 startRowIndex, Int32 maximumRows);
    }

    /// <summary>Names changed since loading (and markers the entities keep); a missing name reads as false.</summary>
    [Serializable]
    public class DirtyCollection : Dictionary<String, Boolean>
    {
        public DirtyCollection() : base(StringComparer.OrdinalIgnoreCase) { }
        protected DirtyCollection(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public new Boolean this[String key]
        {
            get { Boolean v; return key != null && TryGetValue(key, out v) && v; }
            set { base[key] = value; }
        }
    }

    [Serializable]
    public abstract class EntityBase : IEntity, ICloneable
    {
        Dictionary<String, Object> extends;
        DirtyCollection dirtys;

        /// <summary>Whether this object was read from (or written to) the database.</summary>
        internal Boolean FromDatabase;

        public DirtyCollection Dirtys { get { return dirtys ?? (dirtys = new DirtyCollection()); } }

        /// <summary>Values of names that are no column of the entity (e.g. aliases a query reads back).</summary>
        public virtual Object this[String name]
        {
            get { Object v; return extends != null && name != null && extends.TryGetValue(name, out v) ? v : null; }
            set { (extends ?? (extends = new Dictionary<String, Object>(StringComparer.OrdinalIgnoreCase)))[name] = value; }
        }

        internal IEnumerable<KeyValuePair<String, Object>> Extends { get { return extends ?? new Dictionary<String, Object>(); } }

        /// <summary>Called by a property setter before it changes; returning false keeps the old value.</summary>
        protected virtual Boolean OnPropertyChanging(String fieldName, Object newValue) { return true; }

        /// <summary>Called by a property setter after it changed: marks the name dirty.</summary>
        protected virtual void OnPropertyChanged(String fieldName) { Dirtys[fieldName] = true; }

        public abstract Int32 Insert();
        public abstract Int32 Update();
        public abstract Int32 Delete();
        public abstract Int32 Save();
        public abstract Object Clone();
    }
}
