/*
 * Tags each log event with the class and method of its caller by walking the current stack from
 * the innermost frame and picking the first frame outside Serilog's assembly and this one.
 */
using Serilog.Core;
using Serilog.Events;
using System.Diagnostics;

namespace ralvelin
{
    public class CallerEnricher : ILogEventEnricher
    {
        public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
        {
            var stackTrace = new StackTrace();
            for (int i = 0; i < stackTrace.FrameCount; i++)
            {
                var frame = stackTrace.GetFrame(i);
                var method = frame.GetMethod();
                var type = method.DeclaringType;

                // Skip Serilog and internal frames
                if (type == null || type.Assembly == typeof(Serilog.Log).Assembly || type.Assembly == typeof(CallerEnricher).Assembly)
                    continue;

                // Found the caller
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("Class", type.FullName));
                logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("Method", method.Name));
                break;
            }
        }
    }
}
