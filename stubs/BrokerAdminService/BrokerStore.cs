// Part of the broker admin service stand-in: the objects of a site held in memory, and the
// operations of IBrokerAdminService worked out on them from the operation's name and parameters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Obrotro.Broker.Admin.SDK;
using Obrotro.Fenvavel.FenvavelController;

namespace Obrotro.Broker.Admin.Stub
{
    /// <summary>
    /// Keeps a whole site as objects in this process's memory, for as long as the instance lives,
    /// where the broker service keeps its site in the database it is connected to. The
    /// DBConnection, LocalDb and ImportDb operations here only store, parse or return connection
    /// strings and scripts, and no database is ever opened. Machine operations never reach a
    /// machine either: they change or record objects in memory.
    /// </summary>
    public class BrokerStore
    {
        private static readonly Regex ObjectOperation = new Regex(
            @"^(?<verb>New|Set|Remove|Add|Test)Chb(?<type>\w+?)(?<metadata>Metadata)?(?<from>FromObjects)?(?<by>ByUniqueIds?|ByNames?|NameAvailable|s)?$");

        private readonly Dictionary<Type, List<object>> objects = new Dictionary<Type, List<object>>();

        private readonly List<Relation> relations = new List<Relation>();

        private readonly Dictionary<string, object> named = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        private readonly Guid instanceId = Guid.NewGuid();

        private readonly List<(string Operation, object[] Arguments)> commands = new List<(string, object[])>();

        private long lastUid;

        /// <summary>
        /// The address this service is reached at, as it tells its service instance.
        /// </summary>
        public string Address { get; set; }

        private sealed class Relation
        {
            public string Name;
            public object Related;
            public object Item;
            public object Priority;
        }

        private sealed class Failure : Exception
        {
            public Failure(SdkErrorId id, string detail)
                : base(detail)
            {
                this.Id = id;
            }

            public SdkErrorId Id { get; }
        }

        /// <summary>
        /// Takes the objects of a JSON document { "TypeName": [ { properties } ] } in place of those of
        /// the types it names: the objects other services and consoles create (catalogs, desktop
        /// groups, sessions...), or a configuration exported before.
        /// </summary>
        public void Seed(string json)
        {
            foreach (var group in JObject.Parse(json).Properties())
            {
                var type = SdkType(group.Name) ?? throw new ArgumentException("Unknown SDK type " + group.Name);
                this.relations.RemoveAll(r => r.Item.GetType() == type || r.Related.GetType() == type);
                this.All(type).Clear();
                foreach (JObject values in group.Value)
                {
                    var item = RuntimeHelpers.GetUninitializedObject(type);
                    foreach (var value in values.Properties())
                    {
                        var property = Property(type, value.Name) ?? throw new ArgumentException(type.Name + " has no property " + value.Name);
                        property.SetValue(item, value.Value.ToObject(property.PropertyType));
                    }

                    this.Add(item);
                }
            }
        }

        public object Invoke(MethodInfo method, object[] args)
        {
            try
            {
                return this.Dispatch(method, args) ?? ReturnRecord.Success;
            }
            catch (Failure failure)
            {
                return Error(failure.Id, failure.Message);
            }
            catch (QueryException ex)
            {
                return Error(SdkErrorId.AdvancedFilteringError, ex.Message);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException || ex is OverflowException)
            {
                return Error(SdkErrorId.InvalidArgument, ex.Message);
            }
        }

        private static ReturnRecord Error(SdkErrorId id, string detail)
        {
            return new ReturnRecord { ReturnValue = id.ToString(), ErrorData = new Dictionary<string, string> { { "Detail", detail } } };
        }

