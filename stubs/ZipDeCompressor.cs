// Stand-in for ZipDeCompressor, the maker's zip helper, which can't be had here. It works over
// System.IO.Compression and stores each file under its file name.
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace ZipDeCompressor
{
    public static class DeCompressor
    {
        /// <summary>
        /// Writes the files into a new zip file, replacing one that exists.
        /// </summary>
        public static bool CompressToFile(string zipFile, List<string> files)
        {
            try
            {
                File.Delete(zipFile);
                using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
                {
                    foreach (string file in files)
                    {
                        archive.CreateEntryFromFile(file, Path.GetFileName(file));
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        /// <summary>
        /// Extracts the zip file's entries into the directory, replacing files that exist.
        /// </summary>
        /// <returns>False when the zip file can't be read.</returns>
        public static bool DecompressToDirectory(string zipFile, string directory, out List<string> files)
        {
            files = new List<string>();
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(zipFile))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string file = Path.Combine(directory, entry.Name);
                        entry.ExtractToFile(file, true);
                        files.Add(file);
                    }
                }
                return true;
            }
            catch (IOException)
            {
                return false;
            }
            catch (InvalidDataException)
            {
                return false;
            }
        }
    }
}
