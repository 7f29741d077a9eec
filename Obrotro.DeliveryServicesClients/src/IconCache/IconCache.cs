using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Obrotro.DeliveryServices.ResourcesCommon.Contract.Helpers;
using Obrotro.DeliveryServicesClients.Resources;
using Obrotro.DeliveryServicesClients.Utilities;

namespace Obrotro.DeliveryServices.Web.IconCache
{
    public interface IIconCache
    {
        CachedIcon GetIcon(string token, string id, string url, int size, IDictionary<string, string> headers, string clientName, string deviceId, out Exception persistenceException);
    }

    /// <summary>An icon: its image and the image's type.</summary>
    public class CachedIcon
    {
        public byte[] PngBytes { get; set; }

        public string MimeType { get; set; }
    }

    /// <summary>
    /// The icons of the store's resources, by icon id and size, kept as PNG files in a folder: an icon not there yet
    /// is read from the resources service (GET of its URL with ?size=, with the token) and written there. An icon
    /// that can't be written is still given, with the exception.
    /// </summary>
    public class IconCache : IIconCache
    {
        public const string PngMimeType = "image/png";

        private readonly string folder;

        public IconCache(string folder)
        {
            Directory.CreateDirectory(folder);
            this.folder = folder;
        }

        public CachedIcon GetIcon(string token, string id, string url, int size, IDictionary<string, string> headers, string clientName, string deviceId, out Exception persistenceException)
        {
            persistenceException = null;
            string file = Path.Combine(this.folder, IdSanitiser.GetSanitisedId(id) + "_" + size + ".png");
            if (File.Exists(file))
            {
                return new CachedIcon { PngBytes = File.ReadAllBytes(file), MimeType = PngMimeType };
            }

            var request = (HttpWebRequest)WebRequest.Create(ResourcesClient.WithClient(url + "?size=" + size, clientName, deviceId));
            request.Accept = PngMimeType;
            foreach (KeyValuePair<string, string> header in headers)
            {
                request.Headers[header.Key] = header.Value;
            }

            if (token != null)
            {
                request.Headers["Authorization"] = ObrotroAuthToken.ToAuthorizationHeader(token);
            }

            var icon = new CachedIcon();
            using (WebResponse response = request.GetResponse())
            using (var bytes = new MemoryStream())
            {
                response.GetResponseStream().CopyTo(bytes);
                icon.PngBytes = bytes.ToArray();
                icon.MimeType = response.ContentType;
            }

            try
            {
                File.WriteAllBytes(file, icon.PngBytes);
            }
            catch (Exception exception)
            {
                persistenceException = exception;
            }

            return icon;
        }
    }
}
