/*
 * Shows up to ten borderless notices at once. Each notice sits in a slot of two parallel static
 * tables, where the same index pairs it with its optional auto-close timer. Splash takes the first
 * free slot and starts a background worker that sets the text and runs the notice's message loop;
 * it may also arm a timer and wait. The timer's tick, Stop or the close picture frees a slot by
 * disposing the notice and nulling the slot, which is what a blocking caller polls for.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlleMex {
    internal partial class FormSplash : Form {


        /// <summary>
        /// Slot i here and slot i of TimerSplashs belong to the same notice; null marks a free
        /// slot.
        /// </summary>
        private static FormSplash[] FormSplashs = new FormSplash[10];
        private static Timer[] TimerSplashs = new Timer[10];

        private BackgroundWorker ThreadSplash;
        private FormSplash(Control Padre) {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the worker's thread with the text passed to RunWorkerAsync. When the form's
        /// handle belongs to another thread, InvokeRequired is true and the dialog is shown on that
        /// thread instead.
        /// </summary>
        private void ThreadSplash_DoWork(object sender, DoWorkEventArgs e) {
            string s = e.Argument.ToString();
            lTesto.Text = s;
            lTesto.Invalidate();
            lTesto.Update();
            lTesto.Refresh();
            Application.DoEvents();
            this.Refresh();
            if (this.InvokeRequired) {
                this.Invoke(new MethodInvoker(() => {
                    this.ShowDialog();
                }));
            }
            else {
                // A message loop of its own, not ShowDialog: under Mono a modal loop disables the
                // host's forms for good when the notice is disposed from the host's thread. A
                // notice already disposed, before this thread got here, gets no loop.
                if (!this.IsDisposed) Application.Run(this);
            }
        }

        /// <summary>
        /// Returns null when all ten slots are taken, when no Padre is given and no form is open
        /// (OpenForms[0] throws, caught below), or on any other exception. A DurataMillisecondi of
        /// zero or less arms no timer, so a blocking call then waits until Stop runs, e.g. from the
        /// close picture.
        /// </summary>
        internal static FormSplash Splash(string Testo, int DurataMillisecondi,bool Blocking=true, Control Padre = null) {
            int IndiceSplashVuoto = -1;
            try {

                if ((IndiceSplashVuoto = GetSplash()) == -1) return null;
                if (Padre == null) {
                    ApplicationContext applicationContext = new ApplicationContext();
                    Padre = Application.OpenForms[0];
                }
                FormSplashs[IndiceSplashVuoto] = new FormSplash(Padre);
                FormSplashs[IndiceSplashVuoto].Bloccato = true;
                FormSplashs[IndiceSplashVuoto].ThreadSplash = new BackgroundWorker();

                FormSplashs[IndiceSplashVuoto].ThreadSplash.DoWork += FormSplashs[IndiceSplashVuoto].ThreadSplash_DoWork;
                FormSplashs[IndiceSplashVuoto].ThreadSplash.RunWorkerAsync(Testo);

                // Example: Splash("Saved", 3000) with slots 0 and 1 taken uses slot 2 and
                // TimerSplashs[2]; after 3000 ms the tick disposes the notice and frees both
                // entries.
                if (DurataMillisecondi > 0) {
                    TimerSplashs[IndiceSplashVuoto] = new Timer();
                    TimerSplashs[IndiceSplashVuoto].Interval = DurataMillisecondi;
                    TimerSplashs[IndiceSplashVuoto].Tick += (sender, e) => {
                        // A late tick from a timer already removed from the table finds -1 and
                        // does nothing.
                        int IndiceTimerSplash = GetTimerSplash((Timer)sender);
                        if (IndiceTimerSplash == -1) return;
                        if (TimerSplashs[IndiceTimerSplash] != null) {
                            TimerSplashs[IndiceTimerSplash].Enabled = false;
                            TimerSplashs[IndiceTimerSplash] = null;
                        }
                        if (FormSplashs[IndiceTimerSplash] != null) {
                            FormSplashs[IndiceTimerSplash].Dispose();
                            FormSplashs[IndiceTimerSplash] = null;
                        }

                    };
                    TimerSplashs[IndiceSplashVuoto].Enabled = true;
                }

                if (Blocking) {
                    // Polls every 100 ms until Stop clears Bloccato or a timer or Stop empties the
                    // slot. Either condition ends the wait. The caller's messages are pumped, so
                    // that the auto-close timer, which ticks on this thread, can end it.
                    while (FormSplashs[IndiceSplashVuoto] != null && FormSplashs[IndiceSplashVuoto].Bloccato) {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                }
                // After a blocking wait this may be null, since the closing paths empty the slot.
                return FormSplashs[IndiceSplashVuoto];

            }
            catch (Exception) {
                return null;
            }
       }

        /// <summary>
        /// Scans 0 to 9 for the first free slot; -1 when all ten hold a notice.
        /// </summary>
        private static int GetSplash() {
            try {
                for (int i = 0; i < 10; i++) {
                    if (FormSplashs[i] == null) return i;
                }
                return -1;
            }
            catch (Exception) {
                return -1;
            }
        }
        private static int GetTimerSplash(Timer TimerSplash) {
            try {
                for (int i = 0; i < 10; i++) {
                    if (TimerSplashs[i] == TimerSplash) return i;
                }
                return -1;
            }
            catch (Exception) {
                return -1;
            }
        }

        private static int GetFormSplash(FormSplash Splash) {
            try {
                for (int i = 0; i < 10; i++) {
                    if (FormSplashs[i] == Splash) return i;
                }
                return -1;
            }
            catch (Exception) {
                return -1;
            }
        }

        private void TimerSplash_Tick(object sender, EventArgs e) {
            int IndiceTimerSplash = GetTimerSplash((Timer)sender);
            Stop(IndiceTimerSplash);
        }

        /// <summary>
        /// The timer is disabled before disposal so it cannot tick again. Bloccato is cleared
        /// before the notice is disposed so a blocking Splash loop stops waiting. Exceptions are
        /// swallowed, leaving any entries not yet nulled.
        /// </summary>
        private void Stop(int Indice) {
            if (Indice == -1) return;
            try {
                if (TimerSplashs[Indice] != null) {
                    TimerSplashs[Indice].Enabled = false;
                    TimerSplashs[Indice].Dispose();
                    TimerSplashs[Indice] = null;
                }
                if (FormSplashs[Indice] != null) {
                    FormSplashs[Indice].Bloccato = false;
                    FormSplashs[Indice].Dispose();
                    FormSplashs[Indice] = null;
                }

            }
            catch (Exception) {
            }
        }

        private void bChiude_Click(object sender, EventArgs e) {
            // The picture sits in pMenu, which sits in the form, so two Parent steps reach the
            // notice.
            FormSplash SplashM = (FormSplash)((PictureBox)sender).Parent.Parent;
            if (SplashM != null) SplashM.Close();
            int Indice = GetFormSplash(SplashM);
            Stop(Indice);
        }
    }
}
