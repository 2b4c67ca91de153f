/*
 * Deletes one file or directory on a worker thread and reports back to its ThreadManager, which
 * drops the job from its list whether the delete succeeded or failed.
 */
using System;
using System.IO;

namespace Velsania.Thread
{
	public class ThreadFileIODelete : IThread
	{
        /// <summary>
        /// Shared by every delete job, so deletes run one at a time even when several threads are
        /// started.
        /// </summary>
        public static System.Object mLockObj = new System.Object();

        public ThreadFileIODelete()
        {
        }

        public string FileName { get; set; }

        public override void Run()
        {
            lock (mLockObj)
            {
                if (string.IsNullOrEmpty(FileName))
                {
                    // Error also unregisters the job when a manager is set, so this early return
                    // does not leave it in the list.
                    Error("ThreadFileIODelete->FileName Null");
                    return;
                }

                // Directories are deleted with all their contents. A path that is neither a
                // directory nor a file is ignored and still counts as done; a delete that fails
                // ends through Error.
                try
                {
                    if (Directory.Exists(FileName))
                    {
                        Directory.Delete(FileName, true);
                    }
                    else if (File.Exists(FileName))
                    {
                        File.Delete(FileName);
                    }
                }
                catch (Exception e)
                {
                    Error("ThreadFileIODelete->" + e.Message);
                    return;
                }

                End(this);
            }            
        }

        public override void Stop()
        {
        }

        public override void Resume()
        {
        }

        public override void Error(string err)
        {
            // Without a manager, failures are neither logged nor unregistered.
            if(mThreadManager != null)
            {
                mThreadManager.Error(err);
                mThreadManager.EndThread(this);
            }
        }

        public override void End(IThread thread)
        {
            if(mThreadManager != null)
            {
                // The argument is ignored, and this job itself is the one removed.
                mThreadManager.EndThread(this);
            }
        }
    }
}
