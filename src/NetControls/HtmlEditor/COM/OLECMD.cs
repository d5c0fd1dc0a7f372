/*
 * One command id and its status flags, filled in by QueryStatus.
 */
using System.Runtime.InteropServices;
using System.Web;

namespace AlleMex.NetControls.HtmlEditor.COM
{
    [ComVisible(true)]
    internal struct OLECMD
    {
        int cmdID;
        int cmdf;
    }
}
