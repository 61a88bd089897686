using System;

namespace IxdaTor.Wad
{
    /// <summary>
    /// Event data that carries either the item an operation produced or the exception it ended
    /// with.
    /// </summary>
    public class ExceptionalEventArgs<T> : EventArgs
    {
        public ExceptionalEventArgs()
        {
        }

        public ExceptionalEventArgs(T item)
        {
            Item = item;
        }

        public ExceptionalEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }

        public T Item { get; set; }
    }
}
