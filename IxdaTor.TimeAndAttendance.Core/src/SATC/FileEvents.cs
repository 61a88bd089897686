namespace IxdaTor.TimeAndAttendance.Core.SATC
{
    /// <summary>
    /// Pairs a set of events with the file they were read from.
    /// </summary>
    public class FileEvents
    {
        public FileEvents(string file, DeviceEvents events)
        {
            this.File = file;
            this.Events = events;
        }

        public DeviceEvents Events { get; }

        /// <summary>
        /// The text file from which the events were retrieved.
        /// </summary>
        public string File { get; }
    }
}
