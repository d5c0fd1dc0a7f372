/*
 * Control that paints ButtonText centred both ways in its client area, with its own Font and
 * ForeColor, after the base painting.
 */
using System.Drawing;
using System.Windows.Forms;

namespace AlleMex.NetControls.NORSAFEN_Calendar
{
    /// <summary>
    /// Pulsante del calendario che disegna ButtonText al centro.
    /// </summary>
    class CoolButton : Control
    {
        private string _ButtonText = "";

        internal CoolButton() { }

        internal string ButtonText
        {
            get { return _ButtonText; }
            // Repaints only when the text actually changes; setting the same string again does
            // nothing.
            set { if (_ButtonText != value) { _ButtonText = value; Invalidate(); } }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, ButtonText, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
