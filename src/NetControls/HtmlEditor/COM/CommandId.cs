/*
 * Named command identifiers for the HTML editor's COM calls; their explicit values must stay as
 * given.
 */
using System.Web;

namespace AlleMex.NetControls.HtmlEditor.COM
{
    internal enum CommandId
    {
        IDM_NOACTIVATENORMALOLECONTROLS = 2332,
        IDM_NOACTIVATEDESIGNTIMECONTROLS = 2333,
        IDM_NOACTIVATEJAVAAPPLETS = 2334,
        IDM_NOFIXUPURLSONPASTE = 2335,
    }
}