        private object Dispatch(MethodInfo method, object[] args)
        {
            var parameters = method.GetParameters();
            Func<string, object> arg = name => args.ElementAtOrDefault(Array.FindIndex(parameters, p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase)));
            switch (method.Name)
            {
                case "GetSdkDetails":
                    args[0] = SnapIn.Version.Major;
                    args[1] = SnapIn.Version;
                    return this.instanceId;
                case "GetServiceStatus":
                    args[0] = this.Named("DBConnection") == null ? "DBUnconfigured" : "OK";
                    args[1] = this.objects.ToDictionary(o => o.Key.Name, o => o.Value.Count.ToString(CultureInfo.InvariantCulture));
                    return null;
                case "GetServiceInstance":
                    args[0] = new[]
                    {
                        new ServiceInstance
                        {
                            Address = this.Address, Binding = "wcf_HTTP_None", InterfaceType = "SDK", ServiceType = "Broker",
                            ServiceInstanceUid = this.instanceId, Version = SnapIn.Version.Major
                        }
                    };
                    return null;
                case "GetPossibleDbVersions":
                    args[0] = (bool)arg("includeCurrent") && this.Named("DBConnection") != null ? new[] { SnapIn.Version } : new Version[0];
                    return null;
                case "SetBrokerMachineMaintenanceMode":
                    this.Referenced<Machine>(arg("objRefs")).ForEach(m => m.InMaintenanceMode = (bool)arg("MaintenanceMode"));
                    return null;
                case "SetBrokerMachineCatalog":
                    var newCatalog = this.Get(typeof(Catalog), arg("CatalogUid"));
                    this.Referenced<Machine>(arg("objRefs")).ForEach(m => Link(m, newCatalog, true));
                    return null;
                case "AddMachinesToDesktopGroup":
                    var catalog = this.Referenced<object>(new[] { arg("CatalogRef") }).Single();
                    var group = this.Referenced<object>(new[] { arg("DesktopGroupRef") }).Single();
                    var free = this.All(typeof(Machine)).Cast<Machine>().Where(m => this.Linked(m, catalog) || Equals(m.CatalogUid, UidProperty(catalog.GetType()).GetValue(catalog)))
                        .Where(m => m.DesktopGroupUid == null || m.DesktopGroupUid == 0).Take((int)arg("Count")).ToList();
                    free.ForEach(m => { this.relations.Add(new Relation { Name = "DesktopGroupMachine", Related = group, Item = m }); Link(m, group, true); });
                    args[0] = free.Count;
                    return null;
                case "RenameAdminFolder":
                case "MoveAdminFolder":
                    var folders = this.Referenced<AdminFolder>(arg("adminFolders"));
                    foreach (var folder in folders)
                    {
                        var parent = method.Name == "MoveAdminFolder" && arg("newParent") != null ? this.Referenced<AdminFolder>(new[] { arg("newParent") }).Single() : null;
                        string parentPath = parent != null ? parent.Name : folder.Name.Substring(0, folder.Name.Length - folder.FolderName.Length - 1);
                        string path = parentPath + ((string)arg("newName") ?? folder.FolderName) + "\\";
                        if (path != folder.Name && this.Find(typeof(AdminFolder), path, false) != null)
                        {
                            throw new Failure(SdkErrorId.DuplicateObject, "AdminFolder '" + path + "' already exists.");
                        }

                        // The new path in the names of the folder and of the folders and objects inside it, and in
                        // their AdminFolderName.
                        var oldPath = folder.Name;
                        foreach (var inside in this.objects.Values.SelectMany(list => list).Where(o => o is AdminFolder || Property(o.GetType(), "AdminFolderName") != null).ToList())
                        {
                            var oldName = NameProperty(inside.GetType()).GetValue(inside) as string;
                            foreach (var property in new[] { NameProperty(inside.GetType()), Property(inside.GetType(), "AdminFolderName") }.Where(p => (p?.GetValue(inside) as string)?.StartsWith(oldPath, StringComparison.OrdinalIgnoreCase) == true))
                            {
                                property.SetValue(inside, path + ((string)property.GetValue(inside)).Substring(oldPath.Length));
                            }

                            this.Renamed(inside, oldName);
                        }

                        folder.FolderName = (string)arg("newName") ?? folder.FolderName;
                        folder.ParentAdminFolderUid = parent?.Uid ?? folder.ParentAdminFolderUid;
                    }

                    args[1] = (bool)arg("isSilent") ? null : folders.ToArray();
                    return null;
                case "EnableGpoPolicy":
                case "DisableGpoPolicy":
                    foreach (var guid in (Guid[])arg("policyGuids") ?? new Guid[0])
                    {
                        var policy = (GpoPolicy)this.Find(typeof(GpoPolicy), guid, true) ?? throw new Failure(SdkErrorId.GpoPolicyNotFound, "Policy " + guid + " was not found.");
                        policy.IsEnabled = method.Name == "EnableGpoPolicy";
                    }

                    return null;
                case "StartBrokerSessionRecordingBySessions":
                case "StopBrokerSessionRecordingBySessions":
                case "GetBrokerSessionRecordingStatus":
                case "StartBrokerSessionRecordingByUser":
                case "StopBrokerSessionRecordingByUser":
                    var sessions = arg("objRef") is SdkObjectReference byUser
                        ? this.All(typeof(Session)).Cast<Session>().Where(session => Stub.Query.Compare(Property(typeof(Session), "User" + byUser.PropertyName)?.GetValue(session), "-eq", byUser.PropertyValue)).ToList()
                        : this.Referenced<Session>(arg("objRefs"));
                    var recorded = (HashSet<Guid>)(this.Named("RecordedSessions") ?? (this.named["RecordedSessions"] = new HashSet<Guid>()));
                    sessions.ForEach(session => { if (method.Name.StartsWith("Start", StringComparison.Ordinal)) { recorded.Add(session.SessionKey); } else if (method.Name.StartsWith("Stop", StringComparison.Ordinal)) { recorded.Remove(session.SessionKey); } });
                    return method.Name.StartsWith("Get", StringComparison.Ordinal)
                        ? new ReturnRecord { ReturnValue = (sessions.All(session => recorded.Contains(session.SessionKey)) ? SdkErrorId.SessionBeingRecorded : SdkErrorId.SessionNotRecorded).ToString() }
                        : null;
                case "NewXmlServiceKey":
                    args[0] = Convert.ToBase64String(System.Security.Cryptography.RandomNumberGenerator.GetBytes(32));
                    this.named["XmlServiceKey"] = args[0];
                    return null;
                case "NewUser":
                    // Accounts come from the directory, which the stand-in takes on trust.
                    var account = (string)arg("name");
                    if (string.IsNullOrWhiteSpace(account))
                    {
                        throw new Failure(SdkErrorId.MustSupplyNameOrSID, "No account name or SID was given.");
                    }

                    var user = (User)this.Find(typeof(User), account, false) ?? (User)this.All(typeof(User)).FirstOrDefault(u => ((User)u).SID == account);
                    if (user == null)
                    {
                        this.Add(user = new User(account));
                    }

                    args[0] = user;
                    return null;
                case "SetConfiguration":
                    this.Seed((string)arg("configuration"));
                    return null;
                case "ExportConfigurationZip":
                    if ((Version)arg("targetBrokerVersion") > SnapIn.Version)
                    {
                        throw new Failure(SdkErrorId.InvalidArgument, "No export can be made for broker version " + arg("targetBrokerVersion") + ", which is newer than this one.");
                    }

                    return this.ExportConfiguration(args, (Guid)arg("existingRequestId"));
                case "GetBrokerServiceAddedCapability":
                    args[0] = new[] { "TagRemoveAllVisibleRelations", "XmlServiceKeys", "FlushScopeCache" };
                    return null;
                case "GetChbCommon":
                case "GetChbTagUsage":
                case "GroupChbCommon":
                    return this.Query(method.Name, args);
                case "GetDBConnection":
                    args[0] = (string)this.Named("DBConnection");
                    return null;
                case "SetDBConnection":
                case "TestDBConnection":
                    var connection = (string)arg("dbConnection");
                    // Only the keys of the string are checked: a server or data source, and a
                    // database or initial catalog. No connection is opened, so a string naming an
                    // unreachable server still gives "OK", where the service's own test would try
                    // to connect.
                    if (!string.IsNullOrEmpty(connection) && !ValidConnectionString(connection))
                    {
                        throw new Failure(SdkErrorId.InvalidConnectionString, "The connection string names no server or database.");
                    }

                    if (method.Name == "SetDBConnection")
                    {
                        this.named["DBConnection"] = connection;
                    }

                    args[0] = string.IsNullOrEmpty(connection) ? "DBUnconfigured" : "OK";
                    args[1] = new Dictionary<string, string>();
                    return null;
                case "WritePolicyData":
                case "WritePolicyTemplates":
                    this.named[method.Name.Substring(5)] = args[Array.FindIndex(parameters, p => p.ParameterType == typeof(byte[]))];
                    return null;
                case "ReadPolicyData":
                    var setGuid = (Guid?)arg("policySetGuid");
                    args[0] = setGuid == null ? this.Named("PolicyData") : this.Named("PolicySetBlob:" + setGuid) ?? this.PolicySetBlob(setGuid.Value);
                    return null;
                case "ReadPolicyTemplates":
                    args[0] = this.Named("PolicyTemplates");
                    return null;
                case "UpdateGpoPolicySetBlob":
                    this.named["PolicySetBlob:" + arg("policySetGuid")] = this.PolicySetBlob((Guid)arg("policySetGuid"));
                    return null;
                case "CopyGpoPolicy":
                case "MoveGpoPolicy":
                    var policies = ((Guid[])arg("policyGuids") ?? new Guid[0]).Select(g => (GpoPolicy)this.Get(typeof(GpoPolicy), g, SdkErrorId.GpoPolicyNotFound)).ToList();
                    foreach (var toSet in ((Guid[])arg("toPolicySets") ?? new[] { (Guid)arg("toPolicySet") }).Select(g => (GpoPolicySet)this.Get(typeof(GpoPolicySet), g, SdkErrorId.GpoPolicySetNotFound)))
                    {
                        policies.ForEach(policy => this.MoveOrCopyPolicy(policy, toSet.PolicySetGuid, method.Name == "CopyGpoPolicy", (bool?)arg("withFilters") ?? false));
                    }

                    return null;
                case "CopyGpoPolicySet":
                    var sourceSet = this.Get(typeof(GpoPolicySet), arg("policySetGuid"), SdkErrorId.GpoPolicySetNotFound);
                    var setCopy = (GpoPolicySet)this.Copy(sourceSet, ("Name", arg("name")));
                    this.All(typeof(GpoPolicy)).Cast<GpoPolicy>().Where(p => p.PolicySetGuid == (Guid)arg("policySetGuid")).ToList()
                        .ForEach(policy => this.MoveOrCopyPolicy(policy, setCopy.PolicySetGuid, true, (bool)arg("withFilters")));
                    args[0] = setCopy;
                    return null;
                case "RankChbGpoPolicies":
                    // The policies given first, in their order, then the set's others as they were.
                    var ranked = ((Guid[])arg("policyGuids") ?? new Guid[0]).Select(g => (GpoPolicy)this.Get(typeof(GpoPolicy), g, SdkErrorId.GpoPolicyNotFound)).ToList();
                    var rankedSet = (Guid?)arg("policySetGuid") ?? ranked.FirstOrDefault()?.PolicySetGuid;
                    if (ranked.Any(p => p.PolicySetGuid != rankedSet))
                    {
                        throw new Failure(SdkErrorId.GpoPoliciesInMultipleSets, "The policies are not all in policy set " + rankedSet + ".");
                    }

                    var order = ranked.Concat(this.All(typeof(GpoPolicy)).Cast<GpoPolicy>().Where(p => p.PolicySetGuid == rankedSet && !ranked.Contains(p)).OrderBy(p => p.Priority)).ToList();
                    for (int i = 0; i < order.Count; i++)
                    {
                        order[i].Priority = i + 1;
                    }

                    return null;
                case "MoveApplicationGroup":
                    // Into another admin folder and/or under a new name; the object's name is its folder's path and its own name.
                    var moveType = SdkType(method.Name.Substring("Move".Length));
                    var moved = this.Referenced<object>(args[2]);
                    var toFolder = arg("newAdminFolder") == null ? null : this.Referenced<AdminFolder>(new[] { arg("newAdminFolder") }).Single();
                    foreach (var item in moved)
                    {
                        var own = Property(moveType, moveType.Name + "Name");
                        var fullName = (string)Property(moveType, "Name").GetValue(item);
                        var leaf = (string)arg("newName") ?? (string)own.GetValue(item) ?? fullName.Substring(fullName.LastIndexOf('\\') + 1);
                        var path = (toFolder?.Name ?? (string)Property(moveType, "AdminFolderName").GetValue(item)) + leaf;
                        if (this.Clash(item, path) != null)
                        {
                            throw new Failure(SdkErrorId.DuplicateObject, moveType.Name + " '" + path + "' already exists.");
                        }

                        if (toFolder != null)
                        {
                            Link(item, toFolder, true);
                        }

                        own.SetValue(item, leaf);
                        Property(moveType, "Name").SetValue(item, path);
                        this.Renamed(item, fullName);
                    }

                    args[1] = (bool)arg("isSilent") ? null : ToArray(moved, moveType);
                    return null;
                case "StartBrokerRebootCycle":
                case "StartBrokerDesktopGroupRebootCycle":
                case "StartBrokerNaturalRebootCycle":
                case "StartBrokerNaturalDesktopGroupRebootCycle":
                    // A reboot cycle of each catalog or desktop group, over the machines it holds.
                    var tag = arg("RestrictToTagUid") == null ? null : (Tag)this.Get(typeof(Tag), arg("RestrictToTagUid"));
                    var cycles = new List<RebootCycle>();
                    foreach (var target in this.Referenced<object>(arg("objRefs")))
                    {
                        var cycle = (RebootCycle)RuntimeHelpers.GetUninitializedObject(typeof(RebootCycle));
                        parameters.Where(p => !p.IsOut && Property(typeof(RebootCycle), p.Name) != null).ToList().ForEach(p => this.Assign(cycle, p.Name, args[p.Position], false));
                        Link(cycle, target, true);
                        cycle.RebootDuration = (int?)arg("Duration") ?? 0;
                        cycle.RestrictToTag = tag?.Name;
                        cycle.StartTime = DateTime.UtcNow;
                        // Nothing here reboots a machine or advances the cycle. Its State stays
                        // Active and MachinesPending keeps its starting count until
                        // StopBrokerRebootCycle cancels it.
                        cycle.State = RebootCycleState.Active;
                        cycle.MachinesPending = this.All(typeof(Machine)).Count(m => Equals(Property(typeof(Machine), target.GetType().Name + "Uid")?.GetValue(m), UidProperty(target.GetType()).GetValue(target)));
                        this.Add(cycle);
                        cycles.Add(cycle);
                    }

                    if (parameters[0].IsOut)
                    {
                        args[0] = cycles.ToArray();
                    }

                    return null;
                case "StopBrokerRebootCycle":
                    this.Referenced<RebootCycle>(arg("objRefs")).ForEach(cycle => { cycle.State = RebootCycleState.Canceled; cycle.EndTime = DateTime.UtcNow; });
                    return null;
                case "GetProjectedAutoscaleMachines":
                    // The machines the desktop group holds, for each day asked about (from today when no date is given).
                    var projected = (DesktopGroup)this.Get(typeof(DesktopGroup), arg("desktopGroupUid"));
                    var managed = this.All(typeof(Machine)).Count(m => ((Machine)m).DesktopGroupUid == projected.Uid);
                    var from = string.IsNullOrWhiteSpace((string)arg("fromDate")) ? DateTime.Today : DateTime.Parse((string)arg("fromDate"), CultureInfo.InvariantCulture);
                    args[0] = new ProjectedAutoscaleMachines
                    {
                        DesktopGroupUid = projected.Uid, ManagedMachineCount = managed,
                        ProjectedMachines = new JObject(Enumerable.Range(0, (int)arg("daySpan")).Select(d => new JProperty(from.AddDays(d).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), managed))).ToString()
                    };
                    return null;
                case "NewChbMachineSynchronousCommand":
                    // Each command is recorded as sent to the machine (Get-BrokerMachineCommand lists it).
                    var commandMachine = this.Get(typeof(Machine), arg("machineUid"));
                    // Each command is given the Sent state, with its request and completion times
                    // both set to now, without being delivered to the machine. The response
                    // reports that same state.
                    var commands = ((Dictionary<string, object>[])arg("commandList") ?? new Dictionary<string, object>[0]).Select(c => new MachineCommand(0L)
                    {
                        Category = (string)arg("category"), CommandName = (string)c["CommandName"], CommandData = (byte[])c["CommandData"], Synchronous = true,
                        State = MachineCommandState.Sent, RequestTime = DateTime.UtcNow, CompletionTime = DateTime.UtcNow
                    }).ToList();
                    commands.ForEach(c => { Link(c, commandMachine, true); this.Add(c); });
                    args[0] = commands.Select(c => new MachineSynchronousCommandResponse { Category = c.Category, CommandName = c.CommandName, Status = c.State.ToString() }).ToArray();
                    return null;
                case "GetChbResource":
                    // The applications and desktop groups open to the user or one of the groups.
                    var accounts = new[] { (string)arg("user") }.Concat((string[])arg("groups") ?? new string[0]).ToList();
                    args[0] = this.All(typeof(Application)).Cast<Application>().Where(a => a.Enabled && (!a.UserFilterEnabled || (a.AssociatedUserNames ?? new string[0]).Intersect(accounts, StringComparer.OrdinalIgnoreCase).Any())).Cast<object>()
                        .Concat(this.All(typeof(AccessPolicyRule)).Cast<AccessPolicyRule>().Where(r => r.Enabled && (!r.IncludedUserFilterEnabled || (r.IncludedUsers ?? new User[0]).Any(u => accounts.Contains(u.Name, StringComparer.OrdinalIgnoreCase))))
                            .Select(r => this.Find(typeof(DesktopGroup), r.DesktopGroupUid, true)).Where(g => g != null).Distinct()).ToArray();
                    return null;
                case "TestLicenseServer":
                    // No licence server is reached from here: the test always fails to connect.
                    args[0] = LicensingServerState.NotConnected.ToString();
                    return null;
                case "ExportPiiData":
                    // The user names, SIDs and UPNs the stored objects hold, also those of the users they name (IncludedUsers).
                    var pii = this.objects.Values.SelectMany(list => list).SelectMany(o => o.GetType().GetProperties()
                        .Where(p => (o is User || p.Name.Contains("User")) && p.GetValue(o) != null)
                        .SelectMany(p => PiiValues(o.GetType().Name + "(" + (UidProperty(o.GetType()) ?? NameProperty(o.GetType())).GetValue(o) + ")." + p.Name, p.GetValue(o)))).ToList();
                    args[0] = (pii.Select(p => p.Key).ToArray(), pii.Select(p => p.Value).ToArray());
                    return null;
                case "GetDBSchema":
                case "GetDBSchemaUsingConfiguration":
                    var schema = (SchemaConfiguration)arg("schemaConfiguration") ?? new SchemaConfiguration
                    {
                        ScriptType = (string)arg("scriptType"), DatabaseName = (string)arg("databaseName"), ServiceGroupName = (string)arg("serviceGroupName"), Sid = (string)arg("sidString")
                    };
                    args[0] = this.Schema(schema.ScriptType, schema.DatabaseName, schema.ServiceGroupName, schema.Sid);
                    return null;
                case "GetDBVersionChangeScript":
                    var targetVersion = (Version)arg("targetVersion");
                    if (targetVersion == null || targetVersion == SnapIn.Version)
                    {
                        throw new Failure(SdkErrorId.NoDatabaseUpgradeAvailable, "The database is at version " + SnapIn.Version + " already.");
                    }

