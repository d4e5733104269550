/*
 * Holds the shared logger; Current is null until Initialize runs, and CloseAndFlush flushes
 * Serilog's static Log.Logger.
 */
namespace ralvelin
{
    public static  class Logger
    {
        public static IGarvotorLogger Current { get; private set; }

        public static void Initialize(Serilog.ILogger serilogLogger)
        {
            Current = new SerilogLogger(serilogLogger);
        }

        public static void CloseAndFlush()
        {
            Serilog.Log.CloseAndFlush();
        }
    }
}
