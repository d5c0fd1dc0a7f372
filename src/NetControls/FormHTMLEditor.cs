/*
 * Runs a modal HTML editing dialog around an HtmlEditor control: Apri loads a document into it,
 * shows the form and returns the last saved text. The constructor moves the form's Salva and Esci
 * items into the editor's own File menu, because the form's menu strip is hidden. GestoreFiles
 * picks the mode. When it is true, the whole BodyHtml is used, saves can go to a file and the
 * caption follows the file name; when it is false, only BodyInnerHTML is used. TestoHTML is the
 * saved snapshot: the save handler updates it, the closing handler compares it with the editor and
 * Apri returns it.
 */
using System;
using System.Windows.Forms;
using System.IO;
namespace AlleMex.NetControls
{
    public class FormHTMLEditor : System.Windows.Forms.Form
    {
        /// <summary>
        /// Last saved text. Apri seeds it, mSalva_Click refreshes it, and the closing check
        /// compares it with the editor content.
        /// </summary>
        private string TestoHTML;
        /// <summary>
        /// Holds the designer caption so that AggiornaCaption can rebuild the title without adding
        /// the file name twice.
        /// </summary>
        private string TitoloForm;
        private bool GestoreFiles;

        private System.ComponentModel.IContainer components;
        private global::AlleMex.NetControls.HtmlEditor.HtmlEditor htmlEditor;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mFile;
        private System.Windows.Forms.ToolStripMenuItem mEsci;
        private System.Windows.Forms.ToolStripMenuItem mSalva;

        public FormHTMLEditor(bool GestoreFiles, bool TargetEmail)
        {
            InitializeComponent();
            TitoloForm = this.Text;
            htmlEditor.TargetEmail = TargetEmail;
            this.GestoreFiles = GestoreFiles;
            if (GestoreFiles)
            {
                // Caption tracking is wired only in file mode, since only that mode works with
                // file names.
                htmlEditor.OnCambioFile += new global::AlleMex.NetControls.HtmlEditor.HtmlEditor.eCambioFile(AggiornaCaption);
            }

            ToolStripMenuItem mFileTrovato;
            ToolStripMenuItem mFileOriginale;

            // The editor's menu must hold an item named "mFile". If it doesn't, the cast yields
            // null and the Insert below throws.
            mFileTrovato = (ToolStripMenuItem)htmlEditor.menuStrip.Items["mFile"];
            mFileOriginale = (ToolStripMenuItem)this.menuStrip.Items["mFile"];

            // Saving goes in at position 2, so the editor's File menu needs at least two items
            // already. Esci is added last.
            mFileTrovato.DropDownItems.Insert(2, mSalva);
            mFileTrovato.DropDownItems.Add(mEsci);
        }

        private void AggiornaCaption()
        {
            if (htmlEditor.FileName == null)
            {
                this.Text = TitoloForm;
                return;
            }
            // For example, a caption of "FormHTMLEditor" with file "a.htm" becomes "FormHTMLEditor
            // - a.htm".
            this.Text = TitoloForm + " - " + htmlEditor.FileName;
        }

        public string Apri(string Documento)
        {
            try
            {
                if (GestoreFiles)
                {
                    htmlEditor.BodyHtml = Documento;
                }
                else
                {
                    htmlEditor.BodyInnerHTML = Documento;
                }
                TestoHTML = Documento;

                // Blocks until the form closes. If nothing was saved, TestoHTML is still
                // Documento, so the caller gets back its input.
                ShowDialog();
                return TestoHTML;
            }
            catch
            {
                // Any failure while loading or showing the form yields an empty string rather than
                // an exception.
                return "";
            }
        }

        private void mSalva_Click(object sender, System.EventArgs e)
        {
            if (GestoreFiles)
            {
                // With no file name yet, the editor's own Save handles the save. Otherwise the
                // body is written to the current file.
                if (htmlEditor.FileName == null)
                {
                    htmlEditor.Save();
                }
                else
                {
                    SaveFile(htmlEditor.FileName);
                }
                // The snapshot is refreshed after either kind of save, so the closing check no
                // longer sees changes.
                TestoHTML = htmlEditor.BodyHtml;
            }
            else
            {
                TestoHTML = (string)htmlEditor.BodyInnerHTML.Clone();
            }
        }

        private void SaveFile(string filename)
        {
            // File.CreateText overwrites an existing file or creates a new one.
            using (StreamWriter sw = File.CreateText(filename))
            {
                sw.Write(htmlEditor.BodyHtml);
                sw.Flush();
                sw.Close();
            }
        }
        private void esciToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void FormEditorHTML_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Compares the snapshot with the same property the current mode loaded, so the check
            // does not depend on the other property's format.
            if ((GestoreFiles && TestoHTML != htmlEditor.BodyHtml) || ((!GestoreFiles) && TestoHTML != htmlEditor.BodyInnerHTML))
            {
                DialogResult dr;
                dr = MessageBox.Show("Vi sono delle modifiche non salvate. Volete Salvarle?", "Richiesta", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Cancel)
                {
                    // Cancel keeps the form open and leaves the edits in place.
                    e.Cancel = true;
                    return;
                }
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    // Yes saves before the close goes on; No closes and drops the edits, so Apri
                    // returns the earlier snapshot.
                    mSalva_Click(sender, e);
                }
            }
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mSalva = new System.Windows.Forms.ToolStripMenuItem();
            this.mEsci = new System.Windows.Forms.ToolStripMenuItem();
            this.htmlEditor = new AlleMex.NetControls.HtmlEditor.HtmlEditor();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFile});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(767, 25);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip1";
            this.menuStrip.Visible = false;
            // 
            // mFile
            // 
            this.mFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mSalva,
            this.mEsci});
            this.mFile.Name = "mFile";
            this.mFile.Size = new System.Drawing.Size(39, 21);
            this.mFile.Text = "File";
            // 
            // mSalva
            // 
            this.mSalva.Name = "mSalva";
            this.mSalva.Size = new System.Drawing.Size(106, 22);
            this.mSalva.Text = "Salva";
            this.mSalva.Click += new System.EventHandler(this.mSalva_Click);
            // 
            // mEsci
            // 
            this.mEsci.Name = "mEsci";
            this.mEsci.Size = new System.Drawing.Size(106, 22);
            this.mEsci.Text = "Esci";
            this.mEsci.Click += new System.EventHandler(this.esciToolStripMenuItem_Click);
            // 
            // htmlEditor
            // 
            this.htmlEditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.htmlEditor.BodyInnerHTML = "";
            this.htmlEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlEditor.EnterToBR = false;
            this.htmlEditor.FontSize = AlleMex.NetControls.HtmlEditor.FontSize.Three;
            this.htmlEditor.Location = new System.Drawing.Point(0, 0);
            this.htmlEditor.Name = "htmlEditor";
            this.htmlEditor.ShowStatusBar = true;
            this.htmlEditor.ShowToolBar = true;
            this.htmlEditor.ShowWb = true;
            this.htmlEditor.Size = new System.Drawing.Size(767, 396);
            this.htmlEditor.TabIndex = 0;
            this.htmlEditor.TargetEmail = false;
            this.htmlEditor.WebBrowserShortcutsEnabled = true;
            // 
            // FormHTMLEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(767, 396);
            this.Controls.Add(this.htmlEditor);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHTMLEditor";
            this.Text = "FormHTMLEditor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditorHTML_FormClosing);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
