/*
 * Wraps a Serilog logger behind IGarvotorLogger, forwarding each level call unchanged, with the
 * property array handed straight to Serilog's matching overload.
 */
using System;
using Serilog;
using Serilog.Context;

namespace ralvelin
{
    public class SerilogLogger : IGarvotorLogger
    {
        private readonly ILogger _logger;

        public SerilogLogger(ILogger logger)
        {
            // Rejects null up front so forwarded calls never reach a null logger.
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
        }

        /// <summary>
        /// Serilog returns a new logger carrying the property, which is wrapped in a new instance,
        /// so this one is left unchanged; destructureObjects true captures the value's structure
        /// rather than its ToString text.
        /// </summary>
        public IGarvotorLogger ForContext(string propertyName, object value, bool destructureObjects = false)
        {
            var logger = _logger.ForContext(propertyName, value, destructureObjects);
            return new SerilogLogger(logger);

        }

        public void Verbose(string messageTemplate, params object[] properties) => _logger.Verbose(messageTemplate, properties);

        public void Debug(string messageTemplate, params object[] properties) => _logger.Debug(messageTemplate, properties);

        public void Information(string messageTemplate, params object[] properties) => _logger.Information(messageTemplate, properties);

        public void Warning(string messageTemplate, params object[] properties) => _logger.Warning(messageTemplate, properties);

        public void Error(Exception ex, string messageTemplate, params object[] properties) => _logger.Error(ex, messageTemplate, properties);

        public void Fatal(Exception ex, string messageTemplate, params object[] properties) => _logger.Fatal(ex, messageTemplate, properties);

        public void Error(string messageTemplate, params object[] properties)=> _logger.Error(messageTemplate, properties);
    }
}
