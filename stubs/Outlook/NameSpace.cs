// Stand-in for Outlook's interop type NameSpace, which Application.GetNamespace returns.
namespace Microsoft.Office.Interop.Outlook
{
    public interface NameSpace
    {
    }
}
