namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    /// <summary>
    /// A device that can be reached through a USB cable (PCInterface.USBCable).
    /// </summary>
    public interface IUSBInterfaceable : IPCInterfaceable
    {
    }
}
