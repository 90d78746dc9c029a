/*
 * Runs the NlogTarget entry point in-process and checks the single line it writes to targets.log.
 */
using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace NlogTarget.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void MainWritesFatalEntryToTargetsLog()
        {
            var path = Path.Combine(AppContext.BaseDirectory, "targets.log");
            // Clearing earlier output lets Assert.Single fail on leftover or extra lines.
            File.Delete(path);

            // Passing one empty string array requires Main to declare an args parameter.
            Assembly.Load("NlogTarget").EntryPoint.Invoke(null, new object[] { new string[0] });

            var line = Assert.Single(File.ReadAllLines(path));
            Assert.Contains(" " + Environment.MachineName + " NlogTarget.Program.Main Testing", line);
        }
    }
}
