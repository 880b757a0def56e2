// Stand-in for Aspose.Email's SecurityOptions (paid library): how the IMAP connection is secured.
namespace Aspose.Email.Clients
{
    public enum SecurityOptions
    {
        None,
        Auto,
        SSLAuto,
        SSLExplicit,
        SSLImplicit
    }
}
