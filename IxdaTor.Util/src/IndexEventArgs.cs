/*
 * Event data carrying a single integer position, exposed as Index.
 */
namespace IxdaTor.Util
{
    public class IndexEventArgs : EventArgs<int>
    {
        public IndexEventArgs(int index) : base(index)
        {
        }

        public int Index => Item;
    }
}
