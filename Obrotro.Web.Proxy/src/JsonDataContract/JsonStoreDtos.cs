/*
 * Declares the JSON shapes the store proxy sends to the browser: the resource enumeration with its
 * bundles, each resource with its action URLs, and the replies of the launch, pre-launch,
 * power-off, desktop assignment, subscription, shortcut validation and session calls. No
 * DataMember gives a Name, so each property is written under its exact name: most classes give
 * PascalCase keys, while JsonSessionDto and JsonSessionResultDto give lowercase ones. No member
 * turns off EmitDefaultValue, so a list or string left unset is written as JSON null rather than
 * left out.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obrotro.Web.JsonDataContract
{
    /// <summary>Resources/List's answer: the user's resources in display order, and the configured bundles.</summary>
    [DataContract]
    public class JsonEnumerationDto
    {
        [DataMember]
        public bool IsSubscriptionEnabled { get; set; }

        [DataMember]
        public bool IsUnauthenticatedStore { get; set; }

        /// <summary>
        /// Unlike Resources, this has no initial list, so a DTO built without bundles sends null
        /// here.
        /// </summary>
        [DataMember]
        public List<JsonAppBundle> Bundles { get; set; }

        /// <summary>
        /// Starts as an empty list, so an enumeration with no resources sends [] and items can be
        /// added without a null check.
        /// </summary>
        [DataMember]
        public List<JsonResourceDto> Resources { get; set; } = new List<JsonResourceDto>();
    }

    /// <summary>A bundle of resources the store offers together, by their names, keywords or categories.</summary>
    [DataContract]
    public class JsonAppBundle
    {
        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string TileId { get; set; }

        /// <summary>
        /// AppNames, Keywords and Categories are separate lists, and each one that is left unset is
        /// sent as null.
        /// </summary>
        [DataMember]
        public List<string> AppNames { get; set; }

        [DataMember]
        public List<string> Keywords { get; set; }

        [DataMember]
        public List<string> Categories { get; set; }
    }

    /// <summary>A resource as the browser gets it, with the site's own URLs of what can be done with it.</summary>
    [DataContract]
    public class JsonResourceDto
    {
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Path { get; set; }

        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string PublisherName { get; set; }

        [DataMember]
        public bool Recommended { get; set; }

        /// <summary>
        /// RequiresVpn through IsDesktop are plain bools, so an unset flag goes out as false and
        /// never as null.
        /// </summary>
        [DataMember]
        public bool RequiresVpn { get; set; }

        [DataMember]
        public bool RequiresWorkFlow { get; set; }

        [DataMember]
        public bool Disabled { get; set; }

        [DataMember]
        public bool Mandatory { get; set; }

        [DataMember]
        public bool IsDesktop { get; set; }

        [DataMember]
        public string SubscriptionStatus { get; set; }

        /// <summary>
        /// Position is carried as a string, so the JSON holds a quoted value rather than a number.
        /// </summary>
        [DataMember]
        public string Position { get; set; }

        /// <summary>
        /// These are arrays while other members are Lists, but both serialize to the same JSON
        /// array form.
        /// </summary>
        [DataMember]
        public string[] Keywords { get; set; }

        [DataMember]
        public string[] ClientTypes { get; set; }

        [DataMember]
        public string ContentLocation { get; set; }

        [DataMember]
        public string DesktopAssignmentType { get; set; }

        [DataMember]
        public string DesktopHostName { get; set; }

        /// <summary>
        /// A URL member left unset goes out as JSON null rather than as a missing key.
        /// </summary>
        [DataMember]
        public string IconUrl { get; set; }

        [DataMember]
        public string LaunchUrl { get; set; }

        [DataMember]
        public string LaunchStatusUrl { get; set; }

        [DataMember]
        public string SubscriptionUrl { get; set; }

        [DataMember]
        public string PowerOffUrl { get; set; }

        [DataMember]
        public string AssignDesktopUrl { get; set; }

        [DataMember]
        public string PreLaunchUrl { get; set; }

        [DataMember]
        public string ShortcutValidationUrl { get; set; }

        [DataMember]
        public string ShortcutUrl { get; set; }

        [DataMember]
        public List<JsonFileTypeDto> FileTypes { get; set; }

        [DataMember]
        public List<JsonImageDto> Images { get; set; }

        /// <summary>
        /// Properties and SubscriptionProperties share JsonPropertyDto, a name with a list of
        /// values.
        /// </summary>
        [DataMember]
        public List<JsonPropertyDto> Properties { get; set; }

        [DataMember]
        public List<JsonPropertyDto> SubscriptionProperties { get; set; }
    }

    /// <summary>
    /// A file type entry whose MimeTypes and FileExtensions are lists, so one entry can cover
    /// several of each.
    /// </summary>
    [DataContract]
    public class JsonFileTypeDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Parameters { get; set; }

        [DataMember]
        public List<string> MimeTypes { get; set; }

        [DataMember]
        public List<string> FileExtensions { get; set; }

        [DataMember]
        public bool IsDefault { get; set; }
    }

    /// <summary>
    /// An image entry carries only two integers, Size and Depth, and no image data or URL.
    /// </summary>
    [DataContract]
    public class JsonImageDto
    {
        [DataMember]
        public int Size { get; set; }

        [DataMember]
        public int Depth { get; set; }
    }

    /// <summary>
    /// A name with a list of values, so one name can carry several values in a single entry.
    /// </summary>
    [DataContract]
    public class JsonPropertyDto
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public List<string> Values { get; set; }
    }

    /// <summary>
    /// The answer of a launch (Resources or Sessions GetLaunchStatus, LaunchIca when it has no file): success, retry
    /// after PollTimeout seconds, or failure with its error.
    /// </summary>
    [DataContract]
    public class JsonLaunchStatusDto
    {
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// An int, so the JSON number is written bare, and 0 is also what an unset value sends.
        /// </summary>
        [DataMember]
        public int PollTimeout { get; set; }

        [DataMember]
        public string ErrorId { get; set; }

        [DataMember]
        public bool SuggestRestart { get; set; }

        /// <summary>
        /// The three FileFetch members and ServerProtocolVersion are strings that stay null when
        /// left unset, so a status without a file sends them as null.
        /// </summary>
        [DataMember]
        public string FileFetchUrl { get; set; }

        [DataMember]
        public string FileFetchTicket { get; set; }

        [DataMember]
        public string FileFetchStaTicket { get; set; }

        [DataMember]
        public string ServerProtocolVersion { get; set; }
    }

    /// <summary>Resources/PreLaunch's answer: the site's URL that leads on to the web application.</summary>
    [DataContract]
    public class JsonPrelaunchStatusDto
    {
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string Url { get; set; }
    }

    /// <summary>
    /// The reply of a power-off: its status and, when one is set, an error id.
    /// </summary>
    [DataContract]
    public class JsonPowerOffStatusDto
    {
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string ErrorId { get; set; }
    }

    /// <summary>Resources/AssignDesktop's answer: the machine the desktop is now on, or the error.</summary>
    [DataContract]
    public class JsonAssignDesktopStatusDto
    {
        [DataMember]
        public string Status { get; set; }

        [DataMember]
        public string HostName { get; set; }

        [DataMember]
        public string AssignmentType { get; set; }

        [DataMember]
        public string AssignmentUrl { get; set; }

        [DataMember]
        public string ErrorId { get; set; }
    }

    /// <summary>
    /// Holds a single status string and no error id, unlike the power-off and assign-desktop
    /// replies.
    /// </summary>
    [DataContract]
    public class JsonSubscriptionStatusDto
    {
        [DataMember]
        public string Status { get; set; }
    }

    /// <summary>
    /// This one also holds only a status string.
    /// </summary>
    [DataContract]
    public class JsonValidateAppShortcutStatusDto
    {
        [DataMember]
        public string Status { get; set; }
    }

    /// <summary>A session Sessions/ListAvailable lists: the site's URLs to reconnect it and its application.</summary>
    [DataContract]
    public class JsonSessionDto
    {
        [DataMember]
        public string launchstatusurl { get; set; }

        [DataMember]
        public string launchurl { get; set; }

        [DataMember]
        public string initialapp { get; set; }

        [DataMember]
        public string publishername { get; set; }
    }

    /// <summary>
    /// The reply of a session call, carrying one lowercase status key.
    /// </summary>
    [DataContract]
    public class JsonSessionResultDto
    {
        [DataMember]
        public string status { get; set; }
    }
}
