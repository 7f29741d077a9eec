/*
 * Drives the post-install configuration tool against installs made by ToolFixture, once through
 * its dialog and once in silent mode, then reads back the configuration files, licence file,
 * registry and logs the tool wrote. Both test classes share the "Tool" collection, so xUnit runs
 * them one after another. ConfigPorts reads the four ports back from config.xml in a fixed order
 * that the expected strings follow.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Inst;
using Microsoft.Win32;
using Xunit;

namespace Obrotro.LSPostConfigTool.Tests
{
    [Collection("Tool")]
    public class JobTests
    {
        private readonly ToolFixture m_fixture;

        public JobTests(ToolFixture fixture)
        {
            m_fixture = fixture;
        }

        /// <summary>
        /// Reads the licence server, vendor daemon, web server and wsl ports in that order and
        /// joins them with commas.
        /// </summary>
        private static string ConfigPorts(string root)
        {
            XmlDocument config = new XmlDocument();
            config.Load(Path.Combine(root, "ls", "conf", "config.xml"));
            XmlElement ports = (XmlElement)config.SelectSingleNode("/configuration/ports");
            return string.Join(",", ports.GetAttribute("licenseServer"), ports.GetAttribute("vendorDaemon"), ports.GetAttribute("webServer"), ports.GetAttribute("wsl"));
        }

        [Fact]
        public void WindowOkAppliesThePortsAndThePassword()
        {
            string root = m_fixture.Install(inProcess: true);
            int retCode = -1;
            // The form runs on its own thread so that a dialog that never closes is caught by the
            // Join timeout.
            Thread gui = new Thread(() =>
            {
                MainForm form = new MainForm();
                // Each setup call must return 0 before the dialog is shown.
                Assert.Equal(0, MainForm.PostInstallConfigRunOnce());
                Assert.Equal(0, form.UpdateInstallDetails());
                Assert.Equal(0, form.setJazzWasInstalled());
                form.SetLaunchTypeSilent(false);
                // The fields are filled only after the form is visible; clicking OK applies them
                // and closes the dialog so RunConfigTool can return.
                form.Shown += (sender, e) =>
                {
                    ((NumericUpDown)form.Controls.Find("lsPortUpDown", true)[0]).Value = 27101;
                    ((NumericUpDown)form.Controls.Find("vdPortUpDown", true)[0]).Value = 27102;
                    ((NumericUpDown)form.Controls.Find("webPortUpDown", true)[0]).Value = 27103;
                    ((NumericUpDown)form.Controls.Find("wslPortUpDown", true)[0]).Value = 27104;
                    form.Controls.Find("passwordTextBox", true)[0].Text = "Licence#2026";
                    form.Controls.Find("confirmPasswordTextBox", true)[0].Text = "Licence#2026";
                    ((Button)form.Controls.Find("okButton", true)[0]).PerformClick();
                };
                retCode = form.RunConfigTool();
            });
            // A background thread, so a dialog left open does not keep the test process alive.
            gui.IsBackground = true;
            gui.Start();
            // Waits at most 60 seconds for the dialog thread to end.
            Assert.True(gui.Join(60000), "the dialog did not close");

            Assert.Equal(0, retCode);
            Assert.Equal("27101,27102,27103,27104", ConfigPorts(root));
            string myFiles = Path.Combine(root, "ls", "MyFiles");
            // No ".new" licence file is left behind, and the vendor port was written into the
            // licence file itself.
            Assert.False(File.Exists(Path.Combine(myFiles, "obrotro_startup.lic.new")));
            Assert.Contains("vendor.port=27102", File.ReadAllText(Path.Combine(myFiles, "obrotro_startup.lic")));
            Assert.True(File.Exists(Path.Combine(root, "ls", "conf", "admin.pwd")));
            // The wsl port ends up in its own config file, and the web port in the admin log.
            Assert.Equal("port=27104", File.ReadAllText(Path.Combine(root, "wsl", "wsl.config")).Trim());
            Assert.Contains("web 27103", File.ReadAllText(Path.Combine(root, "ls", "lmadmin.log")));
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(MainForm.InstallRegKey))
            {
                Assert.Equal(Constants.JazzV1Version, key.GetValue(Constants.LMCUpgradeKey));
            }
            Assert.NotEmpty(Directory.GetFiles(Path.Combine(root, "eventlog"), "*.log", SearchOption.AllDirectories));
        }

        [Fact]
        public void SilentModeAppliesThePortsWithZeroForTheDefault()
        {
            string root = m_fixture.Install();
            // Three argument styles appear together ("-KEY value", "--KEY=value", "/KEY:value"); a
            // 0 for LSPORT gives the default 27000, and MCPORT sets the third value, the web
            // server port.
            m_fixture.RunTool(root, "-LSPORT 0 -VDPORT 27202 --MCPORT=27203 /WSLPORT:27204", 0);
            Assert.Equal("27000,27202,27203,27204", ConfigPorts(root));
            Assert.Contains("server.port=27000", File.ReadAllText(Path.Combine(root, "ls", "MyFiles", "obrotro_startup.lic")));
            Assert.Equal("port=27204", File.ReadAllText(Path.Combine(root, "wsl", "wsl.config")).Trim());
            // Silent mode leaves the License Administrator password as it is.
            Assert.False(File.Exists(Path.Combine(root, "ls", "conf", "admin.pwd")));
        }
    }
}
