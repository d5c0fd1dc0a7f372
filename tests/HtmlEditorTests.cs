/*
 * Tests FormHTMLEditor and HtmlEditor through the source view and the File menu. ModificaSalvaEsci
 * hooks the form's Shown event and posts a step list that reads the File menu, edits the source
 * text, saves and exits. Apri runs inside MessageBoxes.Answer, which answers any file dialog with
 * the given names. The other tests set BodyHtml and BodyInnerHTML directly and record each raise
 * of OnCambioFile.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace AlleMex.NetControls.Tests
{
    /// <summary>
    /// FormHTMLEditor and its HtmlEditor, used through the source view (Mono's WebBrowser has no
    /// engine, so the browser view never loads here).
    /// </summary>
    public class HtmlEditorTests
    {
        static ToolStripItem VoceFile(HtmlEditor.HtmlEditor editor, string nome)
        {
            // Looks the item up by Name in the File drop-down; a missing name returns null.
            return ((ToolStripMenuItem)editor.menuStrip.Items["mFile"]).DropDownItems[nome];
        }

        /// <summary>
        /// Opens the form with documento and, once shown, switches to the source view, passes the
        /// source to modifica, then clicks File > Salva and File > Esci. Checks that the File menu
        /// shows the editor's items and the form's. Returns what Apri returned.
        /// </summary>
        static string ModificaSalvaEsci(FormHTMLEditor form, string documento, System.Func<string, string> modifica, string[] files)
        {
            var editor = (HtmlEditor.HtmlEditor)form.Controls["htmlEditor"];
            var visibili = new List<string>();
            System.Exception errore = null;
            // BeginInvoke posts the steps to the form's message queue, so they run after the Shown
            // handler returns and the form is on screen.
            form.Shown += (s, e) => form.BeginInvoke(new MethodInvoker(() =>
            {
                // An exception inside the posted delegate would not reach the test, so it is
                // stored in errore and checked after Apri returns.
                try
                {
                    var mFile = (ToolStripMenuItem)editor.menuStrip.Items["mFile"];
                    // The drop-down is opened first, because items of a closed drop-down report
                    // Visible as false.
                    mFile.ShowDropDown();
                    foreach (ToolStripItem voce in mFile.DropDownItems) if (voce.Visible) visibili.Add(voce.Text);
                    mFile.HideDropDown();
                    ((ToolStrip)editor.Controls["toolStrip"]).Items["tsSorgente"].PerformClick();
                    var sorgente = (TextBox)editor.Controls["txtSorgente"];
                    sorgente.Text = modifica(sorgente.Text);
                    VoceFile(editor, "mSalva").PerformClick();
                }
                catch (System.Exception ex) { errore = ex; }
                // Esci is clicked outside the try so the form still closes when a step throws;
                // otherwise Apri would not return.
                VoceFile(editor, "mEsci").PerformClick();
            }));
            string restituito = null;
            Assert.Empty(MessageBoxes.Answer(() => restituito = form.Apri(documento), files));
            Assert.Null(errore);
            Assert.Equal(new[] { "Nuovo", "Apri", "Salva", "Esci" }, visibili);
            return restituito;
        }

        [Fact]
        public void Frammento_ModificatoNelSorgente_ApriRestituisceIlSalvato()
        {
            // A bare fragment goes in, and Apri must return the same fragment with the edit, not
            // wrapped in html/body.
            var form = new FormHTMLEditor(false, true);
            string r = ModificaSalvaEsci(form, "<p>Ciao <b>mondo</b></p>", s => s.Replace("mondo", "tutti"), new string[0]);
            Assert.Equal("<p>Ciao <b>tutti</b></p>", r);
        }

        [Fact]
        public void GestoreFiles_SalvaSenzaNome_ChiedeIlFileLoScriveELoMostraNelTitolo()
        {
            // Salva with no file name must ask for one; the dialog is answered with this path. The
            // file must then hold the saved text, and the title must end with the path.
            string file = Path.Combine(Ambiente.NuovaCartella(), "pagina.htm");
            var form = new FormHTMLEditor(true, false);
            string r = ModificaSalvaEsci(form, "<html><body>uno</body></html>", s => s.Replace("uno", "due"), new[] { file });
            Assert.Equal("<html><body>due</body></html>", r);
            Assert.Equal(r, File.ReadAllText(file));
            Assert.Equal("FormHTMLEditor - " + file, form.Text);
        }

        [Fact]
        public void BodyInnerHTML_EIlContenutoDelBodyDiBodyHtml_InEntrambeLeViste()
        {
            // BodyInnerHTML's setter wraps the text in html/body. The getter returns the body's
            // contents regardless of tag case or attributes, and returns the whole text when there
            // is no body.
            using (var editor = new HtmlEditor.HtmlEditor())
            {
                editor.BodyInnerHTML = "<p>uno</p>";
                Assert.Matches("^<html>.*<body><p>uno</p></body>.*</html>$", editor.BodyHtml.Replace("\r\n", ""));

                // Browser view not loaded: the HTML last set; then carried into the source view.
                editor.BodyHtml = "<HTML><BODY class=\"a\"><p>due</p></BODY></HTML>";
                Assert.Equal("<p>due</p>", editor.BodyInnerHTML);
                editor.ShowWb = false;
                Assert.Equal("<HTML><BODY class=\"a\"><p>due</p></BODY></HTML>", editor.BodyHtml);
                Assert.Equal("<p>due</p>", editor.BodyInnerHTML);

                editor.BodyHtml = "senza body";
                Assert.Equal("senza body", editor.BodyInnerHTML);
            }
        }

        [Fact]
        public void OnCambioFile_SollevatoAdOgniCambioDelNome()
        {
            // Opening a file and then clicking Nuovo twice must raise OnCambioFile twice: once
            // with the path and once with null. The second Nuovo leaves the name null and raises
            // nothing.
            string file = Path.Combine(Ambiente.NuovaCartella(), "aperto.html");
            File.WriteAllText(file, "<html><body>aperto</body></html>");
            using (var editor = new HtmlEditor.HtmlEditor())
            {
                var nomi = new List<string>();
                editor.OnCambioFile += () => nomi.Add(editor.FileName);
                MessageBoxes.Answer(() => VoceFile(editor, "mApri").PerformClick(), new[] { file });
                Assert.Equal("aperto", editor.BodyInnerHTML);
                VoceFile(editor, "mNuovo").PerformClick();
                VoceFile(editor, "mNuovo").PerformClick();
                Assert.Equal(new[] { file, null }, nomi);
                Assert.Equal("", editor.BodyInnerHTML);
            }
        }
    }
}
