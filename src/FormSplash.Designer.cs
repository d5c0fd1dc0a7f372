using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AlleMex {
    internal partial class FormSplash : Form {
        private System.ComponentModel.IContainer components;
        private Label lTesto;
        private Timer TimerSplash;
        private PictureBox bChiude;
        private Panel pInformativa;
        private Panel pMenu;
        private bool Bloccato = true;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The notice's message loop runs on its own thread, and only a dispose on that thread
            // ends it (the timer and the daily backup dispose it from the host's thread).
            if (disposing && InvokeRequired) {
                Invoke(new MethodInvoker(() => Dispose()));
                return;
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Codice generato da Progettazione schermate
        /// <summary>
        /// Metodo necessario per il supporto della finestra di progettazione. Non modificare
        /// il contenuto del metodo con l'editor di codice.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplash));
            this.lTesto = new System.Windows.Forms.Label();
            this.TimerSplash = new System.Windows.Forms.Timer(this.components);
            this.bChiude = new System.Windows.Forms.PictureBox();
            this.pInformativa = new System.Windows.Forms.Panel();
            this.pMenu = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.bChiude)).BeginInit();
            this.pInformativa.SuspendLayout();
            this.pMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // lTesto
            // 
            this.lTesto.AutoSize = true;
            this.lTesto.BackColor = System.Drawing.Color.Navy;
            this.lTesto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lTesto.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTesto.ForeColor = System.Drawing.Color.White;
            this.lTesto.Location = new System.Drawing.Point(15, 15);
            this.lTesto.Name = "lTesto";
            this.lTesto.Size = new System.Drawing.Size(70, 26);
            this.lTesto.TabIndex = 0;
            this.lTesto.Text = "Testo";
            this.lTesto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TimerSplash
            // 
            this.TimerSplash.Tick += new System.EventHandler(this.TimerSplash_Tick);
            // 
            // bChiude
            // 
            this.bChiude.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bChiude.Dock = System.Windows.Forms.DockStyle.Right;
            this.bChiude.Image = ((System.Drawing.Image)(resources.GetObject("bChiude.Image")));
            this.bChiude.Location = new System.Drawing.Point(102, 0);
            this.bChiude.Name = "bChiude";
            this.bChiude.Size = new System.Drawing.Size(22, 20);
            this.bChiude.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bChiude.TabIndex = 1;
            this.bChiude.TabStop = false;
            this.bChiude.Click += new System.EventHandler(this.bChiude_Click);
            // 
            // pInformativa
            // 
            this.pInformativa.AutoSize = true;
            this.pInformativa.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.pInformativa.BackColor = System.Drawing.Color.Navy;
            this.pInformativa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pInformativa.Controls.Add(this.lTesto);
            this.pInformativa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pInformativa.Location = new System.Drawing.Point(0, 22);
            this.pInformativa.Margin = new System.Windows.Forms.Padding(0);
            this.pInformativa.Name = "pInformativa";
            this.pInformativa.Padding = new System.Windows.Forms.Padding(15);
            this.pInformativa.Size = new System.Drawing.Size(126, 61);
            this.pInformativa.TabIndex = 2;
            // 
            // pMenu
            // 
            this.pMenu.BackColor = System.Drawing.Color.White;
            this.pMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pMenu.Controls.Add(this.bChiude);
            this.pMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.pMenu.Location = new System.Drawing.Point(0, 0);
            this.pMenu.Name = "pMenu";
            this.pMenu.Size = new System.Drawing.Size(126, 22);
            this.pMenu.TabIndex = 3;
            // 
            // FormSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.Navy;
            this.ClientSize = new System.Drawing.Size(126, 83);
            this.Controls.Add(this.pInformativa);
            this.Controls.Add(this.pMenu);
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSplash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.bChiude)).EndInit();
            this.pInformativa.ResumeLayout(false);
            this.pInformativa.PerformLayout();
            this.pMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }


}
