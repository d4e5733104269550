/*
 * Configures the static logger, writes one line tagged with a fresh GUID marker, then flushes and
 * closes it, finds that line among the log files and checks its level, name and calling method.
 */
using System;
using System.IO;
using System.Linq;
using ralvelin;
using Xunit;

namespace Program.Tests
{
    public class ralvelinTests
    {
        [Fact]
        public void ConfiguredLoggerWritesLineToLogFile()
        {
            string marker = Guid.NewGuid().ToString("N");

            LogConfiguration.ConfigureStaticLogging("ralvelinTests");
            Logger.Current.Information("Testzeile {Marker}", marker);
            // Closing flushes buffered events, so the line is on disk before the files are read.
            Logger.CloseAndFlush();

            string line = Directory.GetFiles(Path.GetFullPath("logs"), "app-*.log")
                .SelectMany(f => ReadShared(f))
                .Single(l => l.Contains(marker));
            Assert.Contains("INF] ralvelinTests | ", line);
            // The caller enricher from the settings path names the calling class and method.
            Assert.Contains(typeof(ralvelinTests).FullName + "." + nameof(ConfiguredLoggerWritesLineToLogFile), line);
        }

        private static string[] ReadShared(string file)
        {
            // FileShare.ReadWrite lets the file be opened even while a writer still holds it open.
            using (var stream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd().Split('\n');
        }
    }
}
