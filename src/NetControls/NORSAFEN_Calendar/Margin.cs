/*
 * Four integer edge offsets, all zero until set, with no units or range checks.
 */
using System.Web;

namespace AlleMex.NetControls.NORSAFEN_Calendar
{
    class Margin
    {
        internal int Left { get; set; }
        internal int Right { get; set; }
        internal int Top { get; set; }
        internal int Bottom { get; set; }

        public Margin()
        {

        }
    }
}
