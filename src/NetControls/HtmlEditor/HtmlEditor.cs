using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AlleMex.NetControls.HtmlEditor
{
    /// <summary>
    /// Editor HTML con due viste: l'anteprima modificabile (WebBrowser in design mode) e il
    /// sorgente HTML (TextBox). BodyHtml e BodyInnerHTML leggono e scrivono la vista mostrata.
    /// </summary>
    public partial class HtmlEditor : System.Windows.Forms.UserControl
    {
        #region "Variabili"

        public delegate void eCambioFile();

        /// <summary>
        /// Raised each time FileName changes, including back to null with Nuovo.
        /// </summary>
        public event eCambioFile OnCambioFile;

        /// <summary>
        /// CGID_MSHTML, the command group of the IDM_* commands.
        /// </summary>
        private static readonly Guid CGID_MSHTML = new Guid("de4ba900-59ca-11cf-9592-444553540000");

        /// <summary>
        /// CSS keywords indexed by FontSize, One to Seven; NA has none.
        /// </summary>
        private static readonly string[] DimensioniCss = { "xx-small", "x-small", "small", "medium", "large", "x-large", "xx-large" };

        private const string FiltroFile = "Documenti HTML (*.htm;*.html)|*.htm;*.html";

        /// <summary>
        /// The HTML last set. The browser view returns it until its document has loaded.
        /// </summary>
        private string _Html = "";
        private string _FileName;
        private bool _ShowWb = true;
        private bool _ShowToolBar = true;
        private bool _ShowStatusBar = true;
        private bool _EnterToBR;
        private bool _TargetEmail;
        private FontSize _FontSize = FontSize.NA;

        #endregion

        public HtmlEditor()
        {
            InitializeComponent();
            mFile.DropDown.ItemAdded += new ToolStripItemEventHandler(mFile_DropDownItemAdded);
        }

        #region "Proprietà"

        /// <summary>
        /// Full path of the document's file; null until a file is opened or saved.
        /// </summary>
        public string FileName
        {
            get { return _FileName; }
            private set
            {
                if (_FileName == value) return;
                _FileName = value;
                lStato.Text = value ?? "Nuovo documento";
                if (OnCambioFile != null) OnCambioFile();
            }
        }

        /// <summary>
        /// The whole document, from the view that is shown.
        /// </summary>
        public string BodyHtml
        {
            get
            {
                if (!_ShowWb) return txtSorgente.Text;
                if (!DocumentoCaricato) return _Html;
                return wb.DocumentText;
            }
            set
            {
                _Html = value;
                if (_ShowWb)
                {
                    wb.DocumentText = value;
                }
                else
                {
                    txtSorgente.Text = value;
                }
            }
        }

        /// <summary>
        /// Only the content of the body. Set, it becomes the body of a minimal document. Read from a
        /// text without a body tag, it is the whole text.
        /// </summary>
        public string BodyInnerHTML
        {
            get
            {
                if (_ShowWb && DocumentoCaricato && wb.Document.Body != null) return wb.Document.Body.InnerHtml;
                string html = BodyHtml;
                Match inizio = Regex.Match(html, "<body[^>]*>", RegexOptions.IgnoreCase);
                if (!inizio.Success) return html;
                int da = inizio.Index + inizio.Length;
                int a = html.LastIndexOf("</body>", StringComparison.OrdinalIgnoreCase);
                if (a < da) a = html.Length;
                return html.Substring(da, a - da);
            }
            set
            {
                BodyHtml = "<html>\r\n<head>\r\n</head>\r\n<body>" + value + "</body>\r\n</html>";
            }
        }

        public bool ShowToolBar
        {
            get { return _ShowToolBar; }
            set
            {
                _ShowToolBar = value;
                toolStrip.Visible = value;
            }
        }

        public bool ShowStatusBar
        {
            get { return _ShowStatusBar; }
            set
            {
                _ShowStatusBar = value;
                statusStrip.Visible = value;
            }
        }

        /// <summary>
        /// True shows the browser view, false the HTML source. The current HTML moves across.
        /// </summary>
        public bool ShowWb
        {
            get { return _ShowWb; }
            set
            {
                if (_ShowWb == value) return;
                string html = BodyHtml;
                _ShowWb = value;
                wb.Visible = value;
                txtSorgente.Visible = !value;
                tsGrassetto.Enabled = value;
                tsCorsivo.Enabled = value;
                tsSottolineato.Enabled = value;
                tsSorgente.Checked = !value;
                BodyHtml = html;
            }
        }

        public bool WebBrowserShortcutsEnabled
        {
            get { return wb.WebBrowserShortcutsEnabled; }
            set { wb.WebBrowserShortcutsEnabled = value; }
        }

        /// <summary>
        /// In the browser view, Enter inserts a line break instead of a new paragraph.
        /// </summary>
        public bool EnterToBR
        {
            get { return _EnterToBR; }
            set { _EnterToBR = value; }
        }

        /// <summary>
        /// The document's default text size in the browser view; NA leaves it unset.
        /// </summary>
        public FontSize FontSize
        {
            get { return _FontSize; }
            set
            {
                _FontSize = value;
                ApplicaFontSize();
            }
        }

        /// <summary>
        /// An e-mail body: URLs pasted in the browser view are made absolute.
        /// </summary>
        public bool TargetEmail
        {
            get { return _TargetEmail; }
            set { _TargetEmail = value; }
        }

        /// <summary>
        /// The browser's document has loaded. Never under Mono, whose WebBrowser has no engine.
        /// </summary>
        private bool DocumentoCaricato
        {
            get { return wb.Document != null && (ReadyState)wb.ReadyState == ReadyState.Complete; }
        }

        #endregion

        #region "Metodi"

        /// <summary>
        /// Asks for a file name and writes the document to it.
        /// </summary>
        public void Save()
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = FiltroFile;
                sfd.DefaultExt = "htm";
                if (sfd.ShowDialog() != DialogResult.OK) return;
                File.WriteAllText(sfd.FileName, BodyHtml);
                FileName = sfd.FileName;
            }
        }

        private void ApplicaFontSize()
        {
            if (_FontSize == FontSize.NA || !DocumentoCaricato || wb.Document.Body == null) return;
            object stile = LeggiProprieta(wb.Document.Body.DomElement, "style");
            ImpostaProprieta(stile, "fontSize", DimensioniCss[(int)_FontSize]);
        }

        private static object LeggiProprieta(object oggetto, string nome)
        {
            return oggetto.GetType().InvokeMember(nome, BindingFlags.GetProperty, null, oggetto, null);
        }

        private static void ImpostaProprieta(object oggetto, string nome, object valore)
        {
            oggetto.GetType().InvokeMember(nome, BindingFlags.SetProperty, null, oggetto, new object[] { valore });
        }

        private static void Invoca(object oggetto, string nome, params object[] argomenti)
        {
            oggetto.GetType().InvokeMember(nome, BindingFlags.InvokeMethod, null, oggetto, argomenti);
        }

        /// <summary>
        /// Sends an IDM_* command to the document. A failing HRESULT is left alone.
        /// </summary>
        private static void EseguiComando(COM.IOleCommandTarget.IOleCommandTarget destinatario, COM.CommandId comando)
        {
            Guid gruppo = CGID_MSHTML;
            object parametro = true;
            object risultato = null;
            destinatario.Exec(ref gruppo, (uint)comando, (uint)COM.CommandOption.OLECMDEXECOPT_DONTPROMPTUSER, ref parametro, ref risultato);
        }

        #endregion

        #region "Eventi"

        /// <summary>
        /// Puts each loaded document in design mode. Setting designMode can reload the document,
        /// so it is set only when it is not on yet.
        /// </summary>
        private void wb_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            HtmlDocument documento = wb.Document;
            if (documento == null) return;
            object dom = documento.DomDocument;
            if (!"On".Equals(LeggiProprieta(dom, "designMode")))
            {
                ImpostaProprieta(dom, "designMode", "On");
            }

            COM.IOleCommandTarget.IOleCommandTarget destinatario = dom as COM.IOleCommandTarget.IOleCommandTarget;
            if (destinatario != null)
            {
                EseguiComando(destinatario, COM.CommandId.IDM_NOACTIVATENORMALOLECONTROLS);
                EseguiComando(destinatario, COM.CommandId.IDM_NOACTIVATEDESIGNTIMECONTROLS);
                EseguiComando(destinatario, COM.CommandId.IDM_NOACTIVATEJAVAAPPLETS);
                if (!_TargetEmail)
                {
                    EseguiComando(destinatario, COM.CommandId.IDM_NOFIXUPURLSONPASTE);
                }
            }

            if (documento.Body != null)
            {
                // Removed first: the same body can complete more than once.
                documento.Body.KeyDown -= Body_KeyDown;
                documento.Body.KeyDown += Body_KeyDown;
            }
            ApplicaFontSize();
        }

        private void Body_KeyDown(object sender, HtmlElementEventArgs e)
        {
            if (!_EnterToBR || e.KeyPressedCode != 13 || e.ShiftKeyPressed || wb.Document == null) return;
            IHTMLSelectionObject selezione = LeggiProprieta(wb.Document.DomDocument, "selection") as IHTMLSelectionObject;
            // A control selection (an image, a table) has no text range to paste into.
            if (selezione == null || selezione.EventType == "Control") return;
            object range = selezione.createRange();
            Invoca(range, "pasteHTML", "<br>");
            Invoca(range, "select");
            e.ReturnValue = false;
        }

        /// <summary>
        /// Under Mono, ToolStripItemCollection.Add of an item that belongs to another strip leaves
        /// it in that strip too, which keeps it hidden here (FormHTMLEditor adds its Esci so). The
        /// item is taken out of the other strip and put back at its place in File.
        /// </summary>
        private void mFile_DropDownItemAdded(object sender, ToolStripItemEventArgs e)
        {
            ToolStrip precedente = e.Item.GetCurrentParent();
            if (precedente == null || precedente == mFile.DropDown || !precedente.Items.Contains(e.Item)) return;
            int posizione = mFile.DropDownItems.IndexOf(e.Item);
            precedente.Items.Remove(e.Item);
            mFile.DropDownItems.Remove(e.Item);
            mFile.DropDownItems.Insert(posizione, e.Item);
        }

        private void mNuovo_Click(object sender, EventArgs e)
        {
            BodyInnerHTML = "";
            FileName = null;
        }

        private void mApri_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = FiltroFile;
                if (ofd.ShowDialog() != DialogResult.OK) return;
                BodyHtml = File.ReadAllText(ofd.FileName);
                FileName = ofd.FileName;
            }
        }

        private void tsGrassetto_Click(object sender, EventArgs e)
        {
            if (wb.Document != null) wb.Document.ExecCommand("Bold", false, null);
        }

        private void tsCorsivo_Click(object sender, EventArgs e)
        {
            if (wb.Document != null) wb.Document.ExecCommand("Italic", false, null);
        }

        private void tsSottolineato_Click(object sender, EventArgs e)
        {
            if (wb.Document != null) wb.Document.ExecCommand("Underline", false, null);
        }

        private void tsSorgente_Click(object sender, EventArgs e)
        {
            ShowWb = !ShowWb;
        }

        #endregion
    }
}
