/*
 * HRESULT constants for checking the int results returned by PreserveSig COM methods.
 */
using System.Web;

namespace AlleMex.NetControls.HtmlEditor.COM
{
    internal struct HRESULT
    {
        /// <summary>
        /// Both success codes are non-negative, and S_FALSE is still a success, so success is told
        /// apart from failure by sign, not by equality with S_OK.
        /// </summary>
        internal const int  S_OK		        =  0;
        internal const int  S_FALSE	            =  1;
        /// <summary>
        /// Error codes have the top bit set, so the unchecked casts wrap them to negative ints;
        /// without unchecked the constants would not compile.
        /// </summary>
        internal const int  E_PENDING	        = unchecked((int)0x8000000A);
        internal const int  E_NOTIMPL	        = unchecked((int)0x80004001);
        internal const int  E_NOINTERFACE       = unchecked((int)0x80004002);
        internal const int  E_POINTER	        = unchecked((int)0x80004003);
        internal const int  E_ABORT	            = unchecked((int)0x80004004);
        internal const int  E_FAIL	            = unchecked((int)0x80004005);
        internal const int  E_ACCESSDENIED	    = unchecked((int)0x80070005);
        internal const int  E_HANDLE		    = unchecked((int)0x80070006);
        internal const int  E_INVALIDARG	    = unchecked((int)0x80070057);
        internal const int  E_UNEXPECTED	    = unchecked((int)0x8000FFFF);
    }
}
