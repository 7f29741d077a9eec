using System;
using System.Collections.Generic;
using Obrotro.DeliveryServices.ConstantsAndEnums;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers;

namespace Obrotro.DeliveryServices.Web.ResourcesCommon
{
    /// <summary>
    /// The user's resources as the resources service lists them (application/vnd.obrotro.resources+xml), and whether
    /// the store lets its users subscribe.
    /// </summary>
    public class ResourcesInfo
    {
        public List<ResourceInfo> Resources { get; set; } = new List<ResourceInfo>();

        public SubscriptionsStatusDto SubscriptionsStatus { get; set; }
    }

    /// <summary>
    /// A resource of the store for the user (application/vnd.obrotro.resources+xml, alone or in a list): what it is,
    /// the user's subscription to it, and the service's URLs of what can be done with it (those it lacks can't be
    /// done). IconId is the icon's path on the service's host, sanitised.
    /// </summary>
    public class ResourceInfo
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Summary { get; set; }

        public string Path { get; set; }

        public string Type { get; set; }

        public string PublisherName { get; set; }

        public bool Enabled { get; set; } = true;

        public bool Recommended { get; set; }

        public bool RequiresVpn { get; set; }

        public bool RequiresWorkFlow { get; set; }

        public bool Mandatory { get; set; }

        public List<string> Keywords { get; set; }

        public List<string> ClientTypes { get; set; } = new List<string>();

        public string ContentLocation { get; set; }

        public string DesktopAssignmentType { get; set; }

        public string DesktopHostname { get; set; }

        public SubscriptionStatusDto? SubscriptionStatus { get; set; }

        public SubscriptionPropertiesDto SubscriptionProperties { get; set; } = new SubscriptionPropertiesDto();

        public List<FileTypeDto> FileTypes { get; set; }

        public List<ImageDataDto> Images { get; set; }

        public List<PropertyDto> Properties { get; set; }

        public string ResourceUrl { get; set; }

        public string IconUrl { get; set; }

        public string IcaLaunchUrl { get; set; }

        public string SubscriptionUrl { get; set; }

        public string MachinePowerOffUrl { get; set; }

        public string AssignDesktopUrl { get; set; }

        public string PreLaunchUrl { get; set; }

        public bool IsDesktop => this.Type == ResourceTypes.Desktop;

        public bool IsDocument => this.Type == ResourceTypes.Document;

        public string IconId => this.IconUrl == null ? null : IdSanitiser.GetSanitisedId(new Uri(this.IconUrl).AbsolutePath);
    }

    /// <summary>
    /// What the site keeps of a resource in the session, with what it learns while launching it: the URL to try the
    /// launch again at, and a web application's ticketed content URL.
    /// </summary>
    public class CachedResourceInfo
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        public bool IsDesktop { get; set; }

        public string ContentLocation { get; set; }

        public string DesktopHostname { get; set; }

        public string DesktopAssignmentType { get; set; }

        public string ResourceUrl { get; set; }

        public string IcaLaunchUrl { get; set; }

        public string SubscriptionUrl { get; set; }

        public string MachinePowerOffUrl { get; set; }

        public string AssignDesktopUrl { get; set; }

        public string PreLaunchUrl { get; set; }

        public string IcaLaunchRetryUrl { get; set; }

        public string TicketedContentUrl { get; set; }
    }

    public static class ResourceInfoExtensions
    {
        public static CachedResourceInfo ToCachedResourceInfo(this ResourceInfo resource)
        {
            return new CachedResourceInfo
            {
                Id = resource.Id,
                Title = resource.Title,
                Type = resource.Type,
                IsDesktop = resource.IsDesktop,
                ContentLocation = resource.ContentLocation,
                DesktopHostname = resource.DesktopHostname,
                DesktopAssignmentType = resource.DesktopAssignmentType,
                ResourceUrl = resource.ResourceUrl,
                IcaLaunchUrl = resource.IcaLaunchUrl,
                SubscriptionUrl = resource.SubscriptionUrl,
                MachinePowerOffUrl = resource.MachinePowerOffUrl,
                AssignDesktopUrl = resource.AssignDesktopUrl,
                PreLaunchUrl = resource.PreLaunchUrl,
            };
        }
    }
}