                    args[0] = "USE [" + arg("databaseName") + "]\nUPDATE [Broker].[Version] SET [Version] = '" + targetVersion + "' WHERE [Version] = '" + SnapIn.Version + "'\n";
                    return null;
                case "NewLocalDb":
                case "NewImportDb":
                    // The local host cache databases on this machine, named LocalDb and ImportDb.
                    var database = method.Name.Substring("New".Length);
                    if (this.Named(database) != null)
                    {
                        throw new Failure(SdkErrorId.DuplicateObject, database + " exists already.");
                    }

                    args[0] = this.named[database] = "Server=localhost;Database=" + database;
                    return null;
                case "RenameImportDb":
                    // The import database, renamed, becomes the local one.
                    if (!this.named.Remove("ImportDb"))
                    {
                        throw new Failure(SdkErrorId.UnknownObject, "No import database was created.");
                    }

                    args[0] = this.named["LocalDb"] = "Server=localhost;Database=LocalDb";
                    return null;
                case "RemoveLocalDb":
                case "RemoveImportDb":
                    this.named.Remove(method.Name.Substring("Remove".Length));
                    return null;
                case "SetDBCredentials":
                    this.named["DBCredentials"] = arg("login");
                    return null;
                case "ResetHypervisorConnection":
                case "StartBrokerCatalogAnalysis":
                case "StartBrokerCatalogPvdImagePrepare":
                case "StartBrokerMachinePvdImagePrepare":
                case "ResetBrokerLicensingConnection":
                case "ResetBrokerEnabledFeatureList":
                case "ResetDbInstance":
                case "ResetLhcDbInstance":
                case "ResetServiceGroupMembership":
                case "UpdateBrokerLocalLeaseCache":
                case "UpdateScopeCache":
                    // Operations that only command machines or the service itself: the objects they
                    // name must exist, and the command is recorded.
                    this.Referenced<object>(arg("objRefs"));
                    if (arg("hypervisorConnectionUid") != null)
                    {
                        this.Get(typeof(HypervisorConnection), arg("hypervisorConnectionUid"));
                    }

