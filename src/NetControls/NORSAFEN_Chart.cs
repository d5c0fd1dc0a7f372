/*
 * Extends the WinForms chart so the user can drag single data points with the left button, limited
 * by a "TipoMovimento" custom property set on the point or its series, and can otherwise pan a
 * zoomed view by dragging and zoom with the wheel. A mouse down stores the hit point in
 * _DataPointMosso and sets InMovimento. Each later mouse move rewrites that point's values and
 * raises OnSpostamento, mouse up does a last update raising FineSpostamento, and Escape cancels
 * the drag raising AbortOperazione. A per-series dictionary pairs data points with caller objects,
 * so an event handler can get the object behind the dragged point. The first layout pass
 * configures the first chart area once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.ComponentModel;
using AlleMex.NetControls.Properties;
using AlleMex;

namespace AlleMex.NetControls
{
    /// <summary>
    /// Questo controllo estende <see cref="System.Windows.Forms.DataVisualization.Charting.Chart"/> con la possibilità di movimento dei punti alla Ipath o OpalMaps.
    /// </summary>
    public class NORSAFEN_Chart : System.Windows.Forms.DataVisualization.Charting.Chart
    {
        /// <summary>
        /// Indica se il mouse ha azionato un dispositivo di movimento.
        /// </summary>
        Boolean InMovimento;
        /// <summary>
        /// DataPoint mosso dall'utente.
        /// </summary>
        cDataPointMosso _DataPointMosso;
        /// <summary>
        /// Stays false until the first layout pass that finds a chart area, so
        /// NORSAFEN_Chart_Layout applies its cursor and scrollbar setup only once per instance.
        /// </summary>
        Boolean Abilitato;
        /// <summary>
        /// Released in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Ottiene il DataPoint mosso.
        /// </summary>
        public cDataPointMosso ElementoMosso
        {
            get
            {
                // Holds a value only from a mouse down on a movable point until the next mouse up
                // or Escape; outside a drag it is null.
                return _DataPointMosso;
            }
        }

        /// <summary>
        /// Associazioni, per nome della serie, tra i DataPoint e gli elementi collegati. Non è visualizzata nel pannello delle proprietà nella forma designer.
        /// </summary>
        [Browsable(false)]
        private Dictionary<String, List<cPonte>> Ponte
        {
            // Keyed by series name; each list pairs DataPoints with caller objects. Point_Add and
            // AssociaOggettoAlDataPoint add entries, and Serie_Clear empties a list but keeps its
            // key.
            get { return _Ponte; }
            set { _Ponte = value; }
        }

        /// <summary>
        /// Indica se la dichiarazione del delegato <see cref="AlleMex.NetControls.SpostamentoEvent"/> sarà visualizzata nel pannello delle proprietà nella forma designer.
        /// </summary>
        [Browsable(true)]
        public event SpostamentoEvent FineSpostamento;
        /// <summary>
        /// Indica se la dichiarazione del delegato <see cref="AlleMex.NetControls.SpostamentoEvent"/> sarà visualizzata nel pannello delle proprietà nella forma designer.
        /// </summary>
        [Browsable(true)]
        public event SpostamentoEvent OnSpostamento;
        /// <summary>
        /// Indica se la dichiarazione del delegato <see cref="AlleMex.NetControls.AbortEvent"/> sarà visualizzata nel pannello delle proprietà nella forma designer.
        /// </summary>
        [Browsable(true)]
        public event AbortEvent AbortOperazione;

        private Dictionary<String, List<cPonte>> _Ponte = new Dictionary<string, List<cPonte>>();

        /// <summary>
        /// Inizializza l'oggetto nel container specificato.
        /// </summary>
        /// <remarks>Le note al costruttore per Chart sono valide anche per NORSAFEN_Chart.</remarks>
        /// <param name="container">Contenitore di NORSAFEN_Chart.</param>
        public NORSAFEN_Chart(System.ComponentModel.IContainer container)
        {
            Inizializza();
            container.Add(this);
        }

        /// <summary>
        /// Inizializza una nuova istanza della classe NORSAFEN_Chart.
        /// </summary>
        public NORSAFEN_Chart()
        {
            Inizializza();
        }
        private void Inizializza()
        {
            // Both constructors run this. The layout handler is always attached, mouse and key
            // handlers only when DesignMode is false; each handler also checks DesignMode again
            // when it runs.
            InitializeComponent();
            this.Layout += new LayoutEventHandler(NORSAFEN_Chart_Layout);

            if (!DesignMode)
            {
                this.MouseDown += new MouseEventHandler(Grafico_MouseDown);
                this.MouseEnter += new EventHandler(Grafico_MouseEnter);
                this.MouseLeave += new EventHandler(Grafico_MouseLeave);
                this.MouseMove += new MouseEventHandler(Grafico_MouseMove);
                this.MouseUp += new MouseEventHandler(Grafico_MouseUp);
                this.MouseWheel += new MouseEventHandler(Grafico_MouseWheel);
                this.KeyDown += new KeyEventHandler(Grafico_KeyDown);
            }
        }

        /// <summary>
        /// Imposta le caratteristiche di movimento su un <see cref="System.Windows.Forms.DataVisualization.Charting.Series"/>. Tutti i <see cref="System.Windows.Forms.DataVisualization.Charting.DataPoint"/> della <see cref="System.Windows.Forms.DataVisualization.Charting.Series"/> possederanno questa caratteristica.
        /// </summary>
        /// <param name="Serie">La <see cref="System.Windows.Forms.DataVisualization.Charting.Series"/> alla quale assegnare la caratteristica.</param>
        /// <param name="TipoMovimento">Il tipo di movimento consentito.</param>
        public static void SetTipoMovimento(Series Serie, eTipoMovimento TipoMovimento)
        {
            // Replaces the whole CustomProperties string, so other custom properties already on
            // the series are lost. The enum is stored as its integer, which MouseSuDP parses back;
            // 0 means points are never picked up for dragging.
            Serie.CustomProperties = "TipoMovimento=" + ((int)TipoMovimento).ToString();
        }

        /// <summary>
        /// Imposta le caratteristiche di movimento su  un <see cref="System.Windows.Forms.DataVisualization.Charting.DataPoint"/>. I <see cref="System.Windows.Forms.DataVisualization.Charting.DataPoint"/> aggiunti in seguito non possederanno questa caratteristica.
        /// </summary>
        /// <param name="Punto">Il <see cref="System.Windows.Forms.DataVisualization.Charting.DataPoint"/> al quale assegnare la caratteristica.</param>
        /// <param name="TipoMovimento">Il tipo di movimento consentito.</param>
        public static void SetTipoMovimento(DataPoint Punto, eTipoMovimento TipoMovimento)
        {
            // MouseSuDP reads the point's own value first and falls back to the series value only
            // when this one is missing or empty.
            Punto.CustomProperties = "TipoMovimento=" + ((int)TipoMovimento).ToString();
        }

        private void ChartCursorSelected(double x, double y)
        {
        }

        private void ChartCursorMoved(double x, double y)
        {
        }

        private void Grafico_MouseLeave(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Focus goes back to the parent when the pointer leaves, so Escape reaches
            // Grafico_KeyDown only while the pointer is over the chart.
            if (this.Focused)
                this.Parent.Focus();
        }

        private void Grafico_MouseEnter(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            // Taking focus on enter lets keyboard input, Escape included, reach this control.
            this.Focus();
        }

        private void Grafico_MouseWheel(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            // The wheel is ignored during a drag or pan, so the view cannot change under the
            // moving pointer.
            if (InMovimento) return;
            try
            {
                foreach (ChartArea area in ChartAreas)
                {
                    //Zoom
                    if (e.Delta < 0 && IsZoommedEnabled())
                    {
                        // Wheel back resets the zoom in one step, and only when an area is zoomed;
                        // the reset then runs on every area, zoomed or not.
                        area.AxisX.ScaleView.ZoomReset();
                        area.AxisY.ScaleView.ZoomReset();
                    }

                    if (e.Delta > 0) //zoom avanti
                    {
                        // Zoom in centres the new view on the value under the pointer, with a span
                        // of 2/zoomFactor, one fifth, of the current span. Example: view 0 to 100
                        // with the pointer at 40 becomes 30 to 50.
                        double zoomFactor = 10;

                        double xMin = area.AxisX.ScaleView.ViewMinimum;
                        double xMax = area.AxisX.ScaleView.ViewMaximum;
                        double yMin = area.AxisY.ScaleView.ViewMinimum;
                        double yMax = area.AxisY.ScaleView.ViewMaximum;

                        double posXStart = area.AxisX.PixelPositionToValue(e.Location.X) - (xMax - xMin) / zoomFactor;
                        double posXFinish = area.AxisX.PixelPositionToValue(e.Location.X) + (xMax - xMin) / zoomFactor;
                        double posYStart = area.AxisY.PixelPositionToValue(e.Location.Y) - (yMax - yMin) / zoomFactor;
                        double posYFinish = area.AxisY.PixelPositionToValue(e.Location.Y) + (yMax - yMin) / zoomFactor;

                        area.AxisX.ScaleView.Zoom(posXStart, posXFinish);
                        area.AxisY.ScaleView.Zoom(posYStart, posYFinish);
                    }
                }
            }
            catch (Exception x)
            {
                // Each handler passes its own code to cErrore, so logged errors tell which handler
                // failed.
                cErrore.Errore(this, 7, x);
            }
        }

        private void Grafico_MouseDown(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            if (e.Button != MouseButtons.Left) return;
            try
            {
                Point Punto = e.Location;
                // Stores the press position as axis values of the first area; Grafico_MouseMove
                // uses it as the fixed anchor when panning.
                this.ChartAreas[0].CursorX.SelectionStart = this.ChartAreas[0].AxisX.PixelPositionToValue(Punto.X);
                this.ChartAreas[0].CursorY.SelectionStart = this.ChartAreas[0].AxisY.PixelPositionToValue(Punto.Y);

                _DataPointMosso = MouseSuDP(ref Punto);
                // A drag starts on a movable point, or, with no point hit, on a zoomed view so it
                // can be panned. On an unzoomed chart with no point hit, nothing starts.
                if (_DataPointMosso != null || IsZoommedEnabled()) //Si sta muovendo qualche punto
                {
                    InMovimento = true;

                    // Builds the drag cursor from the bytes of the Trascina resource.
                    MemoryStream Stream = new MemoryStream(Resources.Trascina);
                    this.Cursor = new System.Windows.Forms.Cursor(System.Windows.Forms.Cursor.Current.Handle);
                    this.Cursor = new System.Windows.Forms.Cursor(Stream);
                }
            }
            catch (Exception x)
            {
                cErrore.Errore(this, 1, x);
            }
        }

        private void OperazioneAbortita()
        {
            if (DesignMode)
                return;
            // Ends the drag without a final update: the point keeps the values from the last mouse
            // move and FineSpostamento is not raised.
            InMovimento = false;
            _DataPointMosso = null;
            this.Cursor = Cursors.Default;
        }


        private void Grafico_KeyDown(object sender, KeyEventArgs e)
        {
            if (DesignMode)
                return;
            try
            {
                // Escape is ignored unless a drag or pan is in progress; subscribers to
                // AbortOperazione are called after the state is reset.
                if (!InMovimento) return;
                if (e.KeyCode == Keys.Escape)
                {
                    OperazioneAbortita();

                    if (AbortOperazione != null)
                        AbortOperazione();
                }
            }
            catch (Exception x)
            {
                cErrore.Errore(this, 2, x);
            }
        }

        private void Grafico_MouseUp(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            try
            {
                if (!InMovimento) return;
                this.Cursor = Cursors.Default;
                InMovimento = false;

                Point Punto = e.Location;
                // FineSpostamento is raised while _DataPointMosso is still set, so its handlers
                // can read ElementoMosso or call GetElementoMosso; it is cleared only afterwards.
                // During a pan this call changes nothing.
                AggiornaGraficoDopoSpostamento(Punto, true); //Visulizza finale
                _DataPointMosso = null;
            }
            catch (Exception x)
            {
                cErrore.Errore(this, 3, x);
            }
        }

        private void Grafico_MouseMove(object sender, MouseEventArgs e)
        {
            if (DesignMode)
                return;
            Point punto = e.Location;
            // Returns early when there are no series or every series is empty, so no hit testing
            // or panning runs on a chart without points.
            bool vuoto = true;
            foreach (Series SS in Series)
            {
                if (SS.Points.Count > 0)
                {
                    vuoto = false;
                    break;
                }
            }
            if (vuoto) return;
            try
            {
                if (InMovimento)
                {
                    if (_DataPointMosso != null)
                        AggiornaGraficoDopoSpostamento(punto, false);
                    else if (IsZoommedEnabled())
                    {
                        // Panning shifts each view by the gap between the press value and the
                        // current value. Example: press at x 40, pointer now at 45 gives sx1 = -5,
                        // so a view at 20 moves to 15. After the scroll the pointer maps back to
                        // 40, so SelectionStart stays a valid anchor. The secondary axes get the
                        // same offsets.
                        double x = ChartAreas[0].AxisX.PixelPositionToValue(punto.X);
                        double y = ChartAreas[0].AxisY.PixelPositionToValue(punto.Y);
                        double sx1 = -x + ChartAreas[0].CursorX.SelectionStart;
                        double sy1 = -y + ChartAreas[0].CursorY.SelectionStart;
                        double ps1 = ChartAreas[0].AxisX.ScaleView.Position + sx1;
                        double ps2 = ChartAreas[0].AxisY.ScaleView.Position + sy1;
                        double ps3 = ChartAreas[0].AxisY2.ScaleView.Position + sy1;
                        double ps4 = ChartAreas[0].AxisX2.ScaleView.Position + sx1;
                        ChartAreas[0].AxisX.ScaleView.Scroll(ps1);
                        ChartAreas[0].AxisY.ScaleView.Scroll(ps2);
                        ChartAreas[0].AxisX2.ScaleView.Scroll(ps4);
                        ChartAreas[0].AxisY2.ScaleView.Scroll(ps3);
                    }
                }
                else //Verifica se il mouse è sopra un dp
                {
                    // Outside a drag, the hand cursor shows that a movable point is under the
                    // pointer.
                    if (MouseSuDP(ref punto) != null)
                        this.Cursor = Cursors.Hand;
                    else
                        this.Cursor = Cursors.Default;
                }
            }
            catch (Exception x)
            {
                cErrore.Errore(this, 4, x);
            }
        }

        private cDataPointMosso MouseSuDP(ref Point Punto)
        {
            if (DesignMode)
                return null;
            try
            {
                // Hit-tests data points and returns the first one whose pixel centre is within the
                // tolerance on both axes and whose TipoMovimento is not 0, moving Punto onto that
                // centre. A hit point with no property on the point or its series shows a message
                // box, on hover as well. Any exception resets zoom on every area and returns null.
                int Distanza = 2;
                foreach (HitTestResult H in HitTest(Punto.X, Punto.Y, false, ChartElementType.DataPoint))
                {
                    if (H.ChartElementType == ChartElementType.DataPoint)
                    {
                        DataPoint DP = H.Series.Points[H.PointIndex];
                        double x = H.ChartArea.AxisX.ValueToPixelPosition(DP.XValue);
                        double y = H.ChartArea.AxisY.ValueToPixelPosition(DP.YValues[0]);
                        // The checks are strict, so the offset must be under 2 pixels. Example:
                        // centre x 100.4 with the mouse at 102 passes, since 102 < 102.4 and 102 >
                        // 98.4.
                        if ((Punto.X < x + Distanza) && (Punto.X > x - Distanza) && (Punto.Y < y + Distanza) && (Punto.Y > y - Distanza))
                        {
                            string PropMov = H.Series.Points[H.PointIndex].GetCustomProperty("TipoMovimento");
                            if (String.IsNullOrEmpty(PropMov))
                                PropMov = H.Series.GetCustomProperty("TipoMovimento");
                            if (String.IsNullOrEmpty(PropMov))
                                MessageBox.Show("ERRORE: Per la serie corrente non è stato dichiarato il tipo di movimento possibile.");
                            else if (Int32.Parse(PropMov) != 0)
                            {
                                Punto.X = (int)Math.Round(x, 0);
                                Punto.Y = (int)Math.Round(y, 0);
                                return new cDataPointMosso((eTipoMovimento)Int32.Parse(PropMov), DP);
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception)
            {
                foreach (ChartArea chartArea in this.ChartAreas)
                {
                    chartArea.AxisX.ScaleView.ZoomReset();
                    chartArea.AxisY.ScaleView.ZoomReset();
                }
                return null;
            }
        }

        private Boolean IsZoommedEnabled()
        {
            // True when the primary X or Y axis of any area is zoomed; the secondary axes are not
            // checked, and any exception gives false.
            try
            {
                foreach (ChartArea chartArea in this.ChartAreas)
                {
                    if (chartArea.AxisX.ScaleView.IsZoomed) return true;
                    if (chartArea.AxisY.ScaleView.IsZoomed) return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private bool AggiornaGraficoDopoSpostamento(Point Punto, Boolean Fine)
        {
            // Converts the pixel position to values of the first area, writes them into the
            // dragged point as its TipoMovimento allows, and repaints. It raises FineSpostamento
            // when Fine is true and OnSpostamento otherwise. It returns true even when no point is
            // dragged, and false only after an exception.
            double XNew = 0;
            double YNew = 0;
            try
            {
                if (_DataPointMosso != null)
                {
                    XNew = ChartAreas[0].AxisX.PixelPositionToValue(Punto.X);
                    // A position that gives NaN or infinity is replaced with 0.
                    if (Double.IsNaN(XNew) || Double.IsInfinity((double)XNew))
                        XNew = 0;
                    // On a logarithmic X axis the value is used as a power of ten: 2 becomes 100,
                    // and a NaN replaced by 0 becomes 1. A result of 0 is changed to 0.01.
                    if (ChartAreas[0].AxisX.IsLogarithmic)
                    {
                        XNew = Math.Pow(10, XNew);
                        if (XNew == 0) XNew = 0.01f;
                    }
                    YNew = ChartAreas[0].AxisY.PixelPositionToValue(Punto.Y);

                    // A TipoMovimento that matches no case writes nothing, but the chart still
                    // repaints and the event still fires. Both events carry both computed values,
                    // even when only one coordinate was written.
                    switch (_DataPointMosso.TipoMovimento)
                    {
                        case eTipoMovimento.Ascissa:
                            _DataPointMosso.DPMosso.SetValueXY(XNew, _DataPointMosso.DPMosso.YValues[0]); //Imposta solo la X
                            break;
                        case eTipoMovimento.Entrambi:
                            _DataPointMosso.DPMosso.SetValueXY(XNew, YNew); //Imposta la X e la Y
                            break;
                        case eTipoMovimento.Ordinata:
                            _DataPointMosso.DPMosso.SetValueY(YNew); //imposta solo la Y
                            break;
                    }
                    this.Invalidate();
                    //Dispara eventi
                    if (Fine)
                    {
                        if (FineSpostamento != null)
                            FineSpostamento(XNew, YNew);
                    }
                    else
                    {
                        if (OnSpostamento != null)
                            OnSpostamento(XNew, YNew);
                    }
                }
                return true;
            }
            catch (Exception x)
            {
                cErrore.Errore(this, 6, x);
                return false;
            }
        }

        void NORSAFEN_Chart_Layout(object sender, LayoutEventArgs e)
        {
            // Runs on every layout but configures only on the first pass that finds an area, and
            // then only the first area; areas added later keep their own settings. The very small
            // cursor intervals keep selection positions at fine resolution, and the four
            // scrollbars are turned off.
            if (DesignMode) return;
            if (ChartAreas.Count == 0) return;
            if (!Abilitato)
            {
                this.ChartAreas[0].CursorX.AutoScroll = false;
                this.ChartAreas[0].CursorX.Interval = 0.000001;
                this.ChartAreas[0].CursorY.AutoScroll = false;
                this.ChartAreas[0].CursorY.Interval = 0.000001;
                this.ChartAreas[0].AxisX.ScrollBar.Enabled = false;
                this.ChartAreas[0].AxisX2.ScrollBar.Enabled = false;
                this.ChartAreas[0].AxisY.ScrollBar.Enabled = false;
                this.ChartAreas[0].AxisY2.ScrollBar.Enabled = false;
            }
            Abilitato = true;
        }

        /// <summary>
        /// Ottiene l'elemento contenuto in un DataPoint di una Serie. Se sono presenti più elementi, verrà restituito il primo.
        /// </summary>
        /// <param name="SerieName">Nome della Serie.</param>
        /// <param name="Oggetto">In output: l'elemento associato al DataPoint.</param>
        /// <returns>True se la ricerca ha esito positivo.</returns>
        public bool GetElementoMosso(String SerieName, out Object Oggetto)
        {
            try
            {
                // Returns the object paired with the dragged point, matched with Equals. It gives
                // false when the series has no list or no pairing matches. With no drag in
                // progress and a non-empty list, reading ElementoMosso.DPMosso throws and the
                // catch also returns false.
                List<cPonte> P = null;
                if (Ponte.TryGetValue(SerieName, out P))
                {
                    foreach (cPonte item in P)
                    {
                        if (item.Dato.Equals(ElementoMosso.DPMosso))
                        {
                            Oggetto = item.Elemento;
                            return true;
                        }
                    }
                }
                Oggetto = null;
                return false;
            }
            catch (Exception)
            {
                Oggetto = null;
                return false;
            }
        }
        /// <summary>
        /// Associa un elemento a un DataPoint di una Serie. Se sono presenti più DataPoint, verrà associato il primo.
        /// </summary>
        /// <param name="NameSerie">Nome della Serie.</param>
        /// <param name="DP">DataPoint di cui impostare l'elemento associato.</param>
        /// <param name="Oggetto">Elemento da associare.</param>
        /// <returns>True se l'operazione ha esito positivo.</returns>
        public bool AssociaOggettoAlDataPoint(String NameSerie, DataPoint DP, Object Oggetto)
        {

            List<cPonte> P = null;
            try
            {

                // For a series that already has a list, only an existing pairing for DP is
                // updated; if DP is not listed, the method returns false and adds nothing. A new
                // series name gets a list holding just this pairing. The chart itself is not
                // checked for a series of that name.
                if (Ponte.TryGetValue(NameSerie, out P)) //Esiste già la serie
                {
                    foreach (cPonte item in P)
                    {
                        if (item.Dato.Equals(DP))
                        {
                            item.Elemento = Oggetto;
                            return true;
                        }
                    }
                }
                else
                //La serie non esiste
                {
                    cPonte x = new cPonte(Oggetto, DP);
                    P = new List<cPonte>();
                    P.Add(x);
                    Ponte.Add(NameSerie, P);
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Aggiunte un DataPoint e un elemento associato ad una serie esistente.
        /// </summary>
        /// <param name="SerieName">Nome della serie.</param>
        /// <param name="DP">DataPoint da aggiungere.</param>
        /// <param name="Oggetto">Elemento da associare al DataPoint.</param>
        public void Point_Add(String SerieName, DataPoint DP, Object Oggetto)
        {
            Series S = null;
            // Does nothing when no series has this name. A point added twice gets two pairings,
            // and lookups return the first one.
            if ((S = Series.FindByName(SerieName)) != null)
            {
                S.Points.Add(DP);
                List<cPonte> P = null;
                if (!Ponte.TryGetValue(S.Name, out P))
                {
                    P = new List<cPonte>();
                    Ponte.Add(S.Name, P);
                }
                P.Add(new cPonte(Oggetto, DP));
            }
        }

        /// <summary>
        /// Cancella i DataPoint di una serie e le loro associazioni con gli elementi.
        /// </summary>
        /// <param name="SerieName">Nome della serie da cancellare.</param>
        public void Serie_Clear(String SerieName)
        {
            Series S = null;
            if ((S = Series.FindByName(SerieName)) != null)
            {
                // The list is emptied, not removed, so a later AssociaOggettoAlDataPoint for this
                // series finds an empty list and returns false instead of making a new pairing;
                // Point_Add still works.
                S.Points.Clear();
                List<cPonte> P = null;
                if (Ponte.TryGetValue(S.Name, out P))
                    P.Clear();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wraps the control in BeginInit/EndInit and suspended layout, with nothing set between
        /// the calls.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Pairs a caller object with a DataPoint; lookups match on Dato, and AssociaOggettoAlDataPoint
    /// can replace Elemento in place.
    /// </summary>
    class cPonte
    {
        internal Object Elemento;
        internal DataPoint Dato;

        internal cPonte() { }

        internal cPonte(Object elemento, DataPoint DP)
        {
            Elemento = elemento;
            Dato = DP;
        }
    }
    /// <summary>
    /// Contiene il DataPoint e il tipo di movimento associato all'oggetto.
    /// </summary>
    public class cDataPointMosso
    {
        /// <summary>
        /// TipoMovimento comes from the parsed custom property, and DPMosso is the point found by
        /// the hit test in the series, so AggiornaGraficoDopoSpostamento writes straight into the
        /// plotted data.
        /// </summary>
        public eTipoMovimento TipoMovimento;
        public DataPoint DPMosso;

        /// <summary>
        /// Private, so outside code must supply both the movement type and the point.
        /// </summary>
        private cDataPointMosso() { }
        public cDataPointMosso(eTipoMovimento tipoMovimento, DataPoint DP)
        {
            TipoMovimento = tipoMovimento;
            DPMosso = DP;
        }
    }

}
