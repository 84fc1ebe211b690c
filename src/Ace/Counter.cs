namespace Ace
{
    /// <summary>
    /// Each read of Next gives the next number, starting at 1.
    /// </summary>
    public class Counter
    {
        private int _count;

        public int Next
        {
            get
            {
                return ++this._count;
            }
        }
    }
}
