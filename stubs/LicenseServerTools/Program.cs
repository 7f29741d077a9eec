// Stand-in for the License Server's programs that the post installation tool (025,
// Obrotro.LSPostConfigTool) runs, and for the License Server install that lays them out. It is one
// program that does the job of the name it is started under:
//   lmadmin.exe <config.xml>                        reads the ports from the config file and logs them (lmadmin.log)
//   lsportutil.exe <licence folder> <ls> <vd>       sets the two ports in every licence file of the folder
//   LSPostConfigHelper.exe <config folder>          sets the License Administrator password read from the
//                                                    standard input (a salted hash in admin.pwd)
//   Obrotro.LicensingConfig.SdkWcfEndpoint.exe <WSL folder> <wsl>   sets the WSL port (wsl.config)
//   LicenseServerTools.exe install <folder>         lays out a License Server under the folder: the
//                                                    folders, copies of itself under the four names, a
//                                                    startup licence to move in, and the registry values
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;

namespace LicenseServerTools
{
    static class Program
    {
        // The key and value names the tool reads (Inst.MainForm.InstallRegKey, Constants.cs).
        const string InstallRegKey = @"SOFTWARE\Obrotro\LicenseServer\Install";
        static readonly string[] HelperNames = { "lmadmin.exe", "lsportutil.exe", "LSPostConfigHelper.exe", "Obrotro.LicensingConfig.SdkWcfEndpoint.exe" };

        static int Main(string[] args)
        {
            string name = Path.GetFileName(typeof(Program).Assembly.Location).ToLowerInvariant();
            try
            {
                switch (name)
                {
                    case "lmadmin.exe": return args.Length == 1 ? LmAdmin(args[0]) : 1;
                    case "lsportutil.exe": return args.Length == 3 ? SetLicencePorts(args[0], int.Parse(args[1]), int.Parse(args[2])) : 1;
                    case "lspostconfighelper.exe": return args.Length == 1 ? SetPassword(args[0], Console.In.ReadLine()) : 1;
                    case "obrotro.licensingconfig.sdkwcfendpoint.exe": return args.Length == 2 ? SetWslPort(args[0], int.Parse(args[1])) : 1;
                    default: return args.Length == 2 && args[0] == "install" ? Install(Path.GetFullPath(args[1])) : Usage();
                }
            }
            catch (Exception e) when (e is IOException || e is FormatException || e is UnauthorizedAccessException)
            {
                Console.Error.WriteLine(name + ": " + e.Message);
                return 1;
            }
        }

        static int Usage()
        {
            Console.Error.WriteLine("usage: LicenseServerTools.exe install <folder>");
            return 1;
        }

        // Return codes 23 and 24 are the tool's LMAdminConfigLocationNotFound and LMAdminServerXmlError.
        static int LmAdmin(string configFile)
        {
            if (!File.Exists(configFile))
            {
                Console.Error.WriteLine("lmadmin: no config file " + configFile);
                return 23;
            }
            XmlElement ports;
            try
            {
                XmlDocument config = new XmlDocument();
                config.Load(configFile);
                ports = (XmlElement)config.SelectSingleNode("/configuration/ports");
            }
            catch (XmlException e)
            {
                Console.Error.WriteLine("lmadmin: " + e.Message);
                return 24;
            }
            if (ports == null)
            {
                return 24;
            }
            string line = string.Format("{0:u} license server {1}, vendor daemon {2}, web {3}", DateTime.UtcNow,
                ports.GetAttribute("licenseServer"), ports.GetAttribute("vendorDaemon"), ports.GetAttribute("webServer"));
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lmadmin.log"), line + Environment.NewLine);
            Console.WriteLine("lmadmin: " + line);
            return 0;
        }

        static int SetLicencePorts(string folder, int lsPort, int vdPort)
        {
            string[] licences = Directory.GetFiles(folder, "*.lic");
            if (licences.Length == 0)
            {
                Console.Error.WriteLine("lsportutil: no licence file in " + folder);
                return 1;
            }
            foreach (string licence in licences)
            {
                string text = File.ReadAllText(licence);
                text = Regex.Replace(text, @"(?m)^server\.port=\d*", "server.port=" + lsPort);
                text = Regex.Replace(text, @"(?m)^vendor\.port=\d*", "vendor.port=" + vdPort);
                File.WriteAllText(licence, text);
            }
            Console.WriteLine("lsportutil: {0} licence file(s) set to {1} and {2}", licences.Length, lsPort, vdPort);
            return 0;
        }

        static int SetPassword(string configFolder, string password)
        {
            if (string.IsNullOrEmpty(password) || !Directory.Exists(configFolder))
            {
                return 1;
            }
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            byte[] hash;
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, salt, 10000))
            {
                hash = derive.GetBytes(32);
            }
            File.WriteAllText(Path.Combine(configFolder, "admin.pwd"), Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(hash));
            Console.WriteLine("LSPostConfigHelper: License Administrator password set");
            return 0;
        }

        static int SetWslPort(string wslFolder, int port)
        {
            if (!Directory.Exists(wslFolder))
            {
                return 1;
            }
            File.WriteAllText(Path.Combine(wslFolder, "wsl.config"), "port=" + port + Environment.NewLine);
            Console.WriteLine("endpoint: WSL port set to " + port);
            return 0;
        }

        static int Install(string root)
        {
            string ls = Path.Combine(root, "ls");
            string myFiles = Path.Combine(ls, "MyFiles");
            string conf = Path.Combine(ls, "conf");
            string postConfig = Path.Combine(root, "PostConfig");
            string wsl = Path.Combine(root, "wsl");
            string lcs = Path.Combine(root, "lcs");
            foreach (string folder in new[] { myFiles, conf, postConfig, wsl, lcs })
            {
                Directory.CreateDirectory(folder);
            }
            string self = typeof(Program).Assembly.Location;
            File.Copy(self, Path.Combine(ls, HelperNames[0]), true);
            File.Copy(self, Path.Combine(ls, HelperNames[1]), true);
            File.Copy(self, Path.Combine(postConfig, HelperNames[2]), true);
            File.Copy(self, Path.Combine(lcs, HelperNames[3]), true);
            File.WriteAllText(Path.Combine(myFiles, "obrotro_startup.lic.new"),
                "# Obrotro startup licence" + Environment.NewLine + "server.port=27000" + Environment.NewLine + "vendor.port=7279" + Environment.NewLine);

            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(InstallRegKey))
            {
                key.SetValue("Root", root);
                key.SetValue("config", conf);
                key.SetValue("PostConfigToolDir", postConfig);
                key.SetValue("wsl_Install_Dir", wsl);
                key.SetValue("LCSInstallDir", lcs);
            }
            Console.WriteLine("License Server laid out under " + root);
            return 0;
        }
    }
}
