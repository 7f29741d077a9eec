/*
 * A PowerShell drive that keeps its hypervisor connections in memory, each stored with a default
 * password. Two dictionaries work together: one maps a case-insensitive name to the
 * connection/password pair, and the other maps the connection Uid to that name, so every Uid
 * lookup goes through the name. Add, remove and rename update both maps. The address and metadata
 * methods replace arrays on the stored connection object and report Success or a duplicate or
 * not-found status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Security;

using Obrotro.Fma.Sdk.Utilities;

using Obrotro.Host.Sdk;
using Obrotro.Host.Sdk.Utility;

namespace Obrotro.HostingUnitService.Sdk
{
    public class HypervisorDriveInfo : PSDriveInfo
    {
        /// <summary>
        /// Primary store keyed by connection name, compared ordinal ignoring case, so "Hyp1" and
        /// "HYP1" are one connection. Item1 is the connection and Item2 its password.
        /// </summary>
        IDictionary<string, Tuple2<HypervisorConnection, SecureString>> connectionsListByName;
        /// <summary>
        /// Secondary index from Uid to the name key above. A Uid lookup reads the name here, then
        /// the pair from the primary map.
        /// </summary>
        IDictionary<Guid, string> connectionsListById;


        internal HypervisorDriveInfo(PSDriveInfo driveInfo)
            : base(driveInfo)
        {
            connectionsListByName = new Dictionary<string, Tuple2<HypervisorConnection, SecureString>>(StringComparer.OrdinalIgnoreCase);
            connectionsListById = new Dictionary<Guid, string>() ;
        }

        public string AdminAddress { get; set; }

        public SdkBinding? AdminBinding { get; set; }

        internal IEnumerable<HypervisorConnection> GetAllHypervisorConnections()
        {
            // Lazy projection over the live dictionary. Changing the drive while the result is
            // being enumerated throws InvalidOperationException.
            return connectionsListByName.Values.Select(value => value.Item1);
        }

        internal Tuple2<HypervisorConnection, SecureString> GetHypervisorConnectionById(Guid id)
        {
            // An unknown Uid or name returns null rather than throwing.
            if (connectionsListById.ContainsKey(id))
            {
                var connectionName = connectionsListById[id];
                return connectionsListByName[connectionName];
            }
            return null;
        }

        internal Tuple2<HypervisorConnection, SecureString> GetHypervisorConnectionByName(string name)
        {
            if (connectionsListByName.ContainsKey(name))
            {
                return connectionsListByName[name];
            }
            return null;
        }

        internal ReturnRecord NewHypervisorConnection(HypervisorConnection connection, SecureString password)
        {
            // A name already present, in any letter case, returns
            // HypervisorConnectionDuplicateObjectExists and stores nothing.
            if (connectionsListByName.ContainsKey(connection.HypervisorConnectionName))
            {
                return ReturnRecord.CreateRecord (HostStatus.HypervisorConnectionDuplicateObjectExists);
            }
            connectionsListByName.Add(connection.HypervisorConnectionName, new Tuple2<HypervisorConnection,SecureString>(connection, password));
            connectionsListById.Add(connection.HypervisorConnectionUid, connection.HypervisorConnectionName);
            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        internal bool RemoveHypervisorConnectionById(Guid id)
        {
            if (connectionsListById.ContainsKey(id))
            {
                // Removal uses the name found through the Uid, so both entries go together. An
                // unknown Uid returns false and changes nothing.
                var connection = connectionsListById[id];
                connectionsListById.Remove(id);
                connectionsListByName.Remove(connection);
                return true;
            }
            return false;
        }

        internal bool RemoveHypervisorConnectionByName(string name)
        {
            if (connectionsListByName.ContainsKey(name))
            {
                // The Uid comes from the stored connection itself, which locates the index entry.
                var uid =  connectionsListByName[name].Item1.HypervisorConnectionUid;
                connectionsListById.Remove(uid);
                connectionsListByName.Remove(name);
                return true;
            }
            return false;
        }
        internal bool RenameHypervisorConnectionById(Guid id, string newName, out HypervisorConnection connection)
        {
            if (connectionsListById.ContainsKey(id))
            {
                var oldName = connectionsListById[id];
                // Item2 is the default password so we don't want to loose the default password which user may not update
                var item = connectionsListByName[oldName];
                // The existing pair is kept and only its connection is renamed, so the stored
                // password survives. ReferenceEquals lets a rename to the same name, or a
                // case-only change like hyp1 to HYP1, through, because the case-insensitive map
                // returns this same pair. Any other holder of newName throws before anything
                // changes.
                if (connectionsListByName.ContainsKey(newName) && !ReferenceEquals(connectionsListByName[newName], item))
                {
                    throw new ArgumentException("A connection with this name already exists.", "newName");
                }
                item.Item1.HypervisorConnectionName = newName;
                connectionsListById[item.Item1.HypervisorConnectionUid] = newName;
                // The old key must be removed before the new one is added. For a case-only rename
                // the keys compare equal, so adding first would throw.
                connectionsListByName.Remove(oldName);
                // newName was checked above not to name another connection, so Add cannot fail here.
                connectionsListByName.Add(newName, item);
                connection = item.Item1;
                return true;
            }
            connection = null;
            return false;
        }

        internal bool RenameHypervisorConnectionByName(string name, string newName, out HypervisorConnection connection)
        {
            if (connectionsListByName.ContainsKey(name))
            {
                // Item2 is the default password so we don't want to loose the default password which user may not update
                var item = connectionsListByName[name];
                // Same rules as the rename by Uid, starting from the name. Afterwards, both maps
                // find the connection under newName.
                if (connectionsListByName.ContainsKey(newName) && !ReferenceEquals(connectionsListByName[newName], item))
                {
                    throw new ArgumentException("A connection with this name already exists.", "newName");
                }
                item.Item1.HypervisorConnectionName = newName;
                connectionsListById[item.Item1.HypervisorConnectionUid] = newName;
                connectionsListByName.Remove(name);
                connectionsListByName.Add(newName, item);
                connection = item.Item1;
                return true;
            }
            connection = null;
            return false;
        }

        internal bool SetHypervisorConnectionByName(string name, HypervisorConnection connection, SecureString password)
        {
            if (connectionsListByName.ContainsKey(name))
            {
                // A null password keeps the stored one, so connection settings can change without
                // resupplying it. The stored pair is replaced, not edited.
                var newItem = password != null ? new Tuple2<HypervisorConnection, SecureString>(connection, password)
                    : new Tuple2<HypervisorConnection, SecureString>(connection, connectionsListByName[name].Item2);
                connectionsListByName[name] = newItem;
                return true;
            }
            return false;
        }

        internal bool SetHypervisorConnectionById(Guid id, HypervisorConnection connection, SecureString password)
        {
            if (connectionsListById.ContainsKey(id))
            {
                var connectionName = connectionsListById[id];
                // Same as the set by name, with the name key looked up from the Uid.
                var newItem = password != null ? new Tuple2<HypervisorConnection, SecureString>(connection, password)
                    : new Tuple2<HypervisorConnection, SecureString>(connection, connectionsListByName[connectionName].Item2);
                connectionsListByName[connectionName] = newItem;
                return true;
            }
            return false;
        }

        #region Hypervisor Address APIs

        internal Tuple2<ReturnRecord, HypervisorConnection> AddHypervisorAddressToConnectionName(string name, string address)
        {
            // The name must exist, or the dictionary indexer throws KeyNotFoundException.
            var addresses = connectionsListByName[name].Item1.HypervisorAddress;
            HypervisorConnection connection;
            if (addresses != null)
            {
                //check for duplicates
                bool isDuplicate = false;
                foreach (var item in addresses)
                {
                    // The duplicate check ignores case. Adding "HOST1" when "host1" is present
                    // returns HypervisorConnectionAddressDuplicateObjectExists with a null
                    // connection and leaves the array as it is.
                    if (string.Compare(item, address, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isDuplicate = true;
                        break;
                    }
                }
                if (isDuplicate)
                {
                    return new Tuple2<ReturnRecord, HypervisorConnection>(ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionAddressDuplicateObjectExists), null);
                }
                // A new array one element longer replaces the old one on the stored connection.
                // The connection returned is that same stored object.
                var list = new List<string>(addresses);
                list.Add(address);
                addresses = list.ToArray();

                connectionsListByName[name].Item1.HypervisorAddress = addresses;
                connection = connectionsListByName[name].Item1;
            }
            else
            {
                connectionsListByName[name].Item1.HypervisorAddress = new[] { address };
                connection = connectionsListByName[name].Item1;
            }
            return new Tuple2<ReturnRecord, HypervisorConnection>(ReturnRecord.CreateRecord(HostStatus.Success), connection);
        }

        internal Tuple2<ReturnRecord, HypervisorConnection> AddHypervisorAddressToConnectionUid(Guid uid, string address)
        {
            // The Uid must be known, or the indexer throws.
            var name = connectionsListById[uid];
            return AddHypervisorAddressToConnectionName(name, address);
        }


        //null/empty string clears up all the addresses in the list
        internal Tuple2<ReturnRecord, HypervisorConnection> RemoveHypervisorAddressForConnectionName(string name, string address)
        {
            bool found = false;
            // Clearing sets the property to null, which the add method treats as having no
            // addresses.
            if (string.IsNullOrEmpty(address))
            {
                connectionsListByName[name].Item1.HypervisorAddress = null;
            }
            else
            {
                var addresses = connectionsListByName[name].Item1.HypervisorAddress;
                if (addresses != null)
                {
                    var list = new List<string>(addresses);

                    // Only the first case-insensitive match is removed, so removing "HOST1" from
                    // [host1, host2] leaves [host2].
                    foreach (var item in addresses)
                    {
                        if (string.Compare(item, address, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            found = true;
                            list.Remove(item);
                            break;
                        }
                    }
                    // A missing address returns
                    // HypervisorConnectionAddressObjectToDeleteDoesNotExist with a null connection
                    // and leaves the array unchanged.
                    if (!found)
                    {
                        return new Tuple2<ReturnRecord, HypervisorConnection>(ReturnRecord.CreateRecord (HostStatus.HypervisorConnectionAddressObjectToDeleteDoesNotExist), null);
                    }

                    addresses = list.ToArray();
                }
                connectionsListByName[name].Item1.HypervisorAddress = addresses;
            }
        return new Tuple2<ReturnRecord, HypervisorConnection>(ReturnRecord.CreateRecord(HostStatus.Success), connectionsListByName[name].Item1);
        }

        internal Tuple2<ReturnRecord, HypervisorConnection> RemoveHypervisorAddressForConnectionUid(Guid uid, string address)
        {
            var name = connectionsListById[uid];
            return RemoveHypervisorAddressForConnectionName(name, address);
        }


        #endregion

        #region Metadata APIs
        /// <summary>
        /// Entries are keyed by Property, ignoring case. On a duplicate, metadata comes back null
        /// with HypervisorConnectionMetadataDuplicateObjectExists. Otherwise it is the new entry,
        /// appended to a fresh array.
        /// </summary>
        internal ReturnRecord AddMetadataToConnectionName(string name, string property, string value, out Metadata metadata)
        {
            var returnRecord = ReturnRecord.CreateRecord(HostStatus.Success);
            var newMetadata = new Metadata { Property = property, Value = value };
            var oldMetadataArray = connectionsListByName[name].Item1.Metadata;
            if (oldMetadataArray != null)
            {
                var isDuplicate = false;
                foreach (var item in oldMetadataArray)
                {
                    if (string.Compare(item.Property, property, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        isDuplicate = true;
                        break;
                    }
                }
                if (isDuplicate)
                {
                    metadata = null;
                    returnRecord = ReturnRecord.CreateRecord(HostStatus.HypervisorConnectionMetadataDuplicateObjectExists);
                }
                else
                {
                    var list = new List<Metadata>(oldMetadataArray);
                    list.Add(newMetadata);
                    oldMetadataArray = list.ToArray();

                    metadata = newMetadata;
                    connectionsListByName[name].Item1.Metadata = oldMetadataArray;
                }

            }
            else
            {
                metadata = newMetadata;
                connectionsListByName[name].Item1.Metadata = new[] { newMetadata };
            }
            // Revision gets a new Guid on every call that reaches this line, whether or not an
            // entry was added.
            connectionsListByName[name].Item1.Revision = Guid.NewGuid();
            return returnRecord;
        }

        internal ReturnRecord AddMetadataToConnectionUid(Guid uid, string property, string value, out Metadata metadata)
        {
            var name = connectionsListById[uid];
            return AddMetadataToConnectionName(name, property, value, out metadata);
        }


        internal ReturnRecord RemoveMetadataForConnectionName(string name, string property)
        {
            bool found = false;
            // A null or empty property sets all metadata to null. Otherwise, the first entry whose
            // Property matches ignoring case is dropped.
            if (string.IsNullOrEmpty(property))
            {
                connectionsListByName[name].Item1.Metadata = null;
            }
            else
            {
                var oldMetadataArray = connectionsListByName[name].Item1.Metadata;
                if (oldMetadataArray != null)
                {
                    var list = new List<Metadata>(oldMetadataArray);
                    foreach (var item in oldMetadataArray)
                    {
                        if (string.Compare(item.Property, property, StringComparison.OrdinalIgnoreCase) == 0)
                        {
                            found = true;
                            list.Remove(item);
                            break;
                        }
                    }
                    // The not-found case returns early, leaving both the array and Revision as
                    // they were.
                    if (!found)
                    {
                        return ReturnRecord.CreateRecord (HostStatus.HypervisorConnectionMetadataObjectToDeleteDoesNotExist);
                    }
                    oldMetadataArray = list.ToArray();
                }
                connectionsListByName[name].Item1.Metadata = oldMetadataArray;
            }
            connectionsListByName[name].Item1.Revision = Guid.NewGuid();
            return ReturnRecord.CreateRecord(HostStatus.Success);
        }

        internal ReturnRecord RemoveMetadataForConnectionUid(Guid uid, string property)
        {
            // The Uid must be known, as with the other Uid overloads.
            var name = connectionsListById[uid];
            return RemoveMetadataForConnectionName(name, property);
        }

        #endregion
    }
}
