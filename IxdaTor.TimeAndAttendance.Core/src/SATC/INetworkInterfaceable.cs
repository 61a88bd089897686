/*
 * Adds a network address and port to the PC interface contract, which includes GetEvents.
 */
namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public interface INetworkInterfaceable : IPCInterfaceable
    {
        string NetworkAddress { get; set; }
        int NetworkPort { get; set; }
    }
}
