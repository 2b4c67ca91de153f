/*
 * Measures elapsed time against an abstract clock that subclasses supply through CurrentTime.
 * While running, Elaspsed is the time since the last start or resume plus a banked interval. pause
 * banks the running part and freezes the value.
 */
namespace SystemHelper
{
    /// <summary>
    /// 时间累计器
    /// </summary>
    public abstract class Timer
    {
        /// <summary>
        /// 记录经历的时间段，如果计数器处于暂停状态，该值保持不变，否则
        /// 举个例子，timer调用start后，流逝了5秒,则返回5秒，调用pause，逝去的时间添加到elapsedInterval中
        /// 累计俩者时间作为逝去时间返回给调用方，如果再发生了5秒钟，那么由resume得知，继续累计自暂停以来逝去的时间，得到10秒后再通过elapsedInterval返回
        /// 调用方
        /// </summary>
        private float startTime;
        private float elapsedInterval;
        private bool paused;

        /// <summary>
        /// 获取系统当前时间
        /// </summary>
        public abstract float CurrentTime { get; }

        public Timer()
        {

        }

        /// <summary>
        /// 通过该方法，你可以指定计数器初始时已经累计了初始的时间量，比如该字段为2.3，表明至少有2.3秒已经逝去
        /// </summary>
        /// <param name="initialElaspsedInterval"></param>
        public Timer(float initialElaspsedInterval)
        {
            // start() resets the banked interval to 0, so this amount counts only if start is
            // never called. In that case startTime is 0, and an initial 2.3 makes Elaspsed read
            // CurrentTime + 2.3.
            this.elapsedInterval = initialElaspsedInterval;
        }

        /// <summary>
        /// 获取逝去的时间量
        /// </summary>
        public float Elaspsed
        {
            get
            {
                if (paused)
                {
                    return elapsedInterval;
                }
                else
                {
                    return CurrentTime - startTime + elapsedInterval;
                }
            }
        }

        /// <summary>
        /// 开始时间累计
        /// </summary>
        public virtual void start()
        {
            this.startTime = CurrentTime;
            this.elapsedInterval = 0.0f;
            this.paused = false;
        }

        /// <summary>
        /// 暂停时间累计
        /// </summary>
        public virtual void pause()
        {
            this.elapsedInterval = this.Elaspsed;
            this.paused = true;
        }

        /// <summary>
        /// 恢复时间累计
        /// </summary>
        public virtual void resume()
        {
            this.paused = false;
            // Resuming a timer that is not paused drops its unbanked time: started at 10 and
            // resumed at 13, it reads 2 at 15, not 5.
            this.startTime = this.CurrentTime;
        }
    }
}
