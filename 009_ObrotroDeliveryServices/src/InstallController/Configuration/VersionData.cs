using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.DirectoryServices;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;
using System.Security.Principal;
using System.Threading;
using Obrotro.DeliveryServices.CoreUtilities;
using Obrotro.DeliveryServices.Framework;
using Obrotro.DeliveryServices.Framework.Feature;
using Obrotro.DeliveryServices.Framework.Feature.Interfaces;
using Obrotro.DeliveryServices.Framework.FeatureData;
using Obrotro.DeliveryServices.Framework.FeatureData.Interface;
using Obrotro.DeliveryServices.Framework.FeatureToggle;
using Obrotro.DeliveryServices.Framework.Interfaces;
using Obrotro.DeliveryServices.Framework.Install;
using Obrotro.DeliveryServices.Framework.Install.Metadata;
using Obrotro.DeliveryServices.Framework.Utilities;
using Obrotro.DeliveryServices.InstallController;
using Obrotro.DeliveryServices.InstallController.CustomTasks;
using Obrotro.DeliveryServices.InstallController.Framework;
using Obrotro.DeliveryServices.InstallController.Interfaces;
using Obrotro.DeliveryServices.InstallController.Utilities;
using Obrotro.DeliveryServices.Security.Certificates.Abstractions;
using Obrotro.DeliveryServices.Security.Certificates.Interfaces;
using Obrotro.DeliveryServices.Web.IISInterfaces;
using Obrotro.DeliveryServices.Web.IISInterfaces.Factory;

namespace Obrotro.DeliveryServices.InstallController.Configuration
{
    /// <summary>
    /// Represents a backup of credentials for a specific version of StoreFront.
    /// </summary>
    [Localizable(false)]
    public class VersionData
    {
        private VersionData()
        {
        }

        private string VersionBackupPath { get; set; }

        private DateTime DateCreated { get; set; }

        public Version InstalledVersion { get; private set; }

        public Dictionary<Guid, ServiceAppPool> ServiceAppPools { get; private set; }

        public List<ServiceGroup> ServiceGroups { get; private set; }

        public List<ServicesCertificate> CertificateBackups { get; private set; }

        public IFrameworkVersionController FrameworkController { get; private set; }

        public IFeatureDataController FeatureStateController { get; private set; }

        public Dictionary<Guid, ServiceInstance> InstanceBackups { get; private set; }

        public List<string> RegistryKeyBackups { get; private set; }

