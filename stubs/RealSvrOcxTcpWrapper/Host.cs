// Stand-in for the RealSvrOcxTcpWrapper COM host (in-house wrapper around the RealSvrOcxTcp control, not served by
// any registry): hands out the server control.
namespace RealSvrOcxTcpWrapper
{
    public class Host
    {
        public RealSvrOcxTcpLib.RealSvrOcxTcp Server { get; } = new RealSvrOcxTcpLib.RealSvrOcxTcp();
    }
}
