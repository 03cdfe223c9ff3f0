// Stands in for the XCode ORM's EntityList<T>: a List<T> of entities with finders by column value,
// a sort by column, and the list-wide Delete/Save.
using System;
using System.Collections.Generic;
using System.Linq;

namespace XCode
{
    [Serializable]
    public class EntityList<T> : List<T> where T : IEntity
    {
        public EntityList() { }
        public EntityList(Int32 capacity) : base(capacity) { }
        public EntityList(IEnumerable<T> collection) : base(collection ?? new T[0]) { }

        /// <summary>The first entity whose column equals the value, or null.</summary>
        public T Find(String name, Object value)
        {
            foreach (var e in this) if (EntityValue.Same(e[name], value)) return e;
            return default(T);
        }

        /// <summary>The entities whose column equals the value.</summary>
        public EntityList<T> FindAll(String name, Object value)
        {
            return new EntityList<T>(this.Where(e => EntityValue.Same(e[name], value)));
        }

        /// <summary>The entities whose columns all equal the values.</summary>
        public EntityList<T> FindAll(String[] names, Object[] values)
        {
            return new EntityList<T>(this.Where(e =>
            {
                for (Int32 i = 0; i < names.Length; i++) if (!EntityValue.Same(e[names[i]], values[i])) return false;
                return true;
            }));
        }

        public new EntityList<T> FindAll(Predicate<T> match)
        {
            return new EntityList<T>(base.FindAll(match));
        }

        /// <summary>The entities as a plain List.</summary>
        public List<T> ToList()
        {
            return new List<T>(this);
        }

        /// <summary>Sorts in place by a column.</summary>
        public EntityList<T> Sort(String name, Boolean isDesc)
        {
            var sorted = this.Select((e, i) => new { e, i }).OrderBy(x => x.e[name], Comparer<Object>.Create(EntityValue.Compare)).ThenBy(x => x.i).Select(x => x.e).ToList();
            if (isDesc) sorted = this.Select((e, i) => new { e, i }).OrderByDescending(x => x.e[name], Comparer<Object>.Create(EntityValue.Compare)).ThenBy(x => x.i).Select(x => x.e).ToList();
            Clear();
            AddRange(sorted);
            return this;
        }

        /// <summary>Deletes every entity (each through its own OnDelete); rows deleted.</summary>
        public Int32 Delete()
        {
            Int32 n = 0;
            foreach (var e in this.ToList()) n += e.Delete();
            return n;
        }

        public Int32 Save()
        {
            Int32 n = 0;
            foreach (var e in this) n += e.Save();
            return n;
        }

        public Int32 Insert()
        {
            Int32 n = 0;
            foreach (var e in this) n += e.Insert();
            return n;
        }

        public Int32 Update()
        {
            Int32 n = 0;
            foreach (var e in this) n += e.Update();
            return n;
        }
    }
}
