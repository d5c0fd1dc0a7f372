using System;
using System.Web;

namespace AlleMex.NetControls.HtmlEditor
{
    /// <summary>
    /// Indicates whether the scrollbar should be displayed.
    /// </summary>
    public enum DisplayScrollBarOption
    {
        /// <summary>
        /// Yes: The scrolls bars are always displayed (whether the content overflows horizontally or vertically).
        /// </summary>
        Yes,
        /// <summary>
        /// No: The scroll bars are never displayed, regardless of the contents.
        /// </summary>
        No,
        /// <summary>
        /// Auto: The scroll bars are load only when the content lays out outside the client area vertically or
        /// horizontally. Under this mode, scroll bars are updated when load document or when undo/redo taken
        /// place.
        /// </summary>
        Auto
    }

    /// <summary>
    /// The find delegates share the same trailing matchWhole, matchCase pair. Keep that order
    /// identical across them.
    /// </summary>
    internal delegate bool FindFirstDelegate(string findText, bool matchWhole, bool matchCase);
    internal delegate bool FindNextDelegate(string findText, bool matchWhole, bool matchCase);
    /// <summary>
    /// Returns an int, unlike the single-step delegates, which return bool.
    /// </summary>
    internal delegate int FindReplaceAllDelegate(string findText, string replaceText, bool matchWhole, bool matchCase);
    internal delegate bool FindReplaceOneDelegate(string findText, string replaceText, bool matchWhole, bool matchCase);
    internal delegate void FindReplaceResetDelegate();

    /// <summary>
    /// Indicates the font size.
    /// </summary>
    public enum FontSize
    {
    /// <summary>
    /// FontSize: One  Rendered Size:  xx-small
    /// </summary>
    One,
    /// <summary>
    /// FontSize: Two  Rendered Size:  x-small
    /// </summary>
    Two,
    /// <summary>
    /// FontSize: Three Rendered Size: small
    /// </summary>
    Three,
    /// <summary>
    /// FontSize: Four  Rendered Size: medium
    /// </summary>
    Four,
    /// <summary>
    /// FontSize: Five  Rendered Size: large
    /// </summary>
    Five,
    /// <summary>
    /// FontSize: Six  Rendered Size: x-large
    /// </summary>
    Six,
    /// <summary>
    /// FontSize: Seven  Rendered Size: xx-large
    /// </summary>
    Seven,
    /// <summary>
    /// NA
    /// </summary>
    NA
    }

    /// <summary>
    /// Default is pinned to 0, so a zero-initialized field selects it. Left, Center and Right
    /// follow as 1 to 3.
    /// </summary>
    internal enum HorizontalAlignOption
    {
        Default = 0,
        Left,
        Center,
        Right
    }

    /// <summary>
    /// Represents the method that will handle the HtmlException event raised by the control.
    /// </summary>
    public delegate void HtmlExceptionEventHandler(object sender, HtmlExceptionEventArgs e);
    
    /// <summary>
    /// Default takes 0, which shifts the scale: xxSmall is 1 and xxLarge is 7. That is one above
    /// FontSize.One (0) through FontSize.Seven (6), so converting between the two enums needs +1.
    /// </summary>
    internal enum HtmlFontSize
    {
        Default = 0,
        xxSmall,
        xSmall,
        Small,
        Medium,
        Large,
        xLarge,
        xxLarge
    }

    /// <summary>
    /// H1 starts at 1, so the numeric value equals the heading level. For example, H3 is 3.
    /// </summary>
    internal enum HtmlHeadingType
    {
        H1 = 1,
        H2,
        H3,
        H4,
        H5
    }

    internal enum HtmlListType
    {
        Ordered,
        Unordered
    }

    /// <summary>
    /// Represents the method that will handle the HtmlNaviation event raised by the control.
    /// </summary>
    public delegate void HtmlNavigationEventHandler (object sender, HtmlNavigationEventArgs e);

    /// <summary>
    /// Dispatch-only COM interface, so members are bound through IDispatch by their DispId, not by
    /// declaration order. The GUID and DispIds must match the COM definition exactly.
    /// </summary>
    [System.Runtime.InteropServices.ComImport,
    System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.Guid("3050f25A-98b5-11cf-bb82-00aa00bdce0b"),
    System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch),
    System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDual |
    System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    internal interface IHTMLSelectionObject
    {
        /// <summary>
        /// The result is marshaled as an IDispatch and arrives as a plain object. Callers must cast
        /// it to the interface they need.
        /// </summary>
        [System.Runtime.InteropServices.DispId(0x3e9)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
        object createRange();

        [System.Runtime.InteropServices.DispId(0x3ea)]
        void empty();

        [System.Runtime.InteropServices.DispId(0x3eb)]
        void clear();

        [System.Runtime.InteropServices.DispId(0x3ec)]
        string EventType
        {
            // BStr marshaling turns the returned COM string into a managed string.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// AbsBottom is 0, so a default-initialized field selects it rather than Baseline.
    /// </summary>
    internal enum ImageAlignOption
    {
        AbsBottom = 0,
        AbsMiddle,
        Baseline,
        Bottom,
        Left,
        Middle,
        Right,
        TextTop,
        Top
    }

    /// <summary>
    /// Pixel is 0, so an unset unit means pixels, not percent.
    /// </summary>
    internal enum MeasurementOption
    {
        Pixel = 0,
        Percent
    }

    /// <summary>
    /// Default is 0, separate from both NewWindow and SameWindow.
    /// </summary>
    internal enum NavigateActionOption
    {
        Default = 0,
        NewWindow,
        SameWindow
    }

    /// <summary>
    /// Members are in loading order, from 0 (Uninitialized) to 4 (Complete).
    /// </summary>
    internal enum ReadyState
    {
        Uninitialized,
        Loading,
        Loaded,
        Interactive,
        Complete
    }

    internal delegate void TableSizeSelectedEventHandler(object sender, TableSizeEventArgs e);

    /// <summary>
    /// Indica la modalità di visualizzazione dell'oggetto ToolStipColorPicker
    /// </summary>
    public enum ToolStripColorPickerDisplayType
    {

        /// <summary>
        /// Indica che dovranno essere visualizzate le immagini (con possibile indicazione di colore)
        /// </summary>
        NormalImage,

        /// <summary>
        /// Indica che dovranno essere visualizzate le immagini  e sarà presente anche il testo
        /// </summary>
        NormalImageAndText,


        /// <summary>
        /// Indica che dovranno essere visualizzate le immagini (con evidenziazione di colore), più la sottolineatura
        /// </summary>
        UnderLineAndImage,


        /// <summary>
        /// Indica che dovranno essere visualizzate il Testo e il colore sottolineato
        /// </summary>
        UnderLineAndText,

        UnderLineTextAndImage,


        /// <summary>
        /// Indica che dovranno essere sottolineate le immagini
        /// </summary>
        UnderLineOnly,

        /// <summary>
        /// Indica che l'oggetto non dovrà avere rappresentazioni visuali
        /// </summary>
        None,

        /// <summary>
        /// Indica che non dovranno essere visualizzate le immagini, ma solo il testo
        /// </summary>
        Text
    }

    /// <summary>
    /// Default is 0, so an unset field selects neither Top nor Bottom.
    /// </summary>
    internal enum VerticalAlignOption
    {
        Default = 0,
        Top,
        Bottom
    }
}
