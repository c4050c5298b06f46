using System.Diagnostics;

namespace HoneyFramework
{
    /// <summary>
    /// Real-time budget for long coroutine loops: StartTimer, then yield once CheckIfPassed says the
    /// given milliseconds are used up.
    /// </summary>
    public class CoroutineHelper
    {
        static Stopwatch timer = new Stopwatch();

        public static void StartTimer()
        {
            timer.Reset();
            timer.Start();
        }

        public static bool CheckIfPassed(int milliseconds)
        {
            return timer.ElapsedMilliseconds >= milliseconds;
        }
    }
}
