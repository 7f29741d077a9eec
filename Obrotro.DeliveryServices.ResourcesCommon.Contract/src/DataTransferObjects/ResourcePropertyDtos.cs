using System.Collections.Generic;

namespace Obrotro.DeliveryServices.ResourcesCommon.Contract.DataTransferObjects
{
    /// <summary>A property that the store's administrator gave a resource.</summary>
    public class PropertyDto
    {
        public string Name { get; set; }

        public List<string> Values { get; set; } = new List<string>();
    }

    /// <summary>An image the resource's icon comes in: its size in pixels and colour depth in bits.</summary>
    public class ImageDataDto
    {
        public int Size { get; set; }

        public int Depth { get; set; }
    }

    /// <summary>A file type the resource opens; each part is optional.</summary>
    public class FileTypeDto
    {
        public string Name { get; set; }

        public bool NameSpecified => this.Name != null;

        public string Description { get; set; }

        public bool DescriptionSpecified => this.Description != null;

        public string Parameters { get; set; }

        public bool ParametersSpecified => this.Parameters != null;

        public List<string> MimeTypes { get; set; }

        public bool MimeTypeSpecified => this.MimeTypes != null;

        public List<string> FileExtensions { get; set; }

        public bool FileExtensionsSpecified => this.FileExtensions != null;

        public bool? IsDefault { get; set; }

        public bool IsDefaultSpecified => this.IsDefault != null;
    }
}
