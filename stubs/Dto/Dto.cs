// Stand-in for the Dto namespace of the time-clock SDK (not served by any registry). The program only imports the
// namespace, so the stand-in holds a placeholder type for the namespace to exist.
namespace Dto
{
    internal static class NamespacePlaceholder
    {
    }
}
