/*
 * Drives the NORSAFEN_Chart control through a test subclass that calls its protected mouse and key
 * handlers. The test chart has one area and one series with three points. Each drag test finds a
 * point's pixel through the axes' ValueToPixelPosition, then presses, moves and releases there. It
 * checks the raised events, the point's values afterwards, and the axis views after wheel zoom and
 * panning. Every action runs inside MessageBoxes.Answer, so an empty list of box texts means the
 * control reported no error. A movement type must be set on the series or point before a drag, or
 * the control shows an error instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace AlleMex.NetControls.Tests
{
    public class ChartTests
    {
        /// <summary>Raises the mouse and key events through the control's protected handlers.</summary>
        class ChartProva : NORSAFEN_Chart
        {
            /// <summary>
            /// MouseDown and MouseUp carry one click and MouseMove none. The wheel event has no
            /// button, only the delta: 120 is one notch forward and -120 one back.
            /// </summary>
            public void Giu(int x, int y) => OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            public void Muovi(int x, int y) => OnMouseMove(new MouseEventArgs(MouseButtons.Left, 0, x, y, 0));
            public void Su(int x, int y) => OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            public void Rotella(int x, int y, int delta) => OnMouseWheel(new MouseEventArgs(MouseButtons.None, 0, x, y, delta));
            public void Tasto(Keys k) => OnKeyDown(new KeyEventArgs(k));
            public void Entra() => OnMouseEnter(EventArgs.Empty);
        }

        /// <summary>
        /// The middle point (10,10) is the one the drag tests press. The 400x300 size gives the
        /// axes a pixel range for ValueToPixelPosition and PixelPositionToValue.
        /// </summary>
        static ChartProva Grafico()
        {
            var c = new ChartProva { Width = 400, Height = 300 };
            c.ChartAreas.Add(new ChartArea());
            c.Series.Add(new Series("S"));
            c.Series[0].Points.AddXY(0, 0);
            c.Series[0].Points.AddXY(10, 10);
            c.Series[0].Points.AddXY(20, 5);
            return c;
        }

        /// <summary>
        /// Rounded to whole pixels because MouseEventArgs takes ints. The result depends on the
        /// current scale view, so it is read before any zoom.
        /// </summary>
        static int PX(NORSAFEN_Chart c, DataPoint p) => (int)Math.Round(c.ChartAreas[0].AxisX.ValueToPixelPosition(p.XValue));
        static int PY(NORSAFEN_Chart c, DataPoint p) => (int)Math.Round(c.ChartAreas[0].AxisY.ValueToPixelPosition(p.YValues[0]));

        /// <summary>Runs the action and fails if it showed any message box (an error report of the control).</summary>
        static void SenzaMessaggi(Action a) => Assert.Empty(MessageBoxes.Answer(a));

        /// <summary>
        /// Drags (10,10) 30 px right and 20 px up. With Ordinata, X must stay 10; with Ascissa, Y
        /// must stay 10; with Entrambi, both must take the values passed to FineSpostamento.
        /// </summary>
        [Theory]
        [InlineData(eTipoMovimento.Ascissa)]
        [InlineData(eTipoMovimento.Ordinata)]
        [InlineData(eTipoMovimento.Entrambi)]
        public void Trascinamento_MuoveSoloLAsseConsentito(eTipoMovimento tipo)
        {
            var c = Grafico();
            NORSAFEN_Chart.SetTipoMovimento(c.Series[0], tipo);
            DataPoint p = c.Series[0].Points[1];
            int x = PX(c, p), y = PY(c, p);
            int durante = 0;
            double[] fine = null;
            // Both handlers return true, which the drag path lets continue; durante counts move
            // notifications and fine keeps the final pair.
            c.OnSpostamento += (X, Y) => { durante++; return true; };
            c.FineSpostamento += (X, Y) => { fine = new[] { X, Y }; return true; };

            SenzaMessaggi(() => { c.Giu(x, y); c.Muovi(x + 30, y - 20); c.Su(x + 30, y - 20); });

            // One Muovi call must give exactly one OnSpostamento.
            Assert.Equal(1, durante);
            Assert.NotNull(fine);
            // fine carries the release values for both axes even when one axis is locked, which is
            // why the last assertion checks both whatever tipo is.
            bool muoveX = tipo != eTipoMovimento.Ordinata, muoveY = tipo != eTipoMovimento.Ascissa;
            Assert.Equal(muoveX ? fine[0] : 10, p.XValue);
            Assert.Equal(muoveY ? fine[1] : 10, p.YValues[0]);
            // Right and up on the screen are larger values.
            Assert.True(fine[0] > 10 && fine[1] > 10);
        }

        [Fact]
        public void EntrataDelMouse_DaIlFuocoAlGrafico()
        {
            // The form must be shown, since a control on a hidden form cannot take focus and the
            // first Focused check would fail.
            using (var form = new Form())
            {
                var testo = new TextBox();
                var c = Grafico();
                form.Controls.Add(testo);
                form.Controls.Add(c);
                form.Show();
                testo.Focus();
                Assert.True(testo.Focused);
                c.Entra();
                Assert.True(c.Focused);
            }
        }

        /// <summary>
        /// Escape during a drag must raise AbortOperazione, and the later mouse-up must not finish
        /// the move, so FineSpostamento stays unraised.
        /// </summary>
        [Fact]
        public void Esc_DuranteIlTrascinamento_AnnullaSenzaFineSpostamento()
        {
            var c = Grafico();
            NORSAFEN_Chart.SetTipoMovimento(c.Series[0], eTipoMovimento.Entrambi);
            DataPoint p = c.Series[0].Points[1];
            int x = PX(c, p), y = PY(c, p);
            bool annullato = false, finito = false;
            c.AbortOperazione += () => annullato = true;
            c.FineSpostamento += (X, Y) => finito = true;

            SenzaMessaggi(() => { c.Giu(x, y); c.Muovi(x + 30, y); c.Tasto(Keys.Escape); c.Su(x + 60, y); });

            Assert.True(annullato);
            Assert.False(finito);
        }

        /// <summary>
        /// With no movement type declared, one press and release must show exactly that error text.
        /// With Entrambi on the series but Nessuno on the point, the point's setting wins: no end
        /// event, and X stays 10.
        /// </summary>
        [Fact]
        public void TipoMovimento_MancanteMostraErrore_NessunoNonMuove_PuntoPrevaleSullaSerie()
        {
            var c = Grafico();
            DataPoint p = c.Series[0].Points[1];
            int x = PX(c, p), y = PY(c, p);
            bool finito = false;
            c.FineSpostamento += (X, Y) => finito = true;

            var testi = MessageBoxes.Answer(() => { c.Giu(x, y); c.Su(x + 30, y); });
            Assert.Equal(new List<string> { "ERRORE: Per la serie corrente non è stato dichiarato il tipo di movimento possibile." }, testi);

            NORSAFEN_Chart.SetTipoMovimento(c.Series[0], eTipoMovimento.Entrambi);
            NORSAFEN_Chart.SetTipoMovimento(p, eTipoMovimento.Nessuno);
            SenzaMessaggi(() => { c.Giu(x, y); c.Su(x + 30, y); });
            Assert.False(finito);
            Assert.Equal(10, p.XValue);
        }

        /// <summary>
        /// A forward notch at pixel (100,200) zooms both axes to a fifth of the visible range,
        /// centred on the value under the mouse. For example, a range of 0..20 with 8 under the
        /// mouse becomes 6..10. A backward notch resets both zooms.
        /// </summary>
        [Fact]
        public void Rotella_AvantiZoomIntornoAlMouse_IndietroRipristina()
        {
            var c = Grafico();
            Axis ax = c.ChartAreas[0].AxisX, ay = c.ChartAreas[0].AxisY;
            double xMin = ax.ScaleView.ViewMinimum, xMax = ax.ScaleView.ViewMaximum;
            double yMin = ay.ScaleView.ViewMinimum, yMax = ay.ScaleView.ViewMaximum;
            // The values under the mouse are read before zooming, because the pixel-to-value
            // mapping changes with the view.
            double vx = ax.PixelPositionToValue(100), vy = ay.PixelPositionToValue(200);

            SenzaMessaggi(() => c.Rotella(100, 200, 120));
            Assert.True(ax.ScaleView.IsZoomed && ay.ScaleView.IsZoomed);
            // The last argument is a precision of 9 decimal places, allowing for floating-point
            // error in the view arithmetic.
            Assert.Equal(vx - (xMax - xMin) / 10, ax.ScaleView.ViewMinimum, 9);
            Assert.Equal(vx + (xMax - xMin) / 10, ax.ScaleView.ViewMaximum, 9);
            Assert.Equal(vy - (yMax - yMin) / 10, ay.ScaleView.ViewMinimum, 9);
            Assert.Equal(vy + (yMax - yMin) / 10, ay.ScaleView.ViewMaximum, 9);

            SenzaMessaggi(() => c.Rotella(100, 200, -120));
            Assert.False(ax.ScaleView.IsZoomed || ay.ScaleView.IsZoomed);
            Assert.Equal(xMin, ax.ScaleView.ViewMinimum);
        }

        /// <summary>
        /// After zooming at the chart centre, pressing where no point is hit and dragging 30 px
        /// right and 20 px up must pan the view rather than move a point.
        /// </summary>
        [Fact]
        public void TrascinamentoDelVuoto_ConZoom_SpostaLaVista()
        {
            var c = Grafico();
            NORSAFEN_Chart.SetTipoMovimento(c.Series[0], eTipoMovimento.Entrambi);
            Axis ax = c.ChartAreas[0].AxisX, ay = c.ChartAreas[0].AxisY;
            SenzaMessaggi(() => c.Rotella(200, 150, 120));
            double x0 = ax.ScaleView.Position;

            SenzaMessaggi(() => { c.Giu(200, 150); c.Muovi(230, 130); c.Su(230, 130); });

            // The view has moved so that the value pressed is again under the mouse.
            Assert.True(ax.ScaleView.Position < x0);
            // CursorX/CursorY.SelectionStart keep the value pressed; after the pan, that same
            // value lies under the release pixel (230,130).
            Assert.Equal(c.ChartAreas[0].CursorX.SelectionStart, ax.PixelPositionToValue(230), 9);
            Assert.Equal(c.ChartAreas[0].CursorY.SelectionStart, ay.PixelPositionToValue(130), 9);
        }

        /// <summary>
        /// Point_Add pairs an object with the point. Pressing the point makes GetElementoMosso
        /// return it, AssociaOggettoAlDataPoint replaces it, and Serie_Clear drops both the points
        /// and the pairings.
        /// </summary>
        [Fact]
        public void Associazioni_RestanoAccoppiateAiPunti()
        {
            var c = Grafico();
            NORSAFEN_Chart.SetTipoMovimento(c.Series[0], eTipoMovimento.Entrambi);
            // (5,5) is added between the existing points, so pressing its pixel hits this point.
            var p = new DataPoint(5, 5);
            c.Point_Add("S", p, "A");
            object o = null;

            SenzaMessaggi(() => c.Giu(PX(c, p), PY(c, p)));
            Assert.True(c.GetElementoMosso("S", out o));
            Assert.Equal("A", o);
            Assert.True(c.AssociaOggettoAlDataPoint("S", p, "B"));
            Assert.True(c.GetElementoMosso("S", out o));
            Assert.Equal("B", o);
            // A point of a listed series that was not added with Point_Add is not paired.
            Assert.False(c.AssociaOggettoAlDataPoint("S", c.Series[0].Points[0], "C"));

            c.Serie_Clear("S");
            Assert.Equal(0, c.Series[0].Points.Count);
            Assert.False(c.GetElementoMosso("S", out o));
        }
    }
}
