/*
 * Runs telnoZa.exe under mono with Mono's local event log pointed at a fresh temp folder. It then
 * checks both the tool's success message and the log folder it created there.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

namespace zenneNor.Tests
{
    // Job: telnoZa sets up the event source and log that ValtevelLogger writes to.
    public class TelnoZaTests
    {
        [Fact]
        public void CreatesEventSourceAndLogInTheLocalEventLogFolder()
        {
            var folder = Path.Combine(Path.GetTempPath(), "telnoZa-" + Path.GetRandomFileName());
            var exe = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "telnoZa.exe");
            var start = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            // A local:<folder> value makes Mono's EventLog keep logs as folders under that path
            // instead of the system log.
            start.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + folder;
            using (var process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Contains("Eventsource 'e.control Cyrelia' set up successfully in Log 'e.control Cyrelia'", output);
            }
            // The local store keeps a folder per log with a subfolder per source, both named
            // e.control Cyrelia here.
            Assert.True(Directory.Exists(Path.Combine(folder, "e.control Cyrelia", "e.control Cyrelia")));
        }
    }
}
