/*
 * Abstract base for work units run on background threads, which report back to a ThreadManager
 * through Error and End.
 */
using System.Threading;

namespace Velsania.Thread
{
    public abstract class IThread
    {
        public bool Paused { get; set; }

        public ThreadManager mThreadManager;

        public abstract void Run();

        public abstract void Stop();

        public abstract void Resume();

        public abstract void Error(string err);

        public abstract void End(IThread thread);
    }
}
