/*
 * Work that MyThread runs: Start calls OnStarting, and Execute runs on the new thread.
 */
namespace Garvolor.Dalnoria.API.SqlserverToRedis.Code
{
    public interface IThreadExecuteBody<T>
    {
        void OnStarting(MyThread<T> objThread);

        void Execute(MyThread<T> objThread);

        void OnExit(MyThread<T> objThread);
    }
}
