/*
 * Checks the rules the tool enforces before it applies anything: valid and distinct ports, ports
 * already in use, password strength and matching, the set of silent mode arguments, and the codes
 * for an incomplete install or a failing port helper. Each RunTool call names the return code it
 * expects, and the tests read the tool's output for the matching messages. Both test classes share
 * ToolFixture and the "Tool" collection.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Inst;
using Xunit;

namespace Obrotro.LSPostConfigTool.Tests
{
    [Collection("Tool")]
    public class RuleTests
    {
        private readonly ToolFixture m_fixture;

        public RuleTests(ToolFixture fixture)
        {
            m_fixture = fixture;
        }

        [Fact]
        public void PortsMustBeInRangeAndUnique()
        {
            string root = m_fixture.Install();
            // 65535 is refused as the licence server port.
            string output = m_fixture.RunTool(root, "-LSPORT 65535 -VDPORT 27302 -MCPORT 27303 -WSLPORT 27304", Constants.LMAdminPCLSPortInvalid);
            Assert.Contains("The port the License Server will use is not in a valid range.", output);

            // WSLPORT repeats VDPORT, so the tool ends with the same-ports code.
            output = m_fixture.RunTool(root, "-LSPORT 27301 -VDPORT 27302 -MCPORT 27303 -WSLPORT 27302", Constants.LMAdminPCSamePorts);
            Assert.Contains("must be unique", output);
            Assert.Contains("Return code " + Constants.LMAdminPCSamePorts, output);
            // Nothing is applied when a rule fails.
            Assert.False(File.Exists(Path.Combine(root, "ls", "conf", "config.xml")));
        }

        [Fact]
        public void ANewPortInUseIsRefusedButTheConfiguredOneIsKept()
        {
            string root = m_fixture.Install();
            // Port 0 lets the system choose a free port, which the listener then holds busy.
            TcpListener listener = new TcpListener(IPAddress.Any, 0);
            listener.Start();
            try
            {
                int busy = ((IPEndPoint)listener.LocalEndpoint).Port;
                string arguments = "-LSPORT 27401 -VDPORT " + busy + " -MCPORT 27403 -WSLPORT 27404";
                // The vendor daemon port is held by the listener, so the tool refuses it with the
                // VD port in use code.
                string output = m_fixture.RunTool(root, arguments, Constants.LMAdminPCVDPortInUse);
                Assert.Contains("Port in use. Please change it.", output);

                // Once configured (as by a License Server that holds it), the port is not checked again.
                listener.Stop();
                // With the port free the run succeeds and stores it; the later run passes even
                // though the listener holds it again, because the stored port is not checked
                // again.
                m_fixture.RunTool(root, arguments, 0);
                listener.Start();
                m_fixture.RunTool(root, arguments, 0);
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void PasswordMustNotBeTheDefaultMustHaveTheLengthAndMustMatch()
        {
            // CheckPassword returns null when the pair is accepted, or else the message to show.
            Assert.Equal("Please change the default password.", MainForm.CheckPassword(Constants.LMAdminDefaultAdminString, Constants.LMAdminDefaultAdminString));
            Assert.StartsWith("Please set strong password", MainForm.CheckPassword("short12", "short12"));
            Assert.StartsWith("Mismatch in passwords", MainForm.CheckPassword("Licence#2026", "Licence#2025"));
            // Eight digits pass while the seven-character "short12" fails, so the rule tested here
            // is length, not the mix of characters.
            Assert.Null(MainForm.CheckPassword("12345678", "12345678"));
        }

        [Fact]
        public void SilentModeNeedsExactlyTheFourPortKeys()
        {
            string root = m_fixture.Install();
            // Three of the four port keys are not enough and end in the incorrect arguments code.
            string output = m_fixture.RunTool(root, "-LSPORT 0 -VDPORT 0 -MCPORT 0", Constants.LMAdminPCIncorrectArgs);
            Assert.Contains("LSPostConfigTool-silent error: Return code " + Constants.LMAdminPCIncorrectArgs, output);
            // A port that is not a number ends in the generic error.
            m_fixture.RunTool(root, "-LSPORT x -VDPORT 0 -MCPORT 0 -WSLPORT 0", Constants.LMAdminPCException);
        }

        [Fact]
        public void AnIncompleteInstallOrAFailingHelperEndsInItsCode()
        {
            string notInstalled = Path.Combine(m_fixture.TempRoot, "not-installed");
            // A directory the fixture never installed into ends in the registry read error code.
            m_fixture.RunTool(notInstalled, "-LSPORT 0 -VDPORT 0 -MCPORT 0 -WSLPORT 0", Constants.LMAdminPCLsRegistryReadError);

            // Without a licence file lsportutil has no port to set.
            string root = m_fixture.Install();
            // With the ".new" licence file removed, the port helper fails and the tool reports the
            // LS port util error.
            File.Delete(Path.Combine(root, "ls", "MyFiles", "obrotro_startup.lic.new"));
            string output = m_fixture.RunTool(root, "-LSPORT 27501 -VDPORT 27502 -MCPORT 27503 -WSLPORT 27504", Constants.LMAdminPCLSPortUtilError);
            Assert.Contains("Error utilizing License Server port.", output);
        }
    }
}
