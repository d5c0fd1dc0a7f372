/*
 * Managed declaration of the standard OLE command-target interface, bound to its COM GUID:
 * QueryStatus reports the state of commands and Exec runs one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace AlleMex.NetControls.HtmlEditor.COM.IOleCommandTarget
{
    [ComImport, ComVisible(true), 
    Guid("b722bccb-4e68-101b-a2bc-00aa00404770"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IOleCommandTarget
    {
        /// <summary>
        /// PreserveSig returns the raw HRESULT instead of turning failures into exceptions, and
        /// SizeParamIndex tells the marshaller that cCmds is the array length.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        int QueryStatus(
            ref Guid                pguidCmdGroup, 
            uint                    cCmds,
            [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)]
                COM.OLECMD[]        prgCmds,
            ref IntPtr              pCmdText);

        [MethodImpl(MethodImplOptions.PreserveSig)]
        int Exec(
            ref Guid    pguidCmdGroup, 
            uint        nCmdID, 
            uint        nCmdExecOpt, 
            ref object  pvaIn, 
            ref object  pvaOut);
    }
}
