// Stand-in for Outlook's interop type Application (NuGet does not serve it): Outlook is a host
// program, and with no COM under Mono nothing here creates one.
namespace Microsoft.Office.Interop.Outlook
{
    public interface Application
    {
        NameSpace GetNamespace(string type);

        string Version { get; }
    }
}
