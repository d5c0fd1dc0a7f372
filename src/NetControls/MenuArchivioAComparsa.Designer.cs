namespace AlleMex.NetControls
{
    partial class MenuArchivioAComparsa
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuArchivioAComparsa));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MenuArchivio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.bSceltaArchivio = new System.Windows.Forms.ToolStripMenuItem();
            this.bPrincipale = new System.Windows.Forms.ToolStripMenuItem();
            this.bVaiA = new System.Windows.Forms.ToolStripMenuItem();
            this.bSettaCome = new System.Windows.Forms.ToolStripMenuItem();
            this.bBackups = new System.Windows.Forms.ToolStripMenuItem();
            this.bEffettuaCopia = new System.Windows.Forms.ToolStripMenuItem();
            this.bApriPercorsoFileDiBackup = new System.Windows.Forms.ToolStripMenuItem();
            this.bReset = new System.Windows.Forms.ToolStripMenuItem();
            this.bCompatta = new System.Windows.Forms.ToolStripMenuItem();
            this.timerComparsa = new System.Windows.Forms.Timer(this.components);
            this.timerScomparsa = new System.Windows.Forms.Timer(this.components);
            this.MenuArchivio.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuArchivio
            // 
            resources.ApplyResources(this.MenuArchivio, "MenuArchivio");
            this.MenuArchivio.BackColor = System.Drawing.Color.Transparent;
            this.MenuArchivio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bSceltaArchivio,
            this.bPrincipale,
            this.bBackups,
            this.bReset,
            this.bCompatta});
            this.MenuArchivio.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.MenuArchivio.Name = "MenuArchivio";
            this.MenuArchivio.ShowImageMargin = false;
            this.toolTip1.SetToolTip(this.MenuArchivio, resources.GetString("MenuArchivio.ToolTip"));
            this.MenuArchivio.MouseEnter += new System.EventHandler(this.MenuArchivio_MouseEnter);
            this.MenuArchivio.MouseLeave += new System.EventHandler(this.MenuArchivio_MouseLeave);
            // 
            // bSceltaArchivio
            // 
            resources.ApplyResources(this.bSceltaArchivio, "bSceltaArchivio");
            this.bSceltaArchivio.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.bSceltaArchivio.Name = "bSceltaArchivio";
            this.bSceltaArchivio.Click += new System.EventHandler(this.bCambio_Click);
            // 
            // bPrincipale
            // 
            resources.ApplyResources(this.bPrincipale, "bPrincipale");
            this.bPrincipale.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bVaiA,
            this.bSettaCome});
            this.bPrincipale.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.bPrincipale.Name = "bPrincipale";
            // 
            // bVaiA
            // 
            resources.ApplyResources(this.bVaiA, "bVaiA");
            this.bVaiA.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bVaiA.Name = "bVaiA";
            this.bVaiA.Click += new System.EventHandler(this.VaiA_Click);
            // 
            // bSettaCome
            // 
            resources.ApplyResources(this.bSettaCome, "bSettaCome");
            this.bSettaCome.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.bSettaCome.Name = "bSettaCome";
            this.bSettaCome.Click += new System.EventHandler(this.SettaCome_Click);
            // 
            // bBackups
            // 
            resources.ApplyResources(this.bBackups, "bBackups");
            this.bBackups.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bEffettuaCopia,
            this.bApriPercorsoFileDiBackup});
            this.bBackups.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.bBackups.Name = "bBackups";
            // 
            // bEffettuaCopia
            // 
            resources.ApplyResources(this.bEffettuaCopia, "bEffettuaCopia");
            this.bEffettuaCopia.Name = "bEffettuaCopia";
            this.bEffettuaCopia.Click += new System.EventHandler(this.bBackup_Click);
            // 
            // bApriPercorsoFileDiBackup
            // 
            resources.ApplyResources(this.bApriPercorsoFileDiBackup, "bApriPercorsoFileDiBackup");
            this.bApriPercorsoFileDiBackup.Name = "bApriPercorsoFileDiBackup";
            this.bApriPercorsoFileDiBackup.Click += new System.EventHandler(this.bApriPercorsoFileDiBackup_Click);
            // 
            // bReset
            // 
            resources.ApplyResources(this.bReset, "bReset");
            this.bReset.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.bReset.Name = "bReset";
            this.bReset.Click += new System.EventHandler(this.bReset_Click);
            // 
            // bCompatta
            // 
            resources.ApplyResources(this.bCompatta, "bCompatta");
            this.bCompatta.Margin = new System.Windows.Forms.Padding(5, 5, 0, 5);
            this.bCompatta.Name = "bCompatta";
            this.bCompatta.Click += new System.EventHandler(this.bRipristina_Click);
            // 
            // timerComparsa
            // 
            this.timerComparsa.Interval = 500;
            this.timerComparsa.Tick += new System.EventHandler(this.timerComparsa_Tick);
            // 
            // timerScomparsa
            // 
            this.timerScomparsa.Interval = 500;
            this.timerScomparsa.Tick += new System.EventHandler(this.timerScomparsa_Tick);
            // 
            // MenuArchivioAComparsa
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ContextMenuStrip = this.MenuArchivio;
            this.Name = "MenuArchivioAComparsa";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Click += new System.EventHandler(this.ArchivioAComparsa_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ArchivioNEW_Paint);
            this.MouseEnter += new System.EventHandler(this.ArchivioNEW_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.ArchivioNEW_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ArchivioAComparsa_MouseMove);
            this.MenuArchivio.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ContextMenuStrip MenuArchivio;
        private System.Windows.Forms.ToolStripMenuItem bSceltaArchivio;
        private System.Windows.Forms.ToolStripMenuItem bPrincipale;
        private System.Windows.Forms.ToolStripMenuItem bBackups;
        private System.Windows.Forms.ToolStripMenuItem bReset;
        private System.Windows.Forms.ToolStripMenuItem bCompatta;
        private System.Windows.Forms.ToolStripMenuItem bVaiA;
        private System.Windows.Forms.ToolStripMenuItem bSettaCome;
        private System.Windows.Forms.Timer timerComparsa;
        private System.Windows.Forms.Timer timerScomparsa;
        private System.Windows.Forms.ToolStripMenuItem bEffettuaCopia;
        private System.Windows.Forms.ToolStripMenuItem bApriPercorsoFileDiBackup;
    }
}
