// Stand-in for Aspose.Email's ImapClient (paid library): hands each call on to MailKit's ImapClient,
// connecting and logging in on the first call that needs the server.
using System;
using MailKit;
using MailKit.Security;
using MimeKit;
using Aspose.Email.Clients;

namespace Aspose.Email.Clients.Imap
{
    public class ImapClient
    {
        /// <summary>
        /// Unlike the Aspose.Email ImapClient, which is disposable and closes its connection on
        /// Dispose, this stub has no Dispose. The MailKit connection and login made by Server()
        /// therefore stay open for as long as the object lives.
        /// </summary>
        readonly MailKit.Net.Imap.ImapClient client = new MailKit.Net.Imap.ImapClient();

        public string Host { get; set; }
        public int Port { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public SecurityOptions SecurityOptions { get; set; }
        public ImapFolderInfo CurrentFolder { get; private set; }

        SecureSocketOptions SocketOptions()
        {
            switch (SecurityOptions)
            {
                case SecurityOptions.None: return SecureSocketOptions.None;
                case SecurityOptions.SSLExplicit: return SecureSocketOptions.StartTls;
                case SecurityOptions.SSLImplicit: return SecureSocketOptions.SslOnConnect;
                case SecurityOptions.SSLAuto: return Port == 993 ? SecureSocketOptions.SslOnConnect : SecureSocketOptions.StartTls;
                default: return SecureSocketOptions.Auto;
            }
        }

        MailKit.Net.Imap.ImapClient Server()
        {
            if (!client.IsConnected)
                client.Connect(Host, Port, SocketOptions());
            if (!client.IsAuthenticated)
                client.Authenticate(Username, Password);
            return client;
        }

        IMailFolder Folder(string name)
        {
            return Server().GetFolder(name);
        }

        public ImapFolderInfoCollection ListFolders()
        {
            var list = new ImapFolderInfoCollection();
            foreach (var ns in Server().PersonalNamespaces)
                foreach (var folder in client.GetFolders(ns, false))
                    list.Add(new ImapFolderInfo(folder));
            return list;
        }

        public bool ExistFolder(string name)
        {
            try
            {
                Folder(name);
                return true;
            }
            catch (FolderNotFoundException)
            {
                return false;
            }
        }

        public ImapFolderInfo GetFolderInfo(string name)
        {
            return new ImapFolderInfo(Folder(name));
        }

        public void CreateFolder(string name)
        {
            var ns = Server().PersonalNamespaces[0];
            int cut = name.LastIndexOf(ns.DirectorySeparator);
            IMailFolder parent;
            if (cut <= 0)
                parent = client.GetFolder(ns);
            else
            {
                string parentName = name.Substring(0, cut);
                if (!ExistFolder(parentName))
                    CreateFolder(parentName);
                parent = client.GetFolder(parentName);
            }
            parent.Create(name.Substring(cut + 1), true);
        }

        public void SelectFolder(string name)
        {
            var folder = Folder(name);
            folder.Open(FolderAccess.ReadWrite);
            CurrentFolder = new ImapFolderInfo(folder);
        }

        public void SubscribeFolder(string name)
        {
            Folder(name).Subscribe();
        }

        public void AppendMessage(string folderName, string emlPath)
        {
            Folder(folderName).Append(new AppendRequest(MimeMessage.Load(emlPath)));
        }
    }
}
