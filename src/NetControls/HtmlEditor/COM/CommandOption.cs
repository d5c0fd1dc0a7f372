/*
 * Execution options for the nCmdExecOpt argument of IOleCommandTarget.Exec, using the standard OLE
 * values.
 */
using System.Web;

namespace AlleMex.NetControls.HtmlEditor.COM
{
    internal enum CommandOption
    {
        OLECMDEXECOPT_DODEFAULT     = 0,
        OLECMDEXECOPT_PROMPTUSER    = 1,
        OLECMDEXECOPT_DONTPROMPTUSER= 2,
        OLECMDEXECOPT_SHOWHELP      = 3
    }
}
