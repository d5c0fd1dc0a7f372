/*
 * Serves as a base control for archive menus. It wraps a cMenuArchivio built in the constructor
 * and passes its properties and actions through to it. Derived controls call the protected *_Click
 * methods from their own buttons. Archive switches raise CambioArchivio through Changed, and a
 * subscriber that returns false makes the control switch back to the previous connection.
 * Compaction errors go to ExceptionGenerate, and setting Rete calls the virtual ChangedRete hook.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using AlleMex.NetControls.Multilanguage;

namespace AlleMex.NetControls
{
    [ToolboxBitmap(typeof(MenuArchivioAComparsa), "MenuArchivioAComparsa.bmp")]
    public class UCMenuArchivioBase : UserControl
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolTip toolTip1;

        #region costruttore

        protected UCMenuArchivioBase()
        {
            InitializeComponent();
            // Design mode is measured once here and handed to the wrapped menu object.
            cmenuArchivio = new cMenuArchivio(IsInDesignMode);
        }

        #endregion

        #region private

        /// <summary>
        /// LicenseManager reports Designtime only in some designer contexts, so the host process
        /// name is checked as a fallback. A process named "devenv" counts as the designer.
        /// </summary>
        internal static bool IsInDesignMode
        {
            get
            {
                bool _result = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
                if (!_result)
                {
                    // The Process object is disposed after its name is read, so repeated calls do
                    // not hold handles.
                    using (Process _CP = Process.GetCurrentProcess())
                    {
                        string _name = _CP.ProcessName.ToLowerInvariant();
                        _result = _name.Contains("devenv");
                    }
                }
                return _result;
            }
        }

        #endregion

        #region public
        [Browsable(false)]
        public cMenuArchivio cmenuArchivio { get; internal set; }
        [Browsable(false)]
        public BorderStyle BorderStyle { get { return BorderStyle.None; } }

        #endregion

        #region protected

        protected virtual bool Changed()
        {
            // With no subscriber the change counts as accepted. Otherwise the subscriber's boolean
            // result decides.
            return CambioArchivio == null || CambioArchivio(this, new EventArgs());
        }

        protected virtual void ChangedRete()
        {
        }

        protected void VaiA_Click()
        {
            // Saved first so that the archive in use can be restored if a CambioArchivio
            // subscriber rejects the switch, as in bCambio_Click.
            string _old = "";
            // GetArchivio fills _old through the ref parameter before any switch.
            cmenuArchivio.GetArchivio(ref _old);
            // Acts only when the current archive is not the main one and the move to the default
            // succeeds.
            if (!cmenuArchivio.IsPrincipale() && cmenuArchivio.VaiADefault(true))
            {
                if (!Changed())
                {
                    cmenuArchivio.Cambio(true, _old);
                }
            }
        }

        protected void bCambio_Click()
        {
            // The current connection string is captured before Cambio replaces it, so a rejected
            // switch can be undone.
            string _old = cmenuArchivio.StringaDiConnessione;
            if (cmenuArchivio.Cambio(true))
            {
                if (!Changed())
                {
                    // Cambio is called again with the saved string to go back to the previous
                    // archive.
                    cmenuArchivio.Cambio(true, _old);
                }
            }
        }

        protected void bBackup_Click()
        {
            cmenuArchivio.Backup();
        }


        /// <summary>
        /// Public pass-through, so callers can request a backup copy outside the menu; Forzare is
        /// handed on unchanged.
        /// </summary>
        public bool CreaCopiaBackup(bool Forzare)
        {
            return cmenuArchivio.CreaCopiaBackup(Forzare);
        }

        protected void bReset_Click()
        {
            // Subscribers are told only when Reset reports success. Their answer is ignored here,
            // so a reset is never reversed.
            if (cmenuArchivio.Reset())
            {
                Changed();
            }

        }

        protected void bRipristina_Click()
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Compaction runs under a wait cursor. The cursor goes back to Default only in the
                // failure path.
                cmenuArchivio.Compatta(true);
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // Without an ExceptionGenerate subscriber the exception is swallowed.
                if (ExceptionGenerate != null)
                {
                    ExceptionGenerate(ex);
                }
            }
        }

        protected void SettaCome_Click()
        {
            if (DialogResult.Yes == MessageBox.Show(NetControlsResources.VoleteArchivioCorrenteArchivioDefault, NetControlsResources.Informativa, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // After a Yes, the current connection string from GetStringaDiConnessione(true) is
                // stored as the default archive.
                cmenuArchivio.SettaDefault(cmenuArchivio.GetStringaDiConnessione(true));
            }
        }

        #endregion

        #region properties
        [Description("Generato dopo la modifica dell'archivio corrente."), Browsable(true)]
        public event CambioArchivioDelegate CambioArchivio;
        [Description("Generato dopo la generazione di un errore."), Browsable(true)]
        public event ExceptionGenerateDelegate ExceptionGenerate;
        /// <summary>
        /// Reads and writes go straight to the wrapped menu object.
        /// </summary>
        public string BackupPath { get { return cmenuArchivio.BackupPath; } set { cmenuArchivio.BackupPath = value; } }
        [Description("Numero di giorni di backup previsti. Un valore =-1 disabilita il backup automatico"), Browsable(true)]
        public int BackupNumeroGiorni
        {
            get { return cmenuArchivio.BackupNumeroGiorni; }
            set
            {
                cmenuArchivio.BackupNumeroGiorni = value;
            }
        }
        [Description("Determina se il menu' viene utilizzato in rete."), Browsable(true)]
        public bool Rete
        {
            get
            {
                return cmenuArchivio.Rete;
            }
            set
            {
                cmenuArchivio.Rete = value;
                // The hook runs after the value is stored, so overrides see the new Rete value.
                ChangedRete();
            }
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCMenuArchivioBase));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // UCMenuArchivioBase
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.Name = "UCMenuArchivioBase";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
