namespace AlleMex.NetControls {
    
    
    partial class RangeDateTime {
        
        /// <summary> 
        /// Variabile di progettazione necessaria.
        /// </summary>
        private System.ComponentModel.IContainer components=null;
        



        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox MenuDatario;
        private System.Windows.Forms.Panel pMenu;
        private System.Windows.Forms.RadioButton bTutto;
        private System.Windows.Forms.RadioButton bRangeDate;
        private System.Windows.Forms.RadioButton bAnnuale;
        private System.Windows.Forms.RadioButton bMensile;
        private System.Windows.Forms.RadioButton bGiornaliero;
        private System.Windows.Forms.Label lRangeDate;
        private System.Windows.Forms.Label lTutto;
        private System.Windows.Forms.Label lAnnuale;
        private System.Windows.Forms.Label lMensile;
        private System.Windows.Forms.Label lGiornaliero;
        private System.Windows.Forms.Panel pValori;
        private System.Windows.Forms.Panel pGiornaliero;
        private System.Windows.Forms.DateTimePicker DBGiorno;
        private System.Windows.Forms.Panel pDate;
        private System.Windows.Forms.DateTimePicker DataFinaleDate;
        private System.Windows.Forms.Label lA;
        private System.Windows.Forms.DateTimePicker DataInizialeDate;
        private System.Windows.Forms.Label lDa;
        private System.Windows.Forms.Panel pMensileAnnuale;
        private System.Windows.Forms.NumericUpDown Anno;
        private System.Windows.Forms.ComboBox Mese;
        private System.Windows.Forms.Label lAnno;
        private System.Windows.Forms.Label lMese;
        private System.Windows.Forms.Panel pMassimo;
        private System.Windows.Forms.Label DBDataFinaleMassima;
        private System.Windows.Forms.Label DBDataInizialeMinima;
        private System.Windows.Forms.Label lDataFinaleMassima;
        private System.Windows.Forms.Label lDataInizialeMinima;
        