        /// <summary>
        /// True when the backup was completed.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                // Completion is decided only by the presence of the marker file written by
                // SetComplete, not by its contents.
                var completedFile = new FileInfo(Path.Combine(VersionBackupPath, "BackupCompletedDateTime.txt"));
                return completedFile.Exists;
            }
        }

        /// <summary>
        /// Creates an in-memory represented of the data backed up for an installed verison of StoreFront.
        /// </summary>
        /// <param name="backupPath"></param>
        /// <param name="version"></param>
        /// <param name="traceInfo"></param>
        /// <returns></returns>
        public static VersionData Load(string backupPath, Version version, Action<string> traceInfo)
        {
            try
            {
                traceInfo("VersionData:Load start for " + version);
                var data = new VersionData {InstalledVersion = version, VersionBackupPath = backupPath};

                var backupFolder = new DirectoryInfo(data.VersionBackupPath);
                if (!backupFolder.Exists)
                {
                    traceInfo("Throwing DirectoryNotFoundException");
                    // Load requires the version folder to exist. The individual Load steps
                    // tolerate missing subfolders and just leave their collections empty.
                    throw new DirectoryNotFoundException(backupFolder.FullName);
                }

                // DateCreated comes from the folder's creation time, not from the completion
                // marker, so it is set even for incomplete backups.
                data.DateCreated = backupFolder.CreationTime;

                traceInfo("Calling LoadFramework");
                data.LoadFramework();

                //Must load the feature state repository before the other features so that featuresstates dependent on
                //the feature code for hydration for actons and deciding state (not features) can be loaded
                traceInfo("Calling LoadFeatureState");
                // Feature states load right after the framework and before certificates, instances
                // and groups, as the existing note requires.
                data.LoadFeatureState(traceInfo);
                traceInfo("Calling LoadCertificates");
                data.LoadCertificates();
                traceInfo("Calling LoadInstanceBackups");
                data.LoadInstanceBackups();
                // This trace text is the same as the one above, though the call that follows loads
                // registry backups.
                traceInfo("Calling LoadInstanceBackups");
                data.LoadRegistryBackups();

                traceInfo("Calling data.LoadGroups");
                // LoadGroups replaces ServiceGroups with a fresh list. The subscriptions store
                // group must therefore be added after it, or the addition would be lost.
                data.LoadGroups();
                traceInfo("Calling EnsureSubsStoreServiceUsersGroupExists");
                data.ServiceGroups = EnsureSubsStoreServiceUsersGroupExists(data.ServiceGroups);

                traceInfo("Calling LoadApplicationPools");
                data.LoadApplicationPools();

                return data;
            }
            catch (Exception e)
            {
                traceInfo("VersionData:Load Failed due to exception: " + e);
                throw;
            }
            finally
            {
                traceInfo("VersionData:Load finishes.");
            }
        }

        /// <summary>
        /// Ensures that a service group exists for SubscriptionsStore service users.
        /// This method is used to maintain compatibility with older StoreFront versions where the SubscriptionsStore service was not created and its group was not backed up.
        /// </summary>
        /// <param name="serviceGroups">The list of service groups loaded from the backup.</param>
        /// <returns>A list of ServiceGroups containing the ObrotroSubscriptionsStoreServiceUsers group.</returns>
        private static List<ServiceGroup> EnsureSubsStoreServiceUsersGroupExists(List<ServiceGroup> serviceGroups)
        {
            // The name match here is ordinal and case-sensitive, unlike ReadServiceGroups, and
            // only the first matching group is touched. The passed list is modified in place and
            // also returned.
            foreach (var serviceGroup in serviceGroups)
            {
                if (serviceGroup.Name.Equals("ObrotroSubscriptionsStoreServiceUsers"))
                {
                    // A group restored with no members gets NETWORK SERVICE, so the subscriptions
                    // store is never left with an empty access group.
                    if (serviceGroup.Members.Count == 0)
                    {
                        // If the members will be loaded from the account backup, then this should be overridden.
                        serviceGroup.Members.Add(@"NT AUTHORITY\NETWORK SERVICE");
                    }
                    return serviceGroups;
                }
            }
            
            // Earlier versions do not have the Subscriptions Store Service Group that contains users and groups that can access the subscriptions store,
            // so we must add it here from the install.
            ServiceGroup subsStoreUsersGroup = new ServiceGroup(
                "ObrotroSubscriptionsStoreServiceUsers",
                "Users and groups who are allowed to access the subscriptions store service");
            // This will get reset if this backup is being restored and a service group with the members is created.
            subsStoreUsersGroup.Members.Add(@"NT AUTHORITY\NETWORK SERVICE");
            serviceGroups.Add(subsStoreUsersGroup);
            return serviceGroups;
        }
        
        /// <summary>
        /// Creates a new backup for the installed instances of StoreFront.
        /// </summary>
        /// <param name="version"></param>
        /// <param name="backupPath"></param>
        /// <param name="traceInfo"></param>
        /// <returns></returns>
        public static VersionData Create(Version version, string backupPath, Action<string> traceInfo)
        {
            try
            {
                var backupRoot = new DirectoryInfo(backupPath);
                traceInfo($"[VersionData:Create] Creating snapshot for version {version} into backup folder root path - " + backupPath);

                //Create the version subfolder
                if (!backupRoot.Exists)
                {
                    traceInfo($"[VersionData::Create] Create folder {backupRoot.FullName}");
                    Directory.CreateDirectory(backupRoot.FullName);
                }
                else if (backupRoot.GetDirectories().Length == 0 && backupRoot.GetFiles().Length == 0)
                {
                    //Aggressively recreate the backup folder if its empty, and this shouldn't happen if it does then we'll recreate it.
                    traceInfo($"[VersionData::Create] Recreate folder {backupRoot.FullName}");
                    // Delete(false) only succeeds on an empty folder, which the branch condition
                    // guarantees.
                    backupRoot.Delete(false);
                    Directory.CreateDirectory(backupRoot.FullName);
                }
                else
                {
                    traceInfo($"[VersionData::Create] Non-empty folder exists, {backupRoot.FullName}");
                }

                traceInfo("[VersionData:Create] Setting folder permissions");
                // The root gets inheritable Administrators and SYSTEM rules, so every version
                // folder and file created under it picks those up.
                SetFolderPermissions(backupRoot);

                //Path to a specific backup version folder
                string versionBackupPath = Path.Combine(backupRoot.FullName, version.ToString());

                //If for some reason the backup folder already exists, delete it and backup again
                if (Directory.Exists(versionBackupPath))
                {
                    traceInfo($"[VersionData: Create] The backup folder '{versionBackupPath}' already exists. Deleting it before creating a fresh new backup for that version.");
                    // Any earlier folder for the same version is removed first, so the new backup
                    // never mixes with older files or with an earlier completion marker.
                    TryDeleteDirectory(versionBackupPath);
                }

                traceInfo($"[VersionData: Create] Creating backup folder '{versionBackupPath}'");
                var data = new VersionData
                {
                    VersionBackupPath = versionBackupPath,
                    DateCreated = Directory.CreateDirectory(versionBackupPath).CreationTime,
                    InstalledVersion = version
                };

                //Backup the framework
                traceInfo("[VersionData:Create] Backing up framework data");
                data.BackupFrameworkRepository();
                // The framework is loaded from the backup copy just taken, not from the live
                // repository. Everything after this, including the service list and feature
                // instances, reads that copy.
                data.LoadFramework(); //this can be moved down if we only want to load versions with feature instances

                // The same service list is used to stop services here and to start them again at
                // the end.
                var serviceInstances = data.FrameworkController.GetWindowsServiceInstances();

                try
                {
                //Stop all services prior to backing up
                foreach (
                    string windowsServiceName in
                        serviceInstances.Select(
                            serviceInstance => serviceInstance.ReadOnlyData["WindowsServiceName"]))
                {
                    // Services are stopped before any data is copied, so the files and settings
                    // backed up are not being changed by running services.
                    ServiceUtilities.StopService(windowsServiceName, false);
                    traceInfo($"[VersionData::Create] The service '{windowsServiceName}' was stopped.");
                }

                //There are no features installed under this framework, so we should delete the backup and return null. 
                //This is unlikely to happen in production but it can happen for early versions.
                if (data.FrameworkController.FeatureInstances.Count == 0)
                {
                    //If the version folder is empty, then delete it
                    data.DeleteWithCleanup(backupPath);
                    traceInfo("[VersionData:Create] No features to backup, returning!");
                    return null;
                }

                //Backup the feature state repository
                traceInfo("[VersionData:Create] Backing up feature states");
                // A failure here is only traced and does not stop the backup, so a backup can
                // complete without feature states.
                data.BackupFeatureStateRepository(traceInfo);
                data.LoadFeatureState(traceInfo);
                //Must load the feature state repository before the other features so that featuresstates dependent on
                //the feature code for hydration for actons and deciding state (not features) can be loaded

                //Backup certs
                traceInfo("[VersionData:Create] Backing up certs");
                // Each Backup step writes encrypted files, and the Load step that follows reads
                // them back. This both fills the properties and proves the files can be decrypted
                // on this machine.
                data.BackupCertificates();
                data.LoadCertificates();

                //Backup registry
                traceInfo("[VersionData:Create] Backing up registries");
                data.BackupRegistry();
                data.LoadRegistryBackups();

                //Backupfeature persisted instance data
                traceInfo("[VersionData:Create] Backing up feature instances");
                data.BackupFeatureInstances();
                data.LoadInstanceBackups();

                //Backup group membership
                traceInfo("[VersionData:Create] Backing up feature groups");
                data.BackupFeatureGroups();
                data.LoadGroups();

                //Backup app pool names
                data.BackupApplicationPools();
                data.LoadApplicationPools();
                }
                finally
                {
                //Start all services which can be started for that installed servie. Services that cannot be started (such as RNG service when FIPS is disabled) will be ignored
                foreach (
                    string windowsServiceName in
                        serviceInstances.Select(
                            serviceInstance => serviceInstance.ReadOnlyData["WindowsServiceName"]))
                {
                    // A service that fails to start is only traced. The backup is still marked
                    // complete below.
                    try
                    {
                        ServiceUtilities.StartService(windowsServiceName, true);
                        traceInfo($"[VersionData::Create] The service '{windowsServiceName}' was started.");
                    }
                    catch (Exception e)
                    {
                        traceInfo($"[VersionData::Create] The service '{windowsServiceName}' was not started due to: {e}.");
                    }
                }
                }

                // The completion marker is written last. A Create that throws before this point
                // leaves a folder for which IsComplete stays false.
                data.SetComplete();

                return data;
            }
            catch (Exception e)
            {
                traceInfo($"[VersionData:Create] Failed for version {version} due to exception: {e}");
                throw;
            }
        }

        private void SetComplete()
        {
            using (var outputFile = File.CreateText(Path.Combine(VersionBackupPath, "BackupCompletedDateTime.txt")))
            {
                // The "u" format is the universal sortable date and time pattern. The text is
                // informational only, since IsComplete checks that the file exists.
                outputFile.WriteLine("Snapshot complete, created at {0}", SystemTime.Now.ToString("u"));
                outputFile.Close();
            }
        }

        /// <summary>
        /// backupPath is the backup root, not the version folder. The root is removed only when no
        /// files or folders remain in it, and Delete(false) would fail otherwise.
        /// </summary>
        private void DeleteWithCleanup(string backupPath)
        {
            Delete();
            var verisonDirectory = new DirectoryInfo(backupPath);

            //If we are the only child directory, then we should delete our parent folder to leave it in the proper state
            if (!verisonDirectory.GetFileSystemInfos().Any())
            {
                verisonDirectory.Delete(false);
            }
        }

        /// <summary>
        /// Attempts to delete a backup, along with its backed up framework instance values.
        /// </summary>
        public void Delete()
        {
            TryDeleteDirectory(VersionBackupPath);
        }

        /// <summary>
        /// Robustly delete a directory, even if it is in use.
        /// </summary>
        /// <param name="path"></param>
        private static void TryDeleteDirectory(string path)
        {
            //Load up the folder file system
            var directory = new DirectoryInfo(path);
            // GetFileSystemInfos throws DirectoryNotFoundException when the path does not exist,
            // so callers must only pass an existing directory.
            var directoryFiles = directory.GetFileSystemInfos();

            //Delete files first
            if (directoryFiles.Length > 0)
            {
                // Files are removed one by one, each with its own retries, and then subfolders
                // recursively. This keeps a single locked file from failing the whole tree at
                // once. The final recursive delete then only has to remove empty folders.
                directoryFiles.OfType<FileInfo>().ForEach(f => TryDeleteFile(f.FullName));
                directoryFiles.OfType<DirectoryInfo>().ForEach(d => TryDeleteDirectory(d.FullName));
            }

            // The error callback is empty, so individual failures are dropped. Only a final
            // failure escapes, through TryDoThing's rethrow.
            TryDoThing(
                () => Directory.Delete(path, true), 
                () => !Directory.Exists(path), 
                exception =>
                {
                }, 
                5, 1000);
        }

        /// <summary>
        /// Robustly delete a file, even if it is in use.
        /// </summary>
        /// <param name="path"></param>
        private static void TryDeleteFile(string path)
        {
            TryDoThing(
                () => File.Delete(path), 
                () => !File.Exists(path), 
                exception =>
                {
                }, 
                5, 1000);
        }

        /// <summary>
        /// Do a thing repetitively until the operation says its done.
        /// 
        /// A point where up to "attempts" number are tried, each one separated by sleeping "delayMillis".
        /// </summary>
        /// <param name="doThing">Specify what to do</param>
        /// <param name="isDone">A way to specify when to stop trying</param>
        /// <param name="reportError">Receives each error that occurs</param>
        /// <param name="attempts"></param>
        /// <param name="delayMillis"></param>
        private static void TryDoThing(Action doThing, Func<bool> isDone, Action<Exception> reportError, int attempts = 5, int delayMillis = 1000)
        {
            // Only the last exception is kept. It is rethrown only if the work is still not done
            // after every attempt, so earlier failures are visible only through reportError.
            Exception error = null;
            for (int i = 0; i < attempts; i++)
            {
                try
                {
                    //Check before start
                    if (isDone())
                    {
                        return;
                    }

                    doThing();

                    //Then check after completion
                    if (isDone())
                    {
                        return;
                    }
                }
                catch (Exception e)
                {
                    reportError(e);
                    error = e;
                }

                // The sleep also runs after the final attempt. With the defaults of 5 attempts and
                // 1000 ms, a persistent failure blocks for about 5 seconds before the last isDone
                // check.
                Thread.Sleep(delayMillis);
            }

            //No matter what, if its done, then don't throw an error
            if (isDone())
            {
                return;
            }

            // When doThing never threw but isDone stayed false, nothing is thrown, and the caller
            // gets no signal that the work did not finish.
            if (error != null)
            {
                throw error;
            }
        }

        /// <summary>
        /// Loads a ServiceGroup backup for the framework, if any exists
        /// </summary>
        private void LoadGroups()
        {
            ServiceGroups = new List<ServiceGroup>();
            // The group file is decrypted in place, read, and encrypted again in finally. It is
            // therefore plaintext on disk only while it is being read, and it is re-encrypted even
            // if parsing throws.
            var formsAdminBackups = Path.Combine(VersionBackupPath, "Accounts");
            var accountBackups = new DirectoryInfo(formsAdminBackups);
            if (accountBackups.Exists)
            {
                string appMembershipBackupFilePath = Path.Combine(formsAdminBackups,
                    $"{"FeatureGroupMembership"}.{"grps"}");
                if (File.Exists(appMembershipBackupFilePath))
                {
                    try
                    {
                        DPAPIUtils.DecryptFile(appMembershipBackupFilePath);

                        ServiceGroups = ReadServiceGroups(appMembershipBackupFilePath);
                    }
                    finally
                    {
                        DPAPIUtils.EncryptFile(appMembershipBackupFilePath);
                    }
                }
            }
        }

        private void LoadApplicationPools()
        {
            // A precondition is that FrameworkController is set. LoadFramework leaves it null when
            // the Framework folder is missing, and then this call throws.
            ServiceAppPools = new Dictionary<Guid, ServiceAppPool>();
            var formsAdminBackups = Path.Combine(VersionBackupPath, "Accounts");
            var accountBackups = new DirectoryInfo(formsAdminBackups);
            if (accountBackups.Exists)
            {
                var webInstances = from inst in FrameworkController.GetWebApplicationInstances()
                select inst.Id;
                foreach( Guid webInstanceId in webInstances)
                {
                    string appPoolFilePath = Path.Combine(formsAdminBackups,
                        $"{webInstanceId}.{"apppool"}");
                    if (File.Exists(appPoolFilePath))
                    {
                        try
                        {
                            DPAPIUtils.DecryptFile(appPoolFilePath);

                            //We can have only 1 app pool per web instance, so we can just load it right up into the dictionary
                            var lines = File.ReadAllLines(appPoolFilePath);
                            if (lines.Length > 0)
                            {
                                var line = lines[0].Split(new[] {'|'});
                                ServiceAppPools.Add(webInstanceId,
                                    new ServiceAppPool(line[0], line[1]));
                            }
                        }
                        finally
                        {
                            DPAPIUtils.EncryptFile(appPoolFilePath);
                        }
                    }
                }
            }
        }

        private void LoadRegistryBackups()
        {
            RegistryKeyBackups = new List<string>();
            var registryBackupPath = Path.Combine(VersionBackupPath, "Registry");
            var registryBackups = new DirectoryInfo(registryBackupPath);
            if (registryBackups.Exists)
            {
                foreach (var backup in registryBackups.GetFiles())
                {
                    RegistryKeyBackups.Add(backup.FullName);
                }
            }
        }

        private void LoadInstanceBackups()
        {
            InstanceBackups = new Dictionary<Guid, ServiceInstance>();
            var instanceBackupPath = Path.Combine(VersionBackupPath, "Instances");
            var instanceBackups = new DirectoryInfo(instanceBackupPath);
            if (instanceBackups.Exists)
            {
                // Each subfolder name must be a GUID, the instance id, or new Guid throws
                // FormatException. The finally block still re-encrypts that folder's files.
                foreach (var backup in instanceBackups.GetDirectories())
                {
                    try
                    {
                        //decrypt files
                        //note: This will cause files only supporting CC+SF to be determined to be changed and will then be raised upon
                        //install with an error asking for an administrator. This is not an unexpected error in my opinion.
                        var backupFiles = backup.GetFiles("*.*", SearchOption.AllDirectories).ToList();
                        // Every file is decrypted in place, including hidden ones, but only
                        // non-hidden files are passed on as backup paths.
                        backupFiles.ForEach(fil => DPAPIUtils.DecryptFile(fil.FullName));

                        var fullBackupPaths = new List<string>();

                        foreach (FileInfo backupFile in backupFiles)
                        {
                            var hidden = ((backupFile.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden);
                            if (!hidden)
                            {
                                fullBackupPaths.Add(backupFile.FullName);
                            }
                        }

                        // The instance comes from the framework loaded from this backup, so an id
                        // not present there gives whatever GetInstance returns for an unknown id.
                        var instance = FrameworkController.GetInstance(new Guid(backup.Name));

                        InstanceBackups.Add(
                            new Guid(backup.Name),
                            new ServiceInstance(fullBackupPaths, instanceBackups.FullName,
                                instance));
                    }
                    finally
                    {
                        //reencrypt
                        var backupFiles = backup.GetFiles("*.*", SearchOption.AllDirectories).ToList();
                        backupFiles.ForEach(fil => DPAPIUtils.EncryptFile(fil.FullName));
                    }
                }
            }
        }

        private void LoadFramework()
        { 
            var frameworkBackupLocation = Path.Combine(VersionBackupPath, "Framework");
            var frameworkHiveLocation = Path.Combine(frameworkBackupLocation, "Framework.xml");
            if (Directory.Exists(frameworkBackupLocation))
            {
                try
                {
                    // Framework.xml is decrypted on disk because FrameworkVersionController reads
                    // from the directory path. It is re-encrypted even if loading throws.
                    DPAPIUtils.DecryptFile(frameworkHiveLocation);
                    var parameters = new Dictionary<string, object>()
                    {
                        {"DirectoryPath", frameworkBackupLocation}
                    };

                    // When the Framework folder is missing, FrameworkController stays null, and
                    // later loads that use it will fail.
                    FrameworkController = new FrameworkVersionController(parameters);
                    FrameworkController.Load();
                }
                finally
                {
                    DPAPIUtils.EncryptFile(frameworkHiveLocation);
                }
            }
        }

        private void LoadFeatureState(Action<string> traceInfo)
        {
            var featureDataLocation = Path.Combine(VersionBackupPath, "FeatureData");
            var featureStateDataLocation = Path.Combine(featureDataLocation, "FeatureData.xml");
            traceInfo("[VersionData::LoadFeatureState] - Loading feature states from " + featureStateDataLocation);
            if (File.Exists(featureStateDataLocation))
            {
                try
                {
                    DPAPIUtils.DecryptFile(featureStateDataLocation);
                    // The backup controller reads the decrypted file from the backup folder. Its
                    // states are then copied into a controller created with a null location
                    // provider.
                    var backupController = FeatureDataController.GetController(new BackupFeatureDataLocationProvider(featureDataLocation), true);
                    FeatureStateController = FeatureDataController.GetController(null, true);
                    FeatureStateController.SetFeatureState(backupController.FeatureStates);
                }
                catch (Exception e)
                {
                    // Failures are traced and swallowed, so FeatureStateController may remain null
                    // after this method.
                    traceInfo("[VersionData::LoadFeatureState] - Failure in loading feature states from backup files. Exception = " + e);
                }
                finally
                {
                    traceInfo("[VersionData::LoadFeatureState] - Completing loading feature states.");
                    DPAPIUtils.EncryptFile(featureStateDataLocation);
                }
            }
        }

        private void LoadCertificates()
        {
            CertificateBackups = new List<ServicesCertificate>();

            var certBackups = new DirectoryInfo(Path.Combine(VersionBackupPath, "Certificates"));
            if (certBackups.Exists)
            {
                // Only .pfx files are treated as certificates. The matching permissions files sit
                // beside them, named by thumbprint.
                var subFiles = certBackups.GetFiles("*.pfx");
                foreach (FileInfo file in subFiles)
                {
                    // The .pfx bytes are decrypted in memory only, so no plaintext copy is written
                    // to disk. The empty password matches Export(Pfx) in BackupCertificates, which
                    // sets none.
                    var bkup = new X509Certificate2(
                        DPAPIUtils.DecryptData(File.ReadAllBytes(file.FullName)),
                        string.Empty, X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);

                    var provider = bkup.PrivateKey as System.Security.Cryptography.RSACryptoServiceProvider;
                    var permissions = new List<string>();
                    // A permissions file is only read for RSA CSP keys. This mirrors the backup,
                    // which writes an empty file for other key types.
                    if (provider != null)
                    {
                        string certPermissionsPath =
                            Path.Combine(certBackups.FullName,
                                $"{bkup.Thumbprint}.{"permisisons"}");
                        try
                        {
                            DPAPIUtils.DecryptFile(certPermissionsPath);

                            using (
                                var input = new StreamReader(certPermissionsPath, System.Text.Encoding.UTF8))
                            {
                                while (input.Peek() >= 0)
                                {
                                    permissions.Add(input.ReadLine());
                                }
                            }
                        }
                        finally
                        {
                            DPAPIUtils.EncryptFile(certPermissionsPath);
                        }
                    }

                    CertificateBackups.Add(new ServicesCertificate(permissions, bkup));
                }
            }
        }

        private void BackupFrameworkRepository()
        {
            // Framework.xml is copied from the live repository. File.Copy without overwrite relies
            // on the version folder having just been created empty.
            var path = RegistryUtils.GetFrameworkRepositoryPath();

            var repository = Path.Combine(VersionBackupPath, "Framework");
            var backupDirectory = new DirectoryInfo(repository);
            if (!backupDirectory.Exists)
            {
                backupDirectory.Create();
            }

            var repositoryFile = Path.Combine(repository, "Framework.xml");
            //Copy the repository file to the backup directory
            File.Copy(Path.Combine(path, "Framework.xml"), repositoryFile);
            DPAPIUtils.EncryptFile(repositoryFile);
        }

        private void BackupFeatureStateRepository(Action<string> traceInfo)
        {
            var repositoryPath = RegistryUtils.GetFrameworkRepositoryPath();
            //Need to roll back two for state file
            if (string.IsNullOrEmpty(repositoryPath) || !repositoryPath.EndsWith("FrameworkData"))
            {
                traceInfo("[VersionData::BackupFeatureStateRepository] - Cannot find backup path");
            }
            else
            {
                try
                {
                    // For a path like "...\X\FrameworkData" this resolves to
                    // "...\X\FrameworkData\..\FeatureData", that is "...\X\FeatureData".
                    repositoryPath = Path.Combine(repositoryPath, @"..\FeatureData");
                    var repository = Path.Combine(VersionBackupPath, "FeatureData");
                    traceInfo("[VersionData::BackupFeatureStateRepository] - Backing up feature states from '" + repositoryPath + "' to '" + repository + "'");
                    var backupDirectory = new DirectoryInfo(repository);
                    if (!backupDirectory.Exists)
                    {
                        backupDirectory.Create();
                    }

                    var repositoryFile = Path.Combine(repository, "FeatureData.xml");
                    //Copy the repository file to the backup directory
                    File.Copy(Path.Combine(repositoryPath, "FeatureData.xml"), repositoryFile);
                    DPAPIUtils.EncryptFile(repositoryFile);
                }
                catch (Exception e)
                {
                    traceInfo("[VersionData::BackupFeatureStateRepository] - Failure in backing up feature states. Exception = " + e);
                }
            }
        }

        private void BackupCertificates()
        {
            //Backup our certificates
            var certBackup = Path.Combine(VersionBackupPath, "Certificates");
            ICertificateStore store = new CertificateStoreBase();

            if (!Directory.Exists(certBackup))
            {
                Directory.CreateDirectory(certBackup);
            }
            foreach (X509Certificate2 cert in store.Certificates)
            {
                var provider = cert.PrivateKey as System.Security.Cryptography.RSACryptoServiceProvider;
                var permissions = new List<string>();
                if (provider != null)
                {
                    //Backup users with access to the key container
                    var rules = provider.CspKeyContainerInfo.CryptoKeySecurity.GetAccessRules(true, true, typeof(NTAccount));
                    // Only identities with a backslash, such as "DOMAIN\name" or "NT
                    // AUTHORITY\SYSTEM", are kept. Names without a domain part, such as
                    // "Everyone", are not backed up.
                    var userRules = rules.Cast<AuthorizationRule>().Where(acc => acc.IdentityReference.Value.IndexOf("\\", StringComparison.Ordinal) != -1);
                    permissions.AddRange(userRules.Select(rule => rule.IdentityReference.Value));
                }

                // A permissions file is written for every certificate, empty when the key is not
                // an RSA CSP key, and is encrypted on disk.
                var outputPath = Path.Combine(certBackup, $"{cert.Thumbprint}.{"permisisons"}");
                //Write to a file
                using (var output = new StreamWriter(outputPath, false, System.Text.Encoding.UTF8))
                {
                    foreach (string permission in permissions)
                    {
                        output.WriteLine(permission);
                    }
                    output.Flush();
                }
                DPAPIUtils.EncryptFile(outputPath);


                // Export(Pfx) fails when the private key is not exportable. That exception ends
                // the certificate backup and therefore the whole Create.
                var userCertBytes = cert.Export(X509ContentType.Pfx);
                // The .pfx is encrypted as a byte array instead of as a file, so the unprotected
                // export never reaches disk.
                byte[] encryptedBytes = DPAPIUtils.EncryptData(userCertBytes);
                File.WriteAllBytes(Path.Combine(certBackup, $"{cert.Thumbprint}.pfx"), encryptedBytes);
            }
        }

        private void BackupRegistry()
        {
            //need to back up both registries
            var registryBackupPath = Path.Combine(VersionBackupPath, "Registry");
            if (!Directory.Exists(registryBackupPath))
            {
                Directory.CreateDirectory(registryBackupPath);
            }

            // Both keys are exported under HKEY_LOCAL_MACHINE. Every file in the folder is then
            // encrypted, and LoadRegistryBackups lists them all.
            RegistryUtils.ExportKey(Path.Combine("HKEY_LOCAL_MACHINE", StoreFrontRegistry.AdminRegistryKeyPath),
                Path.Combine(registryBackupPath, "DeliveryServicesManagement.reg"));

            RegistryUtils.ExportKey(Path.Combine("HKEY_LOCAL_MACHINE", StoreFrontRegistry.PlatformRegistryKeyPath),
                Path.Combine(registryBackupPath, "DeliveryServices.reg"));

            foreach (var file in Directory.GetFiles(registryBackupPath))
            {
                DPAPIUtils.EncryptFile(file);
            }
        }

        private void BackupFeatureInstances()
        {
            //this is an explicit operation. We're going to go through explicitly backing everything up
            //we'll only bother with Config files and folders root installed instances
            foreach (IFeatureInstance instance in FrameworkController.FeatureInstances.Where(inst => inst.ParentInstance == Guid.Empty && inst.Data.ContainsKey("ConfigLocation")))
            {
                //clear any earlier backup of this instance
                var backupDirectory = Path.Combine(VersionBackupPath, "Instances");
                backupDirectory = Path.Combine(backupDirectory, instance.Id.ToString());
                var instanceBackup = new DirectoryInfo(backupDirectory);
                if (instanceBackup.Exists)
                {
                    // Clearing the instance folder first keeps files from an earlier run from
                    // surviving into this backup.
                    instanceBackup.Delete(true);
                }

                BackupConfigFile(instance, instanceBackup);

                string deployDirectory = instance.Data["DeployFolder"];

                List<string> backedUpFiles = new List<string>();

                //Backup files that are not part of the registered template files.
                {
                    var files = Directory.GetFiles(deployDirectory, "*.*", SearchOption.AllDirectories);
                    // The known set includes template files of the instance and of all its
                    // descendants. Only deployed files outside that set are copied here.
                    GetInstanceFileTree(deployDirectory, instance, backedUpFiles);

                    //We're going to back up the difference between the actual physical files (something may have been left over from upgrade, or if no registration no SDK)
                    //and what we have a record of (because its a defined registered file)
                    foreach (var backfile in files.Except(backedUpFiles))
                    {
                        // The deploy folder prefix is stripped to get a relative path. For deploy
                        // folder "C:\app" and file "C:\app\a\b.txt" the copy goes to
                        // "<backup>\a\b.txt".
                        var destFile = new FileInfo(Path.Combine(backupDirectory, backfile.Replace(deployDirectory, String.Empty).TrimStart('\\')));
                        var srcFile = new FileInfo(backfile);

                        CopyFileAndPermissions(srcFile, destFile);
                    }
                }

                var backupDefinition = InstanceBackupTasks.GetInstanceBackupTasks(instance.ClassType);
                if (backupDefinition != null)
                {
                    ExecuteCustomBackup(backupDefinition, deployDirectory, backupDirectory);
                }

                // Encryption runs after all copies, the config file and custom backups included,
                // so every file under the instance folder ends up encrypted.
                foreach (string backupFile in Directory.GetFiles(backupDirectory, "*.*", SearchOption.AllDirectories))
                {
                    DPAPIUtils.EncryptFile(backupFile);
                }
            }
        }

        /// <summary>
        /// Globally copies the entire feature core configuration file to the configuration
        /// </summary>
        /// <param name="instance"></param>
        /// <param name="instanceBackup"></param>
        private static void BackupConfigFile(IFeatureInstance instance, DirectoryInfo instanceBackup)
        {
            var fileName = new FileInfo(instance.Data["ConfigLocation"]);
            var backedUpDestFilePath = Path.Combine(instanceBackup.FullName, fileName.Name);

            // The live config file is validated before it is copied. A validation failure stops
            // the backup.
            new ConfigFileValidator(fileName.FullName).Validate();
            CopyFileAndPermissions(fileName, new FileInfo(backedUpDestFilePath));
        }

        private static void ExecuteCustomBackup(ClassBackupDefinition backupDefinition, string deployDirectory, string instanceBackupPath)
        {
            //Perform all known flat file backups
            foreach (var flatFile in backupDefinition.Files)
            {
                // Missing listed files are skipped only when IgnoreMissingFiles is set. Otherwise
                // FileNotFoundException ends the backup.
                string sourceFile = Path.Combine(deployDirectory, flatFile);
                string resultingFile = Path.Combine(instanceBackupPath, flatFile);
                var srcFile = new FileInfo(sourceFile);
                var destFile = new FileInfo(resultingFile);
                Action copyFile = () => CopyFileAndPermissions(srcFile, destFile);
                try
                {
                    copyFile();
                }
                catch (FileNotFoundException)
                {
                    if (!backupDefinition.IgnoreMissingFiles)
                    {
                        throw;
                    }
                }
            }

            //Backup nested directories
            foreach (var folder in backupDefinition.Directories)
            {
                var nestedFiles = Directory.GetFiles(Path.Combine(deployDirectory, folder), "*.*", SearchOption.AllDirectories);
                foreach (string fileName in nestedFiles)
                {
                    string sourceFile;
                    FileInfo destinationFile;
                    if (Path.IsPathRooted(fileName))
                    {
                        sourceFile = fileName;
                        var fileFolder = new FileInfo(fileName).Directory.Name;
                        if (!fileName.StartsWith(deployDirectory, StringComparison.CurrentCultureIgnoreCase))
                        {
                            destinationFile =
                                new FileInfo(
                                    Path.Combine(instanceBackupPath,
                                        Path.Combine(fileFolder, Path.GetFileName(fileName))));
                        }
                        else
                        {
                            destinationFile =
                                new FileInfo(Path.Combine(instanceBackupPath,
                                    fileName.Replace(deployDirectory, String.Empty).TrimStart('\\')));
                        }
                    }
                    else
                    {
                        // Relative names are resolved against the deploy folder, and their backup
                        // path keeps the same relative layout.
                        sourceFile = Path.Combine(deployDirectory, fileName);
                        destinationFile =
                            new FileInfo(Path.Combine(instanceBackupPath,
                                fileName.Replace(deployDirectory, String.Empty).TrimStart('\\')));
                    }

                    var srcFile = new FileInfo(sourceFile);
                    Action copyFile = () => CopyFileAndPermissions(srcFile, destinationFile);

                    try
                    {
                        copyFile();
                    }
                    catch (FileNotFoundException)
                    {
                        if (!backupDefinition.IgnoreMissingFiles)
                        {
                            throw;
                        }
                    }
                }
            }
        }

        public static void CopyFileAndPermissions(FileInfo fiSrc, FileInfo fiDest)
        {
            // Hidden source files are skipped without any error, both here and for every caller.
            var hidden = ((fiSrc.Attributes & FileAttributes.Hidden) == FileAttributes.Hidden);
            if (!hidden)
            {
                CopyFile(fiSrc.FullName, fiDest.FullName);
                AccountUtils.CopyFilePermissions(fiSrc, fiDest);
            }
        }

        private void BackupFeatureGroups()
        {
            var folderName = Path.Combine(VersionBackupPath, "Accounts");
            var accountBackups = new DirectoryInfo(folderName);
            if (!accountBackups.Exists)
            {
                accountBackups.Create();
            }

            //Back up .Web.Admin application pool identity and group membership.
            //This actually backs up the application pool identity for all instances,
            //but it should be the same, and we only need one instance to get it from
            List<string> combinedGroups = new List<string>();
            // Group names are collected once each across all feature classes. Contains is
            // case-sensitive, so names differing only in case are kept separately.
            var featureGroups = FrameworkController.FeatureClasses.Select(cls => cls.ActiveDirectoryGroups);
            foreach (GroupDTO groupDto in featureGroups.SelectMany(grp => grp, (grp, groupDto) => new {grp, groupDto}).Where(c => !combinedGroups.Contains(c.groupDto.Name)).Select(c => c.groupDto))
            {
                combinedGroups.Add(groupDto.Name);                
            }

            folderName = Path.Combine(folderName,
                $"{"FeatureGroupMembership"}.{"grps"}");
            // No file is written when there are no groups, and LoadGroups then yields an empty
            // list.
            if (combinedGroups.Count > 0)
            {
                var groups = new List<ServiceGroup>();

                foreach (string combinedGroup in combinedGroups)
                {
                    string description;
                    var members = AccountUtils.GetAccountsForGroup(combinedGroup, out description);
                    groups.Add(new ServiceGroup(combinedGroup, description) {Members = members});
                }

                // The file is written in plaintext and encrypted right after. An exception in
                // between leaves it unencrypted.
                WriteServiceGroups(folderName, groups);
                //Secure it
                DPAPIUtils.EncryptFile(folderName);
            }
        }

        public static void WriteServiceGroups(string groupsBackupPath, IEnumerable<ServiceGroup> groups)
        {
            using (var output = new StreamWriter(groupsBackupPath, false, System.Text.Encoding.UTF8))
            {
                foreach (ServiceGroup svcGroup in groups)
                {
                    foreach (string member in svcGroup.Members)
                    {
                        // One line is written per member, so a group with no members leaves no
                        // line. ReadServiceGroups therefore cannot bring such a group back.
                        output.WriteLine("{0}|{1}||{2}", svcGroup.Name, svcGroup.Description, member);
                    }
                }
                output.Flush();
            }
        }

        public static List<ServiceGroup> ReadServiceGroups(string groupsBackupPath)
        {
            var serviceGroups = new List<ServiceGroup>();

            string[] lines = File.ReadAllLines(groupsBackupPath);
            foreach (string line in lines)
            {
                string groupName, description, memberName;
                ParseServiceGroupLine(line, out groupName, out description, out memberName);

                // Lines sharing a group name, compared ignoring case, are merged into one group,
                // and the first line's description wins. Members are de-duplicated with
                // List.Contains, which is case-sensitive.
                var svcGroup = serviceGroups.FirstOrDefault(grp => grp.Name.Equals(groupName, StringComparison.OrdinalIgnoreCase));
                if (svcGroup == null)
                {
                    svcGroup = new ServiceGroup(groupName, description);
                    serviceGroups.Add(svcGroup);
                }
                if (!svcGroup.Members.Contains(memberName))
                {
                    svcGroup.Members.Add(memberName);
                }
            }

            return serviceGroups;
        }

        public static void ParseServiceGroupLine(string line, out string name, out string description, out string memberName)
        {
            // Parses one line written by WriteServiceGroups in the form
            // "name|description||member". Throws ArgumentException when either delimiter is
            // missing or they are out of order.
            int delims = line.IndexOf("|", StringComparison.Ordinal);
            if (delims < 0)
            {
                var msg = "A Service Groups Backup file could not be parsed due to missing start bar | delimeter for group name:" + line;
                throw new ArgumentException(msg, "line");
            }

            name = line.Substring(0, delims);

            int startindex = line.LastIndexOf("||", StringComparison.Ordinal);
            if (startindex < 0)
            {
                var msg = "A Service Groups Backup file could not be parsed due to missing second || delimeter:" + line;
                throw new ArgumentException(msg, "line");
            }

            // The "||" has to come after the first bar. "G||m" has its first bar and its last "||"
            // both at index 1, so it is rejected. The writer always emits at least three bars,
            // even when the description is empty.
            if (!(delims < startindex))
            {
                var msg = "A Service Groups Backup file could not be parsed due to bad format:" + line;
                throw new ArgumentException(msg, "line");
            }

            memberName = line.Substring(startindex + 2);
            description = line.Substring(delims + 1, startindex - (delims + 1));
        }

        /// <summary>
        /// Back up the process identites Store, Web Receiver, and Config web apps are using.
        /// </summary>
        private void BackupApplicationPools()
        {
            //get all the web instances
            var webInstances = FrameworkController.GetWebApplicationInstances();

            //we're going to use IIS manager to retrieve the process identity name for the web applications
            //first find the path to the IIS Manager dll. For V1 we can just use the default. It's a fallback
            //for in-place upgrade, and I don't want to have to modify the FF library. We also have to do this
            //from the current executing directory otherwise it will look for the dll in whatever the CWD is.
            //We can end up calling this method from a cmdlet (during CCU) effectively changing the CWD to the 
            //PSModulePath location which does not contain the dll we expect.
            var assemblyFileName = Path.GetFileName(IisManagerFactory.AssemblyPath);
            // The existing factory path keeps its file name but is re-based on the current
            // directory, as the note above explains.
            if (assemblyFileName != null)
            {
                IisManagerFactory.AssemblyPath = Path.Combine(Directory.GetCurrentDirectory(), assemblyFileName);
            }

            var iisManager = IisManagerFactory.Create();
            foreach (IFeatureInstance instance in webInstances)
            {
                //get the siteId and ID for this application
                string appPath = instance.Data["VirtualPath"];
                string siteIdStr = instance.Data["SiteID"];

                // SiteID must be numeric, or long.Parse throws and the backup fails.
                IWebApplication webApp = iisManager.FindApplication(long.Parse(siteIdStr), appPath);

                //store the application pool name
                string processIdentity = webApp.AppPool;

                //create a pool backup file
                string poolFolderName = Path.Combine(VersionBackupPath, "Accounts");
                var poolBackups = new DirectoryInfo(poolFolderName);
                if (!poolBackups.Exists)
                {
                    poolBackups.Create();
                }

                poolFolderName =
                    Path.Combine(poolFolderName,
                        $"{instance.Id}.{"apppool"}");
                using (var output = new StreamWriter(poolFolderName, false, System.Text.Encoding.UTF8))
                {
                    //We're going to serialize this at the "user" level because it's dumb to serialize a dictionary when we only use one entry
                    output.WriteLine("{0}|IIS APPPOOL\\{0}", processIdentity);
                    output.Flush();
                }
                DPAPIUtils.EncryptFile(poolFolderName);
            }
        }

        private static void CopyFile(string sourceFile, string destinationFile)
        {
            // The destination folder is created on demand, and an existing destination file is
            // overwritten.
            var destdir = new FileInfo(destinationFile).Directory;
            if (destdir != null)
            {
                var dirSec = new DirectoryInfo(destdir.FullName);
                if (!dirSec.Exists)
                {
                    dirSec.Create();
                }
            }
            File.Copy(sourceFile, destinationFile, true);
        }

        private void GetInstanceFileTree(string applicationDir, IFeatureInstance instance, List<string> flattenedFiles)
        {
            var featureClass = FrameworkController.GetClass(instance.ClassType);
            // Template paths are built by combining folder names under the application directory.
            // Children are collected against the same directory, so their templates are expected
            // under the same deploy folder.
            GetFlattenedTemplateFileHeirachy(applicationDir, featureClass.TemplateFiles, flattenedFiles);
            var children = FrameworkController.FeatureInstances.Where(inst => inst.ParentInstance == instance.Id).ToList();
            foreach (var child in children)
            {
                GetInstanceFileTree(applicationDir, child, flattenedFiles);
            }
        }

        private void GetFlattenedTemplateFileHeirachy(string applicationDirectory, FolderDTO folder, List<string> flattenedFiles)
        {
            //get any more folders we need to process
            foreach (FolderDTO childFolder in folder.Folders)
            {
                // Subfolders are recursed into before this folder's files are added. Order does
                // not matter, because the list is only used as a set in Except.
                GetFlattenedTemplateFileHeirachy(Path.Combine(applicationDirectory, childFolder.Name), childFolder, flattenedFiles);
            }

            flattenedFiles.AddRange(folder.Files.Select(file => Path.Combine(applicationDirectory, file.Name)));
        }

        public static void SetFolderPermissions(DirectoryInfo backupDirectory)
        {
            // The backupDirectory is up to date only if Refresh() is called. Refresh() method refreshes the state of
            // the object. It allows the state of an object to remain up-to-date with its counterpart in the file system.
            backupDirectory.Refresh();
            // A directory created moments before may not appear at once, so it is checked again
            // after one second before DirectoryNotFoundException is thrown.
            if (!backupDirectory.Exists)
            {
                Thread.Sleep(1000);
                backupDirectory.Refresh();
                if (!backupDirectory.Exists)
                {
                    throw new DirectoryNotFoundException(backupDirectory.FullName);
                }
            }

            //get the folder
            try
            {
                var permissions = backupDirectory.GetAccessControl();

                // Only explicit rules are listed, so these removals affect explicit entries only.
                // Inherited rules are dropped by the protection call below.
                var currentRules = permissions.GetAccessRules(true, false, typeof (SecurityIdentifier));
                foreach (AuthorizationRule rule in currentRules)
                {
                    var explicitRule = rule as FileSystemAccessRule;
                    if (explicitRule != null)
                    {
                        permissions.RemoveAccessRule(explicitRule);
                    }
                }

                //Add our own rules

                //Administrators full control
                permissions.AddAccessRule(new FileSystemAccessRule(
                    new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null),
                    FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None,
                    AccessControlType.Allow));

                //LocalSystem full control
                permissions.AddAccessRule(new FileSystemAccessRule(
                    new SecurityIdentifier(WellKnownSidType.LocalSystemSid, null),
                    FileSystemRights.FullControl,
                    InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.None,
                    AccessControlType.Allow));

                //Don't inherit rules
                permissions.SetAccessRuleProtection(true, false);

                //Persist them
                backupDirectory.SetAccessControl(permissions);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
