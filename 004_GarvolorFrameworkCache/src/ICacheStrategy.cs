namespace Garvolor.Framework.Cache
{
    /// <summary>
    /// 缓存接口
    /// </summary>
    public interface ICacheStrategy
    {
        /// <summary>
        /// 加入一个对象
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="o"></param>
        void AddObject(string objId, object o);

        void AddObject<T>(string objId, object o);

        /// <summary>
        /// 加入一个对象,并且指定过期时间
        /// </summary>
        /// <param name="objId"></param>
        /// <param name="o"></param>
        /// <param name="expire">有效期（单位：秒）</param>
        void AddObject(string objId, object o, int expire);

        void AddObject<T>(string objId, object o, int expire);

        /// <summary>
        /// 删除一个对象
        /// </summary>
        /// <param name="objId"></param>
        void RemoveObject(string objId);
        /// <summary>
        /// 据键找到缓存的对象
        /// </summary>
        /// <param name="objId"></param>
        /// <returns></returns>
        object GetObject(string objId);


        T GetObject<T>(string objId);
    }
}
