/*
 * Times a span of work with a Stopwatch: Start clears it and starts it, Stop halts it, and the
 * duration reads the elapsed milliseconds.
 */
namespace valtenia.VectorGeometry
{
    /// <summary>
    /// Measures the time between Start and Stop.
    /// </summary>
    public class KernelTimeGauge
    {
        private readonly System.Diagnostics.Stopwatch watch = new System.Diagnostics.Stopwatch();

        public void Start()
        {
            // Restart clears the earlier elapsed time, so one measurement never adds onto the
            // last.
            watch.Restart();
        }

        public void Stop()
        {
            watch.Stop();
        }

        public double DurationInMilliSeconds
        {
            get { return watch.Elapsed.TotalMilliseconds; }
        }
    }
}
