using System.Collections.Generic;

namespace Pritavik
{
    /// <summary>
    /// Orders fusion items: those with enough pieces to fuse (ownCount >= count) first, then
    /// quality, highest first, then symbol, lowest first.
    /// </summary>
    public class FusionCompare : IComparer<Fusion>
    {
        public int Compare(Fusion m, Fusion n)
        {
            bool mReady = m.ownCount >= m.count;
            bool nReady = n.ownCount >= n.count;
            if (mReady != nReady)
            {
                return mReady ? -1 : 1;
            }
            if (m.quality != n.quality)
            {
                return m.quality > n.quality ? -1 : 1;
            }
            return m.symbol.CompareTo(n.symbol);
        }
    }
}
