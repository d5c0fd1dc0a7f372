/*
 * A WinForms user control that shows a row of five archive buttons inside a group box and forwards
 * their clicks to handlers inherited from UCMenuArchivioBase. The bDefault button opens a context
 * menu with two more commands. Three public properties set the font and colors of all five buttons
 * at once. Each button's SizeChanged event reflows the row so the buttons stay evenly spaced.
 * ChangedRete shows or hides three of the buttons from the Rete flag, so the constructor runs it
 * only after InitializeComponent has created them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace AlleMex.NetControls
{
	/// <summary>
	/// Pannello di Menu per i controlli che gestiscono l'archivio delle ricerche
	/// </summary>
	public class MenuArchivio : UCMenuArchivioBase
	{
        private System.ComponentModel.IContainer components;

        private GroupBox PannelloMenuArchivio;
        private Button bReset;
        private Button bBackup;
        private Button bDefault;
        private Button bCambio;
        private ContextMenuStrip MenuDefault;
        private ToolStripMenuItem VaiA;
        private ToolStripMenuItem SettaCome;
        private Button bRipristina;
        private ToolTip toolTip1;

        private Color _PulsantiBackColor = Control.DefaultBackColor;
        private Color _PulsantiForeColor = Control.DefaultForeColor;
        private Font _PulsantiFont = Control.DefaultFont;
        /// <summary>
        /// Gap in pixels between adjacent buttons; for example, with bCambio at Left 10 and Width
        /// 75, bDefault is placed at Left 10 + 75 + 4 = 89.
        /// </summary>
        private int SPAZIOTRABOTTONI = 4;

        [Category("Pulsanti"), Browsable(true)]
        public Font PulsantiFont
        {
            get { return _PulsantiFont; }
            // The new font is pushed to the buttons only when it differs from the stored field, so
            // assigning the same font again does nothing.
            set { if (_PulsantiFont != value) { _PulsantiFont = value; CambioPulsantiFont(); } }
        }

        [Category("Pulsanti"), Browsable(true)]
        public Color PulsantiBackColor
        {
            get { return _PulsantiBackColor; }
            set { if (_PulsantiBackColor != value) { _PulsantiBackColor = value; CambioPulsantiBackColor(); } }
        }

        [Category("Pulsanti"), Browsable(true)]
        public Color PulsantiForeColor
        {
            get { return _PulsantiForeColor; }
            set { if (_PulsantiForeColor != value) { _PulsantiForeColor = value; CambioPulsantiForeColor(); } }
        }

        /// <summary>
        /// Adds no logic and returns whatever the base implementation decides.
        /// </summary>
        protected override bool Changed()
        {
            return base.Changed();
        }

        #region Cambio Colori pulsanti

        /// <summary>
        /// Applies the stored color to all five buttons; the group box and context menu keep their
        /// own colors.
        /// </summary>
        private void CambioPulsantiBackColor()
        {
            bBackup.BackColor = PulsantiBackColor;
            bCambio.BackColor = PulsantiBackColor;
            bDefault.BackColor = PulsantiBackColor;
            bReset.BackColor = PulsantiBackColor;
            bRipristina.BackColor = PulsantiBackColor;
        }

        private void CambioPulsantiFont()
        {
            bBackup.Font = PulsantiFont;
            bCambio.Font = PulsantiFont;
            bDefault.Font = PulsantiFont;
            bReset.Font = PulsantiFont;
            bRipristina.Font = PulsantiFont;
        }

        private void CambioPulsantiForeColor()
        {
            bBackup.ForeColor = PulsantiForeColor;
            bCambio.ForeColor = PulsantiForeColor;
            bDefault.ForeColor = PulsantiForeColor;
            bReset.ForeColor = PulsantiForeColor;
            bRipristina.ForeColor = PulsantiForeColor;
        }

        #endregion

        #region Costruttori e chiusura

        public MenuArchivio()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // Sets the initial visibility of the buttons from Rete; it must follow
            // InitializeComponent because it touches the buttons.
            ChangedRete();
		}

		#endregion

		#region Gestione Controlli

        #region Eventi Comandi

        protected void bDefault_Click(object sender, EventArgs e)
        {
            // The menu opens at the current screen position of the mouse pointer rather than
            // anchored to the button.
            MenuDefault.Show(Cursor.Position);
        }

        #endregion Eventi Comandi

        #region Aggiorna Sizes

        /// <summary>
        /// Chains the positions starting from bCambio, whose Left is never moved, so resizing any
        /// button shifts only the buttons after it. Visibility is not checked, so buttons hidden by
        /// ChangedRete keep their slot in the row.
        /// </summary>
        private void SizeChanged()
        {
            bDefault.Left = bCambio.Left + bCambio.Width + SPAZIOTRABOTTONI;
            bBackup.Left = bDefault.Left + bDefault.Width + SPAZIOTRABOTTONI;
            bReset.Left = bBackup.Left + bBackup.Width + SPAZIOTRABOTTONI;
            bRipristina.Left = bReset.Left + bReset.Width + SPAZIOTRABOTTONI;
        }

        /// <summary>
        /// All five SizeChanged handlers, wired in InitializeComponent, run the same full reflow.
        /// </summary>
        private void bCambio_SizeChanged(object sender, EventArgs e)
        {
            SizeChanged();
        }

        private void bDefault_SizeChanged(object sender, EventArgs e)
        {
            SizeChanged();
        }

        private void bBackup_SizeChanged(object sender, EventArgs e)
        {
            SizeChanged();
        }

        private void bReset_SizeChanged(object sender, EventArgs e)
        {
            SizeChanged();
        }

        private void bRipristina_SizeChanged(object sender, EventArgs e)
        {
            SizeChanged();
        }

        private void Archivio_ForeColorChanged(object sender, EventArgs e)
        {
            // Keeps the group box text color in step with the control's ForeColor whenever that
            // changes.
            this.PannelloMenuArchivio.ForeColor = this.ForeColor;
        }

        #endregion Aggiorna Sizes

        #region Eventi Menu

        /// <summary>
        /// Delegates to the parameterless VaiA_Click overload; the other command handlers below
        /// work the same way.
        /// </summary>
        private void VaiA_Click(object sender, EventArgs e)
        {
            VaiA_Click();
        }

        #endregion Eventi Menu

        #region Gestione Comandi

        private void bCambio_Click(object sender, EventArgs e)
        {
            bCambio_Click();
        }

        private void bBackup_Click(object sender, EventArgs e)
        {
            // Backup is handled here directly through cmenuArchivio instead of through a
            // parameterless overload.
            cmenuArchivio.Backup();
        }

        private void bReset_Click(object sender, EventArgs e)
        {
            bReset_Click();
        }

        private void bRipristina_Click(object sender, EventArgs e)
        {
            bRipristina_Click();
        }

        private void SettaCome_Click(object sender, EventArgs e)
        {
            SettaCome_Click();
        }

        #endregion Gestione Comandi

        protected override void ChangedRete()
        {
            // When Rete is true, bCambio, bDefault and bReset are shown, and otherwise they are
            // hidden; bBackup and bRipristina stay visible in both cases.
            if (this.Rete)
            {
                bCambio.Visible = true;
                bDefault.Visible = true;
                bReset.Visible = true;
            }
            else
            {
                bCambio.Visible = false;
                bDefault.Visible = false;
                bReset.Visible = false;
            }

            // Forces a repaint after the visibility change.
            this.Invalidate();
        }

        #endregion Gestione Controlli

        #region dispose

        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu and the tooltip, so disposing it
            // releases both of them.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion dispose

        #region Codice generato da Progettazione componenti
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione.
        /// Non modificare il contenuto del metodo utilizzando l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuArchivio));
            this.PannelloMenuArchivio = new System.Windows.Forms.GroupBox();
            this.bRipristina = new System.Windows.Forms.Button();
            this.bReset = new System.Windows.Forms.Button();
            this.bBackup = new System.Windows.Forms.Button();
            this.bDefault = new System.Windows.Forms.Button();
            this.bCambio = new System.Windows.Forms.Button();
            this.MenuDefault = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.VaiA = new System.Windows.Forms.ToolStripMenuItem();
            this.SettaCome = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.PannelloMenuArchivio.SuspendLayout();
            this.MenuDefault.SuspendLayout();
            this.SuspendLayout();
            // 
            // PannelloMenuArchivio
            // 
            resources.ApplyResources(this.PannelloMenuArchivio, "PannelloMenuArchivio");
            this.PannelloMenuArchivio.Controls.Add(this.bRipristina);
            this.PannelloMenuArchivio.Controls.Add(this.bReset);
            this.PannelloMenuArchivio.Controls.Add(this.bBackup);
            this.PannelloMenuArchivio.Controls.Add(this.bDefault);
            this.PannelloMenuArchivio.Controls.Add(this.bCambio);
            this.PannelloMenuArchivio.Name = "PannelloMenuArchivio";
            this.PannelloMenuArchivio.TabStop = false;
            this.toolTip1.SetToolTip(this.PannelloMenuArchivio, resources.GetString("PannelloMenuArchivio.ToolTip"));
            // 
            // bRipristina
            // 
            resources.ApplyResources(this.bRipristina, "bRipristina");
            this.bRipristina.ForeColor = System.Drawing.Color.Navy;
            this.bRipristina.Name = "bRipristina";
            this.toolTip1.SetToolTip(this.bRipristina, resources.GetString("bRipristina.ToolTip"));
            this.bRipristina.UseVisualStyleBackColor = true;
            this.bRipristina.SizeChanged += new System.EventHandler(this.bRipristina_SizeChanged);
            this.bRipristina.Click += new System.EventHandler(this.bRipristina_Click);
            // 
            // bReset
            // 
            resources.ApplyResources(this.bReset, "bReset");
            this.bReset.ForeColor = System.Drawing.Color.Navy;
            this.bReset.Name = "bReset";
            this.toolTip1.SetToolTip(this.bReset, resources.GetString("bReset.ToolTip"));
            this.bReset.UseVisualStyleBackColor = true;
            this.bReset.SizeChanged += new System.EventHandler(this.bReset_SizeChanged);
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // bBackup
            // 
            resources.ApplyResources(this.bBackup, "bBackup");
            this.bBackup.ForeColor = System.Drawing.Color.Navy;
            this.bBackup.Name = "bBackup";
            this.toolTip1.SetToolTip(this.bBackup, resources.GetString("bBackup.ToolTip"));
            this.bBackup.UseVisualStyleBackColor = true;
            this.bBackup.SizeChanged += new System.EventHandler(this.bBackup_SizeChanged);
            this.bBackup.Click += new System.EventHandler(this.bBackup_Click);
            // 
            // bDefault
            // 
            resources.ApplyResources(this.bDefault, "bDefault");
            this.bDefault.ForeColor = System.Drawing.Color.Navy;
            this.bDefault.Name = "bDefault";
            this.toolTip1.SetToolTip(this.bDefault, resources.GetString("bDefault.ToolTip"));
            this.bDefault.UseVisualStyleBackColor = true;
            this.bDefault.SizeChanged += new System.EventHandler(this.bDefault_SizeChanged);
            this.bDefault.Click += new System.EventHandler(this.bDefault_Click);
            // 
            // bCambio
            // 
            resources.ApplyResources(this.bCambio, "bCambio");
            this.bCambio.ForeColor = System.Drawing.Color.Navy;
            this.bCambio.Name = "bCambio";
            this.toolTip1.SetToolTip(this.bCambio, resources.GetString("bCambio.ToolTip"));
            this.bCambio.UseVisualStyleBackColor = true;
            this.bCambio.SizeChanged += new System.EventHandler(this.bCambio_SizeChanged);
            this.bCambio.Click += new System.EventHandler(this.bCambio_Click);
            // 
            // MenuDefault
            // 
            resources.ApplyResources(this.MenuDefault, "MenuDefault");
            this.MenuDefault.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VaiA,
            this.SettaCome});
            this.MenuDefault.Name = "MenuDefault";
            this.MenuDefault.ShowImageMargin = false;
            this.toolTip1.SetToolTip(this.MenuDefault, resources.GetString("MenuDefault.ToolTip"));
            // 
            // VaiA
            // 
            resources.ApplyResources(this.VaiA, "VaiA");
            this.VaiA.Name = "VaiA";
            this.VaiA.Click += new System.EventHandler(this.VaiA_Click);
            // 
            // SettaCome
            // 
            resources.ApplyResources(this.SettaCome, "SettaCome");
            this.SettaCome.Name = "SettaCome";
            this.SettaCome.Click += new System.EventHandler(this.SettaCome_Click);
            // 
            // MenuArchivio
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.PannelloMenuArchivio);
            this.Name = "MenuArchivio";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ForeColorChanged += new System.EventHandler(this.Archivio_ForeColorChanged);
            this.PannelloMenuArchivio.ResumeLayout(false);
            this.PannelloMenuArchivio.PerformLayout();
            this.MenuDefault.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
