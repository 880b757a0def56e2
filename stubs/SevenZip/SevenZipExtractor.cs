// Stand-in for SevenZipSharp's SevenZipExtractor/ArchiveFileInfo: an .olm is a ZIP, so this hands on
// to System.IO.Compression. FileName is the entry's full path in the archive with '/' separators.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.Compression;

namespace SevenZip
{
    /// <summary>
    /// A class in this stub; in SevenZipSharp ArchiveFileInfo is a struct, so each copy there is
    /// independent and a default value is not null.
    /// </summary>
    public class ArchiveFileInfo
    {
        public int Index { get; set; }
        public string FileName { get; set; }
        public bool IsDirectory { get; set; }
        public ulong Size { get; set; }
        public DateTime LastWriteTime { get; set; }
    }

    public class SevenZipExtractor : IDisposable
    {
        private readonly ZipArchive zip;
        private readonly object sync = new object();
        private readonly Dictionary<string, int> byName = new Dictionary<string, int>(StringComparer.Ordinal);

        public SevenZipExtractor(string archiveFullName)
        {
            zip = ZipFile.OpenRead(archiveFullName);
            var list = new List<ArchiveFileInfo>();
            for (int i = 0; i < zip.Entries.Count; i++)
            {
                ZipArchiveEntry e = zip.Entries[i];
                string name = e.FullName.Replace('\\', '/'), fileName = name.TrimEnd('/');
                list.Add(new ArchiveFileInfo { Index = i, FileName = fileName, IsDirectory = name.EndsWith("/"), Size = (ulong)e.Length, LastWriteTime = e.LastWriteTime.LocalDateTime });
                if (!byName.ContainsKey(fileName)) byName[fileName] = i;
            }
            ArchiveFileData = list.AsReadOnly();
        }

        public ReadOnlyCollection<ArchiveFileInfo> ArchiveFileData { get; private set; }

        public void ExtractFile(int index, Stream stream)
        {
            if (index < 0 || index >= ArchiveFileData.Count) throw new ArgumentOutOfRangeException(nameof(index));
            lock (sync)
            {
                if (ArchiveFileData[index].IsDirectory) return;
                using (Stream s = zip.Entries[index].Open()) s.CopyTo(stream);
            }
        }

        public void ExtractFile(string fileName, Stream stream)
        {
            int index;
            if (!byName.TryGetValue((fileName ?? "").Replace('\\', '/').TrimEnd('/'), out index))
                throw new ArgumentException("Entry not found in archive: " + fileName, nameof(fileName));
            ExtractFile(index, stream);
        }

        public void ExtractFiles(string directory, params int[] indexes)
        {
            string root = Path.GetFullPath(directory).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            foreach (int index in indexes)
            {
                ArchiveFileInfo info = ArchiveFileData[index];
                string target = Path.GetFullPath(Path.Combine(root, info.FileName.Replace('/', Path.DirectorySeparatorChar)));
                if (!target.StartsWith(root, StringComparison.Ordinal)) throw new IOException("Entry points outside the target directory: " + info.FileName);
                if (info.IsDirectory) { Directory.CreateDirectory(target); continue; }
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                using (FileStream fs = File.Create(target)) ExtractFile(index, fs);
            }
        }

        public void Dispose()
        {
            lock (sync) zip.Dispose();
        }
    }
}
