/*
 * Builds the process-wide Serilog logger and installs it both as Serilog's static Log.Logger and
 * as Logger.Current, so both log through one instance. Settings come from appsettings.json next to
 * the executable, and if building or creating that logger throws, a hard-coded console and file
 * logger is installed instead.
 */
using Microsoft.Extensions.Configuration;
using Serilog;
using Serilog.Sinks.File;
using System;
using System.IO;

namespace ralvelin
{
    public class LogConfiguration
    {
        /// <summary>
        /// A missing appsettings.json throws because the file is required; levels and sinks come
        /// from its Serilog section, with ProcessName and the caller enricher added on top.
        /// </summary>
        private static LoggerConfiguration CreateLoggerConfiguration(string processName)
        {
            // Always try to build from config if available; fallback only if not
            var config = new ConfigurationBuilder()
                .SetBasePath(AppDomain.CurrentDomain.BaseDirectory)
                .AddJsonFile("appsettings.json", optional: false, reloadOnChange: true)
                .Build();

            return new LoggerConfiguration()
                .ReadFrom.Configuration(config)
                .Enrich.WithProperty("ProcessName", processName)
                .Enrich.With<CallerEnricher>();
        }

        /// <summary>
        /// Debug level, console output, and a daily rolling file under a relative logs folder
        /// keeping 31 files; no caller enricher is added here.
        /// </summary>
        private static LoggerConfiguration CreateFallbackLoggerConfiguration(string processName)
        {
            return new LoggerConfiguration()
                .MinimumLevel.Debug()
                .Enrich.WithProperty("ProcessName", processName)
                .WriteTo.Console(outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {ProcessName} | {Message:lj}{NewLine}{Exception}")
                .WriteTo.File(
                    "logs/app-.log",
                    rollingInterval: RollingInterval.Day,
                    retainedFileCountLimit: 31,
                    outputTemplate: "[{Timestamp:yyyy-MM-dd HH:mm:ss.fff} {Level:u3}] {ProcessName} | {Message:lj}{NewLine}{Exception}"
                );
        }

        public static void ConfigureStaticLogging(string processName)
        {
            try
            {
                var serilogLogger = CreateLoggerConfiguration(processName).CreateLogger();
                Log.Logger = serilogLogger;
                Logger.Initialize(serilogLogger);
            }
            catch (Exception)
            {
                // Fallback: minimal logging if configuration fails
                var fallbackLogger = CreateFallbackLoggerConfiguration(processName).CreateLogger();
                Log.Logger = fallbackLogger;
                Logger.Initialize(fallbackLogger);
            }
        }
    }
}
