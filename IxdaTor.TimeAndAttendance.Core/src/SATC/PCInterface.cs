namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    public enum PCInterface
    {
        /// <summary>
        /// Values start at 1, so zero matches no member.
        /// </summary>
        Network = 0x0001,
        USBCable = 0x0002,
        /// <summary>
        /// Old serial-port connection of converted databases.
        /// </summary>
        Serial = 0x0004,
        /// <summary>
        /// Other names the windows use for the interfaces above.
        /// </summary>
        TCPIP = Network,
        USB = USBCable
    }
}
