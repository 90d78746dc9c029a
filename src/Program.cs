/*
 * Builds an NLog configuration in code that sends every log event to a UTF-8 file, installs it,
 * then writes one fatal message. Any exception during setup is caught.
 */
using System;
using System.Text;
using NLog;
using NLog.Config;
using NLog.Targets;

namespace NlogTarget
{
    class Program
    {
        private static Logger logger = LogManager.GetLogger("NlogTarget");

        static void Main(string[] args)
        {
            try
            {
                // create a target
                FileTarget target = new FileTarget();
                // Each line holds the timestamp, machine, calling method, message and, when
                // present, the full exception text.
                target.Layout = "${longdate} ${machineName} ${callsite} ${message} ${exception:format=tostring}";
                target.FileName = "targets.log";
                // The file is reopened for each write.
                target.KeepFileOpen = false;
                target.Encoding = Encoding.UTF8;

                // add the target to configuration
                var config = new LoggingConfiguration();
                config.AddTarget("LogFile", target);
                // The "*" pattern matches every logger name, and a Trace minimum lets all levels
                // through.
                var rule = new LoggingRule("*", LogLevel.Trace, target);
                config.LoggingRules.Add(rule);

                LogManager.Configuration = config;

                logger.Fatal("Testing");
            }
            catch (Exception e)
            {
                var message = e.ToString();
            }
        }
    }
}
