/*
 * Runs a caller-supplied body on its own dedicated thread, with optional start and end callbacks
 * around it, and gives the body a cooperative stop flag. Each callback receives the MyThread
 * itself, so it can read Master and poll IsOver. Construction builds the thread but does not start
 * it. Start launches it, and ThreadDoing then calls the start, execute and end callbacks in that
 * order on the new thread. Stop only raises a counter, so the body must check IsOver to end its
 * own loop.
 */
using System;
using System.Threading;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class MyThread<T>
    {
        /// <summary>
        /// Signature shared by the start, execute and end callbacks; each one receives this
        /// wrapper.
        /// </summary>
        public delegate void EExecute(MyThread<T> objThread);

        T m_objMaster;
        EExecute m_dThreadStart;
        EExecute m_dThreadEnd;
        EExecute m_dThreadExecute;
        /// <summary>
        /// Stop counter, changed only through Interlocked; any value above zero means a stop was
        /// requested, so calling Stop twice is harmless.
        /// </summary>
        int m_nIsOver = 0;
        Thread m_objThread;

        public bool IsOver
        {
            get
            {
                return m_nIsOver > 0;
            }
        }

        public T Master
        {
            get
            {
                return m_objMaster;
            }
        }

        /// <summary>
        /// The two-callback form leaves the start callback null, so ThreadDoing skips it.
        /// </summary>
        public MyThread(EExecute dExecute, EExecute dEnd, T objMaster)
        {
            m_objMaster = objMaster;
            m_dThreadExecute = dExecute;
            m_dThreadEnd = dEnd;
            m_objThread = new Thread(new ThreadStart(ThreadDoing));
        }

        public MyThread(EExecute dStarting, EExecute dExecute, EExecute dEnd, T objMaster)
        {
            m_objMaster = objMaster;
            m_dThreadStart = dStarting;
            m_dThreadExecute = dExecute;
            m_dThreadEnd = dEnd;
            m_objThread = new Thread(new ThreadStart(ThreadDoing));
        }

        /// <summary>
        /// Builds a wrapper from a parameterless type A that must implement
        /// IThreadExecuteBody&lt;T&gt;, wiring its OnStarting, Execute and OnExit. Any other A
        /// throws an Exception, after a fresh instance has already been made.
        /// </summary>
        public static MyThread<T> Create<A>(T objMaster)
            where A : new()
        {
            A objAction = new A();
            if (!(objAction is IThreadExecuteBody<T>))
            {
                objAction = default(A);
                throw new Exception("类型传递错误");
            }
            
            IThreadExecuteBody<T> objThreadBody = (objAction as IThreadExecuteBody<T>);
            MyThread<T> objThread = new MyThread<T>(new EExecute(objThreadBody.OnStarting), new EExecute(objThreadBody.Execute), new EExecute(objThreadBody.OnExit), objMaster);
            return objThread;
        }

        public void Stop()
        {
            // Interlocked keeps concurrent Stop calls from losing an increment; IsOver reads the
            // field without a lock.
            Interlocked.Increment(ref m_nIsOver);
        }

        public void Start()
        {
            // The Thread object is created once in the constructor, so calling Start a second time
            // on the same wrapper makes Thread.Start throw.
            m_objThread.Start();
        }

        void ThreadDoing()
        {
            if (m_dThreadStart != null)
            {
                m_dThreadStart(this);
            }

            // Execute is invoked without a null check, so the execute callback is required; if it
            // throws, the end callback is not reached.
            m_dThreadExecute(this);
            
            if (m_dThreadEnd != null)
            {
                m_dThreadEnd(this);
            }
        }
    }
}
