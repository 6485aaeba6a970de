using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Tallatix.InternetUpdate.BL.SpecialServices
{
    public delegate void UnzipProgressHandler(IDownloadItem item, int percent);

    /// <summary>
    /// Unpacks a downloaded package and checks every file against the CRC-32 checksum that the zip
    /// archive holds for it; a file that does not match makes the unpacking fail, and the folder is removed again, so
    /// that a later search does not take the package for downloaded.
    /// </summary>
    public class FileUnzipper
    {
        private readonly IDownloadItem _item;

        public FileUnzipper(IDownloadItem item)
        {
            _item = item;
        }

        public event UnzipProgressHandler Progress;

        public void UnzipFile(string zipFile, string destinationDir)
        {
            try
            {
                Unzip(zipFile, Path.GetFullPath(destinationDir));
            }
            catch (Exception)
            {
                if (Directory.Exists(destinationDir))
                {
                    Directory.Delete(destinationDir, true);
                }
                throw;
            }
        }

        private void Unzip(string zipFile, string root)
        {
            IDictionary<string, uint> checksums = ReadChecksums(zipFile);
            using (ZipArchive archive = ZipFile.OpenRead(zipFile))
            {
                int done = 0;
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    string target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    if (!target.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new InvalidDataException("Entry outside the target folder: " + entry.FullName);
                    }
                    if (entry.FullName.EndsWith("/"))
                    {
                        Directory.CreateDirectory(target);
                    }
                    else
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        uint crc = 0xFFFFFFFF;
                        using (Stream source = entry.Open())
                        using (Stream sink = File.Create(target))
                        {
                            var buffer = new byte[81920];
                            int read;
                            while ((read = source.Read(buffer, 0, buffer.Length)) > 0)
                            {
                                crc = Crc32(crc, buffer, read);
                                sink.Write(buffer, 0, read);
                            }
                        }
                        uint expected;
                        if (checksums.TryGetValue(entry.FullName, out expected) && (crc ^ 0xFFFFFFFF) != expected)
                        {
                            File.Delete(target);
                            throw new InvalidDataException("Checksum mismatch in " + entry.FullName);
                        }
                    }
                    done++;
                    Progress?.Invoke(_item, done * 100 / archive.Entries.Count);
                }
            }
        }

        /// <summary>
        /// The CRC-32 of each file as the archive's central directory gives it.
        /// </summary>
        private static IDictionary<string, uint> ReadChecksums(string zipFile)
        {
            byte[] data = File.ReadAllBytes(zipFile);
            int end = data.Length - 22;
            while (end >= 0 && BitConverter.ToUInt32(data, end) != 0x06054b50)
            {
                end--;
            }
            if (end < 0)
            {
                throw new InvalidDataException("No zip archive: " + zipFile);
            }
            var checksums = new Dictionary<string, uint>();
            int count = BitConverter.ToUInt16(data, end + 10);
            int pos = (int)BitConverter.ToUInt32(data, end + 16);
            for (int i = 0; i < count && BitConverter.ToUInt32(data, pos) == 0x02014b50; i++)
            {
                int nameLength = BitConverter.ToUInt16(data, pos + 28);
                string name = Encoding.UTF8.GetString(data, pos + 46, nameLength);
                checksums[name] = BitConverter.ToUInt32(data, pos + 16);
                pos += 46 + nameLength + BitConverter.ToUInt16(data, pos + 30) + BitConverter.ToUInt16(data, pos + 32);
            }
            return checksums;
        }

        private static uint Crc32(uint crc, byte[] buffer, int count)
        {
            for (int i = 0; i < count; i++)
            {
                crc ^= buffer[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
