// Stand-in for Aspose.Email's ImapFolderInfo and ImapFolderInfoCollection: a server folder seen through MailKit.
using System.Collections.Generic;
using MailKit;

namespace Aspose.Email.Clients.Imap
{
    public class ImapFolderInfo
    {
        internal ImapFolderInfo(IMailFolder folder)
        {
            Name = folder.FullName;
        }

        public string Name { get; private set; }
    }

    public class ImapFolderInfoCollection : List<ImapFolderInfo>
    {
    }
}
