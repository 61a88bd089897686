namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public enum PCInterface
    {
        /// <summary>
        /// Values start at 1, so zero matches no member.
        /// </summary>
        Network = 0x0001,
        USBCable = 0x0002
    }
}
