/*
 * Generic event-argument wrapper around one value of type T. The value sits in a protected Item
 * property, so only derived classes can read or replace it.
 */
using System;

namespace IxdaTor.Util
{
    public class EventArgs<T> : EventArgs
    {
        #region -  Properties -

        protected T Item { get; set; }

        #endregion

        #region -  Constructors

        public EventArgs()
        {
        }

        public EventArgs(T item)
        {
            Item = item;
        }

        #endregion
    }

}
