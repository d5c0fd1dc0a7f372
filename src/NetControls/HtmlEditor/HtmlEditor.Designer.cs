namespace AlleMex.NetControls.HtmlEditor
{
    partial class HtmlEditor
    {
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Internal so that FormHTMLEditor can add its own items to the File menu.
        /// </summary>
        internal System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mFile;
        private System.Windows.Forms.ToolStripMenuItem mNuovo;
        private System.Windows.Forms.ToolStripMenuItem mApri;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton tsGrassetto;
        private System.Windows.Forms.ToolStripButton tsCorsivo;
        private System.Windows.Forms.ToolStripButton tsSottolineato;
        private System.Windows.Forms.ToolStripSeparator tsSeparatore;
        private System.Windows.Forms.ToolStripButton tsSorgente;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lStato;
        private System.Windows.Forms.WebBrowser wb;
        private System.Windows.Forms.TextBox txtSorgente;

        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione componenti

        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mNuovo = new System.Windows.Forms.ToolStripMenuItem();
            this.mApri = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsGrassetto = new System.Windows.Forms.ToolStripButton();
            this.tsCorsivo = new System.Windows.Forms.ToolStripButton();
            this.tsSottolineato = new System.Windows.Forms.ToolStripButton();
            this.tsSeparatore = new System.Windows.Forms.ToolStripSeparator();
            this.tsSorgente = new System.Windows.Forms.ToolStripButton();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lStato = new System.Windows.Forms.ToolStripStatusLabel();
            this.wb = new System.Windows.Forms.WebBrowser();
            this.txtSorgente = new System.Windows.Forms.TextBox();
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(600, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "menuStrip";
            // 
            // mFile
            // 
            this.mFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mNuovo,
            this.mApri});
            this.mFile.Name = "mFile";
            this.mFile.Size = new System.Drawing.Size(37, 20);
            this.mFile.Text = "File";
            // 
            // mNuovo
            // 
            this.mNuovo.Name = "mNuovo";
            this.mNuovo.Size = new System.Drawing.Size(152, 22);
            this.mNuovo.Text = "Nuovo";
            this.mNuovo.Click += new System.EventHandler(this.mNuovo_Click);
            // 
            // mApri
            // 
            this.mApri.Name = "mApri";
            this.mApri.Size = new System.Drawing.Size(152, 22);
            this.mApri.Text = "Apri";
            this.mApri.Click += new System.EventHandler(this.mApri_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsGrassetto,
            this.tsCorsivo,
            this.tsSottolineato,
            this.tsSeparatore,
            this.tsSorgente});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(600, 25);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "toolStrip";
            // 
            // tsGrassetto
            // 
            this.tsGrassetto.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsGrassetto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.tsGrassetto.Name = "tsGrassetto";
            this.tsGrassetto.Size = new System.Drawing.Size(23, 22);
            this.tsGrassetto.Text = "G";
            this.tsGrassetto.ToolTipText = "Grassetto";
            this.tsGrassetto.Click += new System.EventHandler(this.tsGrassetto_Click);
            // 
            // tsCorsivo
            // 
            this.tsCorsivo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsCorsivo.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.tsCorsivo.Name = "tsCorsivo";
            this.tsCorsivo.Size = new System.Drawing.Size(23, 22);
            this.tsCorsivo.Text = "C";
            this.tsCorsivo.ToolTipText = "Corsivo";
            this.tsCorsivo.Click += new System.EventHandler(this.tsCorsivo_Click);
            // 
            // tsSottolineato
            // 
            this.tsSottolineato.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSottolineato.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Underline);
            this.tsSottolineato.Name = "tsSottolineato";
            this.tsSottolineato.Size = new System.Drawing.Size(23, 22);
            this.tsSottolineato.Text = "S";
            this.tsSottolineato.ToolTipText = "Sottolineato";
            this.tsSottolineato.Click += new System.EventHandler(this.tsSottolineato_Click);
            // 
            // tsSeparatore
            // 
            this.tsSeparatore.Name = "tsSeparatore";
            this.tsSeparatore.Size = new System.Drawing.Size(6, 25);
            // 
            // tsSorgente
            // 
            this.tsSorgente.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsSorgente.Name = "tsSorgente";
            this.tsSorgente.Size = new System.Drawing.Size(40, 22);
            this.tsSorgente.Text = "HTML";
            this.tsSorgente.ToolTipText = "Mostra il sorgente HTML / l\'anteprima modificabile";
            this.tsSorgente.Click += new System.EventHandler(this.tsSorgente_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lStato});
            this.statusStrip.Location = new System.Drawing.Point(0, 378);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(600, 22);
            this.statusStrip.TabIndex = 4;
            this.statusStrip.Text = "statusStrip";
            // 
            // lStato
            // 
            this.lStato.Name = "lStato";
            this.lStato.Size = new System.Drawing.Size(100, 17);
            this.lStato.Text = "Nuovo documento";
            // 
            // wb
            // 
            this.wb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wb.Location = new System.Drawing.Point(0, 49);
            this.wb.MinimumSize = new System.Drawing.Size(20, 20);
            this.wb.Name = "wb";
            this.wb.Size = new System.Drawing.Size(600, 329);
            this.wb.TabIndex = 2;
            this.wb.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.wb_DocumentCompleted);
            // 
            // txtSorgente
            // 
            this.txtSorgente.AcceptsReturn = true;
            this.txtSorgente.AcceptsTab = true;
            this.txtSorgente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSorgente.Font = new System.Drawing.Font("Courier New", 9F);
            this.txtSorgente.Location = new System.Drawing.Point(0, 49);
            this.txtSorgente.MaxLength = 0;
            this.txtSorgente.Multiline = true;
            this.txtSorgente.Name = "txtSorgente";
            this.txtSorgente.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSorgente.Size = new System.Drawing.Size(600, 329);
            this.txtSorgente.TabIndex = 3;
            this.txtSorgente.Visible = false;
            this.txtSorgente.WordWrap = false;
            // 
            // HtmlEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.wb);
            this.Controls.Add(this.txtSorgente);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.Name = "HtmlEditor";
            this.Size = new System.Drawing.Size(600, 400);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
