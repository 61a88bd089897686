// Stand-in for the SBXWrapper COM host (in-house wrapper around the SBXPC control, not served by any registry):
// hands out the SBXPC control as an object.
namespace SBXWrapper
{
    public class Host
    {
        public object SBXPC { get; } = new SBXPCLib.SBXPC();
    }
}
