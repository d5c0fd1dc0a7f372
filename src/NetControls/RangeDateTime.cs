/*
 * Provides a Windows Forms user control for choosing a date range in one of five modes: a single
 * day, a month of a year, a whole year, a free start and end pair, or a maximum interval whose
 * limits a subscriber supplies. Clicking a mode radio button sets TipoRangeCorrente, which raises
 * CambioSelettore, then shows and lays out the matching input panel and recomputes DataIniziale
 * and DataFinale. Later edits in that panel recompute the range through the controls' change
 * handlers. The Modificabile flag is shared by all these paths, so one update raises ChangedDate
 * at most once, after both ends are set. Layout is done by hand in Load and FontChanged, which
 * place the menu buttons and centre each panel's contents.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;


namespace AlleMex.NetControls {

    [ToolboxBitmap(typeof(RangeDateTime), "RangeDateTime.bmp")]

    public partial class RangeDateTime : System.Windows.Forms.UserControl {


        #region "Varibili"

        /// <summary>
        /// Range modes. Giornaliero is the enum default, so it is the initial value of
        /// _TipoRangeCorrente. MassimoIntervallo is the mode set by the bTutto button; no handler
        /// here sets All.
        /// </summary>
        public enum eTipoRange { Giornaliero, Mensile, Annuale, RangeOfDate, MassimoIntervallo, All }

        /// <summary>
        /// Current inclusive range (start and end), plus the limits shown and used in
        /// MassimoIntervallo mode.
        /// </summary>
        DateTime _DataIniziale, _DataFinale, _DataInizialeMinima, _DataFinaleMassima;

        /// <summary>
        /// While false, the DataIniziale and DataFinale setters store without raising ChangedDate,
        /// and the Anno, Mese and range picker handlers skip recalculation. Callers clear it, set
        /// the start, set it back and then set the end. One update then raises ChangedDate once,
        /// from the end assignment, if the end or the start changed.
        /// </summary>
        bool Modificabile;
        /// <summary>
        /// The start changed while Modificabile was false; the next end assignment reports it.
        /// </summary>
        bool InizioCambiato;
        /// <summary>
        /// _TipoRange is a stored option. _TipoRangeCorrente is the mode actually in use, and Load
        /// reads it to pick the initial button.
        /// </summary>
        eTipoRange _TipoRange, _TipoRangeCorrente;

        #endregion

        #region "Proprietà"

        /// <summary>
        /// Setting this only stores the value. It does not change the active mode, which is
        /// TipoRangeCorrente.
        /// </summary>
        [Category("Aspetto")]
        [Description("Specifica il tipo di scelta che è possibile attuare.")]
        public eTipoRange TipoRange {
            get { return _TipoRange; }
            set { _TipoRange = value; }
        }


        /// <summary>
        /// The setter raises CambioSelettore only when the value differs. It does not switch panels
        /// or check buttons; the radio handlers do that and set this property first, so
        /// CambioSelettore fires before that click's ChangedDate.
        /// </summary>
        public eTipoRange TipoRangeCorrente {
            get {
                return _TipoRangeCorrente;
            }
            set {
                if (_TipoRangeCorrente != value) {
                    _TipoRangeCorrente = value;
                    OnCambioSelettore();
                }
            }
        }

        /// <summary>
        /// Read-only from outside. The private setter skips equal values, so assigning the same
        /// start raises nothing and does not mark InizioCambiato.
        /// </summary>
        [Browsable(false)]
        public DateTime DataIniziale {
            get {
                return _DataIniziale;
            }
            private set {
                if (_DataIniziale == value)
                    return;
                _DataIniziale = value;
                if (Modificabile)
                    OnChangedDate();
                else
                    InizioCambiato = true;
            }
        }

        /// <summary>
        /// In the silent state this setter stores the value but leaves InizioCambiato set, so a
        /// pending start change is still reported by the next live assignment.
        /// </summary>
        [Browsable(false)]
        public DateTime DataFinale {
            get {
                return _DataFinale;
            }
            private set {
                // An equal end still raises ChangedDate when the start changed before it.
                if (_DataFinale == value && !InizioCambiato)
                    return;
                _DataFinale = value;
                if (Modificabile) {
                    InizioCambiato = false;
                    OnChangedDate();
                }
            }
        }

        /// <summary>
        /// Has no change check and raises no event. The label shows the new value at once only in
        /// MassimoIntervallo mode; otherwise bTutto refreshes it when clicked.
        /// </summary>
        public DateTime DataInizialeMinima {
            get {
                return _DataInizialeMinima;
            }
            set {
                _DataInizialeMinima = value;
                if (_TipoRangeCorrente == eTipoRange.MassimoIntervallo)
                    DBDataInizialeMinima.Text = value.ToShortDateString();

            }
        }

        /// <summary>
        /// Same as DataInizialeMinima: the label is updated here only while the maximum-interval
        /// mode is active.
        /// </summary>
        public DateTime DataFinaleMassima {
            get {
                return _DataFinaleMassima;
            }
            set {
                _DataFinaleMassima = value;
                if (_TipoRangeCorrente == eTipoRange.MassimoIntervallo)
                    DBDataFinaleMassima.Text = value.ToShortDateString();
            }
        }

        #endregion

        #region "Metodi"

        /// <summary>
        /// Same signature as EventHandler, used for both CambioSelettore and ChangedDate.
        /// </summary>
        public delegate void Cambio(object sender, System.EventArgs e);

        [Description("Generato dopo la selezioine di un nuovo selettore."),
        Browsable(true)]
        public event Cambio CambioSelettore;

        [Description("Generato dopo la modifica del range di date."),
        Browsable(true)]
        public event Cambio ChangedDate;

        /// <summary>
        /// Raised by bTutto just before the limits are read, so a handler can set
        /// DataInizialeMinima and DataFinaleMassima for the current data.
        /// </summary>
        public delegate void CalcoLimiti(object sender, System.EventArgs e);
        [Description("Funzione di calcolo delle date limiti."),
        Browsable(true)]
        public event CalcoLimiti CalcoloDateLimiti;

        /// <summary>
        /// Raising is suppressed in the designer and when no one subscribes.
        /// </summary>
        public void OnCambioSelettore() {
            if (!this.DesignMode && CambioSelettore != null)
                CambioSelettore(this, new System.EventArgs());
        }

        public void OnChangedDate() {
            if (!this.DesignMode && ChangedDate != null)
                ChangedDate(this, new System.EventArgs());
        }

        /// <summary>
        /// Called with Modificabile false, so while handlers run, the picker, Anno and Mese
        /// handlers skip recalculation.
        /// </summary>
        private void OnCalcoloDateLimiti() {
            if (!this.DesignMode && CalcoloDateLimiti != null)
                CalcoloDateLimiti(this, new System.EventArgs());
        }
        #endregion

        #region "Funzioni"

        /// <summary>
        /// Crea un'istanza della classe RangeDateTime.
        /// </summary>
        /// <remarks>
        /// Durante l'inizializzazzione viene impostato un OggiInizio e un OggiFinale con data il giorno corrente ma con ore 00:00:00 e 23:59:59
        /// </remarks>
        public RangeDateTime() {
            // The flag is cleared right after the designer setup so the initial assignments below
            // do not go through the guarded handlers.
            this.InitializeComponent();


            Modificabile = false;
            this.TipoRange = eTipoRange.All;


            // The backing fields are written directly, so no event is raised for the initial day
            // range of 00:00:00 to 23:59:59 today.
            DateTime OggiInizio = DateTime.Now;
            _DataIniziale = new DateTime(OggiInizio.Year, OggiInizio.Month, OggiInizio.Day, 0, 0, 0);
            _DataFinale = new DateTime(OggiInizio.Year, OggiInizio.Month, OggiInizio.Day, 23, 59, 59);

            // Inizializzazione para metri
            this.DBGiorno.Value = OggiInizio;
            // Month index is zero-based: March gives SelectedIndex 2. Anno's designer range is
            // 2000 to 2100, so the current year must fall inside it.
            this.Mese.SelectedIndex = OggiInizio.Month - 1;
            this.Anno.Value = OggiInizio.Year;
            // The free-range pickers default to the whole current year. The end is set to January
            // 1 of next year and then one second is subtracted: for 2024 it becomes 2024-12-31
            // 23:59:59.
            this.DataInizialeDate.Value = new DateTime(OggiInizio.Year, 1, 1, 0, 0, 0, 0);
            this.DataFinaleDate.Value = new DateTime(OggiInizio.Year + 1, 1, 1, 0, 0, 0, 0);
            this.DataFinaleDate.Value = this.DataFinaleDate.Value.AddSeconds(-1);


            // Per default
            this._DataInizialeMinima = new DateTime(2000, 1, 1, 0, 0, 0);
            // Copies the end picker's value through its ticks, so the default maximum end is the
            // end of the current year and the minimum start is 2000-01-01.
            this._DataFinaleMassima = new DateTime(this.DataFinaleDate.Value.Ticks);
            this.DBDataInizialeMinima.Text = this.DataInizialeMinima.ToShortDateString();
            this.DBDataFinaleMassima.Text = this.DataFinaleMassima.ToShortDateString();


            // From here on, the guarded handlers and setters report changes.
            Modificabile = true;
        }

        /// <summary>
        /// Builds the month or year range. The start goes through the silent setter, and the
        /// exclusive end is written straight to the field, then one second is subtracted through
        /// the live setter, which raises ChangedDate. Example: month index 2 of 2024 gives
        /// 2024-03-01 00:00:00 to 2024-03-31 23:59:59.
        /// </summary>
        private void AggiornaDate_MeseAnno() {
            Modificabile = false;
            if (bMensile.Checked) {
                DataIniziale = new DateTime(Convert.ToInt32(Anno.Value), Mese.SelectedIndex + 1, 1, 0, 0, 0);
                // December (index 11) gives 13, so the exclusive end rolls to January 1 of the
                // next year.
                if (Mese.SelectedIndex + 2 <= 12)
                    _DataFinale = new DateTime(Convert.ToInt32(Anno.Value), Mese.SelectedIndex + 2, 1, 0, 0, 0);
                else
                    _DataFinale = new DateTime(Convert.ToInt32(Anno.Value) + 1, 1, 1, 0, 0, 0);
            } else {
                // Any state in which bMensile is not checked takes this yearly branch: 2024 gives
                // 2024-01-01 00:00:00 to 2024-12-31 23:59:59.
                DataIniziale = new DateTime(Convert.ToInt32(Anno.Value), 1, 1, 0, 0, 0);
                _DataFinale = new DateTime(Convert.ToInt32(Anno.Value) + 1, 1, 1, 0, 0, 0);
            }
            Modificabile = true;
            DataFinale = _DataFinale.AddSeconds(-1);
        }

        /// <summary>
        /// Guarded so that value changes made while the flag is cleared do not recompute the range.
        /// </summary>
        private void Anno_ValueChanged(object sender, System.EventArgs e) {
            if (Modificabile)
                AggiornaDate_MeseAnno();
        }

        /// <summary>
        /// Each picker edit assigns one end live, so each edit raises its own ChangedDate when the
        /// value differs.
        /// </summary>
        private void DTP_DataIniziale_ValueChanged(object sender, System.EventArgs e) {
            if (Modificabile)
                DataIniziale = DataInizialeDate.Value;
        }

        private void DTP_DataFinale_ValueChanged(object sender, System.EventArgs e) {
            if (Modificabile)
                DataFinale = DataFinaleDate.Value;
        }

        /// <summary>
        /// Same guard and recomputation as Anno_ValueChanged.
        /// </summary>
        private void Mese_SelectedIndexChanged(object sender, System.EventArgs e) {
            if (Modificabile)
                AggiornaDate_MeseAnno();
        }

        #endregion

        #region "controlli"

        /// <summary>
        /// The SizeChanged helpers are called directly once here to centre panel contents before
        /// the first display.
        /// </summary>
        private void RangeDate_Load(object sender, System.EventArgs e) {
            this.RangeDate_FontChanged(sender, e);
            this.pDate_SizeChanged(sender, e);
            this.pGiornaliero_SizeChanged(sender, e);
            this.pMensileAnnuale_SizeChanged(sender, e);
            this.pMassimo_SizeChanged(sender, e);

            // Selects the button matching the mode set before load. All has no case, so no button
            // is selected and no panel is chosen for it.
            switch (_TipoRangeCorrente) {
                case eTipoRange.Annuale:
                    bAnnuale.Select();
                    break;

                case eTipoRange.Giornaliero:
                    bGiornaliero.Select();
                    break;

                case eTipoRange.MassimoIntervallo:
                    bTutto.Select();
                    break;

                case eTipoRange.Mensile:
                    bMensile.Select();
                    break;

                case eTipoRange.RangeOfDate:
                    bRangeDate.Select();
                    break;
            }
        }

        /// <summary>
        /// Vertical centring uses integer division: a panel 30 px high with a 21 px picker gives
        /// Top 4.
        /// </summary>
        private void pGiornaliero_SizeChanged(object sender, System.EventArgs e) {
            this.DBGiorno.Top = (this.pGiornaliero.Height - this.DBGiorno.Height) / 2;
        }

        private void pDate_SizeChanged(object sender, System.EventArgs e) {
            this.lDa.Top = (this.pDate.Height - this.lDa.Height) / 2;
            this.lA.Top = (this.pDate.Height - this.lA.Height) / 2;
            this.DataFinaleDate.Top = (this.pDate.Height - this.DataFinaleDate.Height) / 2;
            this.DataInizialeDate.Top = (this.pDate.Height - this.DataInizialeDate.Height) / 2;
        }

        private void pMensileAnnuale_SizeChanged(object sender, System.EventArgs e) {
            this.lMese.Top = (this.pMensileAnnuale.Height - this.lMese.Height) / 2;
            this.Mese.Top = (this.pMensileAnnuale.Height - this.Mese.Height) / 2;
            this.lAnno.Top = (this.pMensileAnnuale.Height - this.lAnno.Height) / 2;
            this.Anno.Top = (this.pMensileAnnuale.Height - this.Anno.Height) / 2;
        }

        private void pMassimo_SizeChanged(object sender, System.EventArgs e) {
            this.lDataFinaleMassima.Top = (this.pMassimo.Height - this.lDataFinaleMassima.Height) / 2;
            this.DBDataFinaleMassima.Top = (this.pMassimo.Height - this.DBDataFinaleMassima.Height) / 2;
            this.lDataInizialeMinima.Top = (this.pMassimo.Height - this.lDataInizialeMinima.Height) / 2;
            this.DBDataInizialeMinima.Top = (this.pMassimo.Height - this.DBDataInizialeMinima.Height) / 2;
        }

        /// <summary>
        /// Lays the five button and label pairs left to right, then sizes the control to end at the
        /// last label.
        /// </summary>
        private void RangeDate_FontChanged(object sender, System.EventArgs e) {
            int MenoSeparaParola = -2;
            int EspazioBottoniParola = 3;

            //Centra Bottoni !!
            this.bGiornaliero.Left = EspazioBottoniParola;
            // Each label overlaps its button by 2 px, and the next button starts 3 px after the
            // previous label: a button at 3 with width 15 puts its label at 16.
            this.lGiornaliero.Left = this.bGiornaliero.Right + MenoSeparaParola; // -2 toglie lo spazio che esiste normalmente
            this.bGiornaliero.Top = (this.pMenu.Height - this.bGiornaliero.Height) / 2;
            // Labels sit 1 px lower than the centred position.
            this.lGiornaliero.Top = (this.pMenu.Height - this.lGiornaliero.Height) / 2 + 1;

            this.bMensile.Left = this.lGiornaliero.Right + EspazioBottoniParola;
            this.lMensile.Left = this.bMensile.Right + MenoSeparaParola; // -2 toglie lo spazio che esiste normalmente
            this.bMensile.Top = (this.pMenu.Height - this.bMensile.Height) / 2;
            this.lMensile.Top = (this.pMenu.Height - this.lMensile.Height) / 2 + 1;

            this.bAnnuale.Left = this.lMensile.Right + EspazioBottoniParola;
            this.lAnnuale.Left = this.bAnnuale.Right + MenoSeparaParola; // -2 toglie lo spazio che esiste normalmente
            this.bAnnuale.Top = (this.pMenu.Height - this.bAnnuale.Height) / 2;
            this.lAnnuale.Top = (this.pMenu.Height - this.lAnnuale.Height) / 2 + 1;

            this.bRangeDate.Left = this.lAnnuale.Right + EspazioBottoniParola;
            this.lRangeDate.Left = this.bRangeDate.Right + MenoSeparaParola; // -2 toglie lo spazio che esiste normalmente
            this.bRangeDate.Top = (this.pMenu.Height - this.bRangeDate.Height) / 2;
            this.lRangeDate.Top = (this.pMenu.Height - this.lRangeDate.Height) / 2 + 1;

            this.bTutto.Left = this.lRangeDate.Right + EspazioBottoniParola;
            this.lTutto.Left = this.bTutto.Right + MenoSeparaParola; // -2 toglie lo spazio che esiste normalmente
            this.bTutto.Top = (this.pMenu.Height - this.bTutto.Height) / 2;
            this.lTutto.Top = (this.pMenu.Height - this.lTutto.Height) / 2 + 1;
            //Fine centra Bottoni !!!

            this.Width = this.lTutto.Right;
        }

        /// <summary>
        /// The daily end includes 999 milliseconds, whereas month and year ends made with
        /// AddSeconds(-1) end at .000.
        /// </summary>
        private void GiornoChanged() {
            Modificabile = false;
            DataIniziale = new DateTime(DBGiorno.Value.Year, DBGiorno.Value.Month, DBGiorno.Value.Day, 0, 0, 0, 0);
            Modificabile = true;
            DataFinale = new DateTime(DBGiorno.Value.Year, DBGiorno.Value.Month, DBGiorno.Value.Day, 23, 59, 59, 999);
        }

        /// <summary>
        /// Wired to Click, so the Checked test filters clicks that did not leave this button
        /// checked. The picker is centred horizontally with half the spare width on each side.
        /// </summary>
        private void bGiornaliero_CheckedChanged(object sender, System.EventArgs e) {
            if (bGiornaliero.Checked) {
                TipoRangeCorrente = eTipoRange.Giornaliero;
                int DistanzaLabelMese = this.DBGiorno.Width;
                int Spazio = (this.pGiornaliero.Width - DistanzaLabelMese) / 2;

                this.DBGiorno.Left = Spazio;

                this.pGiornaliero.Visible = true;
                this.pMensileAnnuale.Visible = false;
                this.pDate.Visible = false;
                this.pMassimo.Visible = false;
                GiornoChanged();
            }
        }

        /// <summary>
        /// The spare width is split into thirds: one before the month label, one between month and
        /// year, and the rest on the right. A 300 px panel with 210 px of controls gives 30 px
        /// gaps.
        /// </summary>
        private void bMensile_CheckedChanged(object sender, System.EventArgs e) {
            if (bMensile.Checked) {
                TipoRangeCorrente = eTipoRange.Mensile;
                int DistanzaLabelMese = lAnno.Width + this.Anno.Width + this.lMese.Width + this.Mese.Width;
                int Spazio = (this.pMensileAnnuale.Width - DistanzaLabelMese) / 3;

                this.lMese.Left = Spazio;
                this.Mese.Left = lMese.Right;
                this.lAnno.Left = Mese.Right + Spazio;
                this.Anno.Left = lAnno.Right;

                this.pGiornaliero.Visible = false;
                this.pDate.Visible = false;
                this.pMassimo.Visible = false;

                this.lMese.Visible = true;
                this.Mese.Visible = true;

                // AggiornaDate_MeseAnno reads bMensile.Checked, which is already true here, so it
                // takes the monthly branch.
                AggiornaDate_MeseAnno();
                this.pMensileAnnuale.Visible = true;
            }
        }

        /// <summary>
        /// The month controls are hidden and the year pair is centred using halves of the spare
        /// width.
        /// </summary>
        private void bAnnuale_CheckedChanged(object sender, System.EventArgs e) {
            if (bAnnuale.Checked) {
                TipoRangeCorrente = eTipoRange.Annuale;
                int DistanzaLabelMese = lAnno.Width + this.Anno.Width;
                int Spazio = (this.pMensileAnnuale.Width - DistanzaLabelMese) / 2;

                this.lAnno.Left = Spazio;
                this.Anno.Left = lAnno.Right;

                this.pGiornaliero.Visible = false;
                this.pDate.Visible = false;
                this.pMassimo.Visible = false;

                this.lMese.Visible = false;
                this.Mese.Visible = false;

                AggiornaDate_MeseAnno();
                this.pMensileAnnuale.Visible = true;
            }
        }

        /// <summary>
        /// Copies the pickers into the range: the start silently, then the end live, so ChangedDate
        /// is raised once if either end differs and not at all otherwise.
        /// </summary>
        private void bRangeDate_CheckedChanged(object sender, System.EventArgs e) {
            if (bRangeDate.Checked) {
                TipoRangeCorrente = eTipoRange.RangeOfDate;
                int DistanzaLabel = lDa.Width + this.DataInizialeDate.Width + this.lA.Width + this.DataFinaleDate.Width;
                int Spazio = (this.pDate.Width - DistanzaLabel) / 3;

                this.lDa.Left = Spazio;
                this.DataInizialeDate.Left = lDa.Right;
                this.lA.Left = DataInizialeDate.Right + Spazio;
                this.DataFinaleDate.Left = lA.Right;

                this.pGiornaliero.Visible = false;
                this.pMensileAnnuale.Visible = false;
                this.pDate.Visible = true;
                this.pMassimo.Visible = false;
                Modificabile = false;
                DataIniziale = DataInizialeDate.Value;
                Modificabile = true;
                DataFinale = DataFinaleDate.Value;
            }
        }

        /// <summary>
        /// The limits are recalculated through CalcoloDateLimiti each time this mode is chosen,
        /// then applied as the range.
        /// </summary>
        private void bTutto_CheckedChanged(object sender, System.EventArgs e) {
            if (bTutto.Checked) {
                TipoRangeCorrente = eTipoRange.MassimoIntervallo;
                int DistanzaLabel = lDataInizialeMinima.Width + this.DBDataInizialeMinima.Width + this.lDataFinaleMassima.Width + this.DBDataFinaleMassima.Width;
                int Spazio = (this.pMassimo.Width - DistanzaLabel) / 3;

                this.lDataInizialeMinima.Left = Spazio;
                this.DBDataInizialeMinima.Left = lDataInizialeMinima.Right;
                this.lDataFinaleMassima.Left = DBDataInizialeMinima.Right + Spazio;
                this.DBDataFinaleMassima.Left = lDataFinaleMassima.Right;

                this.pGiornaliero.Visible = false;
                this.pMensileAnnuale.Visible = false;
                this.pDate.Visible = false;
                this.pMassimo.Visible = true;
                // Cleared before raising the event, so the start assignment below stays silent and
                // only the end assignment reports the change.
                Modificabile = false;
                OnCalcoloDateLimiti();

                DataIniziale = DataInizialeMinima;
                DBDataInizialeMinima.Text = DataInizialeMinima.ToShortDateString();

                Modificabile = true;
                DataFinale = DataFinaleMassima;
                DBDataFinaleMassima.Text = DataFinaleMassima.ToShortDateString();
            }
        }

        /// <summary>
        /// Unlike the other value handlers, this one does not check Modificabile: every day change
        /// recomputes the range and leaves Modificabile true.
        /// </summary>
        private void DBGiorno_ValueChanged(object sender, System.EventArgs e) {
            GiornoChanged();
        }

        #endregion

    }
}
