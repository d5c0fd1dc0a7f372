/*
 * Draws a tab-shaped caption and opens the context menu MenuArchivio after the pointer rests over
 * the drawn outline. Paint builds the outline path. Mouse moves inside that path start the opening
 * timer. Leaving the control, the menu or a submenu dropdown starts the closing timer, and
 * entering the menu or a dropdown stops it. A click opens the menu at once. Changed and
 * ChangedRete show or hide menu items by database type and by the Rete flag.
 */
using AlleMex.NetControls.Multilanguage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AlleMex.NetControls
{
    public partial class MenuArchivioAComparsa : UCMenuArchivioBase
    {
        /// <summary>
        /// Outline of the tab as last drawn. DrawMenuArchivio rebuilds it and
        /// ArchivioAComparsa_MouseMove reads it to decide whether to start opening.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath _gpMenuArchivio;
        private eDirezioneMenu _DirezioneMenu;
        private eDirezioneTesto _DirezioneTesto;

        /// <summary>
        /// Hides the inherited property with new and has no setter, so code holding this type
        /// always reads None. A reference typed as the base class still reaches the base property.
        /// </summary>
        [Browsable(false)]
        public new BorderStyle BorderStyle { get { return BorderStyle.None; } }
        [Browsable(false)]
        public System.Drawing.Drawing2D.GraphicsPath gpMenuArchivio
        {
            get { return _gpMenuArchivio; }
            set { _gpMenuArchivio = value; }
        }
        /// <summary>
        /// direzione del menu'
        /// </summary>
        [Description("Orientamento del menu'.")]
        [Browsable(true)]
        public eDirezioneMenu DirezioneMenu
        {
            get { return _DirezioneMenu; }
            // Assigning the current value does nothing. A different value invalidates the control,
            // so the next Paint redraws and resizes it for the new orientation.
            set
            {
                if (_DirezioneMenu != value)
                {
                    _DirezioneMenu = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// direzione del testo da visualizzare
        /// </summary>
        [Description("Orientamento del Testo.")]
        [Browsable(false)]
        public eDirezioneTesto DirezioneTesto
        {
            get { return _DirezioneTesto; }
            set
            {
                if (_DirezioneTesto != value)
                {
                    _DirezioneTesto = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// When the base reports no change this returns false and leaves the items untouched.
        /// Otherwise the compact item is hidden for SQLServer and shown for every other database
        /// type.
        /// </summary>
        protected override bool Changed()
        {
            if (!base.Changed())
            {
                return false;
            }
            else
            {
                if (this.cmenuArchivio.TipoDatabase == cTipoDatabase.eTipoDatabase.SQLServer)
                    this.bCompatta.Visible = false;
                else
                    this.bCompatta.Visible = true;
            }
            return true;
        }
        /// <summary>
        /// Only the archive choice, main and reset items follow Rete. The backups and compact items
        /// are not changed here.
        /// </summary>
        protected override void ChangedRete()
        {
            if (this.Rete)
            {
                this.bSceltaArchivio.Visible = true;
                this.bPrincipale.Visible = true;
                this.bReset.Visible = true;
            }
            else
            {
                this.bSceltaArchivio.Visible = false;
                this.bPrincipale.Visible = false;
                this.bReset.Visible = false;
            }
            this.Invalidate();
        }
        public MenuArchivioAComparsa()
            : base()
        {
            /*
             Nota dal forum: "Right_Mouse causes button to flash. Inadvertantly.
Sometimes, you don't even know it happened."
             sulla necessita' di settare gestore evento per mouse sui menu' items
             */
            InitializeComponent();
            // Pointer activity on the two submenu dropdowns is handled like the main menu:
            // entering stops the closing timer and leaving starts it.
            this.bPrincipale.DropDown.MouseEnter += new EventHandler(DropDown_MouseEnter);
            this.bPrincipale.DropDown.MouseLeave += new EventHandler(DropDown_MouseLeave);
            this.bBackups.DropDown.MouseEnter += new EventHandler(DropDown_MouseEnter);
            this.bBackups.DropDown.MouseLeave += new EventHandler(DropDown_MouseLeave);
            // Aligns item visibility with the initial Rete value before the control is first
            // shown.
            this.ChangedRete();
        }



        void DropDown_MouseLeave(object sender, EventArgs e)
        {
            this.InizioScomparsa();
        }

        void DropDown_MouseEnter(object sender, EventArgs e)
        {
            this.timerScomparsa.Stop();
        }
        /// <summary>
        /// These handlers only forward to parameterless overloads with the same names. Note that
        /// bCompatta is wired to bRipristina_Click.
        /// </summary>
        private void bCambio_Click(object sender, EventArgs e)
        {
            this.bCambio_Click();
        }
        private void bBackup_Click(object sender, EventArgs e)
        {
            this.bBackup_Click();
        }
        private void bReset_Click(object sender, EventArgs e)
        {
            this.bReset_Click();
        }

        /// <summary>
        /// Internal, unlike the other handlers, so other code in the same assembly can call it
        /// directly.
        /// </summary>
        internal void VaiA_Click(object sender, EventArgs e)
        {
            VaiA_Click();
        }
        private void SettaCome_Click(object sender, EventArgs e)
        {
            this.SettaCome_Click();
        }
        private void bRipristina_Click(object sender, EventArgs e)
        {
            this.bRipristina_Click();
        }

        private void MenuArchivio_MouseLeave(object sender, EventArgs e)
        {
            InizioScomparsa();
        }

        /// <summary>
        /// disegnare l'archivio a comparsa
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ArchivioNEW_Paint(object sender, PaintEventArgs e)
        {
            DrawMenuArchivio(NetControlsResources.MenuArchivio);
        }

        /// <summary>
        /// Left empty: opening starts from mouse moves inside the outline, not from entering the
        /// control's rectangle.
        /// </summary>
        private void ArchivioNEW_MouseEnter(object sender, EventArgs e)
        {

        }

        private void ArchivioNEW_MouseLeave(object sender, EventArgs e)
        {
            InizioScomparsa();
        }


        /// <summary>
        /// avvia l'apertura del menu'
        /// </summary>
        private void InizioComparsa()
        {
            // Cancels any pending close. The opening timer is started only when it is idle, so
            // repeated mouse moves leave a running countdown alone.
            if (timerScomparsa.Enabled)
                timerScomparsa.Stop();
            if (!timerComparsa.Enabled)
                timerComparsa.Start();
        }

        /// <summary>
        /// avvia la chiusura del menu'
        /// </summary>
        private void InizioScomparsa()
        {
            // Mirror of InizioComparsa: cancels a pending open and starts the closing countdown
            // only if it is not already running.
            if (timerComparsa.Enabled)
                timerComparsa.Stop();
            if (!timerScomparsa.Enabled)
                timerScomparsa.Start();
        }
        private void DrawMenuArchivio(string drawString)
        {
            // Draws through CreateGraphics instead of the Paint event's Graphics. Every object
            // created here is disposed at the end.
            Graphics g = this.CreateGraphics();
            Font f = (Font)this.Font.Clone();
            SolidBrush b = new SolidBrush(this.ForeColor);
            SizeF textSize;
            textSize = g.MeasureString(drawString, f);
            Point startPoint = new Point(5, 5);
            Point endPoint;

            StringFormat StringFormatProps = new StringFormat();
            // Left-to-right text starts at (5,5), with the vertical flag added for a vertical
            // menu. Right-to-left text is anchored at the far corner of the measured text.
            if (this.DirezioneTesto == eDirezioneTesto.LeftToRight)
            {
                endPoint = new Point(startPoint.X, startPoint.Y);
                if (this._DirezioneMenu == eDirezioneMenu.Vertivale)
                    StringFormatProps = new StringFormat(StringFormatFlags.DirectionVertical);
            }
            else
            {
                if (this._DirezioneMenu == eDirezioneMenu.Orizzontale)
                {
                    endPoint = new Point(startPoint.X + Convert.ToInt32(textSize.Width), startPoint.Y + Convert.ToInt32(textSize.Height));
                    StringFormatProps = new StringFormat(StringFormatFlags.DirectionRightToLeft);
                }
                else
                {
                    // The vertical right-to-left case swaps axes: x is 5 plus the text height and
                    // y is 5 plus the text width.
                    endPoint = new Point(startPoint.Y + Convert.ToInt32(textSize.Height), startPoint.X + Convert.ToInt32(textSize.Width));
                    StringFormatProps = new StringFormat(StringFormatFlags.DirectionRightToLeft | StringFormatFlags.DirectionVertical);
                }
            }

            // The size comes from the measured text plus 5-pixel margins. Example: text of 60×15
            // gives Height 15+10+2=27 and Width 60+10=70 horizontally, or Height 60+10+2=72 and
            // Width 15+10=25 vertically.
            if (this._DirezioneMenu == eDirezioneMenu.Orizzontale)
            {
                this.Height = Convert.ToInt32(Math.Round(textSize.Height, 0)) + startPoint.Y * 2 + 2;
                this.Width = Convert.ToInt32(Math.Round(textSize.Width)) + startPoint.X * 2;
            }
            else
            {
                this.Height = Convert.ToInt32(Math.Round(textSize.Width, 0)) + startPoint.X * 2 + 2;
                this.Width = Convert.ToInt32(Math.Round(textSize.Height)) + startPoint.Y * 2;
            }

            g.DrawString(drawString, f, b, endPoint.X, endPoint.Y, StringFormatProps);

            // Subtracting 1 puts the right and bottom edges on the last pixel index (Width-1,
            // Height-1), which is inside the client area.
            int PixelTogliereRect = 1;
            Brush FlowBrush = new SolidBrush(Color.Black);
            Point[] DisegnaMenu = new Point[6];
            // Horizontal, with W=70 and H=27 (H/2=13): (57,0),(0,0),(0,26),(69,26),(69,13),(57,0).
            // This is a closed shape whose top-right corner is cut diagonally. The vertical branch
            // cuts the bottom-right corner instead: with W=25 and H=72 the points are
            // (24,60),(24,0),(0,0),(0,71),(12,71),(24,60).
            if (this._DirezioneMenu == eDirezioneMenu.Orizzontale)
            {
                DisegnaMenu[0] = new Point(this.Width - this.Height / 2, 0);
                DisegnaMenu[1] = new Point(0, 0);
                DisegnaMenu[2] = new Point(0, this.Height - PixelTogliereRect);
                DisegnaMenu[3] = new Point(this.Width - PixelTogliereRect, this.Height - PixelTogliereRect);
                DisegnaMenu[4] = new Point(this.Width - PixelTogliereRect, this.Height / 2);
                DisegnaMenu[5] = new Point(this.Width - this.Height / 2, 0);
            }
            else
            {
                DisegnaMenu[0] = new Point(this.Width - PixelTogliereRect, this.Height - this.Width / 2);
                DisegnaMenu[1] = new Point(this.Width - PixelTogliereRect, 0);
                DisegnaMenu[2] = new Point(0, 0);
                DisegnaMenu[3] = new Point(0, this.Height - PixelTogliereRect);
                DisegnaMenu[4] = new Point(this.Width / 2, this.Height - PixelTogliereRect);
                DisegnaMenu[5] = new Point(this.Width - PixelTogliereRect, this.Height - this.Width / 2);
            }
            // Created lazily, so the path stays null until the first paint.
            if (this.gpMenuArchivio == null)
                gpMenuArchivio = new System.Drawing.Drawing2D.GraphicsPath();
            // The path is emptied on every paint, so it holds only the outline just drawn, which
            // hit testing in the mouse-move handler matches.
            gpMenuArchivio.Reset();
            gpMenuArchivio.AddLines(DisegnaMenu);
            using (Pen PennaMenu = new Pen(FlowBrush))
                g.DrawLines(PennaMenu, DisegnaMenu);

            FlowBrush.Dispose();
            StringFormatProps.Dispose();
            b.Dispose();
            f.Dispose();
            g.Dispose();
        }
        private void timerComparsa_Tick(object sender, EventArgs e)
        {
            // Disabling the timer makes each countdown open the menu only once. A horizontal menu
            // appears below the control and a vertical one to its right.
            this.timerComparsa.Enabled = false;
            if (this.DirezioneMenu == eDirezioneMenu.Orizzontale)
                this.MenuArchivio.Show(this, new Point(0, Height));
            else
                this.MenuArchivio.Show(this, new Point(this.Width, 0));
        }

        private void MenuArchivio_MouseEnter(object sender, EventArgs e)
        {
            this.timerScomparsa.Stop();
        }

        private void timerScomparsa_Tick(object sender, EventArgs e)
        {
            // Disabled first so the menu closes once per countdown rather than on every interval.
            this.timerScomparsa.Enabled = false;
            MenuArchivio.Close();
        }

        private void ArchivioAComparsa_MouseMove(object sender, MouseEventArgs e)
        {
            // The cursor position is converted from screen to client coordinates, the same space
            // the outline path is built in.
            Point p = System.Windows.Forms.Cursor.Position;
            Point e1 = this.PointToClient(p);
            // The path is filled only by DrawMenuArchivio during Paint, so a mouse move before the
            // first paint finds it null and starts nothing; only points inside the drawn tab
            // outline start the opening timer.
            if (this.gpMenuArchivio != null && this.gpMenuArchivio.IsVisible(e1))
            {
                InizioComparsa();
            }
        }
        /// <summary>
        /// Calls the tick handler directly, so the menu opens at once without the 500 ms delay and
        /// a running opening timer is disabled.
        /// </summary>
        private void ArchivioAComparsa_Click(object sender, EventArgs e)
        {
            this.timerComparsa_Tick(sender, e);
        }

        private void bApriPercorsoFileDiBackup_Click(object sender, EventArgs e)
        {
            // Delegates directly to cmenuArchivio; no base overload is involved, unlike the other
            // menu items.
            this.cmenuArchivio.ApriPercorsoFileDiBackup();
        }
    }
}
