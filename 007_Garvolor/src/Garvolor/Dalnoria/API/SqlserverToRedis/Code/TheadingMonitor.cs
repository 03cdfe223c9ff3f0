/*
 * Scoped lock for a using block: when enabled, the constructor takes a Monitor lock on the given
 * object and Dispose releases it on the same thread; when disabled, both do nothing.
 */
using System;

using System.Threading;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class TheadingMonitor:IDisposable
    {
        bool m_bIsEffect;
        Object m_objLocker;
        public TheadingMonitor(bool bIsEffect,Object objLocker)
        {
            if (bIsEffect)
            {
                m_bIsEffect = bIsEffect;
                m_objLocker = objLocker;
                Monitor.Enter(m_objLocker);
            }
        }

        public void Dispose()
        {
            if (m_bIsEffect)
            {
                Monitor.Exit(m_objLocker);
            }
        }
    }
}
