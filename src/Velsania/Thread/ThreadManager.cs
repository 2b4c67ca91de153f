/*
 * Lazily created singleton that starts file-delete jobs on new threads and tracks them in a list
 * until each job ends itself through EndThread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Velsania.Thread
{
	public class ThreadManager
	{
        private const int MAX_THREAD_NUM = 8;

        private List<IThread> mThreadList = new List<IThread>();

        private static ThreadManager _instance = null;

        public static ThreadManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new ThreadManager();
                return _instance;
            }
        }

        public void Error(string err)
        {
            UnityEngine.Debug.LogError(err);
        }
        
        public void EndThread(IThread thread)
        {
            // Locked because EndThread is called from worker threads while DeleteFile adds jobs on
            // the caller's thread.
            lock (mThreadList)
            {
                if(mThreadList.Contains(thread))
                {
                    mThreadList.Remove(thread);
                }
            }
        }

        public void DeleteFile(string fileName)
        {
            // With eight jobs still registered, the request is logged and dropped rather than
            // queued.
            if(mThreadList.Count >= MAX_THREAD_NUM)
            {
                UnityEngine.Debug.LogError("DeleteFile->ThreadNum Max");
                return;
            }
            ThreadFileIODelete thread = new ThreadFileIODelete();
            thread.FileName = fileName;
            thread.mThreadManager = this;
            lock (mThreadList)
            {
                mThreadList.Add(thread);
            }

            // Each job gets its own new thread, and no reference to that thread is kept.
            System.Threading.Thread bThread = new System.Threading.Thread(new ThreadStart(thread.Run));
            bThread.Start();
        }
    }
}
