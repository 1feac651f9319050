/*
 * Writes exception reports and plain messages either to the Windows Event Log or by appending to a
 * text file. LogException turns an exception into a report with GetLogMessage, then passes the
 * report and the exception's Source to LogMessage. LogMessage picks the destination from the
 * target. When writing to the Event Log, it maps the severity with
 * TraceEventType2EventLogEntryType.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace daltebex.CommonX.ExceptionHandler
{
    public class Logger
    {
        #region methods
        ///<summary>
        ///</summary>
        ///<param name="ex"></param>
        ///<param name="target"></param>
        ///<param name="severity"></param>
        public static void LogException(Exception ex, LogTarget target, TraceEventType severity)
        {
            // The exception's Source becomes the log source. For the Event Log, that source name
            // is registered if it does not exist yet.
            LogMessage(ex.Source, GetLogMessage(ex), target, severity);
        }

        /// <summary>
        /// Logs a message
        /// </summary>
        /// <param name="source"></param>
        /// <param name="message"></param>
        /// <param name="target"></param>
        /// <param name="severity"></param>
        public static void LogMessage(string source, string message, LogTarget target, TraceEventType severity)
        {
            //log into the Windows Event Log
            if (target == LogTarget.EventLog)
            {
                // The event source must exist before WriteEntry can use it, so it is created on
                // first use under a fixed log name.
                if (!EventLog.SourceExists(source))
                { EventLog.CreateEventSource(source, LogMessageDecoder.DecodeString(341488184, -890673074, 1768175837)); }

                EventLog.WriteEntry(source, message, TraceEventType2EventLogEntryType(severity));
            }

            //log into the custom .log file
            else if (target == LogTarget.CommonStorage)
            {
                // A file entry is built from a fixed header, then the source, the severity name
                // and the message, each wrapped in fixed text. The whole entry is appended in one
                // call, and File.AppendAllText creates the file if it is missing. A target other
                // than EventLog or CommonStorage writes nothing.
                String logFileText = LogMessageDecoder.DecodeString(1579237638, -890673070, 1768175821);
                logFileText += LogMessageDecoder.DecodeString(402848219, -890673054, 1768175833) + source + LogMessageDecoder.DecodeString(1027893183, -890673050, 1768175821);
                logFileText += LogMessageDecoder.DecodeString(80432129, -890673030, 1768175837) + severity.ToString() + LogMessageDecoder.DecodeString(1207712975, -890673022, 1768175809);
                logFileText += message;
                logFileText += LogMessageDecoder.DecodeString(695933705, -890672928, 1768175787);
                File.AppendAllText(LogMessageDecoder.DecodeString(317081671, -890672900, 1768175829), logFileText);
            }
        }

        ///<summary>
        ///</summary>
        ///<param name="ex"></param>
        public static string GetLogMessage(Exception ex)
        {
            String logEventText = LogMessageDecoder.DecodeString(1652972991, -890672686, 1768175817);
            logEventText += ex.GetType() + LogMessageDecoder.DecodeString(1896954640, -890672682, 1768175821) + ex.Message + LogMessageDecoder.DecodeString(681885775, -890672678, 1768175821);

            // Frame 0 is the innermost frame of the exception's stack trace, which is where it was
            // thrown. The exception must have been thrown already: with no frames, GetFrame(0)
            // returns null and GetMethod fails.
            StackFrame exceptionFrame = new StackTrace(ex).GetFrame(0);
            System.Reflection.MethodBase myMethod = exceptionFrame.GetMethod();

            logEventText += LogMessageDecoder.DecodeString(427171239, -890672662, 1768175833) + myMethod.Name + LogMessageDecoder.DecodeString(1025428930, -890672658, 1768175821);

            // ReflectedType and its Assembly add the throwing type and assembly to the report,
            // after the method name.
            Type myType = myMethod.ReflectedType;

            logEventText += LogMessageDecoder.DecodeString(917454181, -890672646, 1768175813) + myType + LogMessageDecoder.DecodeString(194932482, -890672642, 1768175821);

            System.Reflection.Assembly myAssembly = myType.Assembly;

            logEventText += LogMessageDecoder.DecodeString(2107207415, -890673134, 1768175837) + myAssembly + LogMessageDecoder.DecodeString(1634132162, -890673130, 1768175821);
            logEventText += LogMessageDecoder.DecodeString(1248760454, -890673098, 1768175849);
            // The full stack trace goes last, so the report reads from the exception type down to
            // every frame.
            logEventText += ex.StackTrace + LogMessageDecoder.DecodeString(1363335891, -890673094, 1768175821);
            return logEventText;
        }

        /// <summary>
        /// Converts a TraceEventType to an EventLogEntryType
        /// </summary>
        /// <param name="severity"></param>
        /// <returns></returns>
        public static EventLogEntryType TraceEventType2EventLogEntryType(TraceEventType severity)
        {
            // Only Warning and Information have their own entry types. Every other value, such as
            // Critical or Verbose, is logged as Error.
            switch (severity)
            {
                case TraceEventType.Warning:
                    return EventLogEntryType.Warning;
                case TraceEventType.Information:
                    return EventLogEntryType.Information;
                default:
                    return EventLogEntryType.Error;
            }
        }
        #endregion
    }
}