        /// <summary> 
        /// Liberare le risorse in uso.
        /// </summary>
        /// <param name="disposing">ha valore true se le risorse gestite devono essere eliminate, false in caso contrario.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Codice generato da Progettazione componenti


        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RangeDateTime));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.MenuDatario = new System.Windows.Forms.GroupBox();
            this.pMenu = new System.Windows.Forms.Panel();
            this.bTutto = new System.Windows.Forms.RadioButton();
            this.bRangeDate = new System.Windows.Forms.RadioButton();
            this.bAnnuale = new System.Windows.Forms.RadioButton();
            this.bMensile = new System.Windows.Forms.RadioButton();
            this.bGiornaliero = new System.Windows.Forms.RadioButton();
            this.lRangeDate = new System.Windows.Forms.Label();
            this.lTutto = new System.Windows.Forms.Label();
            this.lAnnuale = new System.Windows.Forms.Label();
            this.lMensile = new System.Windows.Forms.Label();
            this.lGiornaliero = new System.Windows.Forms.Label();
            this.pValori = new System.Windows.Forms.Panel();
            this.pMensileAnnuale = new System.Windows.Forms.Panel();
            this.Anno = new System.Windows.Forms.NumericUpDown();
            this.lAnno = new System.Windows.Forms.Label();
            this.lMese = new System.Windows.Forms.Label();
            this.Mese = new System.Windows.Forms.ComboBox();
            this.pMassimo = new System.Windows.Forms.Panel();
            this.DBDataFinaleMassima = new System.Windows.Forms.Label();
            this.DBDataInizialeMinima = new System.Windows.Forms.Label();
            this.lDataFinaleMassima = new System.Windows.Forms.Label();
            this.lDataInizialeMinima = new System.Windows.Forms.Label();
            this.pGiornaliero = new System.Windows.Forms.Panel();
            this.DBGiorno = new System.Windows.Forms.DateTimePicker();
            this.pDate = new System.Windows.Forms.Panel();
            this.DataFinaleDate = new System.Windows.Forms.DateTimePicker();
            this.lA = new System.Windows.Forms.Label();
            this.DataInizialeDate = new System.Windows.Forms.DateTimePicker();
            this.lDa = new System.Windows.Forms.Label();
            this.MenuDatario.SuspendLayout();
            this.pMenu.SuspendLayout();
            this.pValori.SuspendLayout();
            this.pMensileAnnuale.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Anno)).BeginInit();
            this.pMassimo.SuspendLayout();
            this.pGiornaliero.SuspendLayout();
            this.pDate.SuspendLayout();
            this.SuspendLayout();
            // 
            // MenuDatario
            // 
            this.MenuDatario.Controls.Add(this.pMenu);
            this.MenuDatario.Controls.Add(this.pValori);
            resources.ApplyResources(this.MenuDatario, "MenuDatario");
            this.MenuDatario.Name = "MenuDatario";
            this.MenuDatario.TabStop = false;
            this.toolTip1.SetToolTip(this.MenuDatario, resources.GetString("MenuDatario.ToolTip"));
            // 
            // pMenu
            // 
            this.pMenu.Controls.Add(this.bTutto);
            this.pMenu.Controls.Add(this.bRangeDate);
            this.pMenu.Controls.Add(this.bAnnuale);
            this.pMenu.Controls.Add(this.bMensile);
            this.pMenu.Controls.Add(this.bGiornaliero);
            this.pMenu.Controls.Add(this.lRangeDate);
            this.pMenu.Controls.Add(this.lTutto);
            this.pMenu.Controls.Add(this.lAnnuale);
            this.pMenu.Controls.Add(this.lMensile);
            this.pMenu.Controls.Add(this.lGiornaliero);
            resources.ApplyResources(this.pMenu, "pMenu");
            this.pMenu.Name = "pMenu";
            // 
            // bTutto
            // 
            resources.ApplyResources(this.bTutto, "bTutto");
            this.bTutto.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bTutto.Name = "bTutto";
            this.bTutto.TabStop = true;
            this.toolTip1.SetToolTip(this.bTutto, resources.GetString("bTutto.ToolTip"));
            this.bTutto.UseVisualStyleBackColor = true;
            this.bTutto.Click += new System.EventHandler(this.bTutto_CheckedChanged);
            // 
            // bRangeDate
            // 
            resources.ApplyResources(this.bRangeDate, "bRangeDate");
            this.bRangeDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bRangeDate.Name = "bRangeDate";
            this.bRangeDate.TabStop = true;
            this.toolTip1.SetToolTip(this.bRangeDate, resources.GetString("bRangeDate.ToolTip"));
            this.bRangeDate.UseVisualStyleBackColor = true;
            this.bRangeDate.Click += new System.EventHandler(this.bRangeDate_CheckedChanged);
            // 
            // bAnnuale
            // 
            resources.ApplyResources(this.bAnnuale, "bAnnuale");
            this.bAnnuale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bAnnuale.Name = "bAnnuale";
            this.bAnnuale.TabStop = true;
            this.toolTip1.SetToolTip(this.bAnnuale, resources.GetString("bAnnuale.ToolTip"));
            this.bAnnuale.UseVisualStyleBackColor = true;
            this.bAnnuale.Click += new System.EventHandler(this.bAnnuale_CheckedChanged);
            // 
            // bMensile
            // 
            resources.ApplyResources(this.bMensile, "bMensile");
            this.bMensile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bMensile.Name = "bMensile";
            this.bMensile.TabStop = true;
            this.toolTip1.SetToolTip(this.bMensile, resources.GetString("bMensile.ToolTip"));
            this.bMensile.UseVisualStyleBackColor = true;
            this.bMensile.Click += new System.EventHandler(this.bMensile_CheckedChanged);
            // 
            // bGiornaliero
            // 
            resources.ApplyResources(this.bGiornaliero, "bGiornaliero");
            this.bGiornaliero.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bGiornaliero.Name = "bGiornaliero";
            this.bGiornaliero.TabStop = true;
            this.toolTip1.SetToolTip(this.bGiornaliero, resources.GetString("bGiornaliero.ToolTip"));
            this.bGiornaliero.UseVisualStyleBackColor = true;
            this.bGiornaliero.Click += new System.EventHandler(this.bGiornaliero_CheckedChanged);
            // 
            // lRangeDate
            // 
            resources.ApplyResources(this.lRangeDate, "lRangeDate");
            this.lRangeDate.Name = "lRangeDate";
            this.toolTip1.SetToolTip(this.lRangeDate, resources.GetString("lRangeDate.ToolTip"));
            // 
            // lTutto
            // 
            resources.ApplyResources(this.lTutto, "lTutto");
            this.lTutto.Name = "lTutto";
            this.toolTip1.SetToolTip(this.lTutto, resources.GetString("lTutto.ToolTip"));
            // 
            // lAnnuale
            // 
            resources.ApplyResources(this.lAnnuale, "lAnnuale");
            this.lAnnuale.Name = "lAnnuale";
            this.toolTip1.SetToolTip(this.lAnnuale, resources.GetString("lAnnuale.ToolTip"));
            this.lAnnuale.Click += new System.EventHandler(this.bAnnuale_CheckedChanged);
            // 
            // lMensile
            // 
            resources.ApplyResources(this.lMensile, "lMensile");
            this.lMensile.Name = "lMensile";
            this.toolTip1.SetToolTip(this.lMensile, resources.GetString("lMensile.ToolTip"));
            // 
            // lGiornaliero
            // 
            resources.ApplyResources(this.lGiornaliero, "lGiornaliero");
            this.lGiornaliero.Name = "lGiornaliero";
            this.toolTip1.SetToolTip(this.lGiornaliero, resources.GetString("lGiornaliero.ToolTip"));
            // 
            // pValori
            // 
            this.pValori.Controls.Add(this.pMensileAnnuale);
            this.pValori.Controls.Add(this.pMassimo);
            this.pValori.Controls.Add(this.pGiornaliero);
            this.pValori.Controls.Add(this.pDate);
            resources.ApplyResources(this.pValori, "pValori");
            this.pValori.Name = "pValori";
            // 
            // pMensileAnnuale
            // 
            this.pMensileAnnuale.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMensileAnnuale.Controls.Add(this.Anno);
            this.pMensileAnnuale.Controls.Add(this.lAnno);
            this.pMensileAnnuale.Controls.Add(this.lMese);
            this.pMensileAnnuale.Controls.Add(this.Mese);
            resources.ApplyResources(this.pMensileAnnuale, "pMensileAnnuale");
            this.pMensileAnnuale.Name = "pMensileAnnuale";
            // 
            // Anno
            // 
            resources.ApplyResources(this.Anno, "Anno");
            this.Anno.ForeColor = System.Drawing.Color.Black;
            this.Anno.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.Anno.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.Anno.Name = "Anno";
            this.Anno.ReadOnly = true;
            this.Anno.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.Anno.ValueChanged += new System.EventHandler(this.Anno_ValueChanged);
            // 
            // lAnno
            // 
            resources.ApplyResources(this.lAnno, "lAnno");
            this.lAnno.Name = "lAnno";
            // 
            // lMese
            // 
            resources.ApplyResources(this.lMese, "lMese");
            this.lMese.Name = "lMese";
            // 
            // Mese
            // 
            this.Mese.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.Mese, "Mese");
            this.Mese.ForeColor = System.Drawing.Color.Black;
            this.Mese.FormattingEnabled = true;
            this.Mese.Items.AddRange(new object[] {
            resources.GetString("Mese.Items"),
            resources.GetString("Mese.Items1"),
            resources.GetString("Mese.Items2"),
            resources.GetString("Mese.Items3"),
            resources.GetString("Mese.Items4"),
            resources.GetString("Mese.Items5"),
            resources.GetString("Mese.Items6"),
            resources.GetString("Mese.Items7"),
            resources.GetString("Mese.Items8"),
            resources.GetString("Mese.Items9"),
            resources.GetString("Mese.Items10"),
            resources.GetString("Mese.Items11")});
            this.Mese.Name = "Mese";
            this.Mese.SelectedIndexChanged += new System.EventHandler(this.Mese_SelectedIndexChanged);
            // 
            // pMassimo
            // 
            this.pMassimo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMassimo.Controls.Add(this.DBDataFinaleMassima);
            this.pMassimo.Controls.Add(this.DBDataInizialeMinima);
            this.pMassimo.Controls.Add(this.lDataFinaleMassima);
            this.pMassimo.Controls.Add(this.lDataInizialeMinima);
            resources.ApplyResources(this.pMassimo, "pMassimo");
            this.pMassimo.Name = "pMassimo";
            // 
            // DBDataFinaleMassima
            // 
            resources.ApplyResources(this.DBDataFinaleMassima, "DBDataFinaleMassima");
            this.DBDataFinaleMassima.BackColor = System.Drawing.Color.White;
            this.DBDataFinaleMassima.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DBDataFinaleMassima.ForeColor = System.Drawing.Color.Black;
            this.DBDataFinaleMassima.Name = "DBDataFinaleMassima";
            // 
            // DBDataInizialeMinima
            // 
            resources.ApplyResources(this.DBDataInizialeMinima, "DBDataInizialeMinima");
            this.DBDataInizialeMinima.BackColor = System.Drawing.Color.White;
            this.DBDataInizialeMinima.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DBDataInizialeMinima.ForeColor = System.Drawing.Color.Black;
            this.DBDataInizialeMinima.Name = "DBDataInizialeMinima";
            // 
            // lDataFinaleMassima
            // 
            resources.ApplyResources(this.lDataFinaleMassima, "lDataFinaleMassima");
            this.lDataFinaleMassima.Name = "lDataFinaleMassima";
            // 
            // lDataInizialeMinima
            // 
            resources.ApplyResources(this.lDataInizialeMinima, "lDataInizialeMinima");
            this.lDataInizialeMinima.Name = "lDataInizialeMinima";
            // 
            // pGiornaliero
            // 
            this.pGiornaliero.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pGiornaliero.Controls.Add(this.DBGiorno);
            resources.ApplyResources(this.pGiornaliero, "pGiornaliero");
            this.pGiornaliero.Name = "pGiornaliero";
            // 
            // DBGiorno
            // 
            this.DBGiorno.CalendarForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.DBGiorno, "DBGiorno");
            this.DBGiorno.Name = "DBGiorno";
            this.DBGiorno.ValueChanged += new System.EventHandler(this.DBGiorno_ValueChanged);
            // 
            // pDate
            // 
            this.pDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pDate.Controls.Add(this.DataFinaleDate);
            this.pDate.Controls.Add(this.lA);
            this.pDate.Controls.Add(this.DataInizialeDate);
            this.pDate.Controls.Add(this.lDa);
            resources.ApplyResources(this.pDate, "pDate");
            this.pDate.Name = "pDate";
            // 
            // DataFinaleDate
            // 
            this.DataFinaleDate.CalendarForeColor = System.Drawing.Color.Black;
            this.DataFinaleDate.CalendarMonthBackground = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.DataFinaleDate.CalendarTitleBackColor = System.Drawing.SystemColors.ControlText;
            this.DataFinaleDate.CalendarTitleForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.DataFinaleDate, "DataFinaleDate");
            this.DataFinaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataFinaleDate.Name = "DataFinaleDate";
            this.DataFinaleDate.Value = new System.DateTime(2008, 6, 19, 23, 59, 0, 0);
            this.DataFinaleDate.ValueChanged += new System.EventHandler(this.DTP_DataFinale_ValueChanged);
            // 
            // lA
            // 
            resources.ApplyResources(this.lA, "lA");
            this.lA.Name = "lA";
            // 
            // DataInizialeDate
            // 
            this.DataInizialeDate.CalendarForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.DataInizialeDate, "DataInizialeDate");
            this.DataInizialeDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DataInizialeDate.Name = "DataInizialeDate";
            this.DataInizialeDate.Value = new System.DateTime(2008, 6, 19, 0, 0, 0, 0);
            this.DataInizialeDate.ValueChanged += new System.EventHandler(this.DTP_DataIniziale_ValueChanged);
            // 
            // lDa
            // 
            resources.ApplyResources(this.lDa, "lDa");
            this.lDa.Name = "lDa";
            // 
            // RangeDateTime
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MenuDatario);
            this.Name = "RangeDateTime";
            this.Load += new System.EventHandler(this.RangeDate_Load);
            this.FontChanged += new System.EventHandler(this.RangeDate_FontChanged);
            this.MenuDatario.ResumeLayout(false);
            this.pMenu.ResumeLayout(false);
            this.pMenu.PerformLayout();
            this.pValori.ResumeLayout(false);
            this.pMensileAnnuale.ResumeLayout(false);
            this.pMensileAnnuale.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Anno)).EndInit();
            this.pMassimo.ResumeLayout(false);
            this.pMassimo.PerformLayout();
            this.pGiornaliero.ResumeLayout(false);
            this.pDate.ResumeLayout(false);
            this.pDate.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
