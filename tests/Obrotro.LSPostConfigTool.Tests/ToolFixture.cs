using System;
using System.Diagnostics;
using System.IO;
using Inst;
using Xunit;

namespace Obrotro.LSPostConfigTool.Tests
{
    /// <summary>
    /// An X display (Xvfb) for the tool, which builds its form even in silent mode, and a folder per
    /// License Server laid out by the install stand-in (stubs/LicenseServerTools), each with its own
    /// Mono registry and event log.
    /// </summary>
    public sealed class ToolFixture : IDisposable
    {
        private readonly Process m_xvfb;
        
        private int m_installs;

        public string Display { get; }

        public string TempRoot { get; }

        public ToolFixture()
        {
            TempRoot = Path.Combine(Path.GetTempPath(), "lspct-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(TempRoot);
            int display = 90;
            while (File.Exists("/tmp/.X" + display + "-lock") || File.Exists("/tmp/.X11-unix/X" + display))
            {
                display++;
            }
            Display = ":" + display;
            m_xvfb = Process.Start(new ProcessStartInfo("Xvfb", Display + " -screen 0 1024x768x24 -nolisten tcp -noreset") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + display); i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Environment.SetEnvironmentVariable("DISPLAY", Display);
        }

        /// <summary>
        /// Lays out a License Server in a new folder; with inProcess its registry is this process's.
        /// </summary>
        public string Install(bool inProcess = false)
        {
            string root = Path.Combine(TempRoot, "install" + (++m_installs));
            Directory.CreateDirectory(root);
            if (inProcess)
            {
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
                Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(root, "eventlog"));
            }
            string tools = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LicenseServerTools.exe");
            string output;
            Assert.True(0 == Run(root, tools, "install \"" + root + "\"", out output), output);
            return root;
        }

        /// <summary>
        /// Runs the tool as its user does, in the License Server of root, and checks its exit code;
        /// returns what it printed.
        /// </summary>
        public string RunTool(string root, string arguments, int expectedCode)
        {
            string output;
            int retCode = Run(root, typeof(MainForm).Assembly.Location, arguments, out output);
            Assert.True(retCode == expectedCode, "return code " + retCode + ", expected " + expectedCode + ": " + output);
            return output;
        }

        private int Run(string root, string program, string arguments, out string output)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + program + "\" " + arguments);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            startInfo.RedirectStandardError = true;
            startInfo.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(root, "registry");
            startInfo.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + Path.Combine(root, "eventlog");
            startInfo.EnvironmentVariables["DISPLAY"] = Display;
            using (Process process = Process.Start(startInfo))
            {
                System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
                output = process.StandardOutput.ReadToEnd() + error.Result;
                Assert.True(process.WaitForExit(120000), program + " did not end");
                return process.ExitCode;
            }
        }

        public void Dispose()
        {
            if (!m_xvfb.HasExited)
            {
                m_xvfb.Kill();
            }
            m_xvfb.Dispose();
            try
            {
                Directory.Delete(TempRoot, true);
            }
            catch (IOException)
            {
            }
        }
    }

    [CollectionDefinition("Tool")]
    public class ToolCollection : ICollectionFixture<ToolFixture>
    {
    }
}