                    this.commands.Add((method.Name, args.ToArray()));
                    return null;
            }

            var match = ObjectOperation.Match(method.Name);
            var type = match.Success ? SdkType(match.Groups["type"].Value) : null;
            if (type == null)
            {
                return Error(SdkErrorId.UnknownOperation, method.Name + " is not served by this stand-in.");
            }

            var by = match.Groups["by"].Value;
            switch (match.Groups["verb"].Value + match.Groups["metadata"].Value + match.Groups["from"].Value)
            {
                case "New":
                    return this.New(type, method, args, parameters, by == "s");
                case "Set":
                    return this.Set(type, args, parameters);
                case "SetMetadata":
                    return this.SetMetadata(type, args, parameters);
                case "RemoveMetadata":
                    return this.RemoveMetadata(type, args, parameters);
                case "Test":
                    var names = (string[])args[2] ?? new string[0];
                    args[0] = names.Select(n => this.Find(type, n, false) == null).ToArray();
                    return null;
                case "Add":
                case "Remove":
                case "RemoveFromObjects":
                    return this.Relate(type, match.Groups["verb"].Value == "Add", args, parameters, match.Groups["from"].Success);
            }

            return Error(SdkErrorId.UnknownOperation, method.Name + " is not served by this stand-in.");
        }

        // A string property's value, or the name, SID and UPN of each user a property holds ("IncludedUsers[0].Name").
        private static IEnumerable<(string Key, string Value)> PiiValues(string key, object value)
        {
            var users = value as User[] ?? (value is User user ? new[] { user } : new User[0]);
            return value is string text ? new[] { (key, text) } : users.SelectMany((u, i) => new[] { ("Name", u.Name), ("SID", u.SID), ("UPN", u.UPN) }
                .Where(field => field.Item2 != null).Select(field => (key + "[" + i + "]." + field.Item1, field.Item2)));
        }

        private static bool ValidConnectionString(string connection)
        {
            try
            {
                var builder = new System.Data.Common.DbConnectionStringBuilder { ConnectionString = connection };
                return (builder.ContainsKey("Server") || builder.ContainsKey("Data Source")) && (builder.ContainsKey("Database") || builder.ContainsKey("Initial Catalog"));
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        private const int ExportChunkSize = 65536;

        // The site's configuration: its objects in the form Seed reads (Set-BrokerConfiguration), as
        // compressed UTF-16 text sent in chunks; the request id names the rest still to send.
        private object ExportConfiguration(object[] args, Guid requestId)
        {
            byte[] rest;
            if (requestId == Guid.Empty)
            {
                var configuration = new JObject();
                foreach (var type in this.objects.Where(o => o.Value.Count > 0))
                {
                    configuration[type.Key.Name] = new JArray(type.Value.Select(item => new JObject(type.Key.GetProperties()
                        .Where(p => p.CanWrite && p.GetIndexParameters().Length == 0 && p.GetValue(item) != null)
                        .Select(p => new JProperty(p.Name, JToken.FromObject(p.GetValue(item)))))));
                }

                rest = Obrotro.Fma.Sdk.Utilities.CompressionUtil.Compress(System.Text.Encoding.Unicode.GetBytes(configuration.ToString()));
            }
            else if (!(this.named.TryGetValue("Export:" + requestId, out var pending) && pending is byte[] pendingBytes))
            {
                throw new Failure(SdkErrorId.InvalidArgument, "No export " + requestId + " is under way.");
            }
            else
            {
                rest = pendingBytes;
                this.named.Remove("Export:" + requestId);
            }

            args[1] = rest.Take(ExportChunkSize).ToArray();
            args[0] = rest.Length > ExportChunkSize ? Guid.NewGuid() : Guid.Empty;
            if (rest.Length > ExportChunkSize)
            {
                this.named["Export:" + args[0]] = rest.Skip(ExportChunkSize).ToArray();
            }

            return null;
        }

        // The blob of a policy set: its policies, with their settings, as a policy document.
        private byte[] PolicySetBlob(Guid policySetGuid)
        {
            if (this.Find(typeof(GpoPolicySet), policySetGuid, true) == null)
            {
                throw new Failure(SdkErrorId.GpoPolicySetNotFound, "Policy set " + policySetGuid + " was not found.");
            }

            var settings = this.All(typeof(GpoSetting)).Cast<GpoSetting>().ToList();
            return Obrotro.GroupPolicy.Document.BlobWriter.WritePolicies(this.All(typeof(GpoPolicy)).Cast<GpoPolicy>().Where(p => p.PolicySetGuid == policySetGuid)
                .Select(p => new Obrotro.GroupPolicy.Document.PolicyFacade
                {
                    PolicyName = p.Name, Description = p.Description, IsEnabled = p.IsEnabled, PolicyGuid = p.PolicyGuid, Priority = p.Priority,
                    Settings = settings.Where(g => g.PolicyGuid == p.PolicyGuid).Select(g => new Obrotro.GroupPolicy.Document.SettingFacade
                    {
                        SettingName = g.SettingName, SettingValue = g.SettingValue, PolicyGuid = g.PolicyGuid, UseDefault = g.UseDefault
                    }).ToArray()
                }).ToList());
        }

        // The script a database needs: the database, the service's schema in it, the logins of the
        // controllers, or (by its SID) a controller's removal; a full database is the first two.
        private string Schema(string scriptType, string database, string serviceGroup, string sid)
        {
            var kind = (DatabaseScriptType)Enum.Parse(typeof(DatabaseScriptType), scriptType, true);
            if ((kind == DatabaseScriptType.Evict) == string.IsNullOrEmpty(sid))
            {
                throw new Failure(string.IsNullOrEmpty(sid) ? SdkErrorId.SidMissingForEvictScript : SdkErrorId.SidSuppliedForNonEvictScript, "A SID is given for the evict script alone.");
            }

            var use = "USE [" + database + "]\nGO\n";
            switch (kind)
            {
                case DatabaseScriptType.Database:
                    return "CREATE DATABASE [" + database + "]\nGO\n";
                case DatabaseScriptType.Instance:
                    return use + "CREATE SCHEMA [Broker]\nGO\n" + (string.IsNullOrEmpty(serviceGroup) ? string.Empty : "EXEC [Broker].[JoinServiceGroup] '" + serviceGroup.Replace("'", "''") + "'\nGO\n");
                case DatabaseScriptType.Login:
                    return use + string.Concat(this.All(typeof(Controller)).Select(c => "CREATE LOGIN [" + ((Controller)c).MachineName + "] FROM WINDOWS\nGO\n"));
                case DatabaseScriptType.Evict:
                    return use + "EXEC [Broker].[EvictController] '" + sid.Replace("'", "''") + "'\nGO\n";
                default:
                    return this.Schema("Database", database, serviceGroup, null) + this.Schema("Instance", database, serviceGroup, null);
            }
        }

        // A copy of an object under a new identity, with the given properties changed; its name must be free.
        private object Copy(object source, params (string Name, object Value)[] changes)
        {
            var type = source.GetType();
            var copy = RuntimeHelpers.GetUninitializedObject(type);
            foreach (var property in type.GetProperties().Where(p => p.CanWrite && p.Name != UidProperty(type).Name))
            {
                property.SetValue(copy, property.GetValue(source));
            }

            foreach (var (name, value) in changes)
            {
                this.Assign(copy, name, value, false);
            }

            var copyName = NameProperty(type)?.GetValue(copy);
            if (copyName != null && this.Clash(copy, copyName) != null)
            {
                throw new Failure(SdkErrorId.DuplicateObject, type.Name + " '" + copyName + "' already exists.");
            }

            this.Add(copy);
            return copy;
        }

        // A policy into another policy set: moved, or copied with its settings (and its filters).
        private void MoveOrCopyPolicy(GpoPolicy policy, Guid toSet, bool copy, bool withFilters)
        {
            if (copy)
            {
                var policyCopy = (GpoPolicy)this.Copy(policy, ("PolicySetGuid", toSet));
                foreach (var part in this.All(typeof(GpoSetting)).Concat(withFilters ? this.All(typeof(GpoFilter)) : new List<object>()).Where(p => Equals(Property(p.GetType(), "PolicyGuid").GetValue(p), policy.PolicyGuid)).ToList())
                {
                    this.Copy(part, ("PolicyGuid", policyCopy.PolicyGuid));
                }

                return;
            }

            var fromSet = policy.PolicySetGuid;
            policy.PolicySetGuid = toSet;
            if (this.Clash(policy, policy.Name) != null)
            {
                policy.PolicySetGuid = fromSet;
                throw new Failure(SdkErrorId.DuplicateObject, "GpoPolicy '" + policy.Name + "' already exists in policy set " + toSet + ".");
            }
        }

        // The object a uid or Guid identifies; an unknown one fails the call.
        private object Get(Type type, object key, SdkErrorId missing = SdkErrorId.UnknownObject)
        {
            return this.Find(type, key, true) ?? throw new Failure(missing, type.Name + " '" + key + "' was not found.");
        }

        // The objects references name; an unknown one fails the call.
        private List<T> Referenced<T>(object references)
        {
            var found = new List<T>();
            foreach (SdkObjectReference reference in (IEnumerable)references ?? new object[0])
            {
                var type = SdkType(reference?.TypeName ?? string.Empty) ?? typeof(T);
                var item = reference == null ? null : this.Find(type, reference, false);
                if (!(item is T typed))
                {
                    throw new Failure(SdkErrorId.UnknownObject, (reference?.TypeName ?? typeof(T).Name) + " '" + reference?.PropertyValue + "' was not found.");
                }

                found.Add(typed);
            }

            return found;
        }

        private object Named(string name)
        {
            object value;
            return this.named.TryGetValue(name, out value) ? value : null;
        }

        // ---- queries ----

        private object Query(string operation, object[] args)
        {
            var name = (string)args[3];
            var arguments = (Dictionary<string, object>)args[4] ?? new Dictionary<string, object>();
            var variables = (Dictionary<string, object>)args[5];
            int skip = (int)args[7];
            int max = (int)args[8];
            arguments = new Dictionary<string, object>(arguments, StringComparer.OrdinalIgnoreCase);

            var type = operation == "GetChbTagUsage" ? typeof(TagUsage) : SdkType(Regex.Replace(name ?? string.Empty, "^(Get|Group)", string.Empty));
            if (type == null)
            {
                return Error(SdkErrorId.UnknownOperation, "Unknown query " + name);
            }

            var items = this.Computed(type);
            var found = items.Where(o => Stub.Query.Matches(o, arguments, variables, this.IsRelated)).ToList();
            object sortBy;
            arguments.TryGetValue("SortBy", out sortBy);
            var sorted = Stub.Query.Sort(found, type, (string)sortBy).ToList();
            args[0] = found.Count;
            if (operation == "GroupChbCommon")
            {
                var property = Property(type, (string)args[6]) ?? throw new Failure(SdkErrorId.InvalidArgument, "Cannot group by " + args[6]);
                var groups = sorted.GroupBy(o => Convert.ToString(property.GetValue(o), CultureInfo.InvariantCulture))
                    .Select(g => new GroupInfo { Name = g.Key, Count = g.Count() }).ToList();
                args[0] = groups.Count;
                args[1] = groups.Skip(skip).Take(max).ToArray();
                return groups.Count - skip > max ? new ReturnRecord { ReturnValue = SdkErrorId.PartialData.ToString() } : null;
            }

            args[1] = sorted.Skip(skip).Take(max).ToArray();
            return found.Count - skip > max ? new ReturnRecord { ReturnValue = SdkErrorId.PartialData.ToString() } : null;
        }

        // The objects the service works out from those it holds: tag usage, hypervisor connection status;
        // and the counts the objects held give of their policies (PolicyCount) and applications (TotalApplications).
        private IEnumerable<object> Computed(Type type)
        {
            if (type == typeof(TagUsage))
            {
                return this.TagUsages();
            }

            this.All(type).OfType<GpoPolicySet>().ToList().ForEach(set => set.PolicyCount = this.All(typeof(GpoPolicy)).Count(p => ((GpoPolicy)p).PolicySetGuid == set.PolicySetGuid));
            this.All(type).OfType<ApplicationGroup>().ToList()
                .ForEach(group => group.TotalApplications = this.All(typeof(Application)).Count(a => ((Application)a).AssociatedApplicationGroupUids?.Contains(group.Uid) == true));

            return type != typeof(HypervisorConnectionStatus) ? this.All(type) : this.All(typeof(HypervisorConnection)).Cast<HypervisorConnection>().Select(h => new HypervisorConnectionStatus
            {
                HypervisorConnectionUid = h.Uid, HypervisorConnectionGuid = h.HypHypervisorConnectionUid, HypervisorType = h.HypHypervisorType, ZoneHealthy = h.ZoneHealthy,
                HclCurrentlyConnected = h.IsReady, TotalMachines = this.All(typeof(Machine)).Count(m => ((Machine)m).HypervisorConnectionUid == h.Uid)
            });
        }

        private IEnumerable<object> TagUsages()
        {
            foreach (Tag tag in this.All(typeof(Tag)))
            {
                // TaggedMachines: the machines the tag is added to; TagRestrictedApplicationGroups: the
                // application groups restricted to the tag (RestrictToTag).
                var usage = new TagUsage(tag.Uid) { TagName = tag.Name, TagUUID = tag.UUID };
                foreach (var count in typeof(TagUsage).GetProperties().Where(p => p.PropertyType == typeof(int)))
                {
                    var match = Regex.Match(count.Name, "^(?<how>Tagged|TagRestricted)(?<type>\\w+?)s?$");
                    var related = match.Success ? SdkType(match.Groups["type"].Value) : null;
                    if (related != null)
                    {
                        count.SetValue(usage, match.Groups["how"].Value == "Tagged"
                            ? this.relations.Count(r => r.Item == tag && r.Related.GetType() == related)
                            : this.All(related).Count(o => Equals(Property(related, "RestrictToTag")?.GetValue(o), tag.Name)));
                    }
                }

                usage.TagRestrictedAutoscale = this.All(typeof(DesktopGroup)).Count(g => ((DesktopGroup)g).RestrictAutoscaleTagUid == tag.Uid);
                usage.TotalTaggedObjects = usage.TaggedApplicationGroups + usage.TaggedApplications + usage.TaggedCatalogs + usage.TaggedDesktopGroups + usage.TaggedMachines;
                usage.TotalTagRestrictedObjects = usage.TagRestrictedApplicationGroups + usage.TagRestrictedAutoscale + usage.TagRestrictedEntitlementPolicyRules + usage.TagRestrictedRebootSchedules;
                yield return usage;
            }
        }

        // A filter parameter that is no property of the object: "<Type>Uid", "<Type>Name" or
        // "<Type>UUID" of an object it is related to.
        private bool IsRelated(object item, string key, object value)
        {
            var suffix = Regex.Match(key, "(Uid|UUID|Name)$");
            var type = suffix.Success ? SdkType(key.Substring(0, suffix.Index)) : null;
            if (type == null)
            {
                return false;
            }

            var property = Property(type, suffix.Value);
            return this.All(type).Any(related => property != null && Stub.Query.Compare(property.GetValue(related), "-like", value) && this.Linked(item, related));
        }

        private bool Linked(object item, object related)
        {
            return this.relations.Any(r => (r.Item == item && r.Related == related) || (r.Item == related && r.Related == item));
        }

        // ---- objects ----

        public static Type SdkType(string name)
        {
            var type = typeof(Tag).Assembly.GetType("Obrotro.Broker.Admin.SDK." + name, false, true);
            return type != null && type.IsClass && type.GetCustomAttribute<System.Runtime.Serialization.DataContractAttribute>() != null ? type : null;
        }

        public static PropertyInfo Property(Type type, string name)
        {
            return type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly)
                ?? (type.BaseType == null ? null : Property(type.BaseType, name));
        }

        private List<object> All(Type type)
        {
            List<object> list;
            if (!this.objects.TryGetValue(type, out list))
            {
                this.objects[type] = list = new List<object>();
            }

            return list;
        }

        // The property that identifies an object: Uid, else the Guid property named after the type
        // (PolicySetGuid of a GpoPolicySet).
        private static PropertyInfo UidProperty(Type type)
        {
            return Property(type, "Uid") ?? Property(type, Regex.Replace(type.Name, "^Gpo", string.Empty) + "Guid") ?? Property(type, "UUID")
                ?? type.GetProperties().FirstOrDefault(p => p.PropertyType == typeof(Guid) && p.Name.EndsWith("Guid", StringComparison.Ordinal));
        }

        // The property that names an object: Name, else <Type>Name (SettingName of a GpoSetting), else Key.
        private static PropertyInfo NameProperty(Type type)
        {
            return Property(type, "Name") ?? Property(type, Regex.Replace(type.Name, "^Gpo", string.Empty) + "Name") ?? Property(type, "Key") ?? Property(type, "SessionKey");
        }

        private void Add(object item)
        {
            var uid = UidProperty(item.GetType());
            if (uid != null && (uid.PropertyType == typeof(int) || uid.PropertyType == typeof(long)))
            {
                long current = Convert.ToInt64(uid.GetValue(item), CultureInfo.InvariantCulture);
                if (current == 0)
                {
                    uid.SetValue(item, ConvertTo(++this.lastUid, uid.PropertyType));
                }

                this.lastUid = Math.Max(this.lastUid, Convert.ToInt64(uid.GetValue(item), CultureInfo.InvariantCulture));
            }

            foreach (var guid in item.GetType().GetProperties().Where(p => p.PropertyType == typeof(Guid) && p.CanWrite && (p == uid || p.Name == "UUID")))
            {
                if ((Guid)guid.GetValue(item) == Guid.Empty)
                {
                    guid.SetValue(item, Guid.NewGuid());
                }
            }

            this.All(item.GetType()).Add(item);
        }

        /// <summary>
        /// The object a name, uid, Guid or reference identifies; null when there is none.
        /// </summary>
        private object Find(Type type, object key, bool byUid)
        {
            if (key is SdkObjectReference reference)
            {
                type = SdkType(reference.TypeName) ?? type;
                var referenced = Property(type, reference.PropertyName);
                return this.All(type).FirstOrDefault(o => referenced != null && Stub.Query.Compare(referenced.GetValue(o), "-eq", reference.PropertyValue));
            }

            var property = byUid || key is Guid ? UidProperty(type) : NameProperty(type);
            if (key is Guid && property?.PropertyType != typeof(Guid))
            {
                return this.All(type).FirstOrDefault(o => type.GetProperties().Any(p => p.PropertyType == typeof(Guid) && Equals(p.GetValue(o), key)));
            }

            return property == null ? null : this.All(type).FirstOrDefault(o => Stub.Query.Compare(property.GetValue(o), "-eq", key));
        }

        // Another object of the type with this name under the same parent: a policy's name need only be
        // unique within its policy set, a setting's within its policy.
        private object Clash(object item, object name)
        {
            var type = item.GetType();
            var parents = type.GetProperties().Where(p => p.Name != UidProperty(type)?.Name && IdentifiedBy(p.Name) != null).ToList();
            return this.All(type).FirstOrDefault(o => o != item && Stub.Query.Compare(NameProperty(type).GetValue(o), "-eq", name) && parents.All(p => Equals(p.GetValue(o), p.GetValue(item))));
        }

        private List<object> Targets(Type type, object[] args, ParameterInfo[] parameters, out object missing)
        {
            int index = Array.FindIndex(parameters, p => p.Name == "uniqueIDs" || p.Name == "origName" || p.Name == "name");
            if (index < 0)
            {
                // An operation that names no object works on the site's only one (the Site).
                missing = this.All(type).Count == 0 ? type.Name : null;
                return this.All(type).ToList();
            }

            var keys = args[index] is Array array && !(args[index] is string) ? array.Cast<object>().ToArray() : new[] { args[index] };
            var found = new List<object>();
            missing = null;
            foreach (var key in keys)
            {
                var item = this.Find(type, key, parameters[index].Name == "uniqueIDs");
                if (item == null && type == typeof(User) && key is string account)
                {
                    // Accounts come from the directory, which the stand-in takes on trust.
                    this.Add(item = new User(account));
                }

                if (item == null)
                {
                    missing = missing ?? key;
                }
                else
                {
                    found.Add(item);
                }
            }

            return found;
        }

        private static void SetErrorUid(object[] args, ParameterInfo[] parameters, object key)
        {
            if (parameters[0].IsOut && parameters[0].Name == "errorUniqueID" && key != null && (key.GetType() == parameters[0].ParameterType.GetElementType() || (key is IConvertible && !(key is string))))
            {
                args[0] = ConvertTo(key, parameters[0].ParameterType.GetElementType());
            }
        }

        private object New(Type type, MethodInfo method, object[] args, ParameterInfo[] parameters, bool many)
        {
            // The properties come as name and value arrays, as dictionaries, or as the operation's own parameters.
            var own = parameters.Where(p => !p.IsOut && Property(type, p.Name) != null).ToArray();
            var propertySets = many
                ? ((Dictionary<string, object>[])args[2] ?? new Dictionary<string, object>[0]).Select(d => (d.Keys.ToArray(), d.Values.ToArray())).ToList()
                : parameters.Any(p => p.Name == "propertyName")
                    ? new List<(string[], object[])> { ((string[])args[2] ?? new string[0], (object[])args[3] ?? new object[0]) }
                    : new List<(string[], object[])> { (own.Select(p => p.Name).ToArray(), own.Select(p => args[p.Position]).ToArray()) };
            var created = new List<object>();
            foreach (var (names, values) in propertySets)
            {
                var item = RuntimeHelpers.GetUninitializedObject(type);
                for (int i = 0; i < names.Length; i++)
                {
                    this.Assign(item, names[i], i < values.Length ? values[i] : null, false);
                }

                this.LinkNamed(item, names);
                if (item is AdminFolder folder)
                {
                    // An admin folder is named by its path: its parent's path, its own name and '\'.
                    var parent = this.relations.FirstOrDefault(r => r.Item == folder && r.Name == "ParentFolder")?.Related as AdminFolder;
                    folder.ParentAdminFolderUid = parent?.Uid ?? 0;
                    folder.Name = (parent?.Name ?? string.Empty) + folder.FolderName + "\\";
                }

                var name = NameProperty(type);
                var value = name?.GetValue(item) as string;
                if (name != null && name.PropertyType == typeof(string) && value != null && this.Clash(item, value) != null)
                {
                    throw new Failure(SdkErrorId.DuplicateObject, type.Name + " '" + value + "' already exists.");
                }

                created.Add(item);
            }

            created.ForEach(this.Add);
            args[0] = many ? (object)ToArray(created, type) : created.FirstOrDefault();
            return null;
        }

        // Sets a property from a value the cmdlet sent: converted to the property's type; a reference
        // to an object of another type sets the property from that object ("CatalogUid").
        private void Assign(object item, string name, object value, bool change)
        {
            var property = Property(item.GetType(), change ? Regex.Replace(name, "^(Add|Remove)", string.Empty) : name);
            if (property == null && value is bool && name.EndsWith("FilterEnabled", StringComparison.Ordinal))
            {
                // A legacy filter switch the object holds no property for (IncludedDesktopGroupFilterEnabled):
                // its filter is the objects it is related to.
                return;
            }

            if (property == null || !property.CanWrite)
            {
                // References to other objects ("IncludedDesktopGroups") relate the object to them, and set
                // its references to them ("DesktopGroupUid").
                var references = value is SdkObjectReference reference ? new[] { reference } : value as SdkObjectReference[]
                    ?? throw new Failure(SdkErrorId.InvalidArgument, item.GetType().Name + " has no settable property " + name + ".");
                foreach (var related in references.Select(r => this.Find(item.GetType(), r, false) ?? throw new Failure(SdkErrorId.UnknownObject, r.TypeName + " '" + r.PropertyValue + "' was not found.")).ToList())
                {
                    this.relations.Add(new Relation { Name = name, Related = related, Item = item });
                    Link(item, related, true);
                }

                return;
            }

            var converted = this.Resolve(value, property.PropertyType);
            if (change && property.PropertyType.IsArray)
            {
                var current = ((Array)property.GetValue(item))?.Cast<object>() ?? Enumerable.Empty<object>();
                var changes = ((Array)converted)?.Cast<object>().ToList() ?? new List<object>();
                converted = ToArray(name.StartsWith("Remove", StringComparison.Ordinal)
                    ? current.Where(c => !changes.Any(x => Json(c) == Json(x)))
                    : current.Concat(changes.Where(x => !current.Any(c => Json(c) == Json(x)))), property.PropertyType.GetElementType());
            }

            property.SetValue(item, converted);
        }

        private static string Json(object value)
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(value);
        }

        private object Resolve(object value, Type target)
        {
            if (value is SdkObjectReference reference && !typeof(SdkObjectReference).IsAssignableFrom(target))
            {
                var referencedType = SdkType(reference.TypeName);
                var found = referencedType == null ? null : this.Find(referencedType, reference, false);
                if (found != null && target.IsInstanceOfType(found))
                {
                    return found;
                }

                if (found == null && referencedType != null && referencedType != typeof(User) && target != referencedType)
                {
                    throw new Failure(SdkErrorId.UnknownObject, reference.TypeName + " '" + reference.PropertyValue + "' was not found.");
                }

                if (found == null)
                {
                    var made = RuntimeHelpers.GetUninitializedObject(Nullable.GetUnderlyingType(target) ?? target);
                    Property(made.GetType(), reference.PropertyName)?.SetValue(made, reference.PropertyValue);
                    return made;
                }

                var uid = UidProperty(found.GetType());
                return ConvertTo(uid.GetValue(found), target);
            }

            if (value is Array array && target.IsArray && !(value is string))
            {
                return ToArray(array.Cast<object>().Select(v => this.Resolve(v, target.GetElementType())), target.GetElementType());
            }

            return ConvertTo(value, target);
        }

        private static Array ToArray(IEnumerable<object> items, Type elementType)
        {
            var list = items.ToList();
            var array = Array.CreateInstance(elementType, list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                array.SetValue(list[i], i);
            }

            return array;
        }

        public static object ConvertTo(object value, Type target)
        {
            var type = Nullable.GetUnderlyingType(target) ?? target;
            if (value == null || type.IsInstanceOfType(value))
            {
                return value;
            }

            if (type.IsEnum)
            {
                return value is string text ? Enum.Parse(type, text, true) : Enum.ToObject(type, value);
            }

            if (type == typeof(Guid))
            {
                return Guid.Parse(value.ToString());
            }

            if (type == typeof(TimeSpan))
            {
                return TimeSpan.Parse(value.ToString(), CultureInfo.InvariantCulture);
            }

            if (type == typeof(Version))
            {
                return Version.Parse(value.ToString());
            }

            if (type == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }

            if (type.IsArray && !(value is Array))
            {
                return ToArray(new[] { ConvertTo(value, type.GetElementType()) }, type.GetElementType());
            }

            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private object Set(Type type, object[] args, ParameterInfo[] parameters)
        {
            object missing;
            var targets = this.Targets(type, args, parameters, out missing);
            if (missing != null)
            {
                SetErrorUid(args, parameters, missing);
                throw new Failure(SdkErrorId.UnknownObject, type.Name + " '" + missing + "' was not found.");
            }

            for (int i = 0; i < parameters.Length - 1; i++)
            {
                if (parameters[i].Name.StartsWith("set", StringComparison.Ordinal) && parameters[i].ParameterType == typeof(bool) && (bool)args[i]
                    && parameters[i + 1].Name == "value" + parameters[i].Name.Substring(3))
                {
                    string property = parameters[i].Name.Substring(3);
                    if (property == "Name" || property == NameProperty(type)?.Name)
                    {
                        var clash = targets.Select(t => this.Clash(t, args[i + 1])).FirstOrDefault(c => c != null && !targets.Contains(c));
                        if (clash != null)
                        {
                            throw new Failure(SdkErrorId.DuplicateObject, type.Name + " '" + args[i + 1] + "' already exists.");
                        }
                    }

                    bool change = Regex.IsMatch(property, "^(Add|Remove)[A-Z]") && Property(type, property) == null;
                    foreach (var item in targets)
                    {
                        var oldName = NameProperty(type)?.GetValue(item) as string;
                        this.Assign(item, property, args[i + 1], change);
                        this.LinkNamed(item, new[] { property });
                        this.Renamed(item, oldName);
                    }
                }
            }

            this.ReturnObjects(type, targets, args, parameters);
            return null;
        }

        private void ReturnObjects(Type type, List<object> targets, object[] args, ParameterInfo[] parameters)
        {
            int index = Array.FindIndex(parameters, p => p.Name == "sdkObjects");
            int silent = Array.FindIndex(parameters, p => p.Name == "isSilent");
            if (index >= 0)
            {
                args[index] = silent >= 0 && (bool)args[silent] ? null : ToArray(targets, type);
            }
        }

        private object SetMetadata(Type type, object[] args, ParameterInfo[] parameters)
        {
            object missing;
            var targets = this.Targets(type, args, parameters, out missing);
            if (missing != null)
            {
                SetErrorUid(args, parameters, missing);
                throw new Failure(SdkErrorId.UnknownObject, type.Name + " '" + missing + "' was not found.");
            }

            var map = (Dictionary<string, string>)args[Array.FindIndex(parameters, p => p.Name == "metadataMap")] ?? new Dictionary<string, string>();
            var property = Property(type, "MetadataMap") ?? throw new Failure(SdkErrorId.InvalidArgument, type.Name + " holds no metadata.");
            foreach (var item in targets)
            {
                var metadata = (Dictionary<string, string>)property.GetValue(item) ?? new Dictionary<string, string>();
                foreach (var entry in map)
                {
                    metadata[entry.Key] = entry.Value;
                }

                property.SetValue(item, metadata);
            }

            this.ReturnObjects(type, targets, args, parameters);
            return null;
        }

        private object RemoveMetadata(Type type, object[] args, ParameterInfo[] parameters)
        {
            object missing;
            var targets = this.Targets(type, args, parameters, out missing);
            var key = (string)args[2];
            var property = Property(type, "MetadataMap");
            if (missing == null && property != null)
            {
                missing = targets.Where(t => !(((Dictionary<string, string>)property.GetValue(t))?.ContainsKey(key) ?? false)).Select(t => (object)key).FirstOrDefault();
            }

            if (missing != null)
            {
                SetErrorUid(args, parameters, missing);
                throw new Failure(SdkErrorId.UnknownObject, "'" + missing + "' was not found.");
            }

            targets.ForEach(t => ((Dictionary<string, string>)property.GetValue(t)).Remove(key));
            return null;
        }

        // Remove (no relationship): deletes the objects. Add/Remove with a relationship: links the
        // objects to the related object(s), or unlinks them.
        private object Relate(Type type, bool add, object[] args, ParameterInfo[] parameters, bool fromAll)
        {
            object missing;
            var targets = this.Targets(type, args, parameters, out missing);
            if (missing != null)
            {
                SetErrorUid(args, parameters, missing);
                throw new Failure(SdkErrorId.UnknownObject, type.Name + " '" + missing + "' was not found.");
            }

            int relIndex = Array.FindIndex(parameters, p => p.Name == "relationshipName");
            var relationship = relIndex >= 0 ? (string)args[relIndex] : null;
            var relatedArg = relIndex >= 0 ? args[relIndex + 1] : null;
            var relatedRefs = relatedArg is SdkObjectReference[] many ? many : relatedArg is SdkObjectReference one ? new[] { one } : new SdkObjectReference[0];
            int names = Array.FindIndex(parameters, p => p.Name == "parameterNames");
            var priority = names < 0 ? null : ((object[])args[names + 1] ?? new object[0]).ElementAtOrDefault(Array.IndexOf((string[])args[names] ?? new string[0], "Priority"));
            if (fromAll)
            {
                this.relations.RemoveAll(r => targets.Contains(r.Item) || targets.Contains(r.Related));
                targets.ForEach(t => this.Reflect(t, null, false));
                return null;
            }

            if (string.IsNullOrEmpty(relationship) && !add)
            {
                var inUse = targets.FirstOrDefault(t => this.relations.Any(r => r.Related == t));
                int force = Array.FindIndex(parameters, p => p.Name == "force");
                if (inUse != null && force >= 0 && !(bool)args[force])
                {
                    throw new Failure(SdkErrorId.DesktopTagInUse, type.Name + " '" + NameProperty(type)?.GetValue(inUse) + "' is in use.");
                }

                foreach (var item in targets)
                {
                    this.All(type).Remove(item);
                    foreach (var relation in this.relations.Where(r => r.Item == item || r.Related == item).ToList())
                    {
                        this.relations.Remove(relation);
                        this.Reflect(relation.Item == item ? relation.Related : relation.Item, item, false);
                    }
                }

                return null;
            }

            if (relatedRefs.Length == 0)
            {
                throw new Failure(SdkErrorId.NoRelationshipSpecified, "No related object was given.");
            }

            foreach (var reference in relatedRefs)
            {
                var relatedType = SdkType(reference.TypeName);
                var related = relatedType == null ? null : this.Find(relatedType, reference, false);
                if (related == null)
                {
                    throw new Failure(SdkErrorId.UnknownObject, reference.TypeName + " '" + reference.PropertyValue + "' was not found.");
                }

                foreach (var item in targets)
                {
                    bool linked = this.relations.Any(r => r.Item == item && r.Related == related);
                    if (add && !linked)
                    {
                        this.relations.Add(new Relation { Name = relationship, Related = related, Item = item, Priority = priority });
                    }
                    else if (!add)
                    {
                        if (!linked)
                        {
                            throw new Failure(SdkErrorId.UnknownObject, type.Name + " is not related to " + reference.TypeName + " '" + reference.PropertyValue + "'.");
                        }

                        this.relations.RemoveAll(r => r.Item == item && r.Related == related);
                    }

                    this.Reflect(related, item, add);
                    this.Reflect(item, related, add);
                    Link(item, related, add);
                }
            }

            return null;
        }

        // A property set by name that refers to another object ("CatalogUid", "DesktopGroupName") must
        // name one that exists; the object's other references to it (uid, UUID, name) follow.
        private void LinkNamed(object item, IEnumerable<string> names)
        {
            foreach (var name in names)
            {
                var match = Regex.Match(name, "^(?<type>[A-Za-z]+?)(?<key>Uid|UUID|Name)$");
                var type = (match.Success ? SdkType(match.Groups["type"].Value) : null) ?? IdentifiedBy(name);
                var property = Property(item.GetType(), name);
                var value = property?.GetValue(item);
                if (type == null || type == item.GetType() || value == null || value.Equals(0) || value.Equals(Guid.Empty))
                {
                    continue;
                }

                var related = this.Find(type, value, match.Groups["key"].Value == "Uid");
                if (related == null)
                {
                    throw new Failure(SdkErrorId.UnknownObject, type.Name + " '" + value + "' was not found.");
                }

                Link(item, related, true);
            }
        }

        // The type whose identity is a Guid property of this name ("PolicySetGuid": GpoPolicySet).
        private static Type IdentifiedBy(string name)
        {
            return typeof(Tag).Assembly.GetTypes().FirstOrDefault(t => name.EndsWith("Guid", StringComparison.Ordinal) && SdkType(t.Name) == t && UidProperty(t)?.Name == name);
        }

        private static void Link(object item, object related, bool set)
        {
            var relatedType = related.GetType();
            foreach (var (suffix, source) in new[] { ("Uid", UidProperty(relatedType)), ("UUID", Property(relatedType, "UUID")), ("Name", NameProperty(relatedType)) })
            {
                var property = Property(item.GetType(), relatedType.Name + suffix);
                if (property != null && property.CanWrite && source != null && property.PropertyType.IsAssignableFrom(Nullable.GetUnderlyingType(source.PropertyType) ?? source.PropertyType) | Nullable.GetUnderlyingType(property.PropertyType) == source.PropertyType)
                {
                    property.SetValue(item, set ? source.GetValue(related) : (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null ? Activator.CreateInstance(property.PropertyType) : null));
                }
            }
        }

        // A renamed object's new name where other objects hold its old one ("Tags" of a machine,
        // "CatalogName", "RestrictToTag").
        private void Renamed(object item, string oldName)
        {
            var type = item.GetType();
            var newName = NameProperty(type)?.GetValue(item) as string;
            if (oldName == null || newName == oldName)
            {
                return;
            }

            foreach (var other in this.objects.Values.SelectMany(list => list).Where(o => o.GetType() != type))
            {
                foreach (var property in new[] { type.Name + "Name", type.Name + "s", "RestrictTo" + type.Name }.Select(n => Property(other.GetType(), n))
                    .Where(p => p != null && p.CanWrite && (p.PropertyType == typeof(string) || p.PropertyType == typeof(string[]))))
                {
                    var value = property.GetValue(other);
                    property.SetValue(other, value is string[] names
                        ? names.Select(n => string.Equals(n, oldName, StringComparison.OrdinalIgnoreCase) ? newName : n).ToArray()
                        : string.Equals((string)value, oldName, StringComparison.OrdinalIgnoreCase) ? newName : value);
                }
            }
        }

        // Keeps the related object's list of such objects ("Tags" of a machine: names; "TagUids": uids;
        // "AssociatedApplicationGroupUids" of an application) in step.
        private void Reflect(object related, object item, bool add)
        {
            if (item == null)
            {
                return;
            }

            var itemType = item.GetType();
            var lists = new[] { (Property(related.GetType(), itemType.Name + "s"), NameProperty(itemType)), (Property(related.GetType(), itemType.Name + "Uids"), UidProperty(itemType)) }
                .Concat(itemType.GetProperties().Select(key => (Property(related.GetType(), "Associated" + itemType.Name + key.Name + "s"), key)));
            foreach (var (property, key) in lists)
            {
                if (property == null || !property.PropertyType.IsArray || key?.GetValue(item) == null)
                {
                    continue;
                }

                var current = ((Array)property.GetValue(related))?.Cast<object>().ToList() ?? new List<object>();
                var value = ConvertTo(key.GetValue(item), property.PropertyType.GetElementType());
                current.RemoveAll(v => Equals(v, value));
                if (add)
                {
                    current.Add(value);
                }

                property.SetValue(related, ToArray(current, property.PropertyType.GetElementType()));
            }

            // "AssociatedDesktopGroupPriorities" of an application: the priority each of its AssociatedDesktopGroupUids was added with.
            var priorities = Property(related.GetType(), "Associated" + itemType.Name + "Priorities");
            var uids = Property(related.GetType(), "Associated" + itemType.Name + "Uids");
            priorities?.SetValue(related, ((int[])uids?.GetValue(related) ?? new int[0]).Select(uid => Convert.ToInt32(this.relations
                .FirstOrDefault(r => r.Item == related && r.Related.GetType() == itemType && Equals(UidProperty(itemType).GetValue(r.Related), uid))?.Priority ?? 0, CultureInfo.InvariantCulture)).ToArray());
        }
    }
}
