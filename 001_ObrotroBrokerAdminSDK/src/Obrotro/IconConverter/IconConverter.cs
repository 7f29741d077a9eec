/*
 * Turns a file into .ico images and reads which image formats an .ico holds. FromFile returns an
 * .ico file unchanged. For a program file, ReadResources walks the type, id and language levels of
 * the resource tree with Entries, mapping addresses to file offsets through the section table.
 * FromFile then rebuilds one .ico per icon group by joining its entries with the icon resources of
 * the same id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Obrotro.IconConverter
{
    /// <summary>
    /// Reads the icons of a file: an .ico file is one icon; a program or library (PE image) gives
    /// each icon group of its resources as an .ico image.
    /// </summary>
    public static class ExtractIcon
    {
        private const int IconResource = 3;
        private const int IconGroupResource = 14;

        public static IList<byte[]> FromFile(string fileName)
        {
            byte[] file = File.ReadAllBytes(fileName);
            // The first four bytes of an .ico are a zero reserved word and type 1, read
            // little-endian as 0x00010000.
            if (file.Length >= 6 && BitConverter.ToUInt32(file, 0) == 0x00010000)
            {
                return new List<byte[]> { file };
            }

            // A program file begins with MZ, and 0x40 bytes ensure the header field at 0x3C can be
            // read.
            if (file.Length < 0x40 || file[0] != 'M' || file[1] != 'Z')
            {
                throw new InvalidDataException(fileName + " is neither an icon nor a program file.");
            }

            var resources = ReadResources(file);
            // An icon stored under several languages keeps only its first data.
            var icons = resources.Where(r => r.Type == IconResource).GroupBy(r => r.Id).ToDictionary(g => g.Key, g => g.First().Data);
            var result = new List<byte[]>();
            foreach (var group in resources.Where(r => r.Type == IconGroupResource))
            {
                int count = BitConverter.ToUInt16(group.Data, 4);
                // Group entries are 14 bytes long from offset 6, with the icon id at byte 12;
                // entries with no matching icon are dropped.
                var entries = Enumerable.Range(0, count).Select(i => 6 + (i * 14)).Where(e => icons.ContainsKey(BitConverter.ToUInt16(group.Data, e + 12))).ToList();
                using (var ico = new MemoryStream())
                using (var writer = new BinaryWriter(ico))
                {
                    writer.Write((ushort)0);
                    writer.Write((ushort)1);
                    writer.Write((ushort)entries.Count);
                    // Image data follows the 6-byte header and one 16-byte entry per image, so two
                    // images of 1000 and 2000 bytes get offsets 38 and 1038.
                    int offset = 6 + (16 * entries.Count);
                    foreach (int e in entries)
                    {
                        // The first 12 bytes of a group entry match an .ico entry; a 4-byte offset
                        // takes the place of the 2-byte id.
                        writer.Write(group.Data, e, 12);
                        writer.Write(offset);
                        offset += icons[BitConverter.ToUInt16(group.Data, e + 12)].Length;
                    }

                    // Data goes out in the same order as the entries so the offsets hold.
                    foreach (int e in entries)
                    {
                        writer.Write(icons[BitConverter.ToUInt16(group.Data, e + 12)]);
                    }

                    writer.Flush();
                    result.Add(ico.ToArray());
                }
            }

            return result;
        }

        private sealed class Resource
        {
            public int Type;
            public int Id;
            public byte[] Data;
        }

        private static List<Resource> ReadResources(byte[] file)
        {
            int pe = BitConverter.ToInt32(file, 0x3C);
            int sections = BitConverter.ToUInt16(file, pe + 6);
            int optional = pe + 24;
            int optionalSize = BitConverter.ToUInt16(file, pe + 20);
            // Magic 0x20B marks a 64-bit optional header, whose data directories start at 112
            // rather than 96.
            int directories = optional + (BitConverter.ToUInt16(file, optional) == 0x20B ? 112 : 96);
            // The resource directory is the third 8-byte data directory.
            int resourceRva = BitConverter.ToInt32(file, directories + 16);
            var found = new List<Resource>();
            // With no resources, FromFile returns an empty list.
            if (resourceRva == 0)
            {
                return found;
            }

            // Section headers are 40 bytes; an address inside a section, sized by the larger of
            // its virtual and raw sizes, maps by the section's raw offset: with address 0x3000 and
            // raw offset 0x1600, 0x3010 becomes 0x1610.
            Func<int, int> toOffset = rva =>
            {
                for (int s = 0, table = optional + optionalSize; s < sections; s++, table += 40)
                {
                    int address = BitConverter.ToInt32(file, table + 12);
                    if (rva >= address && rva < address + Math.Max(BitConverter.ToInt32(file, table + 8), BitConverter.ToInt32(file, table + 16)))
                    {
                        return rva - address + BitConverter.ToInt32(file, table + 20);
                    }
                }

                throw new InvalidDataException("A resource lies outside the sections of the file.");
            };

            int root = toOffset(resourceRva);
            foreach (var type in Entries(file, root, root))
            {
                foreach (var name in Entries(file, root, type.Value))
                {
                    foreach (var language in Entries(file, root, name.Value))
                    {
                        // A language entry points to a data entry holding the data's address and
                        // then its size.
                        int dataEntry = language.Value;
                        var data = new byte[BitConverter.ToInt32(file, dataEntry + 4)];
                        Array.Copy(file, toOffset(BitConverter.ToInt32(file, dataEntry)), data, 0, data.Length);
                        found.Add(new Resource { Type = type.Key, Id = name.Key, Data = data });
                    }
                }
            }

            return found;
        }

        // The (id, file offset) entries of a resource directory; named entries get id -1.
        private static IEnumerable<KeyValuePair<int, int>> Entries(byte[] file, int root, int directory)
        {
            // Named and numbered entry counts sit at bytes 12 and 14, and 8-byte entries follow
            // from byte 16.
            int count = BitConverter.ToUInt16(file, directory + 12) + BitConverter.ToUInt16(file, directory + 14);
            for (int i = 0, entry = directory + 16; i < count; i++, entry += 8)
            {
                uint name = BitConverter.ToUInt32(file, entry);
                // The high bit marks a subdirectory; both kinds are offsets from the root.
                int target = BitConverter.ToInt32(file, entry + 4) & 0x7FFFFFFF;
                yield return new KeyValuePair<int, int>((name & 0x80000000) != 0 ? -1 : (int)name, root + target);
            }
        }
    }

    /// <summary>
    /// One image format of an icon: its size and colour depth.
    /// </summary>
    public sealed class IconFormatInfo
    {
        public int Width { get; set; }

        public int Height { get; set; }

        public int BitsPerPixel { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}x{1}x{2}", this.Width, this.Height, this.BitsPerPixel);
        }
    }

    public static class FormatIco
    {
        /// <summary>
        /// The formats of the images an .ico image holds, read from its directory.
        /// </summary>
        public static IList<IconFormatInfo> GetIconFormatInfo(byte[] ico)
        {
            if (ico == null || ico.Length < 6 || BitConverter.ToUInt32(ico, 0) != 0x00010000)
            {
                throw new InvalidDataException("The data is not an icon.");
            }

            // A width or height byte of 0 stands for 256 pixels; the bit count sits at byte 6 of
            // each 16-byte entry.
            return Enumerable.Range(0, BitConverter.ToUInt16(ico, 4)).Select(i => 6 + (i * 16)).Select(e => new IconFormatInfo
            {
                Width = ico[e] == 0 ? 256 : ico[e],
                Height = ico[e + 1] == 0 ? 256 : ico[e + 1],
                BitsPerPixel = BitConverter.ToUInt16(ico, e + 6)
            }).ToList();
        }
    }
}
