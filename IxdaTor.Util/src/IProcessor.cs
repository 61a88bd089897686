using System.Threading;

namespace IxdaTor.Util
{
    /// <summary>
    /// Shows the progress of a long operation and lets the user cancel it.
    /// </summary>
    public interface IProcessor
    {
        bool CancelRequested { get; }

        string Caption { set; }

        double Percent { get; set; }

        SynchronizationContext SynchronizationContext { get; }
    }
}
