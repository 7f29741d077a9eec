/*
 * Builds and parses Windows ICO data. CreateIcoBytes filters the input images to those that can be
 * embedded for the target format. It then writes a GRPICONDIR header and one GRPICONDIRENTRY per
 * image, followed by the image payloads, with each entry's offset pointing into the payload area.
 * The static WriteUnpalletisedBitmap and Write4BppPalletisedImage helpers emit a BITMAPINFOHEADER
 * plus pixel and mask data through ICONIMAGE. MirrorImage flips rows in place. StreamExtensions
 * supplies the little-endian readers and writers all of this relies on. ParseIcoBytes reads back
 * only the directory, not the image data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Obrotro.DeliveryServices.ResourcesCommon.Models.Images;
using Obrotro.DeliveryServices.ResourcesCommon.Wing.WingAdaptors.Icons;



namespace Obrotro.DeliveryServices.ResourcesCommon.Wing.WingAdaptors.Icons.Ico
{
    public static class IcoConverter
    {
        /// <summary>
        /// Each of the 16 palette entries is written with the uint Write extension as four
        /// little-endian bytes. This gives a 64-byte palette that Write4BppPalletisedImage places
        /// directly after the header.
        /// </summary>
        static IcoConverter()
        {
            uint[] windowsColours = {
                0xff000000,
                0xff800000,
                0xff008000,
                0xff808000,
                0xff000080,
                0xff800080,
                0xff008080,
                0xff808080,
                0xffc0c0c0,
                0xffff0000,
                0xff00ff00,
                0xffffff00,
                0xff0000ff,
                0xffff00ff,
                0xff00ffff,
                0xffffffff
            };
            using (var ms = new MemoryStream())
            {
                foreach (var windowsColour in windowsColours)
                {
                    ms.Write(windowsColour);
                }
                WindowsDefault16ColourPalette = ms.ToArray();
            }
        }


        public static byte[] CreateIcoBytes(IEnumerable<IWingImage> images, OperatingSystemIconFormat targetIconFormat)
        {

            // Both empty and null input yield null rather than an empty icon file. Callers must
            // handle a null result.
            if (images == null || images.Count() == 0)
                return null;

            // This is a deferred query. Count, and later Write's Count and foreach, each rerun the
            // filter, so the header count matches the written entries only if the source yields
            // the same images each time.
            var embeddableImages = images.Where(x => x != null && x.IsEmbeddableInIco(targetIconFormat));
            if (embeddableImages.Count() == 0)
            {
                return null;
            }

            using (var outputStream = new MemoryStream())
            {
                Write(embeddableImages, targetIconFormat, outputStream);
                return outputStream.ToArray();
            }
        }

        private static readonly byte[] WindowsDefault16ColourPalette;

         
        /// <summary>
        /// Reads the 6-byte directory header and then idCount entries from the start of the bytes.
        /// It returns null if the header or any entry cannot be fully read, so callers get either
        /// all entries or none.
        /// </summary>
        internal static List<GRPICONDIRENTRY> ParseIcoBytes(byte[] icoBytes)
        {
            using (MemoryStream strm = new MemoryStream(icoBytes))
            {
                strm.Position = 0;
                GRPICONDIR icondir = new GRPICONDIR();
                if (!icondir.Read(strm))
                {
                    return null;
                }
                List<GRPICONDIRENTRY> entries = new List<GRPICONDIRENTRY>();
                for (int i = 0; i < icondir.idCount; i++)
                {
                    GRPICONDIRENTRY entry = new GRPICONDIRENTRY();
                    if (!entry.Read(strm))
                    {
                        return null;
                    }
                    entries.Add(entry);
                }
                return entries;
            }
        }

        /// <summary>
        /// The header height is doubled because an ICO bitmap's height covers both the colour data
        /// and the mask that follow it. With biCompression 0 and biSizeImage 0, the size is implied
        /// by the dimensions and bit depth.
        /// </summary>
        public static void WriteUnpalletisedBitmap(Stream stream, int width, int height, int bitsPerPixel, byte[] mask, byte[] image)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));
            if (width <= 0)
                throw new ArgumentOutOfRangeException(nameof(width));
            if (height <= 0)
                throw new ArgumentOutOfRangeException(nameof(height));
            if (bitsPerPixel <= 0)
                throw new ArgumentOutOfRangeException(nameof(bitsPerPixel));
            if (mask == null)
                throw new ArgumentNullException(nameof(mask));
            if (image == null)
                throw new ArgumentNullException(nameof(image));

            // For a 32x32 image this writes biWidth 32 and biHeight 64. No palette is declared, as
            // biClrUsed is 0.
            var header = new BITMAPINFOHEADER()
            {
                biWidth = width,
                biHeight = height * 2,
                biPlanes = 1,
                biBitCount = (ushort)bitsPerPixel,
                biCompression = 0,
                biSizeImage = 0,
                biXPelsPerMeter = 0,
                biYPelsPerMeter = 0,
                biClrUsed = 0,
                biClrImportant = 0
            };

            var iconImage = new ICONIMAGE()
            {
                icHeader = header,
                icColors = image,
                icXOR = mask,
            };
            iconImage.Write(stream);
        }

        /// <summary>
        /// Writes a 4-bit palettised icon image: the header declares 16 colours, then the fixed
        /// default palette, then the pixel indices as XOR data, then the AND mask.
        /// </summary>
        public static void Write4BppPalletisedImage(Stream stream, int width, int height, byte[] mask, byte[] image)
        {
            if (stream == null)
                throw new ArgumentNullException(nameof(stream));
            if (width <= 0)
                throw new ArgumentOutOfRangeException(nameof(width));
            if (height <= 0)
                throw new ArgumentOutOfRangeException(nameof(height));
            if (mask == null)
                throw new ArgumentNullException(nameof(mask));
            if (image == null)
                throw new ArgumentNullException(nameof(image));

            var header = new BITMAPINFOHEADER()
            {
                biWidth = width,
                biHeight = height * 2,
                biPlanes = 1,
                biBitCount = 4,
                biCompression = 0,
                biSizeImage = 0,
                biXPelsPerMeter = 0,
                biYPelsPerMeter = 0,
                biClrUsed = 16,
                biClrImportant = 16
            };

            // Field order in ICONIMAGE.Write is palette, XOR, then AND, which gives the layout
            // header, palette, pixels, mask.
            var iconImage = new ICONIMAGE()
            {
                icHeader = header,
                icColors = WindowsDefault16ColourPalette,
                icXOR = image,
                icAND = mask,
            };
            iconImage.Write(stream);
        }

        /// <summary>
        /// Swaps row i with row height-1-i for the top half, flipping the image vertically in
        /// place. For height 5, rows 0 and 4 swap, rows 1 and 3 swap, and row 2 is untouched. The
        /// image must hold at least height * lineLength bytes, or Array.Copy throws.
        /// </summary>
        public static void MirrorImage(byte[] image, int height, int lineLength)
        {
            var buffer = new byte[lineLength];
            for (int yOffset = 0; yOffset < height / 2; yOffset++)
            {
                Array.Copy(image, yOffset * lineLength, buffer, 0, lineLength);
                Array.Copy(image, (height - 1 - yOffset) * lineLength, image, yOffset * lineLength, lineLength);
                Array.Copy(buffer, 0, image, (height - 1 - yOffset) * lineLength, lineLength);
            }
        }



        /// <summary>
        /// The header and all entries go straight to output, while image payloads accumulate in a
        /// separate stream. Each entry's size and offset are then known before the payloads are
        /// appended after the last entry.
        /// </summary>
        private static void Write(IEnumerable<IWingImage> images, OperatingSystemIconFormat targetIconFormat, Stream output)
        {
            using (var contentStream = new MemoryStream())
            {
                int imageCount = images.Count();
                var iconDatum = new GRPICONDIR()
                {
                    idReserved = 0,
                    idType = 1,
                    idCount = (ushort)imageCount
                };
                iconDatum.Write(output);

                //Header size is 6 + number of entries * 16
                int initialRawOffset = 6 + (16 * imageCount);

                foreach (var image in images)
                {
                    // Lengths are measured before and after writing, so each entry's dwBytesInRes
                    // is exactly what WriteToIcoStream produced for that image.
                    var startOfStreamOffset = contentStream.Length;
                    image.WriteToIcoStream(contentStream, targetIconFormat);
                    var endOfStreamOffset = contentStream.Length;
                    var writesize = (uint)(endOfStreamOffset - startOfStreamOffset);

                    var writeoffset = (uint)(initialRawOffset + startOfStreamOffset);
                    GRPICONDIRENTRY entry = new GRPICONDIRENTRY()
                    {
                        bWidth = (Byte)image.Size,
                        bHeight = (Byte)image.Size,
                        bColorCount = 0,
                        bReserved = 0,
                        wPlanes = 1,
                        wBitCount = (ushort)image.ColorDepth,
                        dwBytesInRes = writesize,
                        dwImageOffset = writeoffset,
                    };
                    entry.Write(output);
                }
                // The payloads are appended only after every directory entry, matching the offsets
                // computed from initialRawOffset.
                output.Write(contentStream.ToArray());
            }
        }
    }

    /// <summary>
    /// Holds one icon bitmap as a header plus up to three optional byte blocks. Write emits them in
    /// the fixed order header, colours, XOR, AND and skips any block that is null.
    /// </summary>
    public struct ICONIMAGE
    {
        public BITMAPINFOHEADER icHeader { get; set; }
        public byte[] icColors { get; set; }
        public byte[] icXOR { get; set; }
        public byte[] icAND { get; set; }

        public void Write(Stream output)
        {
            icHeader.Write(output);
            if (icColors != null)
            {
                output.Write(icColors);
            }
            if (icXOR != null)
            {
                output.Write(icXOR);
            }
            if (icAND != null)
            {
                output.Write(icAND);
            }
        }
    }


    /// <summary>
    /// All multi-byte writes and reads are little-endian, low byte first, as the ICO and BMP
    /// headers require. For example, the ushort 0x1234 is written as 0x34 then 0x12.
    /// </summary>
    internal static class StreamExtensions
    {
        public static void Write(this Stream stream, byte[] array)
        {
            stream.Write(array, 0, array.Length);
        }

        public static void Write(this Stream stream, byte byte0)
        {
            stream.WriteByte(byte0);
        }

        public static void Write(this Stream stream, ushort uint16)
        {
            stream.WriteByte((byte)(uint16 & 0x00ff));
            stream.WriteByte((byte)(uint16 >> 8 & 0x00ff));
        }

        public static void Write(this Stream stream, Int16 int16)
        {
            stream.WriteByte((byte)(int16 & 0x00ff));
            stream.WriteByte((byte)(int16 >> 8 & 0x00ff));
        }

        public static void Write(this Stream stream, Int32 int32)
        {
            stream.WriteByte((byte)(int32 & 0x000000ff));
            stream.WriteByte((byte)(int32 >> 8 & 0x000000ff));
            stream.WriteByte((byte)(int32 >> 16 & 0x000000ff));
            stream.WriteByte((byte)(int32 >> 24 & 0x000000ff));
        }
        public static void Write(this Stream stream, uint uint32)
        {
            stream.WriteByte((byte)(uint32 & 0x000000ffu));
            stream.WriteByte((byte)(uint32 >> 8 & 0x000000ffu));
            stream.WriteByte((byte)(uint32 >> 16 & 0x000000ffu));
            stream.WriteByte((byte)(uint32 >> 24 & 0x000000ffu));
        }

        /// <summary>
        /// ReadByte returns -1 at end of stream, which becomes null here so callers can tell end of
        /// data from a zero byte.
        /// </summary>
        public static byte? ReadByteValue(this Stream stream)
        {
            var value = stream.ReadByte();
            if (value == -1)
            {
                return null;
            }
            return (byte)value;
        }

        /// <summary>
        /// The two bytes are assembled into an int and then narrowed, so bytes 0x34, 0x12 give
        /// 0x1234.
        /// </summary>
        public static UInt16? ReadUshort(this Stream stream)
        {
            var value = ReadIntBytes(stream, 2);
            if (value == null)
            {
                return null;
            }
            return (UInt16)value;
        }

        public static Int16? ReadShort(this Stream stream)
        {
            var value = ReadIntBytes(stream, 2);
            if (value == null)
            {
                return null;
            }
            return (Int16)value;
        }


        public static Int32? ReadInt(this Stream stream)
        {
            return ReadIntBytes(stream, 4);
        }

        public static UInt32? ReadUint(this Stream stream)
        {
            var value = ReadIntBytes(stream, 4);
            if (value == null)
            {
                return null;
            }
            return (UInt32)value;
        }

        /// <summary>
        /// Builds the value from byteCount little-endian bytes by shifting each byte 8*i bits.
        /// Bytes 0x01, 0x00, 0x00, 0x80 give 0x80000001, a negative int that ReadUint then casts
        /// back to its unsigned value. Hitting end of stream mid-value returns null, but the bytes
        /// already read stay consumed.
        /// </summary>
        private static Int32? ReadIntBytes(Stream stream, int byteCount)
        {
            int value = 0;
            for (int i = 0; i < byteCount; i++)
            {
                int readValue = stream.ReadByte();
                if (readValue == -1)
                {
                    return null;
                }
                value += readValue << (8 * i);
            }

            return value;
        }


    }
}
