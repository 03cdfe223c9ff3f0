/*
 * Wraps a background Thread around an IThreadExecuteBody. The constructor builds the thread over
 * Execute. Start calls the body's OnStarting and then starts the thread if it has never been
 * started. Execute runs the body's Execute on that thread and logs any exception through Trace.
 * Stop and the end of Execute both call OnExit, which currently does nothing.
 */
using Garvolor.Dalnoria.API.SqlserverToRedis.Code;
using System;
using System.Threading;

namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public class MyThread<T>
    {
        public IView Form { set; private get; }

        public Thread Thread { get; private set; }

        public IThreadExecuteBody<T> ThreadBody { private set; get; }

        public MyThread(IThreadExecuteBody<T> threadBody)
        {
            if (threadBody == null)
                throw new Exception("threadBody must not be null");

            ThreadBody = threadBody;

            Thread = new Thread(Execute);

            // Background, so this thread does not keep the process alive once the foreground
            // threads end.
            Thread.IsBackground = true;
        }

        public virtual void Start()
        {
            if (Thread.ThreadState != ThreadState.Running && Thread.ThreadState != ThreadState.WaitSleepJoin)
            {
                if (ThreadBody != null)
                {
                    ThreadBody.OnStarting(this);
                    if (Thread.ThreadState == ThreadState.Background)
                    {
                        while (Thread.ThreadState != ThreadState.Running && Thread.ThreadState != ThreadState.WaitSleepJoin)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    // The Unstarted flag is tested bitwise because IsBackground adds the
                    // Background flag, so an unstarted thread reads Background | Unstarted. A
                    // thread that has already run is not started again, since Thread.Start would
                    // throw.
                    if ((Thread.ThreadState & ThreadState.Unstarted) != 0)
                        Thread.Start();
                }
                else
                {
                    throw new Exception("threadBody must not be null");
                }
            }
        }

        public virtual void Stop(bool bForce)
        {
            if (Thread != null)
            {
                // Join(1) waits at most one millisecond for the thread to finish, and OnExit runs
                // if it has not.
                if (!Thread.Join(1))
                    OnExit();
            }
            if (bForce)
            {
                OnExit();
            }
        }

        public void Execute()
        {
            if (ThreadBody != null)
            {
                try
                {
                    ThreadBody.Execute(this);
                }
                catch (Exception ex)
                {
                    // The exception is logged, not rethrown, so it does not escape the thread, and
                    // the finally block still calls OnExit.
                    System.Diagnostics.Trace.TraceError(ex.ToString());
                }
                finally
                {
                    //线程退出 什么情况也要退出
                    OnExit();
                }
            }
        }
        public void OnExit()
        {
        }
    }
}
