// Stands in for the XCode ORM's entity cache (XCode.Cache): all rows of an entity's table, read once and
// read again after this process writes to (or rolls back on) the same connection.
using System;
using XCode.DataAccessLayer;

namespace XCode.Cache
{
    public class EntityCache<TEntity> where TEntity : Entity<TEntity>, new()
    {
        readonly Object gate = new Object();
        EntityList<TEntity> entities;
        Int64 version = -1;

        public EntityList<TEntity> Entities
        {
            get
            {
                var conn = Entity<TEntity>.Meta.ConnName;
                lock (gate)
                {
                    var v = DbSession.Version(conn);
                    if (entities == null || v != version)
                    {
                        entities = Entity<TEntity>.FindAll();
                        version = v;
                    }
                    return entities;
                }
            }
        }

        /// <summary>Drops the rows held, so the next read loads them anew.</summary>
        public void Clear()
        {
            lock (gate) entities = null;
        }
    }
}
