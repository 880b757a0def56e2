// Stand-in for Aspose.Email.Storage.Pst (paid library, not used; no served package writes PST): the
// "store" is a directory tree at the given path, each folder a directory, each message an .eml file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Email.Mapi;

namespace Aspose.Email.Storage.Pst
{
    public enum FileFormatVersion
    {
        Unicode
    }

    public enum StandardIpmFolder
    {
        Inbox,
        Journal,
        Outbox,
        Appointments,
        DeletedItems,
        Drafts,
        Notes
    }

    public class FolderInfo
    {
        private readonly DirectoryInfo directory;

        internal FolderInfo(string path)
        {
            directory = Directory.CreateDirectory(path);
        }

        public string DisplayName => directory.Name;

        public IEnumerable<FolderInfo> EnumerateFolders() =>
            directory.GetDirectories().Select(d => new FolderInfo(d.FullName)).ToList();

        public FolderInfo AddSubFolder(string name) => new FolderInfo(Path.Combine(directory.FullName, name));

        // The folder class has no place in a directory, so it is not kept.
        public FolderInfo AddSubFolder(string name, string containerClass) => AddSubFolder(name);

        public string RetrieveFullPath() => directory.FullName;

        public void AddMessage(MapiMessage message)
        {
            int n = directory.GetFiles("*.eml").Length;
            string path;
            do
            {
                path = Path.Combine(directory.FullName, (++n).ToString("D6") + ".eml");
            }
            while (File.Exists(path));
            message.Save(path, SaveOptions.DefaultEml);
        }
    }

    public class MessageStore
    {
        private string displayName;

        public void ChangeDisplayName(string name)
        {
            displayName = name;
        }
    }

    public class PersonalStorage : IDisposable
    {
        private PersonalStorage(string path)
        {
            RootFolder = new FolderInfo(path);
        }

        public FolderInfo RootFolder { get; }

        public MessageStore Store { get; } = new MessageStore();

        public static PersonalStorage Create(string path, FileFormatVersion version) => new PersonalStorage(path);

        public static PersonalStorage FromFile(string path, bool writable) => new PersonalStorage(path);

        /// <summary>
        /// The folder kind is dropped and a plain directory is made. Aspose.Email instead makes a
        /// standard IPM folder of that kind.
        /// </summary>
        public FolderInfo CreatePredefinedFolder(string name, StandardIpmFolder folder) => RootFolder.AddSubFolder(name);

        /// <summary>
        /// Nothing is released here, since AddMessage has already written each message to disk. The
        /// Aspose.Email PersonalStorage closes its PST file on Dispose.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
