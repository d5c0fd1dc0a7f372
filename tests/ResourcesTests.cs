using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlleMex.Start;
using Xunit;

namespace AlleMex.NetControls.Tests
{
    /// <summary>
    /// The jobs that the .resx resources let run: the controls and forms open, and the library's
    /// messages read their texts.
    /// </summary>
    public class ResourcesTests
    {
        static T Campo<T>(object o, string nome) =>
            (T)o.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static Form[] Aperte()
        {
            try { return Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { return new Form[0]; }
        }

        static bool Attendi(Func<bool> condizione)
        {
            var sw = Stopwatch.StartNew();
            while (!condizione() && sw.ElapsedMilliseconds < 5000) { Application.DoEvents(); Thread.Sleep(20); }
            return condizione();
        }

        [Fact]
        public void RangeDateTime_OgniSelettoreMostraIlSuoPannelloDaIlSuoIntervalloEAvvisa()
        {
            using (var f = new Form())
            {
                var r = new RangeDateTime();
                f.Controls.Add(r);
                f.Show();
                Application.DoEvents();
                int avvisi = 0;
                r.ChangedDate += (s, e) => avvisi++;
                var oggi = DateTime.Today;
                var mese = new DateTime(oggi.Year, oggi.Month, 1);
                var anno = new DateTime(oggi.Year, 1, 1);
                // The maximum ends with the year, so the switches between the yearly, maximum and
                // date-range choices change only the start.
                r.DataInizialeMinima = new DateTime(2001, 2, 3);
                r.DataFinaleMassima = anno.AddYears(1).AddSeconds(-1);

                void Verifica(string selettore, string pannello, RangeDateTime.eTipoRange tipo, DateTime da, DateTime a)
                {
                    avvisi = 0;
                    Campo<RadioButton>(r, selettore).PerformClick();
                    Assert.Equal((tipo, da, a, 1, true), (r.TipoRangeCorrente, r.DataIniziale, r.DataFinale, avvisi, Campo<Panel>(r, pannello).Visible));
                }
                Verifica("bMensile", "pMensileAnnuale", RangeDateTime.eTipoRange.Mensile, mese, mese.AddMonths(1).AddSeconds(-1));
                Verifica("bGiornaliero", "pGiornaliero", RangeDateTime.eTipoRange.Giornaliero, oggi, oggi.AddDays(1).AddMilliseconds(-1));
                Verifica("bAnnuale", "pMensileAnnuale", RangeDateTime.eTipoRange.Annuale, anno, anno.AddYears(1).AddSeconds(-1));
                Verifica("bTutto", "pMassimo", RangeDateTime.eTipoRange.MassimoIntervallo, new DateTime(2001, 2, 3), anno.AddYears(1).AddSeconds(-1));
                Verifica("bRangeDate", "pDate", RangeDateTime.eTipoRange.RangeOfDate, anno, anno.AddYears(1).AddSeconds(-1));
            }
        }

        /// <summary>
        /// Whether the form's thread has finished showing it: Mono's Form sets shown_raised at the
        /// end of SetVisibleCore, and a close that arrives before that never ends.
        /// </summary>
        static bool Mostrato(Form f) =>
            f.IsDisposed || (bool)(typeof(Form).GetField("shown_raised", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) ?? f.Visible);

        static FormSplash Mostra(string testo, int durata)
        {
            var avviso = FormSplash.Splash(testo, durata, false);
            if (avviso != null) Assert.True(Attendi(() => Mostrato(avviso)));
            return avviso;
        }

        /// <summary>Clicks the notice's close button on the notice's own thread, as a user would.</summary>
        static void Clicca(FormSplash avviso)
        {
            var pulsante = Campo<PictureBox>(avviso, "bChiude");
            var onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            avviso.Invoke(new MethodInvoker(() => onClick.Invoke(pulsante, new object[] { EventArgs.Empty })));
        }

        /// <summary>Clicks the close button and waits for the notice and its thread to end.</summary>
        static void Chiudi(FormSplash avviso)
        {
            Clicca(avviso);
            Assert.True(Attendi(() => avviso.IsDisposed && !Campo<BackgroundWorker>(avviso, "ThreadSplash").IsBusy));
        }

        [Fact]
        public void FormSplash_DieciAvvisiAlPiu_IlTimerEIlPulsanteDiChiusuraLiberanoIlPosto()
        {
            var posti = (FormSplash[])typeof(FormSplash).GetField("FormSplashs", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            using (var f = new Form())
            {
                f.Show();
                // Other notices of this process may hold slots: this fills the free ones.
                var avvisi = Enumerable.Range(1, posti.Count(p => p == null) - 1).Select(i => Mostra("Avviso " + i, 0)).ToList();
                var aTempo = Mostra("Avviso a tempo", 2000);
                Assert.DoesNotContain(null, posti);
                Assert.Null(FormSplash.Splash("Undicesimo", 0, false));

                Assert.True(Attendi(() => aTempo.IsDisposed && !Campo<BackgroundWorker>(aTempo, "ThreadSplash").IsBusy));
                avvisi.Add(Mostra("Al posto di quello a tempo", 0));
                Assert.NotNull(avvisi.Last());

                Chiudi(avvisi[0]);
                avvisi[0] = Mostra("Al posto di quello chiuso", 0);
                Assert.NotNull(avvisi[0]);

                avvisi.ForEach(Chiudi);

                // A blocking notice with a duration returns once its timer has closed it. Should it
                // wait on, its close button is clicked after five seconds.
                var tempo = Stopwatch.StartNew();
                using (new System.Threading.Timer(_ => Array.ForEach(posti, p => { if (p != null) Clicca(p); }), null, 5000, Timeout.Infinite))
                    Assert.Null(FormSplash.Splash("Bloccante", 300));
                Assert.InRange(tempo.ElapsedMilliseconds, 300, 4999);
            }
        }

        [Fact]
        public void MessaggeBoxThread_TornaSubitoConLaFinestraAperta()
        {
            MSGThread.MessaggeBoxThread("Messaggio di prova", "Titolo di prova");
            Form box = null;
            Assert.True(Attendi(() => (box = Aperte().FirstOrDefault(x => x.Text == "Titolo di prova" && Mostrato(x))) != null));
            box.BeginInvoke(new MethodInvoker(() => box.DialogResult = DialogResult.OK));
            Assert.True(Attendi(() => !Aperte().Contains(box)));
        }

        [Fact]
        public void DomandaCartellaBackup_TestoItalianoConLaCartella()
        {
            var m = new cMenuArchivio(true) { BackupNumeroGiorni = 1, BackupPath = "/cartella/inesistente" };
            var testi = MessageBoxes.Answer(() => Assert.False(m.CreaCopiaBackup(false)), DialogResult.No);
            Assert.Equal("La cartella per i backup giornalieri non esiste.\n----------------\n/cartella/inesistente\nVolete selezionarne un'altra?", testi[0]);
        }
    }
}
