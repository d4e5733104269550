// Stand-in for WPF's WindowsBase (the WPF renderer's base library) under Mono: types keep values, nothing is drawn.
// DispatcherTimer: ticks on the thread that created it, through the WinForms message loop that hosts the WPF controls.
namespace System.Windows.Threading
{
    public class DispatcherTimer
    {
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

        public DispatcherTimer()
        {
            timer.Tick += (sender, e) => Tick?.Invoke(this, e);
        }

        public event EventHandler Tick;

        public TimeSpan Interval
        {
            get { return TimeSpan.FromMilliseconds(timer.Interval); }
            set { timer.Interval = Math.Max(1, (int)value.TotalMilliseconds); }
        }

        public bool IsEnabled => timer.Enabled;

        public void Start()
        {
            timer.Start();
        }

        public void Stop()
        {
            timer.Stop();
        }
    }
}
